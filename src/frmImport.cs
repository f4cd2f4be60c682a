/*
 * Reads members from a CSV file into the database through ImportClanovi, using the file path, date
 * separator and day, month and year positions chosen on the form. OK opens the file and calls Add
 * for each line that ReadLine reports. The file is closed in a finally block even when a line
 * throws. Any exception is shown, and imp.counter is reported before the form closes in both
 * cases.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// Import of members from a CSV file (id;surname;name;birthday;phone;sex) through
	/// ImportClanovi: the date separator and the positions of day, month and year in the birthday.
	/// </summary>
	public class frmImport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFajl, lblSeparator, lblDan, lblMesec, lblGodina;
		private System.Windows.Forms.TextBox tbFajl, tbSeparator;
		/// <summary>
		/// Each position runs from 0 to 2. The defaults 0, 1 and 2 read the birthday parts in day,
		/// month, year order.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDan, nudMesec, nudGodina;
		private System.Windows.Forms.Button btnTrazi, btnOk, btnOdustani;

		private void InitializeComponent() {
			this.SuspendLayout();
			this.lblFajl = clsForms.AddControl<Label>(this, 15, 18, 130);
			this.tbFajl = clsForms.AddControl<TextBox>(this, 150, 15, 220);
			this.btnTrazi = clsForms.AddControl<Button>(this, 375, 13, 30);
			this.btnTrazi.Text = "...";
			this.lblSeparator = clsForms.AddControl<Label>(this, 15, 48, 130);
			this.tbSeparator = clsForms.AddControl<TextBox>(this, 150, 45, 40);
			this.tbSeparator.Text = ".";
			this.lblDan = clsForms.AddControl<Label>(this, 15, 78, 130);
			this.nudDan = clsForms.AddControl<NumericUpDown>(this, 150, 75, 50);
			this.lblMesec = clsForms.AddControl<Label>(this, 15, 108, 130);
			this.nudMesec = clsForms.AddControl<NumericUpDown>(this, 150, 105, 50);
			this.nudMesec.Value = 1;
			this.lblGodina = clsForms.AddControl<Label>(this, 15, 138, 130);
			this.nudGodina = clsForms.AddControl<NumericUpDown>(this, 150, 135, 50);
			this.nudGodina.Value = 2;
			this.nudDan.Maximum = this.nudMesec.Maximum = this.nudGodina.Maximum = 2;
			this.btnOk = clsForms.AddControl<Button>(this, 210, 175, 95);
			this.btnOdustani = clsForms.AddControl<Button>(this, 310, 175, 95);
			this.btnOk.Height = this.btnOdustani.Height = 25;
			this.btnOdustani.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnTrazi.Click += new System.EventHandler(this.btnTrazi_Click);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.CancelButton = this.btnOdustani;
			this.ClientSize = new System.Drawing.Size(420, 215);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmImport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmImport_Load);
			this.ResumeLayout(false);
		}

		public frmImport()
		{
			InitializeComponent();
		}

		private void frmImport_Load(object sender, System.EventArgs e){
			this.Text = Program.rm.GetString("fImport", Program.culture);
			lblFajl.Text = Program.rm.GetString("lImportFajl", Program.culture);
			lblSeparator.Text = Program.rm.GetString("lImportSeparator", Program.culture);
			lblDan.Text = Program.rm.GetString("lImportDan", Program.culture);
			lblMesec.Text = Program.rm.GetString("lImportMesec", Program.culture);
			lblGodina.Text = Program.rm.GetString("lImportGodina", Program.culture);
			btnOk.Text = Program.rm.GetString("bOk", Program.culture);
			btnOdustani.Text = Program.rm.GetString("bOdustani", Program.culture);
		}

		private void btnTrazi_Click(object sender, System.EventArgs e){
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
			if (fileDialog.ShowDialog() == DialogResult.OK) tbFajl.Text = fileDialog.FileName;
		}

		private void btnOk_Click(object sender, System.EventArgs e){
			ImportClanovi imp = new ImportClanovi();
			try{
				imp.FilePath = tbFajl.Text;
				imp.DateSeparator = tbSeparator.Text;
				imp.day = (int)nudDan.Value;
				imp.month = (int)nudMesec.Value;
				imp.year = (int)nudGodina.Value;
				imp.OpenFile();
				try{
					while (imp.ReadLine()) imp.Add();
				}
				finally{
					imp.CloseFile();
				}
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
			// This also runs after a failure, so the message shows whatever count was reached
			// before the exception.
			Program.ShowInfo(Program.rm.GetString("msgImportZavrsen", Program.culture) + imp.counter);
			this.Close();
		}
	}
}
