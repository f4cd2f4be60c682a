namespace FitnessManager
{
    partial class frmClanProgrami
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClanProgrami));
            this.dg = new System.Windows.Forms.DataGridView();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.dg2 = new System.Windows.Forms.DataGridView();
            this.gbKupljeniPaketi = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.gbDolasci = new System.Windows.Forms.GroupBox();
            this.btnBrisi = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblClanProgramiInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg2)).BeginInit();
            this.gbKupljeniPaketi.SuspendLayout();
            this.gbDolasci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.NavajoWhite;
            this.dg.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Location = new System.Drawing.Point(5, 19);
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(705, 145);
            this.dg.TabIndex = 0;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_RowLeave);
            this.dg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dg_MouseUp);
            this.dg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dg_KeyPress);
            this.dg.SelectionChanged += new System.EventHandler(this.dg_SelectionChanged);
            // 
            // btnZatvori
            // 
            this.btnZatvori.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZatvori.Location = new System.Drawing.Point(617, 454);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(100, 25);
            this.btnZatvori.TabIndex = 1;
            this.btnZatvori.Text = "Cancel";
            this.btnZatvori.UseVisualStyleBackColor = true;
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // dg2
            // 
            this.dg2.AllowUserToAddRows = false;
            this.dg2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.NavajoWhite;
            this.dg2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dg2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg2.Location = new System.Drawing.Point(6, 15);
            this.dg2.Name = "dg2";
            this.dg2.ReadOnly = true;
            this.dg2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg2.Size = new System.Drawing.Size(704, 109);
            this.dg2.TabIndex = 2;
            // 
            // gbKupljeniPaketi
            // 
            this.gbKupljeniPaketi.Controls.Add(this.btnDelete);
            this.gbKupljeniPaketi.Controls.Add(this.dg);
            this.gbKupljeniPaketi.Location = new System.Drawing.Point(7, 71);
            this.gbKupljeniPaketi.Name = "gbKupljeniPaketi";
            this.gbKupljeniPaketi.Size = new System.Drawing.Size(716, 204);
            this.gbKupljeniPaketi.TabIndex = 0;
            this.gbKupljeniPaketi.TabStop = false;
            this.gbKupljeniPaketi.Text = "Kupljeni paketi";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(610, 170);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 25);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Brisi";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gbDolasci
            // 
            this.gbDolasci.Controls.Add(this.btnBrisi);
            this.gbDolasci.Controls.Add(this.dg2);
            this.gbDolasci.Location = new System.Drawing.Point(7, 281);
            this.gbDolasci.Name = "gbDolasci";
            this.gbDolasci.Size = new System.Drawing.Size(716, 167);
            this.gbDolasci.TabIndex = 1;
            this.gbDolasci.TabStop = false;
            this.gbDolasci.Text = "Dolasci";
            // 
            // btnBrisi
            // 
            this.btnBrisi.Location = new System.Drawing.Point(610, 130);
            this.btnBrisi.Name = "btnBrisi";
            this.btnBrisi.Size = new System.Drawing.Size(100, 25);
            this.btnBrisi.TabIndex = 5;
            this.btnBrisi.Text = "Brisi";
            this.btnBrisi.UseVisualStyleBackColor = true;
            this.btnBrisi.Click += new System.EventHandler(this.btnBrisi_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(511, 454);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 25);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.Location = new System.Drawing.Point(-4, -4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(741, 69);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // lblClanProgramiInfo
            // 
            this.lblClanProgramiInfo.AutoSize = true;
            this.lblClanProgramiInfo.BackColor = System.Drawing.SystemColors.Window;
            this.lblClanProgramiInfo.Location = new System.Drawing.Point(9, 9);
            this.lblClanProgramiInfo.Name = "lblClanProgramiInfo";
            this.lblClanProgramiInfo.Size = new System.Drawing.Size(337, 13);
            this.lblClanProgramiInfo.TabIndex = 9;
            this.lblClanProgramiInfo.Text = "Double click on package or click and press OK to chose the package";
            // 
            // frmClanProgrami
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZatvori;
            this.ClientSize = new System.Drawing.Size(735, 486);
            this.Controls.Add(this.lblClanProgramiInfo);
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.gbKupljeniPaketi);
            this.Controls.Add(this.gbDolasci);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClanProgrami";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pregled kupljenih paketa i dolazaka";
            this.Load += new System.EventHandler(this.frmClanProgrami_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg2)).EndInit();
            this.gbKupljeniPaketi.ResumeLayout(false);
            this.gbDolasci.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dg;
        private System.Windows.Forms.Button btnZatvori;
        private System.Windows.Forms.DataGridView dg2;
        private System.Windows.Forms.GroupBox gbKupljeniPaketi;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.GroupBox gbDolasci;
        private System.Windows.Forms.Button btnBrisi;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblClanProgramiInfo;
    }
}
