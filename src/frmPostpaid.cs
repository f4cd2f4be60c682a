using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmPostpaid : System.Windows.Forms.Form
	{
	}
}
