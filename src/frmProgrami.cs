using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmProgrami : System.Windows.Forms.Form
	{
		public bool ProgramiEditable = false;
	}
}
