/*
 * Modal date prompt: the caller sets Mode and Datum before showing it. Load titles the form by
 * Mode, where any value other than 1 takes the members title, and presets the picker from Datum.
 * OK writes the chosen date without its time back into Datum and returns DialogResult.OK. Cancel
 * leaves Datum unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// Asks for the date of a report: Mode 1 for the birthdays, 2 for the members.
	/// </summary>
	public class frmIzborDatum : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DateTimePicker dtpDatum;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnOdustani;

		public int Mode = 0;
		public DateTime Datum = DateTime.Today;

		private void InitializeComponent() {
			this.dtpDatum = new System.Windows.Forms.DateTimePicker();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnOdustani = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatum.Location = new System.Drawing.Point(12, 15);
			this.dtpDatum.Name = "dtpDatum";
			this.dtpDatum.Size = new System.Drawing.Size(190, 20);
			this.btnOk.Location = new System.Drawing.Point(12, 50);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 25);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnOdustani.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOdustani.Location = new System.Drawing.Point(112, 50);
			this.btnOdustani.Name = "btnOdustani";
			this.btnOdustani.Size = new System.Drawing.Size(90, 25);
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOdustani;
			this.ClientSize = new System.Drawing.Size(215, 88);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.dtpDatum, this.btnOk, this.btnOdustani });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmIzborDatum";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmIzborDatum_Load);
			this.ResumeLayout(false);
		}

		public frmIzborDatum()
		{
			InitializeComponent();
		}

		private void frmIzborDatum_Load(object sender, System.EventArgs e){
			this.Text = Program.rm.GetString(Mode == 1 ? "miIRodjendani" : "miClanovi", Program.culture);
			btnOk.Text = Program.rm.GetString("bOk", Program.culture);
			btnOdustani.Text = Program.rm.GetString("bOdustani", Program.culture);
			dtpDatum.Value = Datum;
		}

		private void btnOk_Click(object sender, System.EventArgs e){
			Datum = dtpDatum.Value.Date;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
