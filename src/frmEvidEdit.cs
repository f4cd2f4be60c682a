/*
 * A dialog edits one work-time record held in E. On load it localizes its captions, fills the
 * employee list from the osoblje table and, when E.Mode is "Edit", loads the stored record into
 * the controls. Saving checks the two time boxes, then copies the chosen employee's id and group
 * and both times back into E, calls IzracunajMinute and then E.Update, and closes. E's Mode and Id
 * are read during Load, so a caller has to set them before showing the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;

namespace FitnessManager
{
	public class frmEvidEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnSnimi;
		private System.Windows.Forms.Button btnZatvori;
		private System.Windows.Forms.MaskedTextBox mtb1;
		private System.Windows.Forms.MaskedTextBox mtb2;
		private System.Windows.Forms.ComboBox cmbZaposleni;
		private System.Windows.Forms.Label lblZaposleni;
		private System.Windows.Forms.Label lblPocetak;
		private System.Windows.Forms.Label lblKraj;
		private System.Windows.Forms.ErrorProvider ep;
		private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Public so the caller can prepare the record before showing the form and read it afterwards.
    /// </summary>
    public clsEvidencija E;

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEvidEdit));
			this.btnSnimi = new System.Windows.Forms.Button();
			this.btnZatvori = new System.Windows.Forms.Button();
			this.mtb1 = new System.Windows.Forms.MaskedTextBox();
			this.mtb2 = new System.Windows.Forms.MaskedTextBox();
			this.cmbZaposleni = new System.Windows.Forms.ComboBox();
			this.lblZaposleni = new System.Windows.Forms.Label();
			this.lblPocetak = new System.Windows.Forms.Label();
			this.lblKraj = new System.Windows.Forms.Label();
			this.ep = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSnimi
			// 
			this.btnSnimi.Location = new System.Drawing.Point(22, 101);
			this.btnSnimi.Name = "btnSnimi";
			this.btnSnimi.Size = new System.Drawing.Size(95, 25);
			this.btnSnimi.TabIndex = 3;
			this.btnSnimi.Text = "Snimi";
			this.btnSnimi.UseVisualStyleBackColor = true;
			this.btnSnimi.Click += new System.EventHandler(this.btnSnimi_Click);
			// 
			// btnZatvori
			// 
			this.btnZatvori.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnZatvori.Location = new System.Drawing.Point(123, 101);
			this.btnZatvori.Name = "btnZatvori";
			this.btnZatvori.Size = new System.Drawing.Size(95, 25);
			this.btnZatvori.TabIndex = 4;
			this.btnZatvori.Text = "Cancel";
			this.btnZatvori.UseVisualStyleBackColor = true;
			this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
			// 
			// mtb1
			// 
			this.mtb1.Location = new System.Drawing.Point(22, 63);
			this.mtb1.Mask = "00:00";
			this.mtb1.Name = "mtb1";
			this.mtb1.Size = new System.Drawing.Size(80, 20);
			this.mtb1.TabIndex = 1;
			this.mtb1.ValidatingType = typeof(System.DateTime);
			// 
			// mtb2
			// 
			this.mtb2.Location = new System.Drawing.Point(138, 63);
			this.mtb2.Mask = "00:00";
			this.mtb2.Name = "mtb2";
			this.mtb2.Size = new System.Drawing.Size(80, 20);
			this.mtb2.TabIndex = 2;
			this.mtb2.ValidatingType = typeof(System.DateTime);
			// 
			// cmbZaposleni
			// 
			this.cmbZaposleni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbZaposleni.FormattingEnabled = true;
			this.cmbZaposleni.Location = new System.Drawing.Point(22, 22);
			this.cmbZaposleni.Name = "cmbZaposleni";
			this.cmbZaposleni.Size = new System.Drawing.Size(196, 21);
			this.cmbZaposleni.TabIndex = 0;
			// 
			// lblZaposleni
			// 
			this.lblZaposleni.AutoSize = true;
			this.lblZaposleni.Location = new System.Drawing.Point(22, 6);
			this.lblZaposleni.Name = "lblZaposleni";
			this.lblZaposleni.Size = new System.Drawing.Size(53, 13);
			this.lblZaposleni.TabIndex = 5;
			this.lblZaposleni.Text = "Zaposleni";
			// 
			// lblPocetak
			// 
			this.lblPocetak.AutoSize = true;
			this.lblPocetak.Location = new System.Drawing.Point(22, 46);
			this.lblPocetak.Name = "lblPocetak";
			this.lblPocetak.Size = new System.Drawing.Size(47, 13);
			this.lblPocetak.TabIndex = 6;
			this.lblPocetak.Text = "Pocetak";
			// 
			// lblKraj
			// 
			this.lblKraj.AutoSize = true;
			this.lblKraj.Location = new System.Drawing.Point(135, 47);
			this.lblKraj.Name = "lblKraj";
			this.lblKraj.Size = new System.Drawing.Size(25, 13);
			this.lblKraj.TabIndex = 7;
			this.lblKraj.Text = "Kraj";
			// 
			// ep
			// 
			this.ep.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.ep.ContainerControl = this;
			// 
			// frmEvidEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnZatvori;
			this.ClientSize = new System.Drawing.Size(245, 146);
			this.Controls.Add(this.lblKraj);
			this.Controls.Add(this.lblPocetak);
			this.Controls.Add(this.lblZaposleni);
			this.Controls.Add(this.cmbZaposleni);
			this.Controls.Add(this.mtb2);
			this.Controls.Add(this.mtb1);
			this.Controls.Add(this.btnZatvori);
			this.Controls.Add(this.btnSnimi);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEvidEdit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit - evidencija rada";
			this.Load += new System.EventHandler(this.frmEvidEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public frmEvidEdit()
		{
			InitializeComponent();
      E = new clsEvidencija();
		}

    private bool ValidacijaOk(){
      // An empty employee list fails at once, before any time box is checked, so no error icon
      // appears.
      if (cmbZaposleni.Items.Count==0)return false;
      clsValidator validator = new clsValidator();
      // Both boxes are checked before the combined result is read.
      validator.valIsTime(ep, mtb1);
      validator.valIsTime(ep, mtb2);
      return validator.ValidacijaOk;
    }

    private void frmEvidEdit_Load(object sender, System.EventArgs e){
      try{
        adjustCulture();
        ShowZaposleni();
        if (E.Mode == "Edit"){
          Evid2frm();
        }
      }
      catch(Exception ex){
	      MessageBox.Show(ex.Message);
	    }			
    }

    private void adjustCulture(){
      string frm = Program.rm.GetString("fEvidEdit",Program.culture);
      string Zaposleni = Program.rm.GetString("lZaposleni",Program.culture);
      string Pocetak = Program.rm.GetString("lPocetak",Program.culture);
      string Kraj = Program.rm.GetString("lKraj",Program.culture);
      string Snimi = Program.rm.GetString("bSnimi",Program.culture);
      string Zatvori = Program.rm.GetString("bZatvori",Program.culture);
      
      this.Text = frm;
      lblZaposleni.Text = Zaposleni;
      lblPocetak.Text = Pocetak;
      lblKraj.Text = Kraj;
			btnSnimi.Text = Snimi; 
			btnZatvori.Text = Zatvori;
    }

    private void ShowZaposleni(){
      string sql = "select id,ime as naziv from osoblje";
      clsForms.FillCombo(cmbZaposleni, sql);
    }

    private void Evid2frm(){
      // Reloads by Id, replacing any other values the caller put into E.
      E.Find(E.Id.ToString());
      cmbZaposleni.SelectedValue = E.Userid;
      mtb1.Text = E.Vremeod;
      mtb2.Text = E.Vremedo;
    }

    private void frm2Evid(){
      clsZaposleni z = new clsZaposleni();
      // With nothing selected, SelectedValue is null and this throws; the Snimi handler shows the
      // message.
      z.Find(cmbZaposleni.SelectedValue.ToString());
      E.Userid = z.Id.ToString();
      E.Grupazaposleniid = z.Grupazaposleniid;
      E.Vremeod = mtb1.Text;
      E.Vremedo = mtb2.Text;
      E.IzracunajMinute();
    }

    private void btnSnimi_Click(object sender, System.EventArgs e){
      try{
        if (ValidacijaOk()){
          frm2Evid();
          E.Update();
          // The form closes only after Update succeeds, so a failed save leaves it open with the
          // entered data.
          this.Close();
        }
      }
      catch(Exception ex){
	      MessageBox.Show(ex.Message);
	    }			
    }

    private void btnZatvori_Click(object sender, System.EventArgs e){
      this.Close();
    }

	}
}
