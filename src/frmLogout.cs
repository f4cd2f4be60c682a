/*
 * Prompts for a member id. OK with a non-blank entry sets OK to true and ID to the trimmed text,
 * then closes the form. A blank or whitespace-only entry is ignored and the form stays open.
 * Cancel leaves OK false and ID empty, and OK never sets DialogResult, so callers read these
 * fields instead of the dialog result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// Asks for the id of the member who leaves; OK hands back OK and ID.
	/// </summary>
	public class frmLogout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.TextBox tbID;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnOdustani;

		public bool OK = false;
		public string ID = "";

		private void InitializeComponent() {
			this.lblID = new System.Windows.Forms.Label();
			this.tbID = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnOdustani = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblID.Location = new System.Drawing.Point(15, 18);
			this.lblID.Size = new System.Drawing.Size(80, 20);
			this.tbID.Location = new System.Drawing.Point(100, 15);
			this.tbID.Name = "tbID";
			this.tbID.Size = new System.Drawing.Size(150, 20);
			this.tbID.TabIndex = 0;
			this.btnOk.Location = new System.Drawing.Point(60, 50);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 25);
			this.btnOk.TabIndex = 1;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnOdustani.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOdustani.Location = new System.Drawing.Point(160, 50);
			this.btnOdustani.Name = "btnOdustani";
			this.btnOdustani.Size = new System.Drawing.Size(90, 25);
			this.btnOdustani.TabIndex = 2;
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOdustani;
			this.ClientSize = new System.Drawing.Size(270, 90);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblID, this.tbID, this.btnOk, this.btnOdustani });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmLogout_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public frmLogout()
		{
			InitializeComponent();
		}

		private void frmLogout_Load(object sender, System.EventArgs e){
			this.Text = Program.rm.GetString("bMemberLogout", Program.culture);
			lblID.Text = Program.rm.GetString("lID", Program.culture);
			btnOk.Text = Program.rm.GetString("bOk", Program.culture);
			btnOdustani.Text = Program.rm.GetString("bOdustani", Program.culture);
		}

		private void btnOk_Click(object sender, System.EventArgs e){
			if (tbID.Text.Trim() == "") return;
			OK = true;
			ID = tbID.Text.Trim();
			this.Close();
		}
	}
}
