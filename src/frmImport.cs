using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmImport : System.Windows.Forms.Form
	{
	}
}
