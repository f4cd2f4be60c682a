/*
 * The caller sets LocalServer and ServerPath before showing the form. Load copies ServerPath into
 * the box, and with LocalServer it makes the box read-only and hides Cancel. OK, or Enter through
 * AcceptButton, trims the text into ServerPath and closes with OK. Cancel or Escape closes with
 * Cancel and leaves ServerPath unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// The database server's address: with LocalServer it only shows this machine's address,
	/// else the operator types it; OK hands back ServerPath ("" when it is left empty).
	/// </summary>
	public class frmServerAddress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblServerIP;
		private System.Windows.Forms.TextBox tbServerPath;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnOdustani;

		public bool LocalServer = false;
		public string ServerPath = "";

		private void InitializeComponent() {
			this.lblServerIP = new System.Windows.Forms.Label();
			this.tbServerPath = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnOdustani = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblServerIP.Location = new System.Drawing.Point(15, 18);
			this.lblServerIP.Size = new System.Drawing.Size(80, 20);
			this.tbServerPath.Location = new System.Drawing.Point(100, 15);
			this.tbServerPath.Name = "tbServerPath";
			this.tbServerPath.Size = new System.Drawing.Size(180, 20);
			this.btnOk.Location = new System.Drawing.Point(90, 50);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 25);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnOdustani.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOdustani.Location = new System.Drawing.Point(190, 50);
			this.btnOdustani.Name = "btnOdustani";
			this.btnOdustani.Size = new System.Drawing.Size(90, 25);
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOdustani;
			this.ClientSize = new System.Drawing.Size(300, 90);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblServerIP, this.tbServerPath, this.btnOk, this.btnOdustani });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmServerAddress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmServerAddress_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public frmServerAddress()
		{
			InitializeComponent();
		}

		private void frmServerAddress_Load(object sender, System.EventArgs e){
			this.Text = Program.rm.GetString("lServerIP", Program.culture);
			lblServerIP.Text = Program.rm.GetString("lServerIP", Program.culture);
			btnOk.Text = Program.rm.GetString("bOk", Program.culture);
			btnOdustani.Text = Program.rm.GetString("bOdustani", Program.culture);
			tbServerPath.Text = ServerPath;
			tbServerPath.ReadOnly = LocalServer;
			btnOdustani.Visible = !LocalServer;
		}

		private void btnOk_Click(object sender, System.EventArgs e){
			ServerPath = tbServerPath.Text.Trim();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
