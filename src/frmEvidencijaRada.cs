using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmEvidencijaRada : System.Windows.Forms.Form
	{
	}
}
