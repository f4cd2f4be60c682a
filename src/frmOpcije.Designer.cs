namespace FitnessManager
{
    partial class frmOpcije
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpcije));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.tbBackupPath = new System.Windows.Forms.TextBox();
            this.lblServerIPinfo = new System.Windows.Forms.Label();
            this.tbPause = new System.Windows.Forms.TextBox();
            this.lblPauseinfo = new System.Windows.Forms.Label();
            this.tbMemberID = new System.Windows.Forms.TextBox();
            this.lblBrojacinfo = new System.Windows.Forms.Label();
            this.gbBrojacClanova = new System.Windows.Forms.GroupBox();
            this.rbFreeMode = new System.Windows.Forms.RadioButton();
            this.rbAutoIncremental = new System.Windows.Forms.RadioButton();
            this.folderBrowser1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnSelectPath = new System.Windows.Forms.Button();
            this.gbFitnesClubName = new System.Windows.Forms.GroupBox();
            this.tbFitnessClubName = new System.Windows.Forms.TextBox();
            this.gbLanguage = new System.Windows.Forms.GroupBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSetServerAddress = new System.Windows.Forms.Button();
            this.btnGetHostAddress = new System.Windows.Forms.Button();
            this.rbWorkAsClient = new System.Windows.Forms.RadioButton();
            this.rbWorkAsServer = new System.Windows.Forms.RadioButton();
            this.tbImagesPath = new System.Windows.Forms.TextBox();
            this.btnSelectFotoPath = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.General = new System.Windows.Forms.TabPage();
            this.gbBackupFolder = new System.Windows.Forms.GroupBox();
            this.gbMemberPicturesFolder = new System.Windows.Forms.GroupBox();
            this.gbPause = new System.Windows.Forms.GroupBox();
            this.Network = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.btnSetLogo = new System.Windows.Forms.Button();
            this.lblLogoPath = new System.Windows.Forms.Label();
            this.tbStopaPoreza = new System.Windows.Forms.TextBox();
            this.tbBrojRacuna = new System.Windows.Forms.TextBox();
            this.lblStopaPoreza = new System.Windows.Forms.Label();
            this.lblBrojRacuna = new System.Windows.Forms.Label();
            this.ep = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbBrojacClanova.SuspendLayout();
            this.gbFitnesClubName.SuspendLayout();
            this.gbLanguage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.General.SuspendLayout();
            this.gbBackupFolder.SuspendLayout();
            this.gbMemberPicturesFolder.SuspendLayout();
            this.gbPause.SuspendLayout();
            this.Network.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(334, 531);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 25);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(440, 531);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(102, 25);
            this.btnZatvori.TabIndex = 7;
            this.btnZatvori.Text = "Cancel";
            this.btnZatvori.UseVisualStyleBackColor = true;
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // tbBackupPath
            // 
            this.tbBackupPath.Location = new System.Drawing.Point(8, 16);
            this.tbBackupPath.Name = "tbBackupPath";
            this.tbBackupPath.Size = new System.Drawing.Size(392, 20);
            this.tbBackupPath.TabIndex = 2;
            // 
            // lblServerIPinfo
            // 
            this.lblServerIPinfo.AutoSize = true;
            this.lblServerIPinfo.Location = new System.Drawing.Point(139, 72);
            this.lblServerIPinfo.Name = "lblServerIPinfo";
            this.lblServerIPinfo.Size = new System.Drawing.Size(160, 13);
            this.lblServerIPinfo.TabIndex = 6;
            this.lblServerIPinfo.Text = "Ako niste sigurni nemojte menjati";
            // 
            // tbPause
            // 
            this.tbPause.Location = new System.Drawing.Point(11, 24);
            this.tbPause.Name = "tbPause";
            this.tbPause.Size = new System.Drawing.Size(70, 20);
            this.tbPause.TabIndex = 4;
            this.tbPause.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPauseinfo
            // 
            this.lblPauseinfo.Location = new System.Drawing.Point(111, 24);
            this.lblPauseinfo.Name = "lblPauseinfo";
            this.lblPauseinfo.Size = new System.Drawing.Size(314, 44);
            this.lblPauseinfo.TabIndex = 9;
            this.lblPauseinfo.Text = "Broj dana posle koga automatski prestaje da vazi pauza ";
            // 
            // tbMemberID
            // 
            this.tbMemberID.Location = new System.Drawing.Point(129, 26);
            this.tbMemberID.MaxLength = 9;
            this.tbMemberID.Name = "tbMemberID";
            this.tbMemberID.Size = new System.Drawing.Size(96, 20);
            this.tbMemberID.TabIndex = 5;
            this.tbMemberID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBrojacinfo
            // 
            this.lblBrojacinfo.Location = new System.Drawing.Point(252, 26);
            this.lblBrojacinfo.Name = "lblBrojacinfo";
            this.lblBrojacinfo.Size = new System.Drawing.Size(187, 40);
            this.lblBrojacinfo.TabIndex = 11;
            this.lblBrojacinfo.Text = "Ovde mozete postaviti broj od koga krece brojanje clanova";
            // 
            // gbBrojacClanova
            // 
            this.gbBrojacClanova.Controls.Add(this.rbFreeMode);
            this.gbBrojacClanova.Controls.Add(this.rbAutoIncremental);
            this.gbBrojacClanova.Controls.Add(this.lblBrojacinfo);
            this.gbBrojacClanova.Controls.Add(this.tbMemberID);
            this.gbBrojacClanova.Location = new System.Drawing.Point(6, 19);
            this.gbBrojacClanova.Name = "gbBrojacClanova";
            this.gbBrojacClanova.Size = new System.Drawing.Size(500, 120);
            this.gbBrojacClanova.TabIndex = 12;
            this.gbBrojacClanova.TabStop = false;
            this.gbBrojacClanova.Text = "Id brojac";
            // 
            // rbFreeMode
            // 
            this.rbFreeMode.AutoSize = true;
            this.rbFreeMode.Location = new System.Drawing.Point(6, 77);
            this.rbFreeMode.Name = "rbFreeMode";
            this.rbFreeMode.Size = new System.Drawing.Size(384, 17);
            this.rbFreeMode.TabIndex = 13;
            this.rbFreeMode.Text = "Free entry (input data using barcode scanners or some other tagging system)";
            this.rbFreeMode.UseVisualStyleBackColor = true;
            this.rbFreeMode.CheckedChanged += new System.EventHandler(this.rbFreeMode_CheckedChanged);
            // 
            // rbAutoIncremental
            // 
            this.rbAutoIncremental.AutoSize = true;
            this.rbAutoIncremental.Checked = true;
            this.rbAutoIncremental.Location = new System.Drawing.Point(6, 26);
            this.rbAutoIncremental.Name = "rbAutoIncremental";
            this.rbAutoIncremental.Size = new System.Drawing.Size(101, 17);
            this.rbAutoIncremental.TabIndex = 12;
            this.rbAutoIncremental.TabStop = true;
            this.rbAutoIncremental.Text = "Autoincremental";
            this.rbAutoIncremental.UseVisualStyleBackColor = true;
            this.rbAutoIncremental.CheckedChanged += new System.EventHandler(this.rbAutoIncremental_CheckedChanged);
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.Location = new System.Drawing.Point(406, 11);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new System.Drawing.Size(30, 25);
            this.btnSelectPath.TabIndex = 13;
            this.btnSelectPath.Text = "...";
            this.btnSelectPath.UseVisualStyleBackColor = true;
            this.btnSelectPath.Click += new System.EventHandler(this.btnSelectPath_Click);
            // 
            // gbFitnesClubName
            // 
            this.gbFitnesClubName.Controls.Add(this.tbFitnessClubName);
            this.gbFitnesClubName.Location = new System.Drawing.Point(6, 225);
            this.gbFitnesClubName.Name = "gbFitnesClubName";
            this.gbFitnesClubName.Size = new System.Drawing.Size(500, 63);
            this.gbFitnesClubName.TabIndex = 14;
            this.gbFitnesClubName.TabStop = false;
            this.gbFitnesClubName.Text = "Fitness club name";
            // 
            // tbFitnessClubName
            // 
            this.tbFitnessClubName.Location = new System.Drawing.Point(8, 24);
            this.tbFitnessClubName.Name = "tbFitnessClubName";
            this.tbFitnessClubName.Size = new System.Drawing.Size(260, 20);
            this.tbFitnessClubName.TabIndex = 3;
            // 
            // gbLanguage
            // 
            this.gbLanguage.Controls.Add(this.cmbLanguage);
            this.gbLanguage.Location = new System.Drawing.Point(6, 158);
            this.gbLanguage.Name = "gbLanguage";
            this.gbLanguage.Size = new System.Drawing.Size(500, 51);
            this.gbLanguage.TabIndex = 16;
            this.gbLanguage.TabStop = false;
            this.gbLanguage.Text = "Language";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
            "English",
            "Deutch",
            "Srpski",
            "Czech"});
            this.cmbLanguage.Location = new System.Drawing.Point(11, 19);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(257, 21);
            this.cmbLanguage.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSetServerAddress);
            this.groupBox2.Controls.Add(this.btnGetHostAddress);
            this.groupBox2.Controls.Add(this.rbWorkAsClient);
            this.groupBox2.Controls.Add(this.rbWorkAsServer);
            this.groupBox2.Controls.Add(this.lblServerIPinfo);
            this.groupBox2.Location = new System.Drawing.Point(17, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(486, 108);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Network mode";
            // 
            // btnSetServerAddress
            // 
            this.btnSetServerAddress.Location = new System.Drawing.Point(142, 47);
            this.btnSetServerAddress.Name = "btnSetServerAddress";
            this.btnSetServerAddress.Size = new System.Drawing.Size(248, 22);
            this.btnSetServerAddress.TabIndex = 13;
            this.btnSetServerAddress.Text = "Set Server address";
            this.btnSetServerAddress.UseVisualStyleBackColor = true;
            this.btnSetServerAddress.Click += new System.EventHandler(this.btnSetServerAddress_Click);
            // 
            // btnGetHostAddress
            // 
            this.btnGetHostAddress.Location = new System.Drawing.Point(142, 21);
            this.btnGetHostAddress.Name = "btnGetHostAddress";
            this.btnGetHostAddress.Size = new System.Drawing.Size(248, 23);
            this.btnGetHostAddress.TabIndex = 12;
            this.btnGetHostAddress.Text = "Show server address";
            this.btnGetHostAddress.UseVisualStyleBackColor = true;
            this.btnGetHostAddress.Click += new System.EventHandler(this.btnGetHostAddress_Click);
            // 
            // rbWorkAsClient
            // 
            this.rbWorkAsClient.AutoSize = true;
            this.rbWorkAsClient.Location = new System.Drawing.Point(16, 47);
            this.rbWorkAsClient.Name = "rbWorkAsClient";
            this.rbWorkAsClient.Size = new System.Drawing.Size(51, 17);
            this.rbWorkAsClient.TabIndex = 8;
            this.rbWorkAsClient.TabStop = true;
            this.rbWorkAsClient.Text = "Client";
            this.rbWorkAsClient.UseVisualStyleBackColor = true;
            this.rbWorkAsClient.CheckedChanged += new System.EventHandler(this.rbWorkAsClient_CheckedChanged);
            // 
            // rbWorkAsServer
            // 
            this.rbWorkAsServer.AutoSize = true;
            this.rbWorkAsServer.Location = new System.Drawing.Point(16, 23);
            this.rbWorkAsServer.Name = "rbWorkAsServer";
            this.rbWorkAsServer.Size = new System.Drawing.Size(56, 17);
            this.rbWorkAsServer.TabIndex = 7;
            this.rbWorkAsServer.TabStop = true;
            this.rbWorkAsServer.Text = "Server";
            this.rbWorkAsServer.UseVisualStyleBackColor = true;
            this.rbWorkAsServer.CheckedChanged += new System.EventHandler(this.rbWorkAsServer_CheckedChanged);
            // 
            // tbImagesPath
            // 
            this.tbImagesPath.Location = new System.Drawing.Point(7, 16);
            this.tbImagesPath.Name = "tbImagesPath";
            this.tbImagesPath.Size = new System.Drawing.Size(392, 20);
            this.tbImagesPath.TabIndex = 19;
            // 
            // btnSelectFotoPath
            // 
            this.btnSelectFotoPath.Location = new System.Drawing.Point(405, 13);
            this.btnSelectFotoPath.Name = "btnSelectFotoPath";
            this.btnSelectFotoPath.Size = new System.Drawing.Size(30, 25);
            this.btnSelectFotoPath.TabIndex = 20;
            this.btnSelectFotoPath.Text = "...";
            this.btnSelectFotoPath.UseVisualStyleBackColor = true;
            this.btnSelectFotoPath.Click += new System.EventHandler(this.btnSelectFotoPath_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.General);
            this.tabControl1.Controls.Add(this.Network);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(13, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(529, 513);
            this.tabControl1.TabIndex = 21;
            // 
            // General
            // 
            this.General.Controls.Add(this.gbBackupFolder);
            this.General.Controls.Add(this.gbMemberPicturesFolder);
            this.General.Controls.Add(this.gbPause);
            this.General.Controls.Add(this.gbBrojacClanova);
            this.General.Controls.Add(this.gbLanguage);
            this.General.Controls.Add(this.gbFitnesClubName);
            this.General.Location = new System.Drawing.Point(4, 22);
            this.General.Name = "General";
            this.General.Padding = new System.Windows.Forms.Padding(3);
            this.General.Size = new System.Drawing.Size(521, 487);
            this.General.TabIndex = 0;
            this.General.Text = "General";
            this.General.UseVisualStyleBackColor = true;
            // 
            // gbBackupFolder
            // 
            this.gbBackupFolder.Controls.Add(this.tbBackupPath);
            this.gbBackupFolder.Controls.Add(this.btnSelectPath);
            this.gbBackupFolder.Location = new System.Drawing.Point(6, 429);
            this.gbBackupFolder.Name = "gbBackupFolder";
            this.gbBackupFolder.Size = new System.Drawing.Size(501, 52);
            this.gbBackupFolder.TabIndex = 23;
            this.gbBackupFolder.TabStop = false;
            this.gbBackupFolder.Text = "Backup folder";
            // 
            // gbMemberPicturesFolder
            // 
            this.gbMemberPicturesFolder.Controls.Add(this.btnSelectFotoPath);
            this.gbMemberPicturesFolder.Controls.Add(this.tbImagesPath);
            this.gbMemberPicturesFolder.Location = new System.Drawing.Point(6, 368);
            this.gbMemberPicturesFolder.Name = "gbMemberPicturesFolder";
            this.gbMemberPicturesFolder.Size = new System.Drawing.Size(500, 55);
            this.gbMemberPicturesFolder.TabIndex = 22;
            this.gbMemberPicturesFolder.TabStop = false;
            this.gbMemberPicturesFolder.Text = "Member pictures folder";
            // 
            // gbPause
            // 
            this.gbPause.Controls.Add(this.tbPause);
            this.gbPause.Controls.Add(this.lblPauseinfo);
            this.gbPause.Location = new System.Drawing.Point(6, 297);
            this.gbPause.Name = "gbPause";
            this.gbPause.Size = new System.Drawing.Size(500, 64);
            this.gbPause.TabIndex = 21;
            this.gbPause.TabStop = false;
            this.gbPause.Text = "Pauza";
            // 
            // Network
            // 
            this.Network.Controls.Add(this.groupBox2);
            this.Network.Location = new System.Drawing.Point(4, 22);
            this.Network.Name = "Network";
            this.Network.Padding = new System.Windows.Forms.Padding(3);
            this.Network.Size = new System.Drawing.Size(521, 487);
            this.Network.TabIndex = 1;
            this.Network.Text = "Network";
            this.Network.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pbLogo);
            this.tabPage1.Controls.Add(this.btnSetLogo);
            this.tabPage1.Controls.Add(this.lblLogoPath);
            this.tabPage1.Controls.Add(this.tbStopaPoreza);
            this.tabPage1.Controls.Add(this.tbBrojRacuna);
            this.tabPage1.Controls.Add(this.lblStopaPoreza);
            this.tabPage1.Controls.Add(this.lblBrojRacuna);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(521, 487);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Bill";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pbLogo
            // 
            this.pbLogo.Location = new System.Drawing.Point(126, 143);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(298, 152);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 22;
            this.pbLogo.TabStop = false;
            // 
            // btnSetLogo
            // 
            this.btnSetLogo.Location = new System.Drawing.Point(126, 112);
            this.btnSetLogo.Name = "btnSetLogo";
            this.btnSetLogo.Size = new System.Drawing.Size(155, 25);
            this.btnSetLogo.TabIndex = 21;
            this.btnSetLogo.Text = "Change logo";
            this.btnSetLogo.UseVisualStyleBackColor = true;
            this.btnSetLogo.Click += new System.EventHandler(this.btnSetLogoPath_Click);
            // 
            // lblLogoPath
            // 
            this.lblLogoPath.AutoSize = true;
            this.lblLogoPath.Location = new System.Drawing.Point(35, 112);
            this.lblLogoPath.Name = "lblLogoPath";
            this.lblLogoPath.Size = new System.Drawing.Size(31, 13);
            this.lblLogoPath.TabIndex = 4;
            this.lblLogoPath.Text = "Logo";
            // 
            // tbStopaPoreza
            // 
            this.tbStopaPoreza.Location = new System.Drawing.Point(126, 73);
            this.tbStopaPoreza.Name = "tbStopaPoreza";
            this.tbStopaPoreza.Size = new System.Drawing.Size(108, 20);
            this.tbStopaPoreza.TabIndex = 3;
            this.tbStopaPoreza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbBrojRacuna
            // 
            this.tbBrojRacuna.Location = new System.Drawing.Point(126, 37);
            this.tbBrojRacuna.Name = "tbBrojRacuna";
            this.tbBrojRacuna.Size = new System.Drawing.Size(109, 20);
            this.tbBrojRacuna.TabIndex = 2;
            this.tbBrojRacuna.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStopaPoreza
            // 
            this.lblStopaPoreza.AutoSize = true;
            this.lblStopaPoreza.Location = new System.Drawing.Point(35, 76);
            this.lblStopaPoreza.Name = "lblStopaPoreza";
            this.lblStopaPoreza.Size = new System.Drawing.Size(70, 13);
            this.lblStopaPoreza.TabIndex = 1;
            this.lblStopaPoreza.Text = "Stopa poreza";
            // 
            // lblBrojRacuna
            // 
            this.lblBrojRacuna.AutoSize = true;
            this.lblBrojRacuna.Location = new System.Drawing.Point(35, 36);
            this.lblBrojRacuna.Name = "lblBrojRacuna";
            this.lblBrojRacuna.Size = new System.Drawing.Size(66, 13);
            this.lblBrojRacuna.TabIndex = 0;
            this.lblBrojRacuna.Text = "Broj Racuna";
            // 
            // ep
            // 
            this.ep.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.ep.ContainerControl = this;
            // 
            // frmOpcije
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 568);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpcije";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opcije";
            this.Load += new System.EventHandler(this.frmOpcije_Load);
            this.gbBrojacClanova.ResumeLayout(false);
            this.gbBrojacClanova.PerformLayout();
            this.gbFitnesClubName.ResumeLayout(false);
            this.gbFitnesClubName.PerformLayout();
            this.gbLanguage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.General.ResumeLayout(false);
            this.gbBackupFolder.ResumeLayout(false);
            this.gbBackupFolder.PerformLayout();
            this.gbMemberPicturesFolder.ResumeLayout(false);
            this.gbMemberPicturesFolder.PerformLayout();
            this.gbPause.ResumeLayout(false);
            this.gbPause.PerformLayout();
            this.Network.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnZatvori;
        private System.Windows.Forms.TextBox tbBackupPath;
        private System.Windows.Forms.Label lblServerIPinfo;
        private System.Windows.Forms.TextBox tbPause;
        private System.Windows.Forms.Label lblPauseinfo;
        private System.Windows.Forms.TextBox tbMemberID;
        private System.Windows.Forms.Label lblBrojacinfo;
        private System.Windows.Forms.GroupBox gbBrojacClanova;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser1;
        private System.Windows.Forms.Button btnSelectPath;
        private System.Windows.Forms.GroupBox gbFitnesClubName;
        private System.Windows.Forms.TextBox tbFitnessClubName;
        private System.Windows.Forms.RadioButton rbFreeMode;
        private System.Windows.Forms.RadioButton rbAutoIncremental;
        private System.Windows.Forms.GroupBox gbLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbWorkAsClient;
        private System.Windows.Forms.RadioButton rbWorkAsServer;
        private System.Windows.Forms.TextBox tbImagesPath;
        private System.Windows.Forms.Button btnSelectFotoPath;
        private System.Windows.Forms.Button btnGetHostAddress;
        private System.Windows.Forms.Button btnSetServerAddress;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage General;
        private System.Windows.Forms.TabPage Network;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnSetLogo;
        private System.Windows.Forms.Label lblLogoPath;
        private System.Windows.Forms.TextBox tbStopaPoreza;
        private System.Windows.Forms.TextBox tbBrojRacuna;
        private System.Windows.Forms.Label lblStopaPoreza;
        private System.Windows.Forms.Label lblBrojRacuna;
        private System.Windows.Forms.ErrorProvider ep;
        private System.Windows.Forms.GroupBox gbPause;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.GroupBox gbBackupFolder;
        private System.Windows.Forms.GroupBox gbMemberPicturesFolder;
    }
}
