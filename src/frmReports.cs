/*
 * Each public rpt method fills the one read-only grid through Prikazi. Prikazi sets the localized
 * title and subtitle, runs the query with positional @p parameters, renames the columns to
 * localized captions and can total one column. The period reports parse their string dates with
 * DateTime.Parse, so the strings must suit the current culture, and they bind them as @p0 and @p1
 * of an inclusive between. rptObracunPlata and rptSpecifikacija first read their period from a
 * header row, and the specification adds a tax line under the total. A caller creates the form,
 * calls one rpt method and then shows it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FitnessManager
{
	/// <summary>
	/// Shows one report: its title, its subtitle with the period or date, its rows under the r*
	/// captions and, where it sums amounts, the total.
	/// </summary>
	public class frmReports : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblNaslov;
		private System.Windows.Forms.Label lblPodnaslov;
		private System.Windows.Forms.DataGridView dg;
		private System.Windows.Forms.Label lblUkupno;
		private System.Windows.Forms.Button btnZatvori;

		private void InitializeComponent() {
			this.lblNaslov = new System.Windows.Forms.Label();
			this.lblPodnaslov = new System.Windows.Forms.Label();
			this.dg = new System.Windows.Forms.DataGridView();
			this.lblUkupno = new System.Windows.Forms.Label();
			this.btnZatvori = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.SuspendLayout();
			this.lblNaslov.Font = new System.Drawing.Font(this.Font.FontFamily, 14F, System.Drawing.FontStyle.Bold);
			this.lblNaslov.Location = new System.Drawing.Point(12, 9);
			this.lblNaslov.Size = new System.Drawing.Size(660, 28);
			this.lblPodnaslov.Location = new System.Drawing.Point(12, 40);
			this.lblPodnaslov.Size = new System.Drawing.Size(660, 20);
			this.dg.AllowUserToAddRows = false;
			this.dg.AllowUserToDeleteRows = false;
			this.dg.ReadOnly = true;
			this.dg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dg.Location = new System.Drawing.Point(12, 65);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(660, 330);
			this.lblUkupno.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblUkupno.Location = new System.Drawing.Point(12, 402);
			this.lblUkupno.Size = new System.Drawing.Size(500, 40);
			this.btnZatvori.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnZatvori.Location = new System.Drawing.Point(572, 405);
			this.btnZatvori.Size = new System.Drawing.Size(100, 25);
			this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
			this.ClientSize = new System.Drawing.Size(685, 445);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblNaslov, this.lblPodnaslov, this.dg, this.lblUkupno, this.btnZatvori });
			this.Name = "frmReports";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);
		}

		public frmReports()
		{
			InitializeComponent();
			// Only the close button gets its caption here; every other text is set by the report
			// that is run.
			btnZatvori.Text = Tekst("bZatvori");
		}

		private static string Tekst(string key){
			return Program.rm.GetString(key, Program.culture);
		}

		/// <summary>
		/// Example: Period("rUPPodnaslov", "1.3.", "31.3.") gives the localized subtitle followed
		/// by ": 1.3. - 31.3.".
		/// </summary>
		private static string Period(string podnaslov, string Datum1, string Datum2){
			return Tekst(podnaslov) + ": " + Datum1 + " - " + Datum2;
		}

		/// <summary>
		/// Fills the report with the rows of the query under the captions of kolone; the column
		/// zbir (when not -1) is summed into the total, which it returns.
		/// </summary>
		private decimal Prikazi(string naslov, string podnaslov, string sql, string[] kolone, int zbir, params object[] values){
			this.Text = lblNaslov.Text = Tekst(naslov);
			lblPodnaslov.Text = podnaslov;
			DataTable dt = new mydb().GetDataTable(sql, values);
			// Columns are renamed by position. kolone must not have more entries than the query
			// has columns, or Columns[i] throws; any extra query columns keep their database
			// names.
			for (int i = 0; i < kolone.Length; i++)
				dt.Columns[i].ColumnName = Tekst(kolone[i]);
			dg.DataSource = dt;
			lblUkupno.Text = "";
			decimal ukupno = 0;
			// zbir is a column index, and -1 turns the total off, leaving the label empty. Null
			// cells are skipped: the amounts 100, null and 250.5 give "350.50".
			if (zbir >= 0){
				foreach (DataRow r in dt.Rows)
					if (r[zbir] != DBNull.Value) ukupno += Convert.ToDecimal(r[zbir]);
				lblUkupno.Text = Tekst("rUkupno") + ": " + ukupno.ToString("#0.00");
			}
			// The method returns 0 when no column is totalled, and rptSpecifikacija uses the
			// returned total to compute the tax.
			return ukupno;
		}

		public void rptPazar(string Datum1, string Datum2){
			// The left joins keep a payment even when its member or program row is missing, with
			// empty cells in its place; the total is taken over the amount in column 6.
			Prikazi("rUPNaslov", Period("rUPPodnaslov", Datum1, Datum2),
				"select c.id, c.prezime, c.ime, c.jmbg, p.naziv, p.kategorija, u.iznos from uplate u left join clanovi c on c.id = u.korisnikid " +
				"left join programi p on p.id = u.programid where u.datumuplate between @p0 and @p1 order by u.datumuplate, u.id",
				new string[] { "rUPId", "rUPPrezime", "rUPIme", "rUPJmbg", "rUPProgram", "rUPVrsta", "rUPIznos" }, 6,
				DateTime.Parse(Datum1), DateTime.Parse(Datum2));
		}

		public void rptUplateGrupno(string Datum1, string Datum2){
			// The query gives one row per program name and category, with the number and the sum
			// of its payments; the total over column 3 adds up those sums.
			Prikazi("rUGNaslov", Period("rUGPodnaslov", Datum1, Datum2),
				"select p.naziv, p.kategorija, count(*), sum(u.iznos) from uplate u left join programi p on p.id = u.programid " +
				"where u.datumuplate between @p0 and @p1 group by p.naziv, p.kategorija order by p.naziv",
				new string[] { "rUGProgram", "rUGKategorija", "rUGBrojuplata", "rUGIznos" }, 3,
				DateTime.Parse(Datum1), DateTime.Parse(Datum2));
		}

		public void rptDolasciClanova(string Datum1, string Datum2){
			Prikazi("rDCNaslov", Period("rDCPodnaslov", Datum1, Datum2),
				"select c.id, c.prezime, c.ime, d.datum from dolasci d left join clanovi c on c.id = d.korisnikid " +
				"where d.datum between @p0 and @p1 order by d.datum, d.vremedolaska",
				new string[] { "rDCId", "rDCPrezime", "rDCIme", "rDCDatum" }, -1,
				DateTime.Parse(Datum1), DateTime.Parse(Datum2));
		}

		/// <summary>
		/// Gives each member's earliest package start. A member counts as new in a period only when
		/// that first start falls inside it, so renewals are not counted.
		/// </summary>
		private const string PrviPaketi = "(select korisnikid, min(datumod) as prvi from uplate group by korisnikid)";

		public void rptNoviClanovi(string Datum1, string Datum2){
			Prikazi("rNCNaslov", Period("rNCPodnaslov", Datum1, Datum2),
				"select c.id, c.prezime, c.ime from clanovi c join " + PrviPaketi + " n on n.korisnikid = c.id " +
				"where n.prvi between @p0 and @p1 order by c.prezime, c.ime",
				new string[] { "rIDclana", "rPrezime", "rIme" }, -1,
				DateTime.Parse(Datum1), DateTime.Parse(Datum2));
		}

		public void rptNoviClanoviStatistika(string Datum1, string Datum2){
			// The first packages are grouped by year and month through the positional group by 1,
			// 2.
			Prikazi("rNCSNaslov", Period("rNCSPodnaslov", Datum1, Datum2),
				"select extract(year from prvi), extract(month from prvi), count(*) from " + PrviPaketi + " n " +
				"where prvi between @p0 and @p1 group by 1, 2 order by 1, 2",
				new string[] { "rGodina", "rMesec", "rBroj" }, -1,
				DateTime.Parse(Datum1), DateTime.Parse(Datum2));
		}

		public void rptDolasciPoMesecima(string Datum1, string Datum2){
			Prikazi("miDolasciPoMesecima", Period("rDCPodnaslov", Datum1, Datum2),
				"select extract(year from datum), extract(month from datum), count(*) from dolasci where datum between @p0 and @p1 group by 1, 2 order by 1, 2",
				new string[] { "rGodina", "rMesec", "rBroj" }, -1,
				DateTime.Parse(Datum1), DateTime.Parse(Datum2));
		}

		public void rptDolasciPoDanima(string Datum1, string Datum2){
			Prikazi("miDolasciPoDanima", Period("rDCPodnaslov", Datum1, Datum2),
				"select datum, count(*) from dolasci where datum between @p0 and @p1 group by datum order by datum",
				new string[] { "rDCDatum", "rBroj" }, -1,
				DateTime.Parse(Datum1), DateTime.Parse(Datum2));
		}

		public void rptDolasciPoSatima(string Datum1, string Datum2){
			// Arrivals are grouped by the first two characters of vremedolaska.
			Prikazi("miDolasciPoSatima", Period("rDCPodnaslov", Datum1, Datum2),
				"select substring(vremedolaska from 1 for 2), count(*) from dolasci where datum between @p0 and @p1 group by 1 order by 1",
				new string[] { "rSat", "rBroj" }, -1,
				DateTime.Parse(Datum1), DateTime.Parse(Datum2));
		}

		/// <summary>
		/// Members by their age today; the report is not limited to a period.
		/// </summary>
		public void rptStrukturaPoGodinama(string Datum1, string Datum2){
			// The age is the difference in years, minus one when this year's birthday is still
			// ahead. Example: a difference of 24 with the birthday later this year gives 23.
			// Members without a birth date are left out.
			Prikazi("rSGNaslov", "",
				"select godine, count(*) from (select datediff(year from datumrodjenja to current_date) - " +
				"iif(dateadd(datediff(year from datumrodjenja to current_date) year to datumrodjenja) > current_date, 1, 0) as godine " +
				"from clanovi where datumrodjenja is not null) group by godine order by godine",
				new string[] { "rSGGodine", "rSGBroj" }, -1);
		}

		public void rptStrukturaPoPolu(){
			// The localized texts for M and Z arrive as parameters, and the casts give them a type
			// inside the select list. Any other value of pol is shown as an empty string and
			// counted in one group.
			Prikazi("rSPPNaslov", "",
				"select case pol when 'M' then cast(@p0 as varchar(30)) when 'Z' then cast(@p1 as varchar(30)) else '' end, count(*) from clanovi group by 1 order by 1",
				new string[] { "rPol", "rBroj" }, -1,
				Tekst("eM"), Tekst("eZ"));
		}

		public void rptClanovi(string Datum){
			// Lists members who have a package whose datumod to datumdo range covers the date. The
			// inner join on the payments lists a member once for each such package.
			Prikazi("miClanovi", Tekst("rROPodnaslov") + ": " + Datum,
				"select c.id, c.prezime, c.ime, p.naziv from uplate u join clanovi c on c.id = u.korisnikid left join programi p on p.id = u.programid " +
				"where @p0 between u.datumod and u.datumdo order by c.prezime, c.ime",
				new string[] { "rIDclana", "rPrezime", "rIme", "rUPProgram" }, -1,
				DateTime.Parse(Datum));
		}

		public void rptRodjendan(DateTime Datum){
			// Matches only the day and month of birth, so every year's birthdays on that date are
			// listed. The street and number are joined with a space and trimmed.
			Prikazi("rRONaslov", Tekst("rROPodnaslov") + ": " + Datum.ToShortDateString(),
				"select c.id, c.prezime, c.ime, c.datumrodjenja, m.naziv, trim(c.ulica || ' ' || c.broj), c.telefon from clanovi c left join mesta m on m.id = c.mestoid " +
				"where extract(day from c.datumrodjenja) = @p0 and extract(month from c.datumrodjenja) = @p1 order by c.prezime, c.ime",
				new string[] { "rROId", "rROPrezime", "rROIme", "rRODatum", "rROMesto", "rROUlica", "rROTelefon" }, -1,
				Datum.Day, Datum.Month);
		}

		/// <summary>
		/// The salary run: each employee's hours in its period, at the hourly rate of the group
		/// of each record.
		/// </summary>
		public void rptObracunPlata(string Id){
			mydb db = new mydb();
			// The run's from and to dates are read first, so the same values feed both the
			// subtitle and the query parameters.
			db.DataReader = db.ExecuteReader("select datumod, datumdo from obracuni where id = @p0", int.Parse(Id));
			db.DataReader.Read();
			DateTime od = db.DataReader.GetDateTime(0), @do = db.DataReader.GetDateTime(1);
			db.DataReader.Close();
			// 60e0 forces floating division. For example, 150 minutes at a rate of 800 gives 2.5
			// hours and an amount of 2000. The amount is computed from the minutes, not from the
			// rounded hours, and the total is taken over column 4.
			Prikazi("rPNaslov", Period("rPPodnaslov", od.ToShortDateString(), @do.ToShortDateString()),
				"select z.ime, g.naziv, round(sum(e.minuti) / 60e0, 2), g.cenasata, round(sum(e.minuti) * g.cenasata / 60e0, 2) " +
				"from evidencijarada e join osoblje z on z.id = e.userid left join grupezaposlenih g on g.id = e.grupazaposleniid " +
				"where e.datum between @p0 and @p1 group by z.ime, g.naziv, g.cenasata order by z.ime, g.naziv",
				new string[] { "rPIme", "rPNaziv", "rPBrojsati", "rPCenasata", "rPIznos" }, 4,
				od, @do);
		}

		/// <summary>
		/// The specification of invoice Br: the packages invoiced with it, their total and the tax
		/// at the rate of the options.
		/// </summary>
		public void rptSpecifikacija(string Br){
			mydb db = new mydb();
			db.DataReader = db.ExecuteReader("select datumod, datumdo from specifikacije where id = @p0", int.Parse(Br));
			db.DataReader.Read();
			string period = db.DataReader.GetDateTime(0).ToShortDateString() + " - " + db.DataReader.GetDateTime(1).ToShortDateString();
			db.DataReader.Close();
			// Selects the payments stamped with this invoice number by the postpaid invoicing and
			// totals the amount in column 5.
			decimal ukupno = Prikazi("rSpecNaslov", Tekst("rSpecPodnaslov") + " " + Br + ": " + period,
				"select c.id, c.prezime, c.ime, p.naziv, u.brojdolazaka, u.iznos from uplate u left join clanovi c on c.id = u.korisnikid " +
				"left join programi p on p.id = u.programid where u.brojfakture = @p0 order by c.prezime, c.ime",
				new string[] { "rSpecId", "rSpecPrezime", "rSpecIme", "rSpecProgram", "rSpecBrojDolazaka", "rSpecIznos" }, 5,
				int.Parse(Br));
			// The tax is the percentage PoreskaStopa of the total. For example, a total of 1000 at
			// a rate of 20 appends "200.00" on a new line.
			decimal stopa = decimal.Parse(Program.Parameters.PoreskaStopa);
			lblUkupno.Text += "\r\n" + Tekst("rPorez") + " (" + stopa + " %): " + (ukupno * stopa / 100).ToString("#0.00");
		}

		private void btnZatvori_Click(object sender, System.EventArgs e){
			this.Close();
		}
	}
}
