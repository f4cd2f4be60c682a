/*
 * Lists salary periods from obracuni, newest start first, and lets the user create one, delete one
 * or open one's report. The grid reloads after each successful create or delete. Creating first
 * checks for an overlapping period. Deleting and showing use the id in the first grid column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// Salary runs (table obracuni): Create makes one for the period, Cancel removes the
	/// selected one, Show opens its report.
	/// </summary>
	public class frmObracunPlata : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblObracunPlataInfo;
		private System.Windows.Forms.Label lblOd;
		private System.Windows.Forms.Label lblDo;
		/// <summary>
		/// InitializeComponent sets this to the first day of the current month. dtpDo keeps the
		/// picker's own default, the current date.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtpOd;
		private System.Windows.Forms.DateTimePicker dtpDo;
		private System.Windows.Forms.DataGridView dg;
		private System.Windows.Forms.Button btnKreiraj;
		private System.Windows.Forms.Button btnPonisti;
		private System.Windows.Forms.Button btnPrikazi;
		private System.Windows.Forms.Button btnZatvori;
		/// <summary>
		/// Grid settings object passed to Program.ShowinGrid on every reload.
		/// </summary>
		dgsplata dgs = new dgsplata();

		private void InitializeComponent() {
			this.lblObracunPlataInfo = new System.Windows.Forms.Label();
			this.lblOd = new System.Windows.Forms.Label();
			this.lblDo = new System.Windows.Forms.Label();
			this.dtpOd = new System.Windows.Forms.DateTimePicker();
			this.dtpDo = new System.Windows.Forms.DateTimePicker();
			this.dg = new System.Windows.Forms.DataGridView();
			this.btnKreiraj = new System.Windows.Forms.Button();
			this.btnPonisti = new System.Windows.Forms.Button();
			this.btnPrikazi = new System.Windows.Forms.Button();
			this.btnZatvori = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.SuspendLayout();
			this.lblObracunPlataInfo.Location = new System.Drawing.Point(12, 9);
			this.lblObracunPlataInfo.Size = new System.Drawing.Size(460, 30);
			this.lblOd.Location = new System.Drawing.Point(12, 45);
			this.lblOd.Size = new System.Drawing.Size(40, 20);
			this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpOd.Location = new System.Drawing.Point(55, 42);
			this.dtpOd.Size = new System.Drawing.Size(120, 20);
			this.dtpOd.Value = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
			this.lblDo.Location = new System.Drawing.Point(190, 45);
			this.lblDo.Size = new System.Drawing.Size(40, 20);
			this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDo.Location = new System.Drawing.Point(233, 42);
			this.dtpDo.Size = new System.Drawing.Size(120, 20);
			this.btnKreiraj.Location = new System.Drawing.Point(372, 40);
			this.btnKreiraj.Size = new System.Drawing.Size(100, 25);
			this.btnKreiraj.Click += new System.EventHandler(this.btnKreiraj_Click);
			this.dg.AllowUserToAddRows = false;
			this.dg.AllowUserToDeleteRows = false;
			this.dg.ReadOnly = true;
			this.dg.MultiSelect = false;
			this.dg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dg.Location = new System.Drawing.Point(12, 75);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(460, 220);
			this.btnPrikazi.Location = new System.Drawing.Point(12, 305);
			this.btnPonisti.Location = new System.Drawing.Point(122, 305);
			this.btnZatvori.Location = new System.Drawing.Point(372, 305);
			this.btnPrikazi.Size = this.btnPonisti.Size = this.btnZatvori.Size = new System.Drawing.Size(100, 25);
			this.btnPonisti.Click += new System.EventHandler(this.btnPonisti_Click);
			this.btnPrikazi.Click += new System.EventHandler(this.btnPrikazi_Click);
			this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
			this.ClientSize = new System.Drawing.Size(485, 342);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblObracunPlataInfo, this.lblOd, this.dtpOd, this.lblDo, this.dtpDo, this.btnKreiraj,
				this.dg, this.btnPrikazi, this.btnPonisti, this.btnZatvori});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmObracunPlata";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmObracunPlata_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);
		}

		public frmObracunPlata()
		{
			InitializeComponent();
		}

		private void frmObracunPlata_Load(object sender, System.EventArgs e){
			adjustCulture();
			ShowObracuni();
		}

		private void adjustCulture(){
			this.Text = Program.rm.GetString("fObracunPlata", Program.culture);
			lblObracunPlataInfo.Text = Program.rm.GetString("lObracunPlataInfo", Program.culture);
			lblOd.Text = Program.rm.GetString("lOd", Program.culture);
			lblDo.Text = Program.rm.GetString("lDo", Program.culture);
			btnKreiraj.Text = Program.rm.GetString("bKreiraj", Program.culture);
			btnPonisti.Text = Program.rm.GetString("bPonisti", Program.culture);
			btnPrikazi.Text = Program.rm.GetString("bPrikazi", Program.culture);
			btnZatvori.Text = Program.rm.GetString("bZatvori", Program.culture);
		}

		private void ShowObracuni(){
			try{
				Program.ShowinGrid("select id, datumod, datumdo from obracuni order by datumod desc", dg, dgs);
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// A run is refused when one exists already for a part of the period.
		/// </summary>
		private void btnKreiraj_Click(object sender, System.EventArgs e){
			try{
				// Two ranges overlap when each starts no later than the other ends, with both ends
				// inclusive. Example: a new run from the 1st to the 31st against an existing run
				// from the 15th to the 14th of the next month: the 15th <= the 31st and the 14th
				// of the next month >= the 1st, so a true result returns without inserting.
				if (Program.RowExists("select id from obracuni where datumod <= @p1 and datumdo >= @p0",
					Program.rm.GetString("msgErrObracunKreiran", Program.culture), dtpOd.Value.Date, dtpDo.Value.Date))
					return;
				// The time of day is dropped from both pickers, so the stored bounds are whole
				// dates.
				new mydb().ExecuteNonQuery("insert into obracuni (datumod, datumdo) values (@p0, @p1)", dtpOd.Value.Date, dtpDo.Value.Date);
				Program.ShowInfo(Program.rm.GetString("msgInfoObracunKreiran", Program.culture));
				ShowObracuni();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void btnPonisti_Click(object sender, System.EventArgs e){
			try{
				// Through short-circuiting, no delete runs without a current row. The error
				// appears both in that case and when no row matched the id.
				if (dg.CurrentRow == null || new mydb().ExecuteNonQuery("delete from obracuni where id = @p0", Convert.ToInt32(dg.CurrentRow.Cells[0].Value)) == 0){
					Program.ShowError(Program.rm.GetString("msgErrObracunPonisten", Program.culture));
					return;
				}
				Program.ShowInfo(Program.rm.GetString("msgInfoObracunPonisten", Program.culture));
				ShowObracuni();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void btnPrikazi_Click(object sender, System.EventArgs e){
			if (dg.CurrentRow == null) return;
			frmReports r = new frmReports();
			// The report form is shown modelessly, so it stays open beside this form.
			r.rptObracunPlata(dg.CurrentRow.Cells[0].Value.ToString());
			r.Show();
		}

		private void btnZatvori_Click(object sender, System.EventArgs e){
			this.Close();
		}
	}
}
