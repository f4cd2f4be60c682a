/*
 * Checks the options dialog, database backup and restore, CSV member import, rights after a login
 * change, and the About window. The constructor clears arrivals and members only. Glavni prepares
 * the main form without showing it so its private methods can be called directly. Some tests
 * change shared state: the parameters, the database path and the logged-in user. Those tests put
 * that state back before they end.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using FitnessManager;
using Xunit;

namespace FitnessManager.Tests
{
    [Collection("baza")]
    public class ServisTests
    {
        public ServisTests()
        {
            Baza.Start();
            Baza.Sql("delete from dolasci");
            Baza.Sql("delete from clanovi");
        }

        static frmMainform Glavni()
        {
            // The form is never shown, so it gets a handle from CreateControl and its grid gets
            // its own BindingContext; then adjustCulture is invoked on it.
            frmMainform f = new frmMainform();
            f.CreateControl();
            Baza.Polje<DataGridView>(f, "dg").BindingContext = new BindingContext();
            Baza.Pozovi(f, "adjustCulture");
            return f;
        }

        [Fact]
        public void OptionsAreSavedAndANonNumericPauseIsNot()
        {
            using (frmOpcije f = new frmOpcije())
            {
                // Message boxes raised while the form loads are closed so Show returns.
                Baza.ZatvoriDijaloge(() => f.Show());
                // The dialog opens with the pause value currently held in the parameters.
                Assert.Equal(Program.Parameters.Pause, Baza.Polje<TextBox>(f, "tbPause").Text);
                Baza.Polje<TextBox>(f, "tbPause").Text = "x";
                // A non-numeric pause must not be saved, and the dialog must stay open.
                Baza.Klik(f, "btnOk_Click");
                Assert.NotEqual("x", Program.Parameters.GetParameter("Pause", ""));
                Assert.True(f.Visible);
                Baza.Polje<TextBox>(f, "tbPause").Text = "20";
                Baza.Polje<TextBox>(f, "tbFitnessClubName").Text = "Gym Sever";
                Baza.Polje<TextBox>(f, "tbMemberID").Text = "500";
                Baza.Polje<TextBox>(f, "tbBackupPath").Text = "/tmp/fmbackup/";
                // With valid values the OK click saves all fields, and its message boxes are
                // closed.
                Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnOk_Click"));
            }
            Assert.Equal("20", Program.Parameters.GetParameter("Pause", ""));
            Assert.Equal("500", Program.Parameters.GetMemberID());
            Assert.Equal("/tmp/fmbackup/", Program.Parameters.GetParameter("BackupPath", ""));
            using (frmMainform m = Glavni())
            {
                // InitForm builds the window title from the saved club name.
                Baza.Pozovi(m, "InitForm");
                Assert.Equal("Fitness Manager - Gym Sever", m.Text);
            }
        }

        [Fact]
        public void RestoreBringsBackTheDataOfTheBackup()
        {
            // The path ends with a separator because DbName is appended to it directly.
            Program.Parameters.BackupPath = Path.GetTempPath() + "fmbackup" + Path.DirectorySeparatorChar;
            using (frmMainform m = Glavni())
            {
                // Bekap must leave a copy of the database under BackupPath + DbName.
                Baza.ZatvoriDijaloge(() => Baza.Pozovi(m, "Bekap"));
                Assert.True(File.Exists(Program.Parameters.BackupPath + Program.DbName));
                // This member exists only after the backup, so a restore must remove it.
                Baza.Sql("insert into clanovi (id, prezime) values ('77', 'Posle')");
                // Dialogs are confirmed rather than closed, so the restore goes ahead.
                Baza.PotvrdiDijaloge(() => Baza.Pozovi(m, "RestoreDatabase"));
                // A copy that fails still starts the database service again.
                string dbPath = Program.DbPath;
                // The path is put back in finally, so later tests use the real database even if
                // the restore throws.
                Program.DbPath = Path.GetTempPath() + "nema" + Path.DirectorySeparatorChar;
                try { Baza.PotvrdiDijaloge(() => Baza.Pozovi(m, "RestoreDatabase")); }
                finally { Program.DbPath = dbPath; }
            }
            // The Firebird guardian service must be running after the failed copy.
            Assert.Equal(ServiceControllerStatus.Running, new ServiceController("FirebirdGuardianDefaultInstance").Status);
            // The first restore brought back the backup, which has no member '77'.
            Assert.Equal(0, Convert.ToInt32(Baza.Sql("select count(*) from clanovi where id = '77'")));
        }

        [Fact]
        public void MembersAreImportedFromACsvFile()
        {
            string csv = Path.GetTempFileName();
            // Semicolon-separated rows. The second row has an empty birth date and the third an
            // empty fifth field, and all three must still be imported.
            File.WriteAllLines(csv, new[] { "31;Jovic;Ana;5.3.1990;0641;Z", "32;Ilic;Marko;;0642;M", "33;Peric;Petar;12.11.1985;;M" });
            using (frmImport f = new frmImport())
            {
                f.Show();
                Baza.Polje<TextBox>(f, "tbFajl").Text = csv;
                Baza.ZatvoriDijaloge(() => Baza.Klik(f, "btnOk_Click"));
            }
            clsClan c = new clsClan();
            Assert.True(c.Find("32"));
            // An empty birth date in the file stays an empty string.
            Assert.Equal("", c.Datumrodjenja);
            Assert.True(c.Find("31"));
            // '5.3.1990' is read day first, as 5 March 1990.
            Assert.Equal(new DateTime(1990, 3, 5), DateTime.Parse(c.Datumrodjenja));
            // Exactly the three file rows are present, since the members table was emptied in the
            // constructor.
            Assert.Equal(3, Convert.ToInt32(Baza.Sql("select count(*) from clanovi")));
        }

        [Fact]
        public void AReceptionistLoggedInLosesOptionsUsersAndSalary()
        {
            // Removes a row left by an earlier run so the positional insert that follows does not
            // clash.
            Baza.Sql("delete from operateri where userid = 'recepcija'");
            Baza.Sql("insert into operateri values ('recepcija', 'r', '0', 'R')");
            try
            {
                using (frmMainform m = Glavni())
                {
                    // Each dialog opened by ChangeLogin is filled with the receptionist's name and
                    // password and confirmed.
                    Baza.UzDijaloge(delegate (Form d)
                    {
                        Baza.Polje<TextBox>(d, "tbUserName").Text = "recepcija";
                        Baza.Polje<TextBox>(d, "tbSifra").Text = "r";
                        Baza.Klik(d, "btnOk_Click");
                    }, () => Baza.Pozovi(m, "ChangeLogin"));
                    Assert.Equal("recepcija", Program.User.Userid);
                    Assert.False(Baza.Polje<ToolStripMenuItem>(m, "mniPodesavanja").Enabled);
                    Assert.False(Baza.Polje<ToolStripMenuItem>(m, "mniPodesavanjaOperateri").Enabled);
                    Assert.False(Baza.Polje<ToolStripMenuItem>(m, "mniObracunZarada").Enabled);
                    // The postpaid menu stays available to this user.
                    Assert.True(Baza.Polje<ToolStripMenuItem>(m, "mniPostpaid").Enabled);
                }
            }
            finally
            {
                // Program.User is shared by all tests, so the admin login is restored even when an
                // assertion fails.
                Program.User.Login("admin", "admin");
            }
        }

        [Fact]
        public void AboutShowsTheProgram()
        {
            using (frmAbout f = new frmAbout())
            {
                f.Show();
                // The About window's label shows the program name.
                Assert.Equal("Fitness Manager", Baza.Polje<Label>(f, "lblFitnessManager").Text);
            }
        }
    }
}
