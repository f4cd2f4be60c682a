/*
 * The string TipSifarnika chooses the list, and it must be set before Load, as frmProgrami does in
 * its constructor. Load sets the texts and fills the grid through ShowSifarnik. New and Edit go
 * through Izmeni, which fills a frmSifarnikEdit with the list's fields and, on OK, saves through
 * the list's class or through direct SQL. Delete asks for confirmation and calls Obrisi. Every
 * successful change reloads the grid. Each list keeps its key in the first grid column, because
 * IzabraniId reads that column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// One form for the code lists: TipSifarnika "operateri", "mesta", "grupekorisnika",
	/// "grupezaposlenih" or "zaposleni" (and "programi" for frmProgrami) chooses the list.
	/// </summary>
	public class frmSifarnik : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Label lblTitle;
		protected System.Windows.Forms.Label lblInfo;
		protected System.Windows.Forms.DataGridView dg;
		protected System.Windows.Forms.Button btnNovi;
		protected System.Windows.Forms.Button btnIzmeni;
		protected System.Windows.Forms.Button btnDelete;
		protected System.Windows.Forms.Button btnZatvori;

		/// <summary>
		/// With a value that matches no case, the texts and the grid stay empty, Izmeni returns
		/// false and Obrisi does nothing.
		/// </summary>
		public string TipSifarnika = "";

		private void InitializeComponent() {
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.dg = new System.Windows.Forms.DataGridView();
			this.btnNovi = new System.Windows.Forms.Button();
			this.btnIzmeni = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnZatvori = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.SuspendLayout();
			this.lblTitle.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(12, 9);
			this.lblTitle.Size = new System.Drawing.Size(560, 24);
			this.lblInfo.Location = new System.Drawing.Point(12, 36);
			this.lblInfo.Size = new System.Drawing.Size(560, 30);
			this.dg.AllowUserToAddRows = false;
			this.dg.AllowUserToDeleteRows = false;
			this.dg.ReadOnly = true;
			this.dg.MultiSelect = false;
			this.dg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dg.Location = new System.Drawing.Point(12, 70);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(560, 280);
			this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
			this.btnNovi.Location = new System.Drawing.Point(12, 360);
			this.btnIzmeni.Location = new System.Drawing.Point(122, 360);
			this.btnDelete.Location = new System.Drawing.Point(232, 360);
			this.btnZatvori.Location = new System.Drawing.Point(472, 360);
			this.btnNovi.Size = this.btnIzmeni.Size = this.btnDelete.Size = this.btnZatvori.Size = new System.Drawing.Size(100, 25);
			this.btnNovi.Click += new System.EventHandler(this.btnNovi_Click);
			this.btnIzmeni.Click += new System.EventHandler(this.btnIzmeni_Click);
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
			this.ClientSize = new System.Drawing.Size(585, 398);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblTitle, this.lblInfo, this.dg, this.btnNovi, this.btnIzmeni, this.btnDelete, this.btnZatvori});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSifarnik";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmSifarnik_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);
		}

		public frmSifarnik()
		{
			InitializeComponent();
		}

		private void frmSifarnik_Load(object sender, System.EventArgs e){
			try{
				adjustCulture();
				ShowSifarnik();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private string Tekst(string key){
			return Program.rm.GetString(key, Program.culture);
		}

		private void adjustCulture(){
			string naslov = "", title = "", info = "";
			switch (TipSifarnika){
				case "operateri": naslov = "fOperateri"; title = "lOperateriTitle"; info = "lOperateriInfo"; break;
				case "mesta": naslov = "fMesta"; title = "lMestaTitle"; info = "lMestaInfo"; break;
				case "grupekorisnika": naslov = "fGrupeKorisnika"; title = "lGrupeClanovaTitle"; info = "lGrupeClanovaInfo"; break;
				case "grupezaposlenih": naslov = "fGrupeZaposlenih"; title = "lGrupeZaposlenihTitle"; info = "lGrupeZaposlenihInfo"; break;
				case "zaposleni": naslov = "fZaposleni"; title = "lZaposleniTitle"; info = "lZaposleniInfo"; break;
				case "programi": naslov = "fProgrami"; title = "fProgrami"; info = "lProgramInfo"; break;
			}
			this.Text = Tekst(naslov);
			lblTitle.Text = Tekst(title);
			// The resource texts hold a literal backslash-r-backslash-n, which is turned into a
			// real line break here.
			lblInfo.Text = Tekst(info).Replace("\\r\\n", "\r\n");
			btnNovi.Text = Tekst("bNovi");
			btnIzmeni.Text = Tekst("bIzmeni");
			btnDelete.Text = Tekst("bDelete");
			btnZatvori.Text = Tekst("bZatvori");
		}

		/// <summary>
		/// Builds a style with one localized caption per column and empty width, format and
		/// alignment. Every column is visible except dgZaposleniId and dgProgramiId; those id
		/// columns stay in the row, so IzabraniId can still read them.
		/// </summary>
		private static clsDataGridStyle Stil(params string[] kolone){
			clsDataGridStyle s = new clsDataGridStyle();
			s.colnames = new string[kolone.Length];
			s.colwidths = new string[kolone.Length];
			s.colformat = new string[kolone.Length];
			s.colvisible = new bool[kolone.Length];
			s.colalignments = new string[kolone.Length];
			for (int i = 0; i < kolone.Length; i++){
				s.colnames[i] = Program.rm.GetString(kolone[i], Program.culture);
				s.colwidths[i] = s.colformat[i] = s.colalignments[i] = "";
				s.colvisible[i] = kolone[i] != "dgZaposleniId" && kolone[i] != "dgProgramiId";
			}
			return s;
		}

		protected void ShowSifarnik(){
			switch (TipSifarnika){
				case "operateri":
					// For operators the first column is userid, which then serves as the row's
					// key.
					Program.ShowinGrid("select userid, pwd, grupa from operateri order by userid", dg,
						Stil("dgOperateriKorisnickoime", "dgOperateriSifra", "dgOperateriGrupa"));
					break;
				case "mesta":
					Program.ShowinGrid("select id, naziv from mesta order by naziv", dg, new dgsmesta());
					break;
				case "grupekorisnika":
					Program.ShowinGrid("select id, naziv, opis, procenat, tipplacanja from grupe order by naziv", dg, new dgsgrupeclanova());
					break;
				case "grupezaposlenih":
					Program.ShowinGrid("select id, naziv, cenasata from grupezaposlenih order by naziv", dg, new dgsgrupezaposlenih());
					break;
				case "zaposleni":
					Program.ShowinGrid("select z.id, z.ime, g.naziv, z.aktivan from osoblje z left join grupezaposlenih g on z.grupazaposleniid = g.id order by z.ime", dg,
						Stil("dgZaposleniId", "dgZaposleniPrezimeime", "dgZaposleniGrupa", "dgZaposleniAktivan"));
					break;
				case "programi":
					Program.ShowinGrid("select id, naziv, opis, kategorija, brojmeseci, brojtreninga, cena from programi order by naziv", dg,
						Stil("dgProgramiId", "dgProgramiNaziv", "dgProgramiOpis", "dgProgramiKategorija", "dgProgramiBrojmeseci", "dgProgramiBrojtreninga", "dgProgramiCena"));
					break;
			}
		}

		private string IzabraniId(){
			if (dg.CurrentRow == null) return null;
			// Returns the first cell as text, which is the id or, for operators, the userid.
			return dg.CurrentRow.Cells[0].Value.ToString();
		}

		/// <summary>
		/// Opens the entry dialog of the list for a new row (id null) or for the row id, and saves
		/// it; true when it was saved.
		/// </summary>
		private bool Izmeni(string id){
			mydb db = new mydb();
			// Passed to the list classes as Mode, so their Update inserts for "Add" and updates
			// for "Edit".
			string mode = id == null ? "Add" : "Edit";
			frmSifarnikEdit f = new frmSifarnikEdit(this.Text, Tekst("bSnimi"));
			switch (TipSifarnika){
				case "operateri":
					clsOperateri o = new clsOperateri();
					if (id != null) o.Find(id);
					// The user name can be entered only for a new operator; when editing, the key
					// of the row cannot change.
					f.Polje(Tekst("lKorisnickoIme"), "userid", o.UserId, "prazno").Enabled = id == null;
					f.Polje(Tekst("lSifra"), "pwd", o.Pwd, "prazno");
					f.Izbor(Tekst("lGrupa"), "grupa", o.Grupa, null,
						new ComboBoxItem("A", "A"), new ComboBoxItem("R", "R"), new ComboBoxItem("C", "C"));
					if (f.ShowDialog() != DialogResult.OK) return false;
					o.Mode = mode;
					o.UserId = f.Vrednost("userid");
					o.Pwd = f.Vrednost("pwd");
					o.Grupa = f.Vrednost("grupa");
					o.Update();
					return true;
				case "mesta":
					f.Polje(Tekst("lNaziv"), "naziv", id == null ? "" : (string)db.ExecuteScalar("select naziv from mesta where id = @p0", id), "prazno");
					if (f.ShowDialog() != DialogResult.OK) return false;
					// id <> @p1 leaves the edited row out of the duplicate check; a new row passes
					// "", so any existing row with that name counts. A match returns false without
					// saving.
					if (Program.RowExists("select id from mesta where naziv = @p0 and id <> @p1", Tekst("msgErrMestaRowExists"), f.Vrednost("naziv"), id ?? ""))
						return false;
					if (id == null) db.ExecuteNonQuery("insert into mesta (naziv) values (@p0)", f.Vrednost("naziv"));
					else db.ExecuteNonQuery("update mesta set naziv = @p0 where id = @p1", f.Vrednost("naziv"), id);
					return true;
				case "grupekorisnika":
					clsGrupeKorisnika g = new clsGrupeKorisnika();
					if (id != null) g.Find(id);
					f.Polje(Tekst("lNaziv"), "naziv", g.Naziv, "prazno");
					f.Polje(Tekst("lOpis"), "opis", g.Opis, "");
					f.Polje(Tekst("lProcenatPlacanja"), "procenat", g.Popust.ToString(), "decimal");
					f.Izbor(Tekst("lTipPlacanja"), "tip", g.Tip, null,
						new ComboBoxItem(clsGrupeKorisnika.tipUnapred, Tekst("eUnapred")), new ComboBoxItem(clsGrupeKorisnika.tipNaknadno, Tekst("eNaknadno")));
					if (f.ShowDialog() != DialogResult.OK) return false;
					g.Mode = mode;
					g.Naziv = f.Vrednost("naziv");
					g.Opis = f.Vrednost("opis");
					g.Popust = decimal.Parse(f.Vrednost("procenat"));
					g.Tip = f.Vrednost("tip");
					// The class's Update result decides whether the caller reloads the grid.
					return g.Update();
				case "grupezaposlenih":
					string naziv = "", cena = "0";
					if (id != null){
						db.DataReader = db.ExecuteReader("select naziv, cenasata from grupezaposlenih where id = @p0", int.Parse(id));
						// When the row is not found, the defaults "" and "0" stay in the fields.
						if (db.DataReader.Read()){ naziv = db.DataReader.GetString(0); cena = db.DataReader.GetDecimal(1).ToString(); }
						db.DataReader.Close();
					}
					f.Polje(Tekst("lNaziv"), "naziv", naziv, "prazno");
					f.Polje(Tekst("dgGrupezaposlenihCenasata"), "cenasata", cena, "decimal");
					if (f.ShowDialog() != DialogResult.OK) return false;
					if (Program.RowExists("select id from grupezaposlenih where naziv = @p0 and id <> @p1", Tekst("msgErrGrupeZaposlenihRowExists"),
						f.Vrednost("naziv"), id == null ? 0 : int.Parse(id)))
						return false;
					if (id == null) db.ExecuteNonQuery("insert into grupezaposlenih (naziv, cenasata) values (@p0, @p1)", f.Vrednost("naziv"), decimal.Parse(f.Vrednost("cenasata")));
					else db.ExecuteNonQuery("update grupezaposlenih set naziv = @p0, cenasata = @p1 where id = @p2", f.Vrednost("naziv"), decimal.Parse(f.Vrednost("cenasata")), int.Parse(id));
					return true;
				case "zaposleni":
					clsZaposleni z = new clsZaposleni();
					if (id != null) z.Find(id);
					f.Polje(Tekst("lImePrezime"), "ime", z.Ime, "prazno");
					f.Izbor(Tekst("lGrupa"), "grupa", z.Grupazaposleniid, "select id, naziv from grupezaposlenih order by naziv");
					f.Izbor(Tekst("lAktivan"), "aktivan", z.Aktivan, null,
						new ComboBoxItem("D", Tekst("eD")), new ComboBoxItem("N", Tekst("eN")));
					if (f.ShowDialog() != DialogResult.OK) return false;
					z.Mode = mode;
					z.Ime = f.Vrednost("ime");
					// An empty group choice is stored as 0.
					z.Grupazaposleniid = f.Vrednost("grupa") == "" ? 0 : int.Parse(f.Vrednost("grupa"));
					z.Aktivan = f.Vrednost("aktivan");
					return z.Update();
				case "programi":
					clsProgrami p = new clsProgrami();
					if (id != null) p.Find(id);
					// Programs get their own title and save caption. The dialog built above is
					// replaced before any field is added to it.
					f = new frmSifarnikEdit(Tekst("fProgramiEdit"), Tekst("bSnimiProgram"));
					f.Polje(Tekst("lNaziv"), "naziv", p.Naziv, "prazno");
					f.Polje(Tekst("lOpis"), "opis", p.Opis, "");
					f.Polje(Tekst("lKategorija"), "kategorija", p.Kategorija, "");
					f.Polje(Tekst("lBrojMeseci"), "brojmeseci", p.Vreme.ToString(), "broj");
					f.Polje(Tekst("lBrojTreninga"), "brojtreninga", p.Brojtreninga.ToString(), "broj");
					f.Polje(Tekst("lCena"), "cena", p.Cena.ToString(), "decimal");
					if (f.ShowDialog() != DialogResult.OK) return false;
					p.Mode = mode;
					p.Naziv = f.Vrednost("naziv");
					p.Opis = f.Vrednost("opis");
					p.Kategorija = f.Vrednost("kategorija");
					// A failed parse throws up to the button handler, which shows the message.
					p.Vreme = int.Parse(f.Vrednost("brojmeseci"));
					p.Brojtreninga = int.Parse(f.Vrednost("brojtreninga"));
					p.Cena = decimal.Parse(f.Vrednost("cena"));
					return p.Update();
			}
			// This is reached only by a TipSifarnika that matches no case.
			return false;
		}

		/// <summary>
		/// Deletes the row id of the list; a row still in use stays, with the list's message.
		/// </summary>
		private void Obrisi(string id){
			mydb db = new mydb();
			switch (TipSifarnika){
				case "operateri": new clsOperateri().Delete(id); break;
				case "mesta":
					// A place that any member still references is kept and an error is shown
					// instead. Employee groups are checked the same way against osoblje, while the
					// other lists leave this to their classes.
					if (Convert.ToInt32(db.ExecuteScalar("select count(*) from clanovi where mestoid = @p0", id)) > 0)
						Program.ShowError(Tekst("msgErrMestaBrisanje"));
					else db.ExecuteNonQuery("delete from mesta where id = @p0", id);
					break;
				case "grupekorisnika": new clsGrupeKorisnika().Delete(id); break;
				case "grupezaposlenih":
					if (Convert.ToInt32(db.ExecuteScalar("select count(*) from osoblje where grupazaposleniid = @p0", int.Parse(id))) > 0)
						Program.ShowError(Tekst("msgErrGrupeZaposlenihBrisanje"));
					else db.ExecuteNonQuery("delete from grupezaposlenih where id = @p0", int.Parse(id));
					break;
				case "zaposleni": new clsZaposleni().Delete(id); break;
				case "programi": new clsProgrami().Delete(id); break;
			}
		}

		private void btnNovi_Click(object sender, System.EventArgs e){
			try{
				if (Izmeni(null)) ShowSifarnik();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void btnIzmeni_Click(object sender, System.EventArgs e){
			try{
				// The grid is reloaded only when Izmeni reports a save.
				if (IzabraniId() != null && Izmeni(IzabraniId())) ShowSifarnik();
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message);
			}
		}

		private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e){
			// A double-click edits only while Edit is enabled, so frmProgrami with
			// ProgramiEditable false cannot edit this way either.
			if (btnIzmeni.Enabled) btnIzmeni_Click(sender, e);
		}

		private void btnDelete_Click(object sender, System.EventArgs e){
			try{
				if (IzabraniId() == null) return;
				// Only an OK from the warning goes on to the delete.
				if (Program.ShowWarning(Tekst("msgDeleteWarning")) != DialogResult.OK) return;
				Obrisi(IzabraniId());
				// The grid is reloaded even when the deletion was refused.
				ShowSifarnik();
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
