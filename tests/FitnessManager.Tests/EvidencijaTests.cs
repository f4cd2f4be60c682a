/*
 * Tests for work records and salary runs. The constructor clears the staff tables and seeds two
 * employee groups with hourly rates of 500 and 300, plus one employee in each group. Unesi answers
 * the record-edit dialog, and the asserts check both the grids and the stored rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FitnessManager;
using Xunit;

namespace FitnessManager.Tests
{
    [Collection("baza")]
    public class EvidencijaTests
    {
        /// <summary>
        /// Two days in May 2025, both inside the salary period that the second test uses.
        /// Dan1.AddMonths(1) falls outside it.
        /// </summary>
        static readonly DateTime Dan1 = new DateTime(2025, 5, 5), Dan2 = new DateTime(2025, 5, 6);
        string zoran = "1", vesna = "2";

        public EvidencijaTests()
        {
            Baza.Start();
            foreach (string t in new[] { "evidencijarada", "obracuni", "osoblje", "grupezaposlenih" })
                Baza.Sql("delete from " + t);
            Baza.Sql("insert into grupezaposlenih (id, naziv, cenasata) values (1, 'Treneri', 500)");
            Baza.Sql("insert into grupezaposlenih (id, naziv, cenasata) values (2, 'Recepcija', 300)");
            Baza.Sql("insert into osoblje (id, ime, grupazaposleniid) values ('1', 'Zoran', 1)");
            Baza.Sql("insert into osoblje (id, ime, grupazaposleniid) values ('2', 'Vesna', 2)");
        }

        /// <summary>
        /// Clicks the button, fills in the first frmEvidEdit dialog that appears, and saves it. Any
        /// other modal form, such as a message box, is closed. The popunjeni list makes an edit
        /// dialog that stays open after a refused save be closed on the next tick instead of filled
        /// again. A null zaposleni leaves the employee the dialog already shows.
        /// </summary>
        static void Unesi(frmEvidencijaRada f, string dugme, string zaposleni, string od, string @do)
        {
            System.Collections.Generic.List<Form> popunjeni = new System.Collections.Generic.List<Form>();
            Baza.UzDijaloge(delegate (Form d)
            {
                if (!(d is frmEvidEdit) || popunjeni.Contains(d)) { d.Close(); return; }
                popunjeni.Add(d);
                if (zaposleni != null) Baza.Polje<ComboBox>(d, "cmbZaposleni").SelectedValue = zaposleni;
                Baza.Polje<MaskedTextBox>(d, "mtb1").Text = od;
                Baza.Polje<MaskedTextBox>(d, "mtb2").Text = @do;
                Baza.Klik(d, "btnSnimi_Click");
            }, () => Baza.Klik(f, dugme));
        }

        [Fact]
        public void WorkRecordsAreAddedEditedAndDeletedByDay()
        {
            using (frmEvidencijaRada f = new frmEvidencijaRada())
            {
                f.Show();
                DataGridView dg = Baza.Polje<DataGridView>(f, "dg");
                Baza.Polje<DateTimePicker>(f, "dtpDatum").Value = Dan1;
                Unesi(f, "btnNovi_Click", zoran, "08:00", "12:30");
                // A start time of 25:00 is refused, so Dan1 ends up with only two records.
                Unesi(f, "btnNovi_Click", vesna, "25:00", "12:00");
                Unesi(f, "btnNovi_Click", vesna, "09:00", "11:00");
                Baza.Polje<DateTimePicker>(f, "dtpDatum").Value = Dan2;
                Unesi(f, "btnNovi_Click", zoran, "10:00", "11:00");
                // The grid lists only the records of the picked day: one on Dan2 and two on Dan1.
                Assert.Equal(1, dg.RowCount);
                Baza.Polje<DateTimePicker>(f, "dtpDatum").Value = Dan1;
                Assert.Equal(2, dg.RowCount);
                Assert.Equal("Zoran", dg.Rows[0].Cells[1].Value);
                dg.CurrentCell = dg.Rows[0].Cells[1];
                Unesi(f, "btnIzmeni_Click", null, "08:00", "13:15");
                // 08:00 to 13:15 is 315 minutes.
                Assert.Equal(315, dg.Rows[0].Cells[4].Value);
                dg.CurrentCell = dg.Rows[1].Cells[1];
                // Confirming the delete removes Vesna's row. Zoran's records on both days remain,
                // which makes the two rows counted afterwards.
                Baza.PotvrdiDijaloge(() => Baza.Klik(f, "btnDelete_Click"));
                Assert.Equal(1, dg.RowCount);
            }
            Assert.Equal(2, Convert.ToInt32(Baza.Sql("select count(*) from evidencijarada")));
        }

        [Fact]
        public void SalaryRunPaysEachEmployeesHoursAtTheGroupRateOnce()
        {
            // The minutes are 270 and 60 for Zoran in May, 120 for Vesna in May, and 120 for Vesna
            // in June.
            Baza.Sql("insert into evidencijarada values (null, @p0, '1', '08:00', '12:30', 270, 1)", Dan1);
            Baza.Sql("insert into evidencijarada values (null, @p0, '1', '10:00', '11:00', 60, 1)", Dan2);
            Baza.Sql("insert into evidencijarada values (null, @p0, '2', '09:00', '11:00', 120, 2)", Dan1);
            Baza.Sql("insert into evidencijarada values (null, @p0, '2', '09:00', '11:00', 120, 2)", Dan1.AddMonths(1));
            using (frmObracunPlata f = new frmObracunPlata())
            {
                f.Show();
                Baza.Polje<DateTimePicker>(f, "dtpOd").Value = new DateTime(2025, 5, 1);
                Baza.Polje<DateTimePicker>(f, "dtpDo").Value = new DateTime(2025, 5, 31);
                Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnKreiraj_Click"));
                // A second run over the same period must not add a second run to the list. Its
                // message is closed.
                Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnKreiraj_Click"));
                DataGridView dg = Baza.Polje<DataGridView>(f, "dg");
                Assert.Equal(1, dg.RowCount);
                using (frmReports r = new frmReports())
                {
                    r.rptObracunPlata(dg.Rows[0].Cells[0].Value.ToString());
                    DataTable dt = (DataTable)Baza.Polje<DataGridView>(r, "dg").DataSource;
                    Assert.Equal("Vesna", dt.Rows[0][0]);
                    // Vesna: 120 minutes is 2 hours at 300, which is 600. Zoran: 270 + 60 = 330
                    // minutes is 5.5 hours at 500, which is 2750. The June record is left out, so
                    // the total is 3350.00.
                    Assert.Equal(2.0, Convert.ToDouble(dt.Rows[0][2]));
                    Assert.Equal(600.0, Convert.ToDouble(dt.Rows[0][4]));
                    Assert.Equal(5.5, Convert.ToDouble(dt.Rows[1][2]));
                    Assert.Equal(2750.0, Convert.ToDouble(dt.Rows[1][4]));
                    Assert.Equal("Total: 3350.00", Baza.Polje<Label>(r, "lblUkupno").Text);
                }
                dg.CurrentCell = dg.Rows[0].Cells[0];
                // Cancelling the selected run removes it from the list.
                Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnPonisti_Click"));
                Assert.Equal(0, dg.RowCount);
            }
        }
    }
}
