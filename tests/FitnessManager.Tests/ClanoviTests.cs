/*
 * Tests for the member screens against the test database. Each test opens frmClanovi,
 * frmClanProgrami or frmMainform, calls their handlers by name through reflection, and answers any
 * dialogs with the Baza helpers. Results are checked both in the controls and in the stored rows.
 * The constructor empties the member tables before every test.
 */
using System;
using System.Windows.Forms;
using FitnessManager;
using Xunit;

namespace FitnessManager.Tests
{
    /// <summary>
    /// Sharing the "baza" collection with EvidencijaTests keeps xUnit from running these tests in
    /// parallel on the one database.
    /// </summary>
    [Collection("baza")]
    public class ClanoviTests
    {
        public ClanoviTests()
        {
            Baza.Start();
            // xUnit builds a new instance for each test, so numbering from the counter is back on
            // at the start of every test, including after a test that turns it off.
            Program.Parameters.MemberIDAutoNumbering = "T";
            // Arrivals and payments are deleted before members, programs and groups. The brojac
            // counter is not reset here, so a test that depends on it sets it itself.
            foreach (string t in new[] { "dolasci", "uplate", "clanovi", "programi", "grupe" })
                Baza.Sql("delete from " + t);
        }

        /// <summary>
        /// An empty id opens a blank new member, and an existing id opens that member. Load is
        /// invoked directly and the form is never shown.
        /// </summary>
        static frmClanovi Otvori(string id)
        {
            frmClanovi f = new frmClanovi();
            f.C.Id = id;
            Baza.Klik(f, "frmClanovi_Load");
            return f;
        }

        static TextBox Polje(frmClanovi f, string name)
        {
            return Baza.Polje<TextBox>(f, name);
        }

        [Fact]
        public void NewMembersTakeIdsFromTheCounterAndAnEmptySurnameIsRefused()
        {
            // Counter at 100: the first saved member should get 101, the next 102, and the counter
            // should end at 102.
            Baza.Sql("update brojac set memberid = 100");
            using (frmClanovi f = Otvori(""))
            {
                // The surname is still empty, so this save must write nothing.
                Baza.Klik(f, "btnSnimi_Click");
                Assert.Equal(0, Convert.ToInt32(Baza.Sql("select count(*) from clanovi")));
                Polje(f, "tbPrezime").Text = "Markovic";
                Baza.Klik(f, "btnSnimi_Click");
                Assert.Equal("101", Polje(f, "tbID").Text);
                Baza.Klik(f, "btnNoviClan_Click");
                Polje(f, "tbPrezime").Text = "Ilic";
                Baza.Klik(f, "btnSnimi_Click");
            }
            Assert.Equal("Ilic", Baza.Sql("select prezime from clanovi where id = '102'"));
            // The scalar is compared as a boxed Int32, so the column has to come back as an int
            // for this to pass. The same holds for the other numeric checks that do not convert.
            Assert.Equal(102, Baza.Sql("select memberid from brojac"));
        }

        [Fact]
        public void TypedIdThatIsTakenIsRefused()
        {
            // With typed IDs, an ID that is already taken must be refused. The message is closed,
            // and the first member's surname stays.
            Program.Parameters.MemberIDAutoNumbering = "F";
            Baza.Sql("insert into clanovi (id, prezime) values ('7', 'Prvi')");
            using (frmClanovi f = Otvori(""))
            {
                Polje(f, "tbID").Text = "7";
                Polje(f, "tbPrezime").Text = "Drugi";
                Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnSnimi_Click"));
            }
            Assert.Equal("Prvi", Baza.Sql("select prezime from clanovi where id = '7'"));
        }

        [Fact]
        public void FindEditAndDeleteAMember()
        {
            Baza.Sql("insert into clanovi (id, prezime, ime, telefon) values ('5', 'Peric', 'Pera', '0601111111')");
            using (frmClanovi f = Otvori(""))
            {
                Polje(f, "tbID").Text = "5";
                Baza.Klik(f, "btnTrazi_Click");
                Assert.Equal("Peric", Polje(f, "tbPrezime").Text);
                Assert.Equal("0601111111", Polje(f, "tbTelefon").Text);
                Polje(f, "tbIme").Text = "Petar";
                Polje(f, "tbTelefon").Text = "0609999999";
                Baza.Klik(f, "btnSnimi_Click");
                Assert.Equal("Petar", Baza.Sql("select ime from clanovi where id = '5'"));
                Assert.Equal("0609999999", Baza.Sql("select telefon from clanovi where id = '5'"));
                // The phone box is cleared before searching again, so the value that reappears has
                // to come from the database.
                Polje(f, "tbTelefon").Text = "";
                Polje(f, "tbID").Text = "5";
                Baza.Klik(f, "btnTrazi_Click");
                Assert.Equal("0609999999", Polje(f, "tbTelefon").Text);
                // The delete confirmation is answered with OK.
                Baza.PotvrdiDijaloge(() => Baza.Klik(f, "btnDeleteClana_Click"));
            }
            Assert.Equal(0, Convert.ToInt32(Baza.Sql("select count(*) from clanovi")));
        }

