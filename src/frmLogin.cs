/*
 * Collects a user name and password and checks them with Program.User.Login. A true result closes
 * the dialog with DialogResult.OK. A false result shows an error and clears only the password, so
 * the user name stays for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// Login of an operator. Only a successful Program.User.Login closes it with an operator;
	/// Cancel leaves Program.User.Userid empty.
	/// </summary>
	public class frmLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblSifra;
		private System.Windows.Forms.TextBox tbUserName;
		private System.Windows.Forms.TextBox tbSifra;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnOdustani;

		private void InitializeComponent() {
			this.lblUserName = new System.Windows.Forms.Label();
			this.lblSifra = new System.Windows.Forms.Label();
			this.tbUserName = new System.Windows.Forms.TextBox();
			this.tbSifra = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnOdustani = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblUserName.Location = new System.Drawing.Point(15, 18);
			this.lblUserName.Size = new System.Drawing.Size(90, 20);
			this.lblSifra.Location = new System.Drawing.Point(15, 48);
			this.lblSifra.Size = new System.Drawing.Size(90, 20);
			this.tbUserName.Location = new System.Drawing.Point(110, 15);
			this.tbUserName.Name = "tbUserName";
			this.tbUserName.Size = new System.Drawing.Size(140, 20);
			this.tbUserName.TabIndex = 0;
			this.tbSifra.Location = new System.Drawing.Point(110, 45);
			this.tbSifra.Name = "tbSifra";
			this.tbSifra.PasswordChar = '*';
			this.tbSifra.Size = new System.Drawing.Size(140, 20);
			this.tbSifra.TabIndex = 1;
			this.btnOk.Location = new System.Drawing.Point(60, 85);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 25);
			this.btnOk.TabIndex = 2;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnOdustani.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOdustani.Location = new System.Drawing.Point(160, 85);
			this.btnOdustani.Name = "btnOdustani";
			this.btnOdustani.Size = new System.Drawing.Size(90, 25);
			this.btnOdustani.TabIndex = 3;
			this.btnOdustani.Click += new System.EventHandler(this.btnOdustani_Click);
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOdustani;
			this.ClientSize = new System.Drawing.Size(270, 125);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblUserName, this.lblSifra, this.tbUserName, this.tbSifra, this.btnOk, this.btnOdustani});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmLogin_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public frmLogin()
		{
			InitializeComponent();
		}

		private void frmLogin_Load(object sender, System.EventArgs e){
			adjustCulture();
		}

		private void adjustCulture(){
			this.Text = Program.rm.GetString("fLogin", Program.culture);
			lblUserName.Text = Program.rm.GetString("lUserName", Program.culture);
			lblSifra.Text = Program.rm.GetString("lSifra", Program.culture);
			btnOk.Text = Program.rm.GetString("bOk", Program.culture);
			btnOdustani.Text = Program.rm.GetString("bOdustani", Program.culture);
		}

		private void btnOk_Click(object sender, System.EventArgs e){
			try{
				if (Program.User.Login(tbUserName.Text, tbSifra.Text)){
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				else{
					Program.ShowError(Program.rm.GetString("msgErrLoginFailed", Program.culture));
					tbSifra.Text = "";
					tbSifra.Focus();
				}
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Esc also reaches this handler through CancelButton. Clearing Userid leaves no operator
		/// set, and the button's DialogResult is Cancel as well.
		/// </summary>
		private void btnOdustani_Click(object sender, System.EventArgs e){
			Program.User.Userid = "";
			this.Close();
		}
	}
}
