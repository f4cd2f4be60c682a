/*
 * Lists the purchased payments of the member whose id is in IdClan, with program names, in the
 * upper grid, and the attendance records of the selected payment in the lower grid. Each selection
 * change or mouse release in the upper grid reloads the lower grid and stores the selected payment
 * id in Iduplate. A double-click, Enter or OK closes the form, leaving the chosen id in Iduplate
 * for the caller. Each grid's delete button asks for confirmation, deletes the row by its id and
 * reloads that grid. IdClan must be set before the form loads, because both queries filter by it.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace FitnessManager
{
    public partial class frmClanProgrami : Form
    {
        
        public string IdClan = "";
        /// <summary>
        /// Holds the ID from column 0 of the selected payment row. ShowDolasci overwrites it on
        /// every selection, not only on confirmation, so closing with Cancel also leaves the last
        /// selected id here.
        /// </summary>
        public string Iduplate = "";
        public string Prikazi = "";
        /// <summary>
        /// Passed with dg and dg2 to Program.ShowinGrid.
        /// </summary>
        dgspaketi dgs1 = new dgspaketi();
        dgsdolasci dgs2 = new dgsdolasci();
        public frmClanProgrami()
        {
            InitializeComponent();
        }
        /*============================================================================
       *  FORM LOAD event
       * ============================================================================*/
        private void frmClanProgrami_Load(object sender, EventArgs e)
        {
            try
            {
                // Captions are set first, then the grid is filled, and only then can expired rows
                // be colored and attendance loaded for the first selected row.
                adjustCulture();
                ShowProgrami();
                ColorExpired();
                UserRights();
                if (dg.RowCount != 0)
                {
                    // Assumes that a non-empty grid has a selected cell after loading.
                    Iduplate = dg.Rows[dg.SelectedCells[0].RowIndex].Cells[0].Value.ToString();
                    ShowDolasci();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        private void ColorExpired()
        {
            for (int i = 0; i < dg.RowCount; i++)
            {
                // Column 1 is Status, by the column order of the query in ShowProgrami; only cells
                // equal to "I" turn red.
                if (dg.Rows[i].Cells[1].Value.ToString() == "I")
                    dg.Rows[i].Cells[1].Style.BackColor = Color.Red;
            }
        }
        private void UserRights()
        {
            // Both delete buttons follow the same Evidencija right.
            btnDelete.Enabled = Program.User.UserRights.Evidencija;
            btnBrisi.Enabled = Program.User.UserRights.Evidencija;
        }
        private void adjustCulture()
        {
            string title = Program.rm.GetString("fPackages", Program.culture);
            string gbN = Program.rm.GetString("lKupljeniPaketi", Program.culture);
            string gbEvidencija = Program.rm.GetString("lDolasci", Program.culture);
            string bZatvori = Program.rm.GetString("bZatvori", Program.culture);
            string bd = Program.rm.GetString("bDelete", Program.culture);
            string info = Program.rm.GetString("lClanProgramiInfo", Program.culture);

            this.Text = title;
            this.gbKupljeniPaketi.Text = gbN;
            this.gbDolasci.Text = gbEvidencija;
            this.btnZatvori.Text = bZatvori;
            this.btnDelete.Text = bd;
            this.btnBrisi.Text = bd;
            // Resource strings hold line breaks as the literal four characters
            // backslash-r-backslash-n, so "a\\r\\nb" becomes two lines here.
            this.lblClanProgramiInfo.Text = info.Replace("\\r\\n", "\r\n");
        }
        private static string SqlText(string value)
        {
            // Doubles single quotes so the value stays inside its quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        /*============================================================================
        *  SHOW PROGRAMS IN GRID by User
        * ============================================================================*/
        private void ShowProgrami()
        {
            try
            {
                // Column order matters: Cells[0] (ID) is read for selection and deletion, and
                // Cells[1] (Status) by ColorExpired. The left join keeps payments without a
                // matching program. Rows are sorted newest first, by start date and then by
                // payment date.
                string SQL = @" select u.ID,Status,p.naziv as Program,DatumUplate,DatumOd,DatumDo,StanjeUplate 
                            from uplate u left join programi p on u.programid=p.id where korisnikid='" + SqlText(IdClan) + "' order by datumod desc,datumuplate desc";
                Program.ShowinGrid(SQL, dg, dgs1);

            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        /*============================================================================
        *  SHOW EVIDENCE 
        * ============================================================================*/
        private void ShowDolasci()
        {
            try
            {
                // With no selected row the lower grid keeps its previous content.
                if (dg.SelectedRows.Count == 0) return;
                Iduplate = dg.Rows[dg.SelectedCells[0].RowIndex].Cells[0].Value.ToString();
                // Attendance is filtered by both member and payment, oldest first.
                string SQL = @" select Id,Datum,VremeDolaska,VremeOdlaska from dolasci where korisnikid='" + SqlText(IdClan) + @"' and uplataid='" + SqlText(Iduplate) + @"' order by datum,vremedolaska";
                Program.ShowinGrid(SQL, dg2, dgs2);

            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        /*============================================================================
        *  PROGRAM IZBOR FUNCTION
        * ============================================================================*/
        private void IzborUplate()
        {
            try
            {
                // The finally block closes the form even if reading the row fails, in which case
                // Iduplate keeps its earlier value.
                Iduplate = dg.Rows[dg.SelectedCells[0].RowIndex].Cells[0].Value.ToString();
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
            finally
            {
                this.Close();
            }
        }

        private void dg_MouseUp(object sender, MouseEventArgs e)
        {
            ShowDolasci();
        }

        private void dg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key.
            if (e.KeyChar == '\r')
            {
                IzborUplate();
            }
        }
        
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Also stops the deletion when the handler runs while the button is disabled by
            // UserRights.
            if (!btnDelete.Enabled)
            {
                return;
            }
            try
            {
                if (dg.RowCount == 0 || dg.SelectedRows.Count < 1)
                    return;
                string msg = Program.rm.GetString("msgDeleteWarning", Program.culture);
                DialogResult result = MessageBox.Show(msg, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.OK)
                {
                    string id = dg.SelectedRows[0].Cells[0].Value.ToString();
                    clsUplate kl = new clsUplate();
                    kl.Delete(id);
                    // ShowProgrami does not color rows, so ColorExpired runs again after every
                    // reload; Iduplate is cleared so the deleted id is not handed to the caller.
                    ShowProgrami();
                    ColorExpired();
                    Iduplate = "";
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        

        private void btnBrisi_Click(object sender, EventArgs e)
        {
            if (!btnBrisi.Enabled)
                return;
            try
            {
                if (dg2.RowCount == 0 || dg2.SelectedRows.Count < 1)
                    return;
                string msg = Program.rm.GetString("msgDeleteWarning", Program.culture);
                DialogResult result = MessageBox.Show(msg, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.OK)
                {
                    string id = dg2.SelectedRows[0].Cells[0].Value.ToString();
                    clsDolasci kl = new clsDolasci();
                    kl.Delete(id);
                    // Reloads attendance for the payment that is still selected in the upper grid.
                    ShowDolasci();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Unlike a double-click, OK does nothing when no row is selected.
            if (dg.RowCount == 0 || dg.SelectedRows.Count < 1)
                return;
            IzborUplate();
        }

        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            IzborUplate();
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dg_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Every selection change, including the ones made by the keyboard, reloads the attendance
        /// grid.
        /// </summary>
        private void dg_SelectionChanged(object sender, EventArgs e)
        {
            ShowDolasci();
        }
    }
}
