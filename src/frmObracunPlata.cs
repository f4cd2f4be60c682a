using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmObracunPlata : System.Windows.Forms.Form
	{
	}
}
