/*
 * Drives the generic catalogue form frmSifarnik through its add, edit and delete buttons for each
 * kind of list: programs, operators, cities, member groups, employee groups and employees.
 * TipSifarnika picks the list. Unesi answers the edit dialog that a button opens. Grid selects a
 * row. Obrisi answers the delete confirmations. Entries with bad or duplicate values are refused.
 * Rows still used by other rows are kept. The tests read the database afterwards to check what was
 * saved.
 */
using System;
using System.Windows.Forms;
using FitnessManager;
using Xunit;

namespace FitnessManager.Tests
{
    [Collection("baza")]
    public class SifarnikTests
    {
        public SifarnikTests()
        {
            Baza.Start();
            foreach (string t in new[] { "dolasci", "uplate", "clanovi", "programi", "grupe", "mesta", "osoblje", "grupezaposlenih" })
                Baza.Sql("delete from " + t);
            // Only the admin operator is kept, so operator grids start with one row.
            Baza.Sql("delete from operateri where userid <> 'admin'");
        }

        /// <summary>
        /// Sets the list type before Show and returns the same form, so a caller can create and
        /// open it in a using statement.
        /// </summary>
        static frmSifarnik Lista(frmSifarnik f, string tip)
        {
            f.TipSifarnika = tip;
            f.Show();
            return f;
        }

        /// <summary>
        /// Clicks the button and fills the entry dialog with name/value pairs; message boxes are
        /// closed.
        /// </summary>
        static void Unesi(frmSifarnik f, string dugme, params string[] polja)
        {
            // Holds every edit dialog already filled in this call, so a refused entry that stays
            // open is recognised on the next visit.
            System.Collections.Generic.List<Form> popunjeni = new System.Collections.Generic.List<Form>();
            Baza.UzDijaloge(delegate (Form d)
            {
                // An entry that its checks refuse stays open: the second visit cancels it.
                if (!(d is frmSifarnikEdit) || popunjeni.Contains(d)) { d.Close(); return; }
                popunjeni.Add(d);
                for (int i = 0; i < polja.Length; i += 2)
                {
                    // The indexer finds only direct child controls with that name, so each field
                    // name must match a top-level control of the dialog.
                    Control c = d.Controls[polja[i]];
                    ComboBox cb = c as ComboBox;
                    // Text controls get the value as text. A bound combo gets it as an int
                    // SelectedValue, and an unbound combo selects the ComboBoxItem whose Value
                    // equals the string.
                    if (cb == null) c.Text = polja[i + 1];
                    else if (cb.DataSource != null) cb.SelectedValue = int.Parse(polja[i + 1]);
                    else foreach (object o in cb.Items)
                        if (((ComboBoxItem)o).Value == polja[i + 1]) cb.SelectedItem = o;
                }
                // If the checks accept the entry the dialog closes; otherwise the next call for
                // that dialog closes it.
                Baza.Klik(d, "btnOk_Click");
            }, () => Baza.Klik(f, dugme));
        }

        /// <summary>
        /// With -1 the selection is left as it is; otherwise column 1 of the given row becomes the
        /// current cell, which selects that row.
        /// </summary>
        static DataGridView Grid(frmSifarnik f, int red)
        {
            DataGridView dg = Baza.Polje<DataGridView>(f, "dg");
            if (red >= 0) dg.CurrentCell = dg.Rows[red].Cells[1];
            return dg;
        }

        static void Obrisi(frmSifarnik f, int red)
        {
            Grid(f, red);
            // Only a message box titled "Warning" is confirmed; every other dialog is cancelled.
            // The outcome then depends on whether the form asks that warning.
            Baza.UzDijaloge(delegate (Form d) { d.DialogResult = d.GetType().Name.Contains("MessageBox") && d.Text == "Warning" ? DialogResult.OK : DialogResult.Cancel; },
                () => Baza.Klik(f, "btnDelete_Click"));
        }

        static int Broj(string sql)
        {
            // Baza.Sql returns one scalar value here, which is converted to int.
            return Convert.ToInt32(Baza.Sql(sql));
        }

        [Fact]
        public void CatalogueAddsEditsAndDeletesPrograms()
        {
            using (frmProgrami f = new frmProgrami())
            {
                f.ProgramiEditable = true;
                Lista(f, "programi");
                Unesi(f, "btnNovi_Click", "naziv", "Pilates", "brojmeseci", "1", "brojtreninga", "8", "cena", "2500");
                // "x" is not a valid month count, so this entry is refused and the grid keeps its
                // single Pilates row.
                Unesi(f, "btnNovi_Click", "naziv", "Teretana", "brojmeseci", "x", "brojtreninga", "0", "cena", "2000");
                Assert.Equal(1, Grid(f, -1).RowCount);
                Grid(f, 0);
                // Changes the price of the row selected just before.
                Unesi(f, "btnIzmeni_Click", "cena", "2700");
                // The price comes back as a decimal, so it is compared with 2700m.
                Assert.Equal(2700m, Baza.Sql("select cena from programi where naziv = 'Pilates'"));
                Obrisi(f, 0);
                Assert.Equal(0, Grid(f, -1).RowCount);
            }
        }

        [Fact]
        public void OperatorsAreAddedEditedAndDeleted()
        {
            using (frmSifarnik f = Lista(new frmSifarnik(), "operateri"))
            {
                Unesi(f, "btnNovi_Click", "userid", "ana", "pwd", "1", "grupa", "R");
                Unesi(f, "btnNovi_Click", "userid", "maja", "pwd", "2", "grupa", "C");
                // Three rows: admin plus the two new operators.
                Assert.Equal(3, Grid(f, -1).RowCount);
                // Row 1 is expected to be ana, the operator whose password the check below reads;
                // row 2, maja, is the one deleted.
                Grid(f, 1);
                Unesi(f, "btnIzmeni_Click", "pwd", "tajna");
                Obrisi(f, 2);
            }
            Assert.Equal("tajna", Baza.Sql("select pwd from operateri where userid = 'ana'"));
            Assert.Equal("R", Baza.Sql("select grupa from operateri where userid = 'ana'"));
            Assert.Equal(0, Broj("select count(*) from operateri where userid = 'maja'"));
        }

