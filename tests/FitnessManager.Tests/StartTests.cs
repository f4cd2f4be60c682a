/*
 * Checks the admin account present in the test database and the main window's arrival list.
 * Logging in with a wrong password fails and leaves no user; the right one gives type "A" and full
 * rights. The window is built without being shown. The default view lists today's arrivals. The
 * "In gym" view lists only today's arrivals with no leave time.
 */
using System;
using System.Windows.Forms;
using FitnessManager;
using Xunit;

namespace FitnessManager.Tests
{
    [Collection("baza")]
    public class StartTests
    {
        /// <summary>
        /// Unlike the other classes, no table is cleared here, so the arrival test cleans up its
        /// own rows at the end.
        /// </summary>
        public StartTests() { Baza.Start(); }

        [Fact]
        public void SeededAdministratorGetsAllRightsAndWrongPasswordIsRefused()
        {
            clsUser u = new clsUser();
            Assert.False(u.Login("admin", "wrong"));
            // A refused login leaves the user id empty.
            Assert.Equal("", u.Userid);
            Assert.True(u.Login("admin", "admin"));
            Assert.Equal("A", u.UserType);
            Assert.True(u.UserRights.Opcije && u.UserRights.Operateri && u.UserRights.RestoreBekap);
        }

        [Fact]
        public void MainWindowShowsTheDaysArrivalsByViewMode()
        {
            Baza.Sql("delete from dolasci");
            Baza.Sql("insert into clanovi (id, prezime, ime) values ('9001', 'Jovic', 'Ana')");
            // Positional insert: a generated id, the member, payment 0, the date, the arrival time
            // and an empty leave time.
            Baza.Sql("insert into dolasci values (null, '9001', 0, @p0, '08:00', '')", DateTime.Today);
            // This arrival already has a leave time, 07:50.
            Baza.Sql("insert into dolasci values (null, '9001', 0, @p0, '07:00', '07:50')", DateTime.Today);
            // Yesterday's arrival must not appear in any view of today.
            Baza.Sql("insert into dolasci values (null, '9001', 0, @p0, '09:00', '')", DateTime.Today.AddDays(-1));
            using (frmMainform f = new frmMainform())
            {
                f.CreateControl();
                DataGridView dg = Baza.Polje<DataGridView>(f, "dg");
                dg.BindingContext = new BindingContext();
                Baza.Pozovi(f, "adjustCulture");
                // The default view counts both of today's arrivals, whether or not the member has
                // left.
                Assert.Equal("2", Baza.Polje<TextBox>(f, "tbBroj").Text);
                Assert.Equal("Surname", dg.Columns[1].HeaderText);
                Assert.False(dg.Columns[6].Visible);
                // The click handler is called with a null sender and empty args, as the handler
                // gets no other input here.
                Baza.Pozovi(f, "mniPrikazTrenutno_Click", null, EventArgs.Empty);
                // Only the 08:00 arrival has no leave time, so one member is in the gym.
                Assert.Equal("1", Baza.Polje<TextBox>(f, "tbBroj").Text);
                Assert.Equal("Jovic", dg.Rows[0].Cells[1].Value);
                Assert.Equal("In gym", Baza.Polje<Label>(f, "lPrikazMode").Text);
            }
            // Removes the rows this test added, since the constructor does not clear them.
            Baza.Sql("delete from dolasci");
            Baza.Sql("delete from clanovi where id = '9001'");
        }
    }
}
