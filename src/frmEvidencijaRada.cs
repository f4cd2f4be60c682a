/*
 * Shows the working-hours records of one day in a read-only grid and lets the user add, edit or
 * delete them. On load and on each date change, ShowEvidencija reloads the grid from
 * evidencijarada for that date. Add and Edit open frmEvidEdit modally with the mode, the date and,
 * for Edit, the current row's id, and the grid reloads once the dialog closes. Delete asks for
 * confirmation before passing that id to clsEvidencija.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// The employees' working hours of the chosen day; New, Edit and Delete go through
	/// frmEvidEdit and clsEvidencija.
	/// </summary>
	public class frmEvidencijaRada : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblEvidencijaRadaInfo;
		private System.Windows.Forms.DateTimePicker dtpDatum;
		private System.Windows.Forms.DataGridView dg;
		private System.Windows.Forms.Button btnNovi;
		private System.Windows.Forms.Button btnIzmeni;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnZatvori;
		/// <summary>
		/// Grid settings object passed to Program.ShowinGrid on every reload.
		/// </summary>
		dgsevidencija dgs = new dgsevidencija();

		private void InitializeComponent() {
			this.lblEvidencijaRadaInfo = new System.Windows.Forms.Label();
			this.dtpDatum = new System.Windows.Forms.DateTimePicker();
			this.dg = new System.Windows.Forms.DataGridView();
			this.btnNovi = new System.Windows.Forms.Button();
			this.btnIzmeni = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnZatvori = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.SuspendLayout();
			this.lblEvidencijaRadaInfo.Location = new System.Drawing.Point(12, 9);
			this.lblEvidencijaRadaInfo.Size = new System.Drawing.Size(560, 20);
			this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatum.Location = new System.Drawing.Point(12, 35);
			this.dtpDatum.Name = "dtpDatum";
			this.dtpDatum.Size = new System.Drawing.Size(140, 20);
			this.dtpDatum.ValueChanged += new System.EventHandler(this.dtpDatum_ValueChanged);
			this.dg.AllowUserToAddRows = false;
			this.dg.AllowUserToDeleteRows = false;
			this.dg.ReadOnly = true;
			this.dg.MultiSelect = false;
			this.dg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dg.Location = new System.Drawing.Point(12, 65);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(560, 280);
			this.btnNovi.Location = new System.Drawing.Point(12, 355);
			this.btnIzmeni.Location = new System.Drawing.Point(122, 355);
			this.btnDelete.Location = new System.Drawing.Point(232, 355);
			this.btnZatvori.Location = new System.Drawing.Point(472, 355);
			this.btnNovi.Size = this.btnIzmeni.Size = this.btnDelete.Size = this.btnZatvori.Size = new System.Drawing.Size(100, 25);
			this.btnNovi.Click += new System.EventHandler(this.btnNovi_Click);
			this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
			this.ClientSize = new System.Drawing.Size(585, 392);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblEvidencijaRadaInfo, this.dtpDatum, this.dg, this.btnNovi, this.btnIzmeni, this.btnDelete, this.btnZatvori});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEvidencijaRada";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmEvidencijaRada_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);
		}

		public frmEvidencijaRada()
		{
			InitializeComponent();
		}

		private void frmEvidencijaRada_Load(object sender, System.EventArgs e){
			adjustCulture();
			ShowEvidencija();
		}

		private void adjustCulture(){
			this.Text = Program.rm.GetString("fEvidencijaRada", Program.culture);
			lblEvidencijaRadaInfo.Text = Program.rm.GetString("lEvidencijaRadaInfo", Program.culture);
			btnNovi.Text = Program.rm.GetString("bNovi", Program.culture);
			btnIzmeni.Text = Program.rm.GetString("bIzmeni", Program.culture);
			btnDelete.Text = Program.rm.GetString("bDelete", Program.culture);
			btnZatvori.Text = Program.rm.GetString("bZatvori", Program.culture);
		}

		private void ShowEvidencija(){
			try{
				// The left join keeps records whose userid has no osoblje row, with a null name.
				// @p0 is bound to the picker's date with its time removed, so the time of day the
				// picker holds never affects the match.
				string sql = "select e.id, z.ime, e.vremeod, e.vremedo, e.minuti from evidencijarada e " +
					"left join osoblje z on z.id = e.userid where e.datum = @p0 order by e.vremeod";
				Program.ShowinGrid(sql, dg, dgs, dtpDatum.Value.Date);
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void dtpDatum_ValueChanged(object sender, System.EventArgs e){
			ShowEvidencija();
		}

		private void Izmeni(string mode){
			frmEvidEdit f = new frmEvidEdit();
			f.E.Mode = mode;
			f.E.Datum = Fb.DatumSql(dtpDatum.Value.ToString());
			// Cell 0 holds e.id, the first selected column. Edit is reached only with a current
			// row, because btnIzmeni_Click checks it first.
			if (mode == "Edit") f.E.Id = Convert.ToInt32(dg.CurrentRow.Cells[0].Value);
			f.ShowDialog();
			ShowEvidencija();
		}

		private void btnNovi_Click(object sender, System.EventArgs e){
			Izmeni("Add");
		}

		private void btnIzmeni_Click(object sender, System.EventArgs e){
			if (dg.CurrentRow != null) Izmeni("Edit");
		}

		private void btnDelete_Click(object sender, System.EventArgs e){
			try{
				if (dg.CurrentRow == null) return;
				if (Program.ShowWarning(Program.rm.GetString("msgDeleteWarning", Program.culture)) != DialogResult.OK) return;
				new clsEvidencija().Delete(dg.CurrentRow.Cells[0].Value.ToString());
				ShowEvidencija();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void btnZatvori_Click(object sender, System.EventArgs e){
			this.Close();
		}
	}
}