        [Fact]
        public void ATakenOperatorNameIsRefused()
        {
            using (frmSifarnik f = Lista(new frmSifarnik(), "operateri"))
                Unesi(f, "btnNovi_Click", "userid", "admin", "pwd", "drugi", "grupa", "C");
            Assert.Equal("admin", Baza.Sql("select pwd from operateri where userid = 'admin'"));
        }

        [Fact]
        public void TheOnlyAdministratorCannotBeDeleted()
        {
            // Row 0 is the only operator, admin, and it must survive the delete.
            using (frmSifarnik f = Lista(new frmSifarnik(), "operateri"))
                Obrisi(f, 0);
            Assert.Equal(1, Broj("select count(*) from operateri where userid = 'admin'"));
        }

        [Fact]
        public void CitiesAreAddedEditedAndDeletedUnlessInUse()
        {
            using (frmSifarnik f = Lista(new frmSifarnik(), "mesta"))
            {
                Unesi(f, "btnNovi_Click", "naziv", "Beograd");
                Unesi(f, "btnNovi_Click", "naziv", "Nis");
                // A second "Nis" is a duplicate and is refused, leaving two cities.
                Unesi(f, "btnNovi_Click", "naziv", "Nis");
                Assert.Equal(2, Grid(f, -1).RowCount);
                Grid(f, 1);
                Unesi(f, "btnIzmeni_Click", "naziv", "Novi Sad");
                // This member uses Beograd, so Beograd counts as in use when it is deleted below.
                Baza.Sql("insert into clanovi (id, prezime, mestoid) values ('1', 'Ilic', (select id from mesta where naziv = 'Beograd'))");
                // Row 0 is Beograd, which is in use and kept; row 1 is Novi Sad, which is deleted.
                // That leaves only "Beograd" in the list().
                Obrisi(f, 0);
                Obrisi(f, 1);
            }
            Assert.Equal("Beograd", Baza.Sql("select list(naziv) from mesta"));
        }

        [Fact]
        public void MemberGroupsKeepTheirPercentAndPaymentType()
        {
            using (frmSifarnik f = Lista(new frmSifarnik(), "grupekorisnika"))
            {
                Unesi(f, "btnNovi_Click", "naziv", "Studenti", "procenat", "50", "tip", "U");
                // "abc" is not a valid percent, so this entry is refused; the next line adds Firma
                // correctly.
                Unesi(f, "btnNovi_Click", "naziv", "Firma", "procenat", "abc", "tip", "N");
                Unesi(f, "btnNovi_Click", "naziv", "Firma", "procenat", "80", "tip", "N");
                // Row 1 is Studenti. It gets 60 %, and row 0, Firma, is deleted, so the only
                // remaining group has 60 and type U.
                Grid(f, 1);
                Unesi(f, "btnIzmeni_Click", "procenat", "60");
                Obrisi(f, 0);
            }
            Assert.Equal(1, Broj("select count(*) from grupe"));
            clsGrupeKorisnika g = new clsGrupeKorisnika();
            g.Find(Baza.Sql("select id from grupe").ToString());
            Assert.Equal(60m, g.Popust);
            Assert.Equal("U", g.Tip);
        }

        [Fact]
        public void EmployeesAndTheirGroupsReachTheWorkRecords()
        {
            using (frmSifarnik f = Lista(new frmSifarnik(), "grupezaposlenih"))
            {
                Unesi(f, "btnNovi_Click", "naziv", "Treneri", "cenasata", "500");
                Unesi(f, "btnNovi_Click", "naziv", "Recepcija", "cenasata", "300");
                // Row 0 is Recepcija, so the rate that changes to 350 is Recepcija's.
                Grid(f, 0);
                Unesi(f, "btnIzmeni_Click", "cenasata", "350");
            }
            // The id is kept as a string because Unesi parses it to int for the bound group combo.
            string trener = Baza.Sql("select id from grupezaposlenih where naziv = 'Treneri'").ToString();
            using (frmSifarnik f = Lista(new frmSifarnik(), "zaposleni"))
            {
                Unesi(f, "btnNovi_Click", "ime", "Zoran", "grupa", trener, "aktivan", "D");
                Unesi(f, "btnNovi_Click", "ime", "Vesna", "grupa", trener, "aktivan", "D");
                // Row 0 is Vesna, who is set inactive; row 1, Zoran, is deleted, leaving only her.
                Grid(f, 0);
                Unesi(f, "btnIzmeni_Click", "aktivan", "N");
                Obrisi(f, 1);
            }
            using (frmSifarnik f = Lista(new frmSifarnik(), "grupezaposlenih"))
                Obrisi(f, 1);
            Assert.Equal(350m, Baza.Sql("select cenasata from grupezaposlenih where naziv = 'Recepcija'"));
            Assert.Equal(1, Broj("select count(*) from grupezaposlenih where naziv = 'Treneri'"));
            clsZaposleni z = new clsZaposleni();
            z.Find(Baza.Sql("select id from osoblje").ToString());
            Assert.Equal("Vesna", z.Ime);
            Assert.Equal("N", z.Aktivan);
            // The remaining employee still points at the Treneri group.
            Assert.Equal(int.Parse(trener), z.Grupazaposleniid);
        }
    }
}
