/*
 * Lets staff find, add, save and delete a member, sell a program package, pick the current package
 * from those bought, and record an arrival. The member lives in C and the current package in U.
 * Clan2frm copies C into the controls and ends in ShowUplata, which reloads U from C.Uplataid;
 * frm2Clan copies the controls back before C.Update. The package and arrival buttons work only in
 * Edit mode, reached after a member is found or saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// The member screen: a member's data, the packages sold to the member and the arrivals.
	/// An empty C.Id opens it for a new member; arrivals are recorded on Datum.
	/// </summary>
	public class frmClanovi : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblID, lblJMBG, lblPrezime, lblIme, lblDatumRodjenja, lblMesto,
			lblUlicaBroj, lblTelefon, lblGrupa, lblPol, lblClanInfo;
		private System.Windows.Forms.TextBox tbID, tbJMBG, tbPrezime, tbIme, tbUlica, tbBroj, tbTelefon;
		private System.Windows.Forms.DateTimePicker dtpDatumRodjenja;
		private System.Windows.Forms.ComboBox cmbMesto, cmbGrupa, cmbPol, cmbProgram;
		private System.Windows.Forms.Button btnTrazi, btnNoviClan, btnSnimi, btnDeleteClana, btnZatvori,
			btnNoviPaket, btnKupljeniPaketi, btnEvidentiranDolazak;
		private System.Windows.Forms.GroupBox gbPaket;
		private System.Windows.Forms.Label lblProgram, lblDatumOd, lblDatumDo, lblStatusPaketa, lblPreostalo, lblPreostaloDana;
		private System.Windows.Forms.Label lblProgramV, lblDatumOdV, lblDatumDoV, lblStatusPaketaV, lblPreostaloV, lblPreostaloDanaV;
		private System.Windows.Forms.ErrorProvider ep;

		/// <summary>
		/// The day used for new packages and arrivals; it defaults to today and, being public, can
		/// be set before the form is shown.
		/// </summary>
		public DateTime Datum = DateTime.Today;
		public clsClan C = new clsClan();
		private clsUplate U = new clsUplate();

		private void InitializeComponent() {
			this.SuspendLayout();
			this.ep = new System.Windows.Forms.ErrorProvider();
			this.ep.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.ep.ContainerControl = this;
			this.lblID = clsForms.AddControl<Label>(this, 15, 15, 120);
			this.tbID = clsForms.AddControl<TextBox>(this, 140, 12, 100);
			this.btnTrazi = clsForms.AddControl<Button>(this, 250, 10, 90);
			this.btnNoviClan = clsForms.AddControl<Button>(this, 350, 10, 110);
			this.lblJMBG = clsForms.AddControl<Label>(this, 15, 45, 120);
			this.tbJMBG = clsForms.AddControl<TextBox>(this, 140, 42, 200);
			this.lblPrezime = clsForms.AddControl<Label>(this, 15, 75, 120);
			this.tbPrezime = clsForms.AddControl<TextBox>(this, 140, 72, 200);
			this.lblIme = clsForms.AddControl<Label>(this, 15, 105, 120);
			this.tbIme = clsForms.AddControl<TextBox>(this, 140, 102, 200);
			this.lblDatumRodjenja = clsForms.AddControl<Label>(this, 15, 135, 120);
			this.dtpDatumRodjenja = clsForms.AddControl<DateTimePicker>(this, 140, 132, 200);
			this.dtpDatumRodjenja.Format = DateTimePickerFormat.Short;
			this.dtpDatumRodjenja.ShowCheckBox = true;
			this.lblMesto = clsForms.AddControl<Label>(this, 15, 165, 120);
			this.cmbMesto = clsForms.AddControl<ComboBox>(this, 140, 162, 200);
			this.lblUlicaBroj = clsForms.AddControl<Label>(this, 15, 195, 120);
			this.tbUlica = clsForms.AddControl<TextBox>(this, 140, 192, 145);
			this.tbBroj = clsForms.AddControl<TextBox>(this, 290, 192, 50);
			this.lblTelefon = clsForms.AddControl<Label>(this, 15, 225, 120);
			this.tbTelefon = clsForms.AddControl<TextBox>(this, 140, 222, 200);
			this.lblGrupa = clsForms.AddControl<Label>(this, 15, 255, 120);
			this.cmbGrupa = clsForms.AddControl<ComboBox>(this, 140, 252, 200);
			this.lblPol = clsForms.AddControl<Label>(this, 15, 285, 120);
			this.cmbPol = clsForms.AddControl<ComboBox>(this, 140, 282, 200);
			this.cmbMesto.DropDownStyle = this.cmbGrupa.DropDownStyle = this.cmbPol.DropDownStyle = ComboBoxStyle.DropDownList;
			this.btnSnimi = clsForms.AddControl<Button>(this, 15, 320, 100);
			this.btnDeleteClana = clsForms.AddControl<Button>(this, 125, 320, 110);
			this.btnZatvori = clsForms.AddControl<Button>(this, 245, 320, 95);
			this.btnSnimi.Height = this.btnDeleteClana.Height = this.btnZatvori.Height = this.btnTrazi.Height = this.btnNoviClan.Height = 25;
			this.gbPaket = clsForms.AddControl<GroupBox>(this, 360, 40, 330);
			this.gbPaket.Height = 305;
			this.cmbProgram = clsForms.AddControl<ComboBox>(gbPaket, 15, 25, 180);
			this.cmbProgram.DropDownStyle = ComboBoxStyle.DropDownList;
			this.btnNoviPaket = clsForms.AddControl<Button>(gbPaket, 205, 23, 110);
			this.lblProgram = clsForms.AddControl<Label>(gbPaket, 15, 65, 130);
			this.lblProgramV = clsForms.AddControl<Label>(gbPaket, 150, 65, 170);
			this.lblDatumOd = clsForms.AddControl<Label>(gbPaket, 15, 90, 130);
			this.lblDatumOdV = clsForms.AddControl<Label>(gbPaket, 150, 90, 170);
			this.lblDatumDo = clsForms.AddControl<Label>(gbPaket, 15, 115, 130);
			this.lblDatumDoV = clsForms.AddControl<Label>(gbPaket, 150, 115, 170);
			this.lblStatusPaketa = clsForms.AddControl<Label>(gbPaket, 15, 140, 130);
			this.lblStatusPaketaV = clsForms.AddControl<Label>(gbPaket, 150, 140, 170);
			this.lblPreostalo = clsForms.AddControl<Label>(gbPaket, 15, 165, 130);
			this.lblPreostaloV = clsForms.AddControl<Label>(gbPaket, 150, 165, 170);
			this.lblPreostaloDana = clsForms.AddControl<Label>(gbPaket, 15, 190, 130);
			this.lblPreostaloDanaV = clsForms.AddControl<Label>(gbPaket, 150, 190, 170);
			this.btnKupljeniPaketi = clsForms.AddControl<Button>(gbPaket, 15, 225, 145);
			this.btnEvidentiranDolazak = clsForms.AddControl<Button>(gbPaket, 170, 225, 145);
			this.btnNoviPaket.Height = this.btnKupljeniPaketi.Height = this.btnEvidentiranDolazak.Height = 25;
			this.lblClanInfo = clsForms.AddControl<Label>(this, 15, 360, 675);
			this.lblClanInfo.Height = 40;
			this.btnTrazi.Click += new System.EventHandler(this.btnTrazi_Click);
			this.btnNoviClan.Click += new System.EventHandler(this.btnNoviClan_Click);
			this.btnSnimi.Click += new System.EventHandler(this.btnSnimi_Click);
			this.btnDeleteClana.Click += new System.EventHandler(this.btnDeleteClana_Click);
			this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
			this.btnNoviPaket.Click += new System.EventHandler(this.btnNoviPaket_Click);
			this.btnKupljeniPaketi.Click += new System.EventHandler(this.btnKupljeniPaketi_Click);
			this.btnEvidentiranDolazak.Click += new System.EventHandler(this.btnEvidentiranDolazak_Click);
			this.ClientSize = new System.Drawing.Size(705, 410);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmClanovi";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmClanovi_Load);
			this.ResumeLayout(false);
		}

		public frmClanovi()
		{
			InitializeComponent();
		}

		private void frmClanovi_Load(object sender, System.EventArgs e){
			try{
				adjustCulture();
				// The combos are filled before a member is shown, because Clan2frm selects their
				// entries by SelectedValue and needs the items present.
				clsForms.FillCombo(cmbMesto, "select id, naziv from mesta order by naziv");
				clsForms.FillCombo(cmbGrupa, "select id, naziv from grupe order by naziv");
				clsForms.FillCombo(cmbProgram, "select id, naziv from programi order by naziv");
				// The order M then Z matters: Clan2frm picks index 0 for M and 1 for Z.
				cmbPol.Items.Add(new ComboBoxItem("M", Program.rm.GetString("eM", Program.culture)));
				cmbPol.Items.Add(new ComboBoxItem("Z", Program.rm.GetString("eZ", Program.culture)));
				if (C.Id != "") TraziClana(C.Id);
				else NoviClan();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void adjustCulture(){
			this.Text = Program.rm.GetString("fClanovi", Program.culture);
			lblID.Text = Program.rm.GetString("lID", Program.culture);
			lblJMBG.Text = Program.rm.GetString("lJMBG", Program.culture);
			lblPrezime.Text = Program.rm.GetString("lPrezime", Program.culture);
			lblIme.Text = Program.rm.GetString("lIme", Program.culture);
			lblDatumRodjenja.Text = Program.rm.GetString("lDatumRodjenja", Program.culture);
			lblMesto.Text = Program.rm.GetString("lMesto", Program.culture);
			lblUlicaBroj.Text = Program.rm.GetString("lUlicaBroj", Program.culture);
			lblTelefon.Text = Program.rm.GetString("lTelefon", Program.culture);
			lblGrupa.Text = Program.rm.GetString("lGrupa", Program.culture);
			lblPol.Text = Program.rm.GetString("lPol", Program.culture);
			gbPaket.Text = Program.rm.GetString("gPaket", Program.culture);
			lblProgram.Text = Program.rm.GetString("dgPaketiProgram", Program.culture);
			lblDatumOd.Text = Program.rm.GetString("lDatumOd", Program.culture);
			lblDatumDo.Text = Program.rm.GetString("lDatumDo", Program.culture);
			lblStatusPaketa.Text = Program.rm.GetString("lStatusPaketa", Program.culture);
			lblPreostalo.Text = Program.rm.GetString("lPreostalo", Program.culture);
			lblPreostaloDana.Text = Program.rm.GetString("lPreostaloDana", Program.culture);
			// The resource text holds line breaks as literal \r\n escapes, which are turned into
			// real line breaks here.
			lblClanInfo.Text = Program.rm.GetString("lClanInfo", Program.culture).Replace("\\r\\n", "\r\n");
			btnTrazi.Text = Program.rm.GetString("bTrazi", Program.culture);
			btnNoviClan.Text = Program.rm.GetString("bNoviClan", Program.culture);
			btnSnimi.Text = Program.rm.GetString("bSnimi", Program.culture);
			btnDeleteClana.Text = Program.rm.GetString("bDeleteClana", Program.culture);
			btnZatvori.Text = Program.rm.GetString("bZatvori", Program.culture);
			btnNoviPaket.Text = Program.rm.GetString("bNoviPaket", Program.culture);
			btnKupljeniPaketi.Text = Program.rm.GetString("bKupljeniPaketi", Program.culture);
			btnEvidentiranDolazak.Text = Program.rm.GetString("bEvidentiranDolazak", Program.culture);
		}

		private void NoviClan(){
			C.Clear();
			C.Mode = "Add";
			Clan2frm();
			// With automatic numbering the id comes from the counter when the member is saved.
			tbID.Text = "";
			tbPrezime.Focus();
		}

		private void TraziClana(string id){
			if (C.Find(id)){
				// Edit mode is what ClanIzabran checks, so only a member that was found unlocks
				// the package and arrival buttons.
				C.Mode = "Edit";
				Clan2frm();
			}
			else{
				Program.ShowError(Program.rm.GetString("msgErrIzabratiClana", Program.culture));
			}
		}

		private void Clan2frm(){
			tbID.Text = C.Id;
			tbJMBG.Text = C.Jmbg;
			tbPrezime.Text = C.Prezime;
			tbIme.Text = C.Ime;
			tbUlica.Text = C.Ulica;
			tbBroj.Text = C.Broj;
			tbTelefon.Text = C.Telefon;
			// The picker's checkbox marks whether a birth date exists. Value is set only when a
			// date is present, since DateTime.Parse fails on an empty string.
			dtpDatumRodjenja.Checked = C.Datumrodjenja != "";
			if (C.Datumrodjenja != "") dtpDatumRodjenja.Value = DateTime.Parse(C.Datumrodjenja);
			cmbMesto.SelectedValue = C.Mestoid;
			cmbGrupa.SelectedValue = C.Grupaid;
			// Z maps to 1, M to 0, and anything else clears the selection.
			cmbPol.SelectedIndex = C.Pol == "Z" ? 1 : (C.Pol == "M" ? 0 : -1);
			ShowUplata();
		}

		private void frm2Clan(){
			// The typed id is used only for a new member while automatic numbering is "F"; an
			// existing member's id is never changed here.
			if (C.Mode == "Add" && Program.Parameters.MemberIDAutoNumbering == "F") C.Id = tbID.Text.Trim();
			C.Jmbg = tbJMBG.Text;
			C.Prezime = tbPrezime.Text;
			C.Ime = tbIme.Text;
			C.Ulica = tbUlica.Text;
			C.Broj = tbBroj.Text;
			C.Telefon = tbTelefon.Text;
			// The date is stored as a short date string in the current culture, the same form that
			// Clan2frm parses back.
			C.Datumrodjenja = dtpDatumRodjenja.Checked ? dtpDatumRodjenja.Value.ToShortDateString() : "";
			// No chosen place gives an empty string; no chosen group gives 0.
			C.Mestoid = cmbMesto.SelectedValue == null ? "" : cmbMesto.SelectedValue.ToString();
			C.Grupaid = cmbGrupa.SelectedValue == null ? 0 : Convert.ToInt32(cmbGrupa.SelectedValue);
			C.Pol = cmbPol.SelectedItem == null ? "" : ((ComboBoxItem)cmbPol.SelectedItem).Value;
			C.G.Find(C.Grupaid.ToString());
		}

		private bool ValidacijaOk(){
			clsValidator validator = new clsValidator();
			// The id is required only when it is typed by hand.
			if (C.Mode == "Add" && Program.Parameters.MemberIDAutoNumbering == "F") validator.valIsEmpty(ep, tbID);
			validator.valIsEmpty(ep, tbPrezime);
			return validator.ValidacijaOk;
		}

		/// <summary>
		/// Shows the member's current package (C.Uplataid).
		/// </summary>
		private void ShowUplata(){
			U.Clear();
			try{
				// Any failure while loading the package leaves U cleared, so the labels below show
				// blanks instead of an error.
				if (C.Uplataid != 0) U.Find(C.Uplataid.ToString());
			}
			catch(Exception){
				U.Clear();
			}
			lblProgramV.Text = U.Naziv;
			lblDatumOdV.Text = U.Datumod;
			lblDatumDoV.Text = U.Datumdo;
			string status = U.Status == Program.eActive ? "eActive" : U.Status == "I" ? "eExpired" : U.Status == "P" ? "ePaused" : "";
			lblStatusPaketaV.Text = status == "" ? "" : Program.rm.GetString(status, Program.culture);
			// Remaining arrivals and days are computed only when a package was loaded, that is
			// when U.Id is not 0.
			lblPreostaloV.Text = U.Id == 0 ? "" : U.PreostaloDol().ToString();
			lblPreostaloDanaV.Text = U.Id == 0 ? "" : U.PreostaloDana().ToString();
		}

		private bool ClanIzabran(){
			if (C.Mode == "Edit") return true;
			Program.ShowError(Program.rm.GetString("msgErrIzabratiClana", Program.culture));
			return false;
		}

		private void btnTrazi_Click(object sender, System.EventArgs e){
			try{
				// An empty id box does nothing.
				if (tbID.Text.Trim() != "") TraziClana(tbID.Text.Trim());
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void btnNoviClan_Click(object sender, System.EventArgs e){
			NoviClan();
		}

		private void btnSnimi_Click(object sender, System.EventArgs e){
			try{
				if (!ValidacijaOk()) return;
				frm2Clan();
				// When Update returns false, the form stays in its current mode.
				if (C.Update()){
					C.Mode = "Edit";
					tbID.Text = C.Id;
				}
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void btnDeleteClana_Click(object sender, System.EventArgs e){
			try{
				if (!ClanIzabran()) return;
				// Deleting needs confirmation with OK; afterwards the form is reset for a new
				// member.
				if (Program.ShowWarning(Program.rm.GetString("msgDeleteWarning", Program.culture)) != DialogResult.OK) return;
				C.Delete(C.Id);
				NoviClan();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void btnZatvori_Click(object sender, System.EventArgs e){
			this.Close();
		}

		/// <summary>
		/// Sells the chosen program to the member from Datum on; it becomes the current package.
		/// </summary>
		private void btnNoviPaket_Click(object sender, System.EventArgs e){
			try{
				// Nothing happens without a saved member and a chosen program.
				if (!ClanIzabran() || cmbProgram.SelectedValue == null) return;
				clsProgrami P = new clsProgrami();
				P.Find(cmbProgram.SelectedValue.ToString());
				U.Clear();
				U.NovaUplata(P, C, Datum);
				// Member and group are set after NovaUplata, so the package belongs to C and
				// carries C's group.
				U.Korisnikid = C.Id;
				U.Grupaid = C.Grupaid;
				U.Add();
				// The new package becomes the member's current one, and the member row is saved
				// again to keep that link.
				C.Uplataid = U.Id;
				C.Update();
				ShowUplata();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void btnKupljeniPaketi_Click(object sender, System.EventArgs e){
			try{
				if (!ClanIzabran()) return;
				frmClanProgrami f = new frmClanProgrami();
				f.IdClan = C.Id;
				f.ShowDialog();
				// An empty Iduplate means no package was picked in the dialog; the display is
				// refreshed either way.
				if (f.Iduplate != ""){
					C.Uplataid = int.Parse(f.Iduplate);
					C.Update();
				}
				ShowUplata();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Records the member's arrival on Datum for the current package and counts it there.
		/// </summary>
		private void btnEvidentiranDolazak_Click(object sender, System.EventArgs e){
			try{
				if (!ClanIzabran()) return;
				// An arrival needs a current package to count against.
				if (U.Id == 0){
					Program.ShowError(Program.rm.GetString("msgErrIzabratiClanaPaket", Program.culture));
					return;
				}
				clsDolasci D = new clsDolasci();
				// Datum goes through Fb.DatumSql to 'yyyy-MM-dd' and is parsed back inside
				// PoslednjiDolazak. A result of "" (no arrival that day) or "-1" (the last one is
				// closed) allows a new arrival; any other value is an open arrival's id, so a
				// second open arrival is refused.
				string poslednji = D.PoslednjiDolazak(C.Id, Fb.DatumSql(Datum.ToString()));
				if (poslednji != "" && poslednji != "-1"){
					Program.ShowError(Program.rm.GetString("msgErrDolasciRowExists", Program.culture));
					return;
				}
				D.Korisnikid = C.Id;
				D.Uplataid = U.Id;
				// The day comes from Datum, but the arrival time is the current clock time.
				D.Datum = Datum.ToShortDateString();
				D.Vremedolaska = DateTime.Now.ToShortTimeString();
				D.Add();
				// The count is raised in memory, then saved with U.Update before the display
				// reloads.
				U.Brojdolazaka++;
				U.Update();
				ShowUplata();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}
	}
}
