/*
 * Options dialog that loads settings into the controls, lets the user edit them, and writes them
 * back. On load it localizes captions through Program.rm and Program.culture, then fills controls
 * from the shared Program.Parameters store and from the local Program fields (network mode, server
 * path, images path). OK validates the numeric fields and the images folder, writes both groups
 * back and saves them, and pushes the member ID counter only in auto-increment mode. Choosing
 * Client without a known server address opens the address dialog, and an empty answer switches
 * back to Server. The logo is always kept as one fixed file under the startup folder, and the
 * picture box reloads from there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;


namespace FitnessManager
{
    public partial class frmOpcije : Form
    {
        /// <summary>
        /// Holds the client-mode server address between the address dialog and saving; while it is
        /// empty, selecting Client opens the address dialog.
        /// </summary>
        public string RemoteServerPath = "";
        public frmOpcije()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captions are localized before Parameters.Load, so they use the culture in effect before
        /// this load; GetLanguage may change Program.culture afterwards without relabeling. Any
        /// exception skips the remaining steps, leaving later controls at their designer defaults.
        /// </summary>
        private void frmOpcije_Load(object sender, EventArgs e)
        {
            try
            {
                adjustCulture();
                Program.Parameters.Load();
                tbMemberID.Text = Program.Parameters.GetMemberID();
                tbBackupPath.Text = Program.Parameters.BackupPath;
                tbPause.Text = Program.Parameters.Pause;
                tbFitnessClubName.Text = Program.Parameters.FitnessClubName;
                tbStopaPoreza.Text = Program.Parameters.PoreskaStopa;
                tbBrojRacuna.Text = Program.Parameters.BrojRacuna;
                cmbLanguage.Text = GetLanguage();
                // Runs after tbMemberID is filled, so it only toggles the radio buttons and the
                // box's Enabled state, never its text.
                ReadMemberIDAutoNumbering();
                // LoadLocalParameters copies the saved server path before checking the Client
                // button. Its CheckedChanged handler prompts only when RemoteServerPath is empty,
                // so a saved address suppresses the prompt on opening.
                LoadLocalParameters();
                ShowLogo();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        private void ShowLogo()
        {
            // ChangeLogo copies the chosen image to this same path, so reassigning it reloads the
            // new logo.
            pbLogo.ImageLocation = Application.StartupPath + "\\Logo\\Logo.jpg";
        }
        private void LoadLocalParameters()
        {
            // Any value other than "server", including empty, is treated as client mode.
            if (Program.NetworkMode == "server")
            {
                rbWorkAsServer.Checked = true;
            }
            else
            {
                RemoteServerPath = Program.RemoteServerPath;
                rbWorkAsClient.Checked = true;
            }
            tbImagesPath.Text = Program.ImagesPath;
        }
        /// <summary>
        /// Only the captions set here are localized; the Server and Client buttons, the Set Server
        /// address button and the first two tab pages keep their designer text. TabPages[2] is the
        /// Bill tab because of the order pages are added in InitializeComponent.
        /// </summary>
        private void adjustCulture()
        {
            string fOpcije      = Program.rm.GetString("fOpcije", Program.culture);
            string lServerIP    = Program.rm.GetString("lServerIP", Program.culture);
            string lBackupPath  = Program.rm.GetString("lBekapPath", Program.culture);
            string lServerIPinfo= Program.rm.GetString("lServerIPinfo", Program.culture);
            string lPause       = Program.rm.GetString("lPause", Program.culture);
            string lPauseInfo   = Program.rm.GetString("lPauseinfo", Program.culture);
            string gBrojacClanova=Program.rm.GetString("gBrojacClanova", Program.culture);
            string gFitnesClubNa= Program.rm.GetString("gFitnesClubName", Program.culture);
            string gLanguage    = Program.rm.GetString("gLanguage", Program.culture);
            string lAutoinkrementst=Program.rm.GetString("lAutoinkremental", Program.culture);
            string lFreeMode    = Program.rm.GetString("lFreeMode", Program.culture);
            string lBrojacInfo  = Program.rm.GetString("lBrojacinfo", Program.culture);
            string bOk          = Program.rm.GetString("bOk", Program.culture);
            string bZatvori     = Program.rm.GetString("bZatvori", Program.culture);
            
            this.Text               = fOpcije;
            rbAutoIncremental.Text  = lAutoinkrementst;
            rbFreeMode.Text         = lFreeMode;


            gbBackupFolder.Text     = lBackupPath;
            lblServerIPinfo.Text    = lServerIPinfo;
            gbPause.Text            = lPause;
            lblPauseinfo.Text       = lPauseInfo;
            gbBrojacClanova.Text    = gBrojacClanova;
            gbFitnesClubName.Text   = gFitnesClubNa;
            gbLanguage.Text         = gLanguage;
            lblBrojacinfo.Text      = lBrojacInfo;
            btnOk.Text              = bOk;
            btnZatvori.Text         = bZatvori;

            gbMemberPicturesFolder.Text = Program.rm.GetString("lblFotosPath", Program.culture);
            btnGetHostAddress.Text      = Program.rm.GetString("btnHostAddress", Program.culture);

            lblBrojRacuna.Text          = Program.rm.GetString("BrojRacuna", Program.culture);
            lblStopaPoreza.Text         = Program.rm.GetString("StopaPoreza", Program.culture);
            tabControl1.TabPages[2].Text= Program.rm.GetString("Racun", Program.culture);
            btnSetLogo.Text             = Program.rm.GetString("bSetLogo", Program.culture); 
        }
        private void SaveParameters()
        {
            try
            {
                // A failed validation returns before anything is written or the form is closed, so
                // the user can correct the fields.
                if (!ValidateOk()) return;
                Program.Parameters.BackupPath = tbBackupPath.Text;
                Program.Parameters.Pause = tbPause.Text;
                Program.Parameters.FitnessClubName = tbFitnessClubName.Text;
                Program.Parameters.MemberIDAutoNumbering = GetMemberIDAutoNumbering();
                // SetLanguage also switches Program.culture as a side effect, so the new culture
                // applies from here on.
                Program.Parameters.Language = SetLanguage();
                Program.Parameters.PoreskaStopa = tbStopaPoreza.Text;
                Program.Parameters.BrojRacuna = tbBrojRacuna.Text;
                Program.Parameters.Save();
                SaveLocalParameters();
                // The counter is written only in auto-increment mode; in free-entry mode whatever
                // tbMemberID contains is discarded.
                if(Program.Parameters.MemberIDAutoNumbering == "T") Program.Parameters.SetMemberID(tbMemberID.Text);
                Close();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// All four numeric checks run before ValidacijaOk is read, so the error provider flags
        /// every bad field in one pass. The folder check runs only when the numbers pass.
        /// </summary>
        private bool ValidateOk()
        {
            clsValidator PrVal = new clsValidator();
            PrVal.valIsNumber(ep, tbMemberID);
            PrVal.valIsNumber(ep, tbPause);
            PrVal.valIsNumber(ep, tbStopaPoreza);
            PrVal.valIsNumber(ep, tbBrojRacuna);
            if (!PrVal.ValidacijaOk) return PrVal.ValidacijaOk;

            if (!DirectoryExists(tbImagesPath.Text))
            {
                tbImagesPath.Focus();
                return false;
            }

            return true;
        }
        private bool DirectoryExists(string Path)
        {
            if (System.IO.Directory.Exists(Path)) return true;
            else
            {
                // The OK/Cancel choice is not read; the method returns false either way.
                string msg = gbMemberPicturesFolder.Text + " path not exists! Correct the folder path";
                MessageBox.Show(msg, "Error",
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Error);
                return false;
            }
        }

        private void SaveLocalParameters()
        {
            if (rbWorkAsServer.Checked)
            {
                Program.NetworkMode = "server";
            }
            else
            {
                Program.NetworkMode = "client";
                // In server mode Program.ServerPath is left as it was; only client mode overwrites
                // it.
                Program.ServerPath = RemoteServerPath;
            }
            Program.ImagesPath = tbImagesPath.Text;

            clsLocalParameters.Save();
        }
        private void SelectPath()
        {
            // folderBrowser1 is shared with the images-folder picker, so it reopens at whichever
            // folder was picked last; the text changes only on OK.
            if (folderBrowser1.ShowDialog() == DialogResult.OK)
            {
                tbBackupPath.Text = folderBrowser1.SelectedPath;
            }
        }
        private void rbAutoIncremental_CheckedChanged(object sender, EventArgs e)
        {
            tbMemberID.Enabled = true;
        }
        private void rbFreeMode_CheckedChanged(object sender, EventArgs e)
        {
            tbMemberID.Enabled = false;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            SaveParameters();
        }
        private void btnZatvori_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            SelectPath();
        }
        /// <summary>
        /// Only "T" and "F" are recognized; any other stored value leaves the designer default,
        /// Autoincremental, checked.
        /// </summary>
        private void ReadMemberIDAutoNumbering()
        {
            if (Program.Parameters.MemberIDAutoNumbering == "T")
            {
                rbAutoIncremental.Checked = true;
                tbMemberID.Enabled = true;
            }
            if (Program.Parameters.MemberIDAutoNumbering == "F")
            {
                rbFreeMode.Checked = true;
                tbMemberID.Enabled = false;
            }
        }
        /// <summary>
        /// Both radio buttons sit in gbBrojacClanova, so at most one is checked; the result is ""
        /// only when neither is.
        /// </summary>
        private string GetMemberIDAutoNumbering()
        {
            string val = "";
            if (rbFreeMode.Checked) val = "F";
            if (rbAutoIncremental.Checked) val = "T";
            return val;
        }

        /// <summary>
        /// Maps the stored code to a combo item and sets Program.culture to match. Example: "de"
        /// gives "Deutch" and culture de. An unknown or empty code leaves the culture unchanged and
        /// shows "English". For "en" the empty name yields the invariant culture.
        /// </summary>
        private string GetLanguage()
        {
            string language = "English";
            switch (Program.Parameters.Language)
            {
                case "en": Program.culture = CultureInfo.CreateSpecificCulture("");
                           language = "English"; break;
                case "de": Program.culture = CultureInfo.CreateSpecificCulture("de");
                            language = "Deutch"; break;
                case "sr": Program.culture = CultureInfo.CreateSpecificCulture("sr");
                            language = "Srpski"; break;
                case "cs": Program.culture = CultureInfo.CreateSpecificCulture("cs");
                            language = "Czech"; break;
            }
            return language;
        }

        /// <summary>
        /// Reverse of GetLanguage. cmbLanguage is a DropDownList, so its text is one of the four
        /// items or empty; empty falls through to "en" without touching Program.culture.
        /// </summary>
        private string SetLanguage()
        {
            string language = "en";
            switch (cmbLanguage.Text)
            {
                case "English": Program.culture = CultureInfo.CreateSpecificCulture("");
                                language = "en"; break;
                case "Deutch": Program.culture = CultureInfo.CreateSpecificCulture("de");
                                language = "de"; break;
                case "Srpski": Program.culture = CultureInfo.CreateSpecificCulture("sr");
                                language = "sr"; break;
                case "Czech": Program.culture = CultureInfo.CreateSpecificCulture("cs");
                                language = "cs"; break;
            }
            return language;
        }

        private void btnSelectFotoPath_Click(object sender, EventArgs e)
        {
            if (folderBrowser1.ShowDialog() == DialogResult.OK)
            {
                tbImagesPath.Text = folderBrowser1.SelectedPath;
            }
        }

        private void rbWorkAsServer_CheckedChanged(object sender, EventArgs e)
        {
            networkbutonchange();
        }
        private void networkbutonchange()
        {
            // Show address is usable only in server mode and Set address only in client mode; both
            // handlers call this, so the buttons follow the radio buttons either way.
            btnGetHostAddress.Enabled = rbWorkAsServer.Checked;
            btnSetServerAddress.Enabled = rbWorkAsClient.Checked;
        }
        private void rbWorkAsClient_CheckedChanged(object sender, EventArgs e)
        {
            // Example: the user clicks Client while RemoteServerPath is "" and the dialog opens.
            // If it returns "", SetServerAddress checks Server, whose handler updates the buttons,
            // and this line then runs again with the final state.
            if(RemoteServerPath == "" && rbWorkAsClient.Checked) SetServerAddress();
            networkbutonchange();
        }

        private void btnGetHostAddress_Click(object sender, EventArgs e)
        {
            // LocalServer = true hands the dialog this machine's address to display; nothing is
            // read back from it.
            frmServerAddress frmServerName = new frmServerAddress();
            frmServerName.LocalServer = true;
            string hostaddress = Program.GetHostAddress();
            frmServerName.ServerPath = hostaddress;
            frmServerName.ShowDialog();
            frmServerName.Dispose();
        }

        private void btnSetServerAddress_Click(object sender, EventArgs e)
        {
            SetServerAddress();
        }

        private void SetServerAddress()
        {
            frmServerAddress frmServerName = new frmServerAddress();
            frmServerName.LocalServer = false;
            frmServerName.ServerPath = RemoteServerPath;
            frmServerName.ShowDialog();
            // An empty result reverts to server mode, so client mode is not kept without an
            // address. Otherwise the new address replaces RemoteServerPath, and it reaches
            // Program.ServerPath only on OK.
            if (frmServerName.ServerPath == "")
            {
                rbWorkAsServer.Checked = true;
            }
            else
            {
                RemoteServerPath = frmServerName.ServerPath;
            }
            frmServerName.Dispose();
        }

        private void btnSetLogoPath_Click(object sender, EventArgs e)
        {
            // SelectFile returns "" on cancel, so the logo file is replaced only when a file was
            // chosen; the preview reloads in both cases.
            string Path1 = SelectFile("");
            if(Path1 != "") ChangeLogo(Path1);
            ShowLogo();
        }
        private string SelectFile(string initialDirectory)
        {
            string path1 = "";
            OpenFileDialog fileDialog = new OpenFileDialog();
            // The first filter entry, JPEG, is selected by default; "All files" still lets any
            // file be copied under the .jpg name.
            fileDialog.Filter = "image files (*.jpg)|*.jpg|All files (*.*)|*.*";
            fileDialog.InitialDirectory = initialDirectory;
            fileDialog.Title = "Select a picture";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                path1 = fileDialog.FileName;
            }
            return path1;
        }
        private void ChangeLogo(string path1)
        {
            string path2 = Application.StartupPath + "\\Logo\\Logo.jpg";
            try
            {
                // Overwrite is true, so an existing logo is replaced. If the copy fails, for
                // example because the Logo folder is missing, the message is shown and the preview
                // keeps the old file.
                System.IO.File.Copy(path1, path2, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Image copy failed!",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
