/*
 * Runs each report method of frmReports against a small fixed data set and compares the rows it
 * binds to the grid. The constructor seeds one city, two programs, three members, three payments
 * and four arrivals. Ages and birthdays are set relative to today, so those reports give the same
 * result on any run date. Izvestaj runs one report, keeps the total label's text in ukupno and
 * returns the grid's DataTable. Redovi turns that table into one comparable string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FitnessManager;
using Xunit;

namespace FitnessManager.Tests
{
    [Collection("baza")]
    public class ReportsTests
    {
        /// <summary>
        /// These bounds are built with ToShortDateString because the report methods take dates as
        /// strings in the current culture's short format.
        /// </summary>
        static readonly string Jan1 = new DateTime(2025, 1, 1).ToShortDateString();
        static readonly string Jan31 = new DateTime(2025, 1, 31).ToShortDateString();
        static readonly string Dec31 = new DateTime(2025, 12, 31).ToShortDateString();
        /// <summary>
        /// Set by each call to Izvestaj, so it is only meaningful after that call.
        /// </summary>
        string ukupno;

        public ReportsTests()
        {
            Baza.Start();
            foreach (string t in new[] { "dolasci", "uplate", "clanovi", "programi", "mesta" })
                Baza.Sql("delete from " + t);
            Baza.Sql("insert into mesta (id, naziv) values ('1', 'Nis')");
            Baza.Sql("insert into programi (id, naziv, kategorija) values (1, 'Teretana', 'Fitness')");
            Baza.Sql("insert into programi (id, naziv, kategorija) values (2, 'Joga', 'Joga')");
            // Born exactly 30 years ago today: the member is 30 on any run day and has a birthday
            // today.
            Baza.Sql("insert into clanovi (id, prezime, ime, pol, mestoid, datumrodjenja) values ('1', 'Jovic', 'Ana', 'Z', '1', @p0)", DateTime.Today.AddYears(-30));
            // One day short of 20 years, so the birthday is tomorrow and the age is still 19.
            Baza.Sql("insert into clanovi (id, prezime, ime, pol, datumrodjenja) values ('2', 'Ilic', 'Marko', 'M', @p0)", DateTime.Today.AddYears(-20).AddDays(1));
            // No birth date and no city: Petar is missing from the age report but counted in the
            // sex report.
            Baza.Sql("insert into clanovi (id, prezime, ime, pol) values ('3', 'Peric', 'Petar', 'M')");
            Uplata("1", 1, new DateTime(2025, 1, 10), 3000);
            Uplata("2", 2, new DateTime(2025, 2, 5), 2000);
            Uplata("1", 2, new DateTime(2025, 3, 1), 1000);
            Dolazak("1", new DateTime(2025, 1, 11), "08:15");
            Dolazak("1", new DateTime(2025, 1, 12), "18:30");
            Dolazak("2", new DateTime(2025, 2, 6), "08:45");
            Dolazak("1", new DateTime(2025, 3, 2), "18:05");
        }

        /// <summary>
        /// Inserts a payment made on its start date and valid for one month. For example, 10
        /// January gives a package ending 10 February.
        /// </summary>
        static void Uplata(string clan, int program, DateTime od, decimal iznos)
        {
            Baza.Sql("insert into uplate (korisnikid, programid, datumod, datumdo, datumuplate, iznos) values (@p0, @p1, @p2, @p3, @p2, @p4)",
                clan, program, od, od.AddMonths(1), iznos);
        }

        static void Dolazak(string clan, DateTime datum, string vreme)
        {
            // Arrivals are linked to payment 0 and have an empty leave time.
            Baza.Sql("insert into dolasci (korisnikid, uplataid, datum, vremedolaska, vremeodlaska) values (@p0, 0, @p1, @p2, '')", clan, datum, vreme);
        }

        /// <summary>
        /// The form is disposed when this returns, but the DataTable it bound is still returned and
        /// read by the caller.
        /// </summary>
        DataTable Izvestaj(Action<frmReports> rpt)
        {
            using (frmReports r = new frmReports())
            {
                rpt(r);
                ukupno = Baza.Polje<Label>(r, "lblUkupno").Text;
                return (DataTable)Baza.Polje<DataGridView>(r, "dg").DataSource;
            }
        }

        static string Redovi(DataTable dt)
        {
            string s = "";
            foreach (DataRow r in dt.Rows)
                s += string.Join(",", Array.ConvertAll(r.ItemArray, v => v is DateTime ? ((DateTime)v).ToString("MM-dd") : Convert.ToString(v).Trim())) + ";";
            return s;
        }

        [Fact]
        public void PaymentsOfThePeriodWithTheirTotal()
        {
            DataTable dt = Izvestaj(r => r.rptPazar(Jan1, Dec31));
            // 3000 + 2000 + 1000 gives the 6000 total, and the rows keep the order the payments
            // were made.
            Assert.Equal("1,Jovic,Ana,,Teretana,Fitness,3000;2,Ilic,Marko,,Joga,Joga,2000;1,Jovic,Ana,,Joga,Joga,1000;", Redovi(dt));
            Assert.Equal("Surname", dt.Columns[1].ColumnName);
            Assert.Equal("Total: 6000.00", ukupno);
        }

        [Fact]
        public void PaymentsByProgram()
        {
            // Joga has two payments, 2000 + 1000 = 3000, and Teretana has one payment of 3000.
            Assert.Equal("Joga,Joga,2,3000;Teretana,Fitness,1,3000;", Redovi(Izvestaj(r => r.rptUplateGrupno(Jan1, Dec31))));
            Assert.Equal("Total: 6000.00", ukupno);
        }

        [Fact]
        public void ArrivalsOfThePeriod()
        {
            // Only the two January arrivals fall in 1–31 January; the February and March ones are
            // outside it.
            Assert.Equal("1,Jovic,Ana,01-11;1,Jovic,Ana,01-12;", Redovi(Izvestaj(r => r.rptDolasciClanova(Jan1, Jan31))));
        }

        [Fact]
        public void NewMembersAreThoseWhoseFirstPackageFallsInThePeriod()
        {
            // Ana's first payment is 10 January, before the period, so her March payment does not
            // make her new; Marko's first is 5 February.
            Assert.Equal("2,Ilic,Marko;", Redovi(Izvestaj(r => r.rptNoviClanovi(new DateTime(2025, 2, 1).ToShortDateString(), Dec31))));
        }

        [Fact]
        public void NewMembersByMonth()
        {
            // Each row gives year, month and count: Ana's first package in January, Marko's in
            // February.
            Assert.Equal("2025,1,1;2025,2,1;", Redovi(Izvestaj(r => r.rptNoviClanoviStatistika(Jan1, Dec31))));
        }

        [Fact]
        public void ArrivalsByMonth()
        {
            // Two arrivals in January, then one each in February and March.
            Assert.Equal("2025,1,2;2025,2,1;2025,3,1;", Redovi(Izvestaj(r => r.rptDolasciPoMesecima(Jan1, Dec31))));
        }

        [Fact]
        public void ArrivalsByDay()
        {
            // Counts are grouped per day in January: one arrival on 11 January and one on 12
            // January.
            Assert.Equal("01-11,1;01-12,1;", Redovi(Izvestaj(r => r.rptDolasciPoDanima(Jan1, Jan31))));
        }

        [Fact]
        public void ArrivalsByHour()
        {
            // 08:15 and 08:45 fall in hour 08; 18:30 and 18:05 fall in hour 18.
            Assert.Equal("08,2;18,2;", Redovi(Izvestaj(r => r.rptDolasciPoSatima(Jan1, Dec31))));
        }

        [Fact]
        public void MembersByAge()
        {
            // Empty bounds are passed. Only the two members with a birth date appear, aged 19 and
            // 30.
            Assert.Equal("19,1;30,1;", Redovi(Izvestaj(r => r.rptStrukturaPoGodinama("", ""))));
        }

        [Fact]
        public void MembersBySex()
        {
            // One member stored as 'Z' is listed as Female, and two stored as 'M' are listed as
            // Male.
            Assert.Equal("Female,1;Male,2;", Redovi(Izvestaj(r => r.rptStrukturaPoPolu())));
        }

        [Fact]
        public void MembersWithAPackageValidOnTheDate()
        {
            // On 20 February, Ana's January package ended on 10 February and her March one has not
            // started. Only Marko's Joga package, 5 February to 5 March, is valid.
            Assert.Equal("2,Ilic,Marko,Joga;", Redovi(Izvestaj(r => r.rptClanovi(new DateTime(2025, 2, 20).ToShortDateString()))));
        }

        [Fact]
        public void BirthdaysOfTheDay()
        {
            // Uses the same 30-year offset as the setup, so it matches Ana's stored birth date.
            string rodjen = DateTime.Today.AddYears(-30).ToString("MM-dd");
            // Ana's row carries her city, Nis, and two trailing empty fields.
            Assert.Equal("1,Jovic,Ana," + rodjen + ",Nis,,;", Redovi(Izvestaj(r => r.rptRodjendan(DateTime.Today))));
        }
    }
}
