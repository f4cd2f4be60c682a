/*
 * Modal period prompt: OK stores the two picker dates as short date strings in Datum1 and Datum2
 * and returns DialogResult.OK. Cancel leaves both strings empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// Asks for the period of a report; Datum1 and Datum2 stay "" when it is cancelled.
	/// </summary>
	public class frmPeriod : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbPeriod;
		private System.Windows.Forms.Label lblOd;
		private System.Windows.Forms.Label lblDo;
		private System.Windows.Forms.DateTimePicker dtpOd;
		private System.Windows.Forms.DateTimePicker dtpDo;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnOdustani;

		/// <summary>
		/// Both stay empty unless OK was pressed, so callers can test them instead of the dialog
		/// result.
		/// </summary>
		public string Datum1 = "";
		public string Datum2 = "";

		private void InitializeComponent() {
			this.gbPeriod = new System.Windows.Forms.GroupBox();
			this.lblOd = new System.Windows.Forms.Label();
			this.lblDo = new System.Windows.Forms.Label();
			this.dtpOd = new System.Windows.Forms.DateTimePicker();
			this.dtpDo = new System.Windows.Forms.DateTimePicker();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnOdustani = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.gbPeriod.Location = new System.Drawing.Point(12, 10);
			this.gbPeriod.Size = new System.Drawing.Size(260, 90);
			this.gbPeriod.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblOd, this.lblDo, this.dtpOd, this.dtpDo });
			this.lblOd.Location = new System.Drawing.Point(12, 25);
			this.lblOd.Size = new System.Drawing.Size(80, 20);
			this.lblDo.Location = new System.Drawing.Point(12, 55);
			this.lblDo.Size = new System.Drawing.Size(80, 20);
			this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpOd.Location = new System.Drawing.Point(100, 22);
			this.dtpOd.Name = "dtpOd";
			this.dtpOd.Size = new System.Drawing.Size(140, 20);
			this.dtpOd.Value = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
			this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDo.Location = new System.Drawing.Point(100, 52);
			this.dtpDo.Name = "dtpDo";
			this.dtpDo.Size = new System.Drawing.Size(140, 20);
			this.btnOk.Location = new System.Drawing.Point(82, 110);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 25);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnOdustani.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOdustani.Location = new System.Drawing.Point(182, 110);
			this.btnOdustani.Name = "btnOdustani";
			this.btnOdustani.Size = new System.Drawing.Size(90, 25);
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOdustani;
			this.ClientSize = new System.Drawing.Size(285, 148);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.gbPeriod, this.btnOk, this.btnOdustani });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPeriod";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmPeriod_Load);
			this.ResumeLayout(false);
		}

		public frmPeriod()
		{
			InitializeComponent();
		}

		private void frmPeriod_Load(object sender, System.EventArgs e){
			this.Text = Program.rm.GetString("fPeriod", Program.culture);
			gbPeriod.Text = Program.rm.GetString("gPeriod", Program.culture);
			lblOd.Text = Program.rm.GetString("lOd", Program.culture);
			lblDo.Text = Program.rm.GetString("lDo", Program.culture);
			btnOk.Text = Program.rm.GetString("bOk", Program.culture);
			btnOdustani.Text = Program.rm.GetString("bOdustani", Program.culture);
		}

		private void btnOk_Click(object sender, System.EventArgs e){
			// ToShortDateString uses the current culture's short pattern. The strings therefore
			// differ between cultures, and the time of day is dropped.
			Datum1 = dtpOd.Value.ToShortDateString();
			Datum2 = dtpDo.Value.ToShortDateString();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