        [Fact]
        public void SoldPackageFollowsTheGroupAndCountsOneArrivalADay()
        {
            // Price 3000 and a 50 percent group give the 1500 that the payment should hold: 3000 ×
            // 50 / 100.
            Baza.Sql("insert into programi (naziv, brojmeseci, brojtreninga, cena) values ('Teretana', 1, 12, 3000)");
            Baza.Sql("insert into grupe (naziv, procenat, tipplacanja) values ('Studenti', 50, 'U')");
            Baza.Sql("insert into clanovi (id, prezime, grupaid) values ('8', 'Lazic', (select max(id) from grupe))");
            using (frmClanovi f = Otvori("8"))
            {
                // Without a package, the arrival is refused, its message is closed, and no arrival
                // row is written.
                Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnEvidentiranDolazak_Click"));
                Assert.Equal(0, Convert.ToInt32(Baza.Sql("select count(*) from dolasci")));
                Baza.Klik(f, "btnNoviPaket_Click");
                Assert.Equal(1500m, Baza.Sql("select iznos from uplate where korisnikid = '8'"));
                Baza.Klik(f, "btnEvidentiranDolazak_Click");
                // A second arrival on the same day is refused. Remaining trainings drop only once,
                // from 12 to 11, and brojdolazaka is 1.
                Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnEvidentiranDolazak_Click"));
                Assert.Equal("11", Baza.Polje<Label>(f, "lblPreostaloV").Text);
            }
            Assert.Equal(1, Convert.ToInt32(Baza.Sql("select count(*) from dolasci where korisnikid = '8' and datum = @p0", DateTime.Today)));
            Assert.Equal(1, Baza.Sql("select brojdolazaka from uplate where korisnikid = '8'"));
        }

        [Fact]
        public void APackagePastId32767IsSoldAndAnArrivalKeepsItsInvoiceNumber()
        {
            // The next payment ID becomes 40001, which is above 32767, the largest 16-bit signed
            // integer. The test expects it stored whole in the member's uplataid.
            Baza.Sql("alter sequence gen_uplate restart with 40000");
            Baza.Sql("insert into programi (naziv, brojmeseci, brojtreninga, cena) values ('Teretana', 1, 12, 3000)");
            Baza.Sql("insert into clanovi (id, prezime) values ('10', 'Zoric')");
            try
            {
                using (frmClanovi f = Otvori("10"))
                    Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnNoviPaket_Click"));
            }
            finally
            {
                // Every test deletes the payments before it adds its own.
                Baza.Sql("alter sequence gen_uplate restart with 0");
            }
            Assert.Equal(40001, Baza.Sql("select uplataid from clanovi where id = '10'"));
            // The invoice number is set so the test can check that recording an arrival leaves it
            // unchanged.
            Baza.Sql("update uplate set brojfakture = 5");
            using (frmClanovi f = Otvori("10"))
                Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnEvidentiranDolazak_Click"));
            Assert.Equal(1, Baza.Sql("select brojdolazaka from uplate"));
            Assert.Equal(5, Baza.Sql("select brojfakture from uplate"));
        }

        [Fact]
        public void AVisitIsDeletedFromTheMembersPackages()
        {
            Baza.Sql("insert into clanovi (id, prezime) values ('9', 'Simic')");
            Baza.Sql("insert into uplate (korisnikid, programid, datumod, datumdo, status) values ('9', 0, @p0, @p0, 'A')", DateTime.Today);
            // The arrival is tied to the newest payment, the one inserted just above.
            Baza.Sql("insert into dolasci values (null, '9', (select max(id) from uplate), @p0, '10:00', '')", DateTime.Today);
            using (frmClanProgrami f = new frmClanProgrami())
            {
                f.IdClan = "9";
                f.Show();
                DataGridView dg2 = Baza.Polje<DataGridView>(f, "dg2");
                Assert.Equal(1, dg2.RowCount);
                dg2.Rows[0].Selected = true;
                // Confirming the delete of the selected visit empties the grid and the arrival
                // table.
                Baza.PotvrdiDijaloge(() => Baza.Klik(f, "btnBrisi_Click"));
                Assert.Equal(0, dg2.RowCount);
            }
            Assert.Equal(0, Convert.ToInt32(Baza.Sql("select count(*) from dolasci")));
        }

        [Fact]
        public void MembersLeaveByIdAndFromTheGrid()
        {
            Baza.Sql("insert into clanovi (id, prezime) values ('11', 'Prvi')");
            Baza.Sql("insert into clanovi (id, prezime) values ('12', 'Drugi')");
            Baza.Sql("insert into dolasci values (null, '11', 0, @p0, '10:00', '')", DateTime.Today);
            Baza.Sql("insert into dolasci values (null, '12', 0, @p0, '09:00', '')", DateTime.Today);
            using (frmMainform f = new frmMainform())
            {
                // The handle is created and a BindingContext is given so that the grid binds its
                // data without the form being shown.
                f.CreateControl();
                DataGridView dg = Baza.Polje<DataGridView>(f, "dg");
                dg.BindingContext = new BindingContext();
                Baza.Pozovi(f, "adjustCulture");
                // The current-members view lists both of today's arrivals.
                Baza.Klik(f, "mniPrikazTrenutno_Click");
                Assert.Equal(2, dg.RowCount);
                // The dialog that MembersLeft opens is given ID 11 and submitted, which leaves
                // only member 12 listed.
                Baza.UzDijaloge(delegate (Form d)
                {
                    Baza.Polje<TextBox>(d, "tbID").Text = "11";
                    Baza.Klik(d, "btnOk_Click");
                }, () => Baza.Pozovi(f, "MembersLeft"));
                Assert.Equal(1, dg.RowCount);
                Assert.Equal("12", dg.Rows[0].Cells[0].Value);
                dg.Rows[0].Selected = true;
                // Logging out the selected grid row, member 12, empties the current view. The
                // logged-out view then lists both members.
                Baza.Pozovi(f, "MemberLogoutFromGrid");
                Assert.Equal(0, dg.RowCount);
                Baza.Klik(f, "mniPrikazOdjavljeni_Click");
                Assert.Equal(2, dg.RowCount);
            }
            // After leaving, member 11 is expected to give "-1" from PoslednjiDolazak for today.
            Assert.Equal("-1", new clsDolasci().PoslednjiDolazak("11", Fb.DatumSql(DateTime.Today.ToString())));
        }
    }
}
