using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmLogout : System.Windows.Forms.Form
	{
		public bool OK = false;
		public string ID = "";
	}
}
