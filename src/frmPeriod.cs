using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmPeriod : System.Windows.Forms.Form
	{
		public string Datum1 = "";
		public string Datum2 = "";
	}
}
