/*
 * Invoices the groups whose payment type is clsGrupeKorisnika.tipNaknadno. Load fills the group
 * list and shows the selected group's specifications, and changing the group reloads them.
 * Invoicing takes the group's payments that have brojfakture 0 and a payment date in the chosen
 * period. It stamps them with the stored BrojRacuna plus one, inserts a specification row with
 * that number as its id, and then saves the number back to the parameters. Show opens the report
 * for the selected specification, and that report finds the payments again by the same number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// Invoicing of the member groups that pay afterwards: the group's packages of the period
	/// that have no invoice get the next invoice number and a specification.
	/// </summary>
	public class frmPostpaid : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPostpaidInfo;
		private System.Windows.Forms.Label lblGrupa;
		private System.Windows.Forms.ComboBox cmbGrupa;
		private System.Windows.Forms.Label lblOd;
		private System.Windows.Forms.Label lblDo;
		private System.Windows.Forms.DateTimePicker dtpOd;
		private System.Windows.Forms.DateTimePicker dtpDo;
		private System.Windows.Forms.DataGridView dg;
		private System.Windows.Forms.Button btnFakturisi;
		private System.Windows.Forms.Button btnPrikazi;
		private System.Windows.Forms.Button btnZatvori;
		dgsspecifikacije dgs = new dgsspecifikacije();

		private void InitializeComponent() {
			this.lblPostpaidInfo = new System.Windows.Forms.Label();
			this.lblGrupa = new System.Windows.Forms.Label();
			this.cmbGrupa = new System.Windows.Forms.ComboBox();
			this.lblOd = new System.Windows.Forms.Label();
			this.lblDo = new System.Windows.Forms.Label();
			this.dtpOd = new System.Windows.Forms.DateTimePicker();
			this.dtpDo = new System.Windows.Forms.DateTimePicker();
			this.dg = new System.Windows.Forms.DataGridView();
			this.btnFakturisi = new System.Windows.Forms.Button();
			this.btnPrikazi = new System.Windows.Forms.Button();
			this.btnZatvori = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.SuspendLayout();
			this.lblPostpaidInfo.Location = new System.Drawing.Point(12, 9);
			this.lblPostpaidInfo.Size = new System.Drawing.Size(460, 30);
			this.lblGrupa.Location = new System.Drawing.Point(12, 45);
			this.lblGrupa.Size = new System.Drawing.Size(60, 20);
			this.cmbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGrupa.Location = new System.Drawing.Point(75, 42);
			this.cmbGrupa.Name = "cmbGrupa";
			this.cmbGrupa.Size = new System.Drawing.Size(200, 21);
			this.lblOd.Location = new System.Drawing.Point(12, 75);
			this.lblOd.Size = new System.Drawing.Size(60, 20);
			this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpOd.Location = new System.Drawing.Point(75, 72);
			this.dtpOd.Size = new System.Drawing.Size(120, 20);
			this.dtpOd.Value = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
			this.lblDo.Location = new System.Drawing.Point(210, 75);
			this.lblDo.Size = new System.Drawing.Size(40, 20);
			this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDo.Location = new System.Drawing.Point(253, 72);
			this.dtpDo.Size = new System.Drawing.Size(120, 20);
			this.btnFakturisi.Location = new System.Drawing.Point(382, 70);
			this.btnFakturisi.Size = new System.Drawing.Size(90, 25);
			this.btnFakturisi.Click += new System.EventHandler(this.btnFakturisi_Click);
			this.dg.AllowUserToAddRows = false;
			this.dg.AllowUserToDeleteRows = false;
			this.dg.ReadOnly = true;
			this.dg.MultiSelect = false;
			this.dg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dg.Location = new System.Drawing.Point(12, 105);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(460, 200);
			this.btnPrikazi.Location = new System.Drawing.Point(12, 315);
			this.btnZatvori.Location = new System.Drawing.Point(372, 315);
			this.btnPrikazi.Size = this.btnZatvori.Size = new System.Drawing.Size(100, 25);
			this.btnPrikazi.Click += new System.EventHandler(this.btnPrikazi_Click);
			this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
			this.ClientSize = new System.Drawing.Size(485, 352);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblPostpaidInfo, this.lblGrupa, this.cmbGrupa, this.lblOd, this.dtpOd, this.lblDo, this.dtpDo,
				this.btnFakturisi, this.dg, this.btnPrikazi, this.btnZatvori});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPostpaid";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmPostpaid_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);
		}

		public frmPostpaid()
		{
			InitializeComponent();
		}

		private void frmPostpaid_Load(object sender, System.EventArgs e){
			try{
				adjustCulture();
				clsForms.FillCombo(cmbGrupa, "select id, naziv from grupe where tipplacanja = '" + clsGrupeKorisnika.tipNaknadno + "' order by naziv");
				// Joined once the list has its ValueMember, so that SelectedValue is a group id.
				this.cmbGrupa.SelectedIndexChanged += new System.EventHandler(this.cmbGrupa_SelectedIndexChanged);
				ShowSpecifikacije();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void adjustCulture(){
			this.Text = Program.rm.GetString("fPostpaid", Program.culture);
			lblPostpaidInfo.Text = Program.rm.GetString("lPostpaidInfo", Program.culture);
			lblGrupa.Text = Program.rm.GetString("lGrupa", Program.culture);
			lblOd.Text = Program.rm.GetString("lOd", Program.culture);
			lblDo.Text = Program.rm.GetString("lDo", Program.culture);
			btnFakturisi.Text = Program.rm.GetString("bFakturisi", Program.culture);
			btnPrikazi.Text = Program.rm.GetString("bPrikazi", Program.culture);
			btnZatvori.Text = Program.rm.GetString("bZatvori", Program.culture);
		}

		private void ShowSpecifikacije(){
			// When no group is selected, for example because no group has the postpaid type, the
			// grid is left as it is.
			if (cmbGrupa.SelectedValue == null) return;
			Program.ShowinGrid("select id, datumod, datumdo, grupaid from specifikacije where grupaid = @p0 order by id desc", dg, dgs,
				Convert.ToInt32(cmbGrupa.SelectedValue));
		}

		private void cmbGrupa_SelectedIndexChanged(object sender, System.EventArgs e){
			try{
				ShowSpecifikacije();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void btnFakturisi_Click(object sender, System.EventArgs e){
			try{
				if (cmbGrupa.SelectedValue == null) return;
				int grupa = Convert.ToInt32(cmbGrupa.SelectedValue);
				mydb db = new mydb();
				// The count and the update share this condition, so both see the same rows. Date
				// drops the pickers' time of day, so only calendar days bound the period.
				string uslov = " where grupaid = @p0 and brojfakture = 0 and datumuplate between @p1 and @p2";
				// When there is nothing to invoice, the method returns without a message: no
				// number is used up and no empty specification is written.
				if (Convert.ToInt32(db.ExecuteScalar("select count(*) from uplate" + uslov, grupa, dtpOd.Value.Date, dtpDo.Value.Date)) == 0) return;
				// Example: BrojRacuna "57" gives 58, which becomes both the payments' brojfakture
				// and the specification's id.
				int broj = int.Parse(Program.Parameters.BrojRacuna) + 1;
				// The number binds as @p3, after the three values of the shared condition. Once
				// stamped, these payments no longer match brojfakture = 0, so a second run over
				// the same period finds nothing.
				db.ExecuteNonQuery("update uplate set brojfakture = @p3" + uslov, grupa, dtpOd.Value.Date, dtpDo.Value.Date, broj);
				db.ExecuteNonQuery("insert into specifikacije (id, datumod, datumdo, grupaid) values (@p0, @p1, @p2, @p3)", broj, dtpOd.Value.Date, dtpDo.Value.Date, grupa);
				// The counter is stored only after both writes. If either write throws, the catch
				// shows the message and the stored number keeps its old value.
				Program.Parameters.BrojRacuna = broj.ToString();
				Program.Parameters.SaveParameter("BrojRacuna", Program.Parameters.BrojRacuna);
				Program.ShowInfo(Program.rm.GetString("msgFakturisanjeZavrseno", Program.culture));
				ShowSpecifikacije();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void btnPrikazi_Click(object sender, System.EventArgs e){
			if (dg.CurrentRow == null) return;
			frmReports r = new frmReports();
			// The first cell holds the specification id, which is the invoice number;
			// rptSpecifikacija parses it back to an int.
			r.rptSpecifikacija(dg.CurrentRow.Cells[0].Value.ToString());
			r.Show();
		}

		private void btnZatvori_Click(object sender, System.EventArgs e){
			this.Close();
		}
	}
}
