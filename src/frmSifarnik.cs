using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmSifarnik : System.Windows.Forms.Form
	{
		public string TipSifarnika = "";
	}
}
