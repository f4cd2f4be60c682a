using System;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// The catalogue of programs; New, Edit and Delete only when ProgramiEditable.
	/// </summary>
	public class frmProgrami : frmSifarnik
	{
		public bool ProgramiEditable = false;

		public frmProgrami()
		{
			TipSifarnika = "programi";
			this.Name = "frmProgrami";
			this.Load += new System.EventHandler(this.frmProgrami_Load);
		}

		private void frmProgrami_Load(object sender, System.EventArgs e){
			btnNovi.Enabled = btnIzmeni.Enabled = btnDelete.Enabled = ProgramiEditable;
		}
	}
}
