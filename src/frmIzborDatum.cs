using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmIzborDatum : System.Windows.Forms.Form
	{
		public int Mode = 0;
		public DateTime Datum = DateTime.Today;
	}
}
