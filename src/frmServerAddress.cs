using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmServerAddress : System.Windows.Forms.Form
	{
		public bool LocalServer = false;
		public string ServerPath = "";
	}
}
