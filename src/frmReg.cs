/*
 * Load shows the volume serial of drive c as this computer's ID number. Register passes the
 * trimmed serial number to clsReg.Register. On success it switches the program to "Full" mode and
 * closes with OK; on failure it shows an error and stays open. Continue, or Escape through
 * CancelButton, closes with Cancel and leaves the mode unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// Registration dialog of the trial version: shows this computer's ID number and registers a
	/// serial number through clsReg.Register. Continue keeps the trial mode.
	/// </summary>
	public class frmReg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblReg1;
		private System.Windows.Forms.Label lblReg2;
		private System.Windows.Forms.Label lblVasIDBroj;
		private System.Windows.Forms.Label lblUnesiteSerijskiBroj;
		private System.Windows.Forms.TextBox tbIDBroj;
		private System.Windows.Forms.TextBox tbSerijskiBroj;
		private System.Windows.Forms.Button btnRegistruj;
		private System.Windows.Forms.Button btnNastavi;

		private void InitializeComponent() {
			this.lblReg1 = new System.Windows.Forms.Label();
			this.lblReg2 = new System.Windows.Forms.Label();
			this.lblVasIDBroj = new System.Windows.Forms.Label();
			this.lblUnesiteSerijskiBroj = new System.Windows.Forms.Label();
			this.tbIDBroj = new System.Windows.Forms.TextBox();
			this.tbSerijskiBroj = new System.Windows.Forms.TextBox();
			this.btnRegistruj = new System.Windows.Forms.Button();
			this.btnNastavi = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblReg1.Location = new System.Drawing.Point(15, 12);
			this.lblReg1.Size = new System.Drawing.Size(370, 20);
			this.lblReg2.Location = new System.Drawing.Point(15, 34);
			this.lblReg2.Size = new System.Drawing.Size(370, 34);
			this.lblVasIDBroj.Location = new System.Drawing.Point(15, 78);
			this.lblVasIDBroj.Size = new System.Drawing.Size(160, 20);
			this.tbIDBroj.Location = new System.Drawing.Point(180, 75);
			this.tbIDBroj.Name = "tbIDBroj";
			this.tbIDBroj.ReadOnly = true;
			this.tbIDBroj.Size = new System.Drawing.Size(200, 20);
			this.lblUnesiteSerijskiBroj.Location = new System.Drawing.Point(15, 108);
			this.lblUnesiteSerijskiBroj.Size = new System.Drawing.Size(160, 20);
			this.tbSerijskiBroj.Location = new System.Drawing.Point(180, 105);
			this.tbSerijskiBroj.Name = "tbSerijskiBroj";
			this.tbSerijskiBroj.Size = new System.Drawing.Size(200, 20);
			this.tbSerijskiBroj.TabIndex = 0;
			this.btnRegistruj.Location = new System.Drawing.Point(180, 140);
			this.btnRegistruj.Name = "btnRegistruj";
			this.btnRegistruj.Size = new System.Drawing.Size(95, 25);
			this.btnRegistruj.TabIndex = 1;
			this.btnRegistruj.Click += new System.EventHandler(this.btnRegistruj_Click);
			this.btnNastavi.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnNastavi.Location = new System.Drawing.Point(285, 140);
			this.btnNastavi.Name = "btnNastavi";
			this.btnNastavi.Size = new System.Drawing.Size(95, 25);
			this.btnNastavi.TabIndex = 2;
			this.CancelButton = this.btnNastavi;
			this.ClientSize = new System.Drawing.Size(400, 180);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblReg1, this.lblReg2, this.lblVasIDBroj, this.tbIDBroj,
				this.lblUnesiteSerijskiBroj, this.tbSerijskiBroj, this.btnRegistruj, this.btnNastavi});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmReg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public frmReg()
		{
			InitializeComponent();
		}

		private void frmReg_Load(object sender, System.EventArgs e){
			adjustCulture();
			try{
				tbIDBroj.Text = new clsHardDriveNo().GetVolumeSerial("c");
			}
			catch(Exception){
				// The ID number of the disk cannot be read here; the field stays empty.
			}
		}

		private void adjustCulture(){
			this.Text = Program.rm.GetString("fReg", Program.culture);
			lblReg1.Text = Program.rm.GetString("lReg1", Program.culture);
			lblReg2.Text = Program.rm.GetString("lReg2", Program.culture);
			lblVasIDBroj.Text = Program.rm.GetString("lVasIDBroj", Program.culture);
			lblUnesiteSerijskiBroj.Text = Program.rm.GetString("lUnesiteSerijskiBroj", Program.culture);
			btnRegistruj.Text = Program.rm.GetString("bRegistruj", Program.culture);
			btnNastavi.Text = Program.rm.GetString("bNastavi", Program.culture);
		}

		private void btnRegistruj_Click(object sender, System.EventArgs e){
			bool registered = false;
			try{
				registered = new clsReg().Register(tbSerijskiBroj.Text.Trim());
			}
			catch(Exception){
				registered = false;
			}
			if (registered){
				// The mode is set before the OK result, so the caller already sees full mode when
				// the dialog returns.
				Program.ProgramMode = "Full";
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else{
				Program.ShowError(Program.rm.GetString("msgRegisterError", Program.culture));
			}
		}
	}
}
