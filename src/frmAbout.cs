using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmAbout : System.Windows.Forms.Form
	{
	}
}
