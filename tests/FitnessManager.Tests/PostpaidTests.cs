/*
 * Runs the postpaid invoicing form against the shared test database and checks the invoice it
 * produces. The constructor empties the tables, sets the invoice number to 40 and the tax rate to
 * 20, and seeds one group with payment type 'N' and two members. Each member has one 2400 payment
 * dated 3 April 2025. Otvori sets a date range and clicks the invoice button once. The tests then
 * check how that click moves the stored invoice number and fills the specification report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FitnessManager;
using Xunit;

namespace FitnessManager.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection run one after another, so the shared tables and
    /// parameters are never changed by two test classes at once.
    /// </summary>
    [Collection("baza")]
    public class PostpaidTests
    {
        public PostpaidTests()
        {
            Baza.Start();
            // Each test starts from empty tables, so every count and total below comes only from
            // this setup.
            foreach (string t in new[] { "dolasci", "uplate", "clanovi", "programi", "grupe", "specifikacije" })
                Baza.Sql("delete from " + t);
            Program.Parameters.SaveParameter("BrojRacuna", "40");
            Program.Parameters.SaveParameter("PoreskaStopa", "20");
            // The parameters are reloaded after the two saves, so the start number 40 and the rate
            // 20 are in force when the form runs.
            Program.Parameters.Load();
            Baza.Sql("insert into grupe (id, naziv, procenat, tipplacanja) values (1, 'Firma', 80, 'N')");
            Baza.Sql("insert into programi (id, naziv) values (1, 'Teretana')");
            Baza.Sql("insert into clanovi (id, prezime, ime, grupaid) values ('1', 'Jovic', 'Ana', 1)");
            Baza.Sql("insert into clanovi (id, prezime, ime, grupaid) values ('2', 'Ilic', 'Marko', 1)");
            // The same payment is added for both members: 2 arrivals and 2400 each, so the group
            // owes 4800 in total.
            foreach (string clan in new[] { "1", "2" })
                Baza.Sql("insert into uplate (korisnikid, grupaid, programid, datumod, datumdo, datumuplate, brojdolazaka, iznos, tipgrupe) " +
                    "values (@p0, 1, 1, @p1, @p1, @p1, 2, 2400, 'N')", clan, new DateTime(2025, 4, 3));
        }

        /// <summary>
        /// Opens the form, sets the period on its two date pickers and presses the invoice button
        /// once. Message boxes raised by that click are closed so the call does not block.
        /// </summary>
        static frmPostpaid Otvori(DateTime od, DateTime @do)
        {
            frmPostpaid f = new frmPostpaid();
            f.Show();
            Baza.Polje<DateTimePicker>(f, "dtpOd").Value = od;
            Baza.Polje<DateTimePicker>(f, "dtpDo").Value = @do;
            Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnFakturisi_Click"));
            return f;
        }

        [Fact]
        public void TheGroupIsInvoicedOnceWithItsSpecification()
        {
            using (frmPostpaid f = Otvori(new DateTime(2025, 4, 1), new DateTime(2025, 4, 30)))
            {
                // A second click for the same period must not bill the payments again: there is
                // still one row and the number stays 41.
                Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnFakturisi_Click"));
                DataGridView dg = Baza.Polje<DataGridView>(f, "dg");
                Assert.Equal(1, dg.RowCount);
                // 41 is the stored start number 40 plus one, the number given to the group's
                // invoice.
                Assert.Equal(41, dg.Rows[0].Cells[0].Value);
            }
            Assert.Equal("41", Program.Parameters.GetParameter("BrojRacuna", ""));
            using (frmReports r = new frmReports())
            {
                // Builds the specification for invoice "41" in the reports form's grid and total
                // label.
                r.rptSpecifikacija("41");
                DataTable dt = (DataTable)Baza.Polje<DataGridView>(r, "dg").DataSource;
                Assert.Equal(2, dt.Rows.Count);
                // Ilic was inserted second but is expected in the first row, ahead of Jovic;
                // column 4 holds that member's 2 arrivals.
                Assert.Equal("Ilic", dt.Rows[0][1]);
                Assert.Equal(2, dt.Rows[0][4]);
                // 4800 is 2 × 2400, and the 20 % tax on it is 960.
                Assert.Equal("Total: 4800.00\r\nTax (20 %): 960.00", Baza.Polje<Label>(r, "lblUkupno").Text);
            }
        }

        [Fact]
        public void APeriodWithNothingToInvoiceKeepsTheNumber()
        {
            using (frmPostpaid f = Otvori(new DateTime(2025, 5, 1), new DateTime(2025, 5, 31)))
                Assert.Equal(0, Baza.Polje<DataGridView>(f, "dg").RowCount);
            // The period holds no payments, so no invoice is made and the number stays at 40.
            Assert.Equal("40", Program.Parameters.GetParameter("BrojRacuna", ""));
            // No payment may carry an invoice number after an empty run.
            Assert.Equal(0, Convert.ToInt32(Baza.Sql("select count(*) from uplate where brojfakture <> 0")));
        }
    }
}
