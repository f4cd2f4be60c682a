/*
 * A fixed About dialog whose title and three labels are filled from the resources in
 * Program.culture when it loads. The close button is also the CancelButton, so Esc closes it with
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFitnessManager;
		private System.Windows.Forms.Label lblAppDescription;
		private System.Windows.Forms.Label lblLink;
		private System.Windows.Forms.Button btnZatvori;

		private void InitializeComponent() {
			this.lblFitnessManager = new System.Windows.Forms.Label();
			this.lblAppDescription = new System.Windows.Forms.Label();
			this.lblLink = new System.Windows.Forms.Label();
			this.btnZatvori = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblFitnessManager.Font = new System.Drawing.Font(this.Font.FontFamily, 14F, System.Drawing.FontStyle.Bold);
			this.lblFitnessManager.Location = new System.Drawing.Point(15, 15);
			this.lblFitnessManager.Size = new System.Drawing.Size(330, 28);
			this.lblAppDescription.Location = new System.Drawing.Point(15, 50);
			this.lblAppDescription.Size = new System.Drawing.Size(330, 45);
			this.lblLink.Location = new System.Drawing.Point(15, 100);
			this.lblLink.Size = new System.Drawing.Size(330, 20);
			this.btnZatvori.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnZatvori.Location = new System.Drawing.Point(245, 130);
			this.btnZatvori.Size = new System.Drawing.Size(100, 25);
			this.CancelButton = this.btnZatvori;
			this.ClientSize = new System.Drawing.Size(360, 168);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFitnessManager, this.lblAppDescription, this.lblLink, this.btnZatvori });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmAbout_Load);
			this.ResumeLayout(false);
		}

		public frmAbout()
		{
			InitializeComponent();
		}

		private void frmAbout_Load(object sender, System.EventArgs e){
			this.Text = Program.rm.GetString("mPomoc", Program.culture);
			lblFitnessManager.Text = Program.rm.GetString("lFitnessManager", Program.culture);
			lblAppDescription.Text = Program.rm.GetString("lAppDescription", Program.culture);
			lblLink.Text = Program.rm.GetString("lLink", Program.culture);
			btnZatvori.Text = Program.rm.GetString("bZatvori", Program.culture);
		}
	}
}
