using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmClanovi : System.Windows.Forms.Form
	{
		public DateTime Datum = DateTime.Today;
		public clsClan C = new clsClan();
	}
}
