/*
 * Runs the main window of a fitness club program. On load it applies localized texts, checks
 * registration to choose Demo or Full mode, and requires a login. It then lists the arrivals
 * recorded for the day picked in dtdate. The view mode in Prikaz and the dtdate value feed
 * ShowDolasci, which builds a Firebird SQL query and fills the grid through Program.ShowinGrid;
 * most actions that change attendance call ShowDolasci again to refresh the rows and the count.
 * Menus, toolbar buttons and the F1–F5 keys route to shared helpers that mostly open modal
 * dialogs. After each login, UserRights enables features per operator, and backup and restore copy
 * the database file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.ServiceProcess;

using System.Data.OleDb;

namespace FitnessManager
{
    /// <summary>
    /// Apart from the controls, the form's own state is the view mode in Prikaz and the dgs object
    /// passed to the grid loader; everything else is read from the static Program members.
    /// </summary>
    public class frmMainform : Form
    {
        /// <summary>
        /// The three view modes compared against Prikaz in ShowDolasci. ShowDolasci also appends
        /// the value to "l" to form a resource key, so renaming a value changes the key looked up,
        /// e.g. "Svi" gives "lSvi".
        /// </summary>
        private const string cPrikazSvi = "Svi";
        private const string cPrikazTrenutno = "Trenutno";
        private const string cPrikazOdjavljeni = "Odjavljeni";

        private MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem mnProgram;
        private System.Windows.Forms.ToolStripMenuItem mniLogin;
        private System.Windows.Forms.ToolStripMenuItem mniEvidencijaZaposlenih;
        private System.Windows.Forms.ToolStripMenuItem mniObracunZarada;
        private System.Windows.Forms.ToolStripMenuItem mnIzvestaji;
        private System.Windows.Forms.ToolStripMenuItem mniIUplatePojedinacno;
        private System.Windows.Forms.ToolStripMenuItem mnPomoc;
        private System.Windows.Forms.ToolStripMenuItem mniAbout;
        private StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsUser;
        private Button btnClanovi;
        private Button btnPaketi;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbClanovi;
        private System.Windows.Forms.ToolStripButton tsbPaketi;
        private System.Windows.Forms.ToolStripButton tsbZaposleni;
        private System.Windows.Forms.ToolStripButton tsbPostpaid;
        private System.Windows.Forms.ToolStripMenuItem mniKraj;
        private System.Windows.Forms.ToolStripMenuItem mnPodesavanja;
        private System.Windows.Forms.ToolStripMenuItem mnServicing;
        private System.Windows.Forms.ToolStripButton tsbBekap;
        private Button btnZaposleni;
        private System.Windows.Forms.ToolStripMenuItem mniPodesavanjaMesta;
        /// <summary>
        /// Shows one row per arrival. Other methods read cells by position, taking member id from
        /// column 0 and arrival id from column 6, so the column order of the ShowDolasci query must
        /// stay as it is.
        /// </summary>
        private DataGridView dg;
        /// <summary>
        /// Only the date part of this picker's value is used to choose which day's arrivals are
        /// listed; changing it reloads the grid through dtdate_ValueChanged.
        /// </summary>
        private DateTimePicker dtdate;
        private Label lblBrojClanova;
        private System.Windows.Forms.ToolStripMenuItem mniPodesavanjaZaposleni;
        private System.Windows.Forms.ToolStripMenuItem mniPodesavanjaOperateri;
        private System.Windows.Forms.ToolStripMenuItem mniPodesavanjaGrupeClanova;
        private System.Windows.Forms.ToolStripMenuItem mniPodesavanjaGrupeZaposlenih;
        private System.Windows.Forms.ToolStripMenuItem mniPodesavanja;
        private System.Windows.Forms.ToolStripMenuItem mniPodesavanjaJezik;
        private System.Windows.Forms.ToolStripMenuItem mniBekap;
        private ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mniSrpski;
        private System.Windows.Forms.ToolStripMenuItem mniEngleski;
        private ToolStripSeparator toolStripSeparator2;
        private ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem cmiOpen;
        private System.Windows.Forms.ToolStripMenuItem cmiLogoutMember;
        private System.Windows.Forms.ToolStripMenuItem mniIDolasciClanova;
        private System.Windows.Forms.ToolStripMenuItem mniIStrukturaGodine;
        private System.Windows.Forms.ToolStripMenuItem mniIUplateGrupno;
        private System.Windows.Forms.ToolStripMenuItem mniIRodjendani;
        private System.Windows.Forms.ToolStripMenuItem mnPrikaz;
        private System.Windows.Forms.ToolStripMenuItem mniPrikazTrenutno;
        private System.Windows.Forms.ToolStripMenuItem mniPrikazSvi;
        private System.Windows.Forms.ToolStripMenuItem mniPrikazOdjavljeni;
        /// <summary>
        /// Holds one of the three cPrikaz values. Mainform_Load sets it to cPrikazSvi only after
        /// adjustCulture has already called ShowDolasci, so that first call sees null: no filter is
        /// added and the label key looked up is just "l".
        /// </summary>
        private string Prikaz;
        private System.Windows.Forms.Label lblPrikaz;
        private System.Windows.Forms.ToolStripStatusLabel tsUserName;
        private System.Windows.Forms.Label lPrikazMode;
        private System.Windows.Forms.ToolStripMenuItem mniPostpaid;
        private System.Windows.Forms.Button btnLogoutMember;
        private System.Windows.Forms.ToolStripMenuItem mniRestoreDatabase;
        private System.Windows.Forms.ToolStripMenuItem mniNemacki;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mniMembers;
        private System.Windows.Forms.ToolStripMenuItem mniPackages;
        /// <summary>
        /// Displays the grid's row count, written by ShowDolasci after each reload.
        /// </summary>
        private System.Windows.Forms.TextBox tbBroj;
        private System.Windows.Forms.ToolStripMenuItem mniStrukturaPoPolu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mniNoviClanovi;
        private System.Windows.Forms.ToolStripMenuItem mniNoviClanoviStatistika;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mniDolasciPoMesecima;
        private System.Windows.Forms.ToolStripMenuItem mniDolasciPoDanima;
        private System.Windows.Forms.ToolStripMenuItem mniDolasciPoSatima;
        private System.Windows.Forms.ToolStripMenuItem heplOnlineToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mniClanovi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mniImportMembersFromCSVOrExcel;

        /// <summary>
        /// Standard form disposal: components owns the context menu, so it is disposed with the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their handlers. Most Text values set here are replaced by
        /// adjustCulture at load. The context menu item order (Open first, Logout second) is what
        /// contextMenuStrip1_Opening indexes by position. KeyPreview lets Mainform_KeyDown see
        /// function keys whatever control has focus. The language submenu and its separator start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainform));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.mnProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.mniLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mniMembers = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPackages = new System.Windows.Forms.ToolStripMenuItem();
            this.mniEvidencijaZaposlenih = new System.Windows.Forms.ToolStripMenuItem();
            this.mniObracunZarada = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPostpaid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mniKraj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrikaz = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPrikazTrenutno = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPrikazSvi = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPrikazOdjavljeni = new System.Windows.Forms.ToolStripMenuItem();
            this.mnIzvestaji = new System.Windows.Forms.ToolStripMenuItem();
            this.mniIUplatePojedinacno = new System.Windows.Forms.ToolStripMenuItem();
            this.mniIUplateGrupno = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mniClanovi = new System.Windows.Forms.ToolStripMenuItem();
            this.mniNoviClanovi = new System.Windows.Forms.ToolStripMenuItem();
            this.mniNoviClanoviStatistika = new System.Windows.Forms.ToolStripMenuItem();
            this.mniIRodjendani = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mniIDolasciClanova = new System.Windows.Forms.ToolStripMenuItem();
            this.mniDolasciPoMesecima = new System.Windows.Forms.ToolStripMenuItem();
            this.mniDolasciPoDanima = new System.Windows.Forms.ToolStripMenuItem();
            this.mniDolasciPoSatima = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mniIStrukturaGodine = new System.Windows.Forms.ToolStripMenuItem();
            this.mniStrukturaPoPolu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPodesavanja = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPodesavanjaOperateri = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPodesavanjaMesta = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPodesavanjaGrupeClanova = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPodesavanjaGrupeZaposlenih = new System.Windows.Forms.ToolStripMenuItem();
            this.mniPodesavanjaZaposleni = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mniPodesavanjaJezik = new System.Windows.Forms.ToolStripMenuItem();
            this.mniEngleski = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSrpski = new System.Windows.Forms.ToolStripMenuItem();
            this.mniNemacki = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mniPodesavanja = new System.Windows.Forms.ToolStripMenuItem();
            this.mnServicing = new System.Windows.Forms.ToolStripMenuItem();
            this.mniBekap = new System.Windows.Forms.ToolStripMenuItem();
            this.mniRestoreDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.mniImportMembersFromCSVOrExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPomoc = new System.Windows.Forms.ToolStripMenuItem();
            this.heplOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mniAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsUserName = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnClanovi = new System.Windows.Forms.Button();
            this.btnPaketi = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbClanovi = new System.Windows.Forms.ToolStripButton();
            this.tsbPaketi = new System.Windows.Forms.ToolStripButton();
            this.tsbZaposleni = new System.Windows.Forms.ToolStripButton();
            this.tsbPostpaid = new System.Windows.Forms.ToolStripButton();
            this.tsbBekap = new System.Windows.Forms.ToolStripButton();
            this.btnZaposleni = new System.Windows.Forms.Button();
            this.dg = new System.Windows.Forms.DataGridView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiLogoutMember = new System.Windows.Forms.ToolStripMenuItem();
            this.dtdate = new System.Windows.Forms.DateTimePicker();
            this.lblBrojClanova = new System.Windows.Forms.Label();
            this.lblPrikaz = new System.Windows.Forms.Label();
            this.lPrikazMode = new System.Windows.Forms.Label();
            this.btnLogoutMember = new System.Windows.Forms.Button();
            this.tbBroj = new System.Windows.Forms.TextBox();
            this.menu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnProgram,
            this.mnPrikaz,
            this.mnIzvestaji,
            this.mnPodesavanja,
            this.mnServicing,
            this.mnPomoc});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(918, 24);
            this.menu.TabIndex = 0;
            this.menu.Text = "menuStrip1";
            // 
            // mnProgram
            // 
            this.mnProgram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLogin,
            this.toolStripSeparator3,
            this.mniMembers,
            this.mniPackages,
            this.mniEvidencijaZaposlenih,
            this.mniObracunZarada,
            this.mniPostpaid,
            this.toolStripSeparator8,
            this.mniKraj});
            this.mnProgram.Name = "mnProgram";
            this.mnProgram.Size = new System.Drawing.Size(65, 20);
            this.mnProgram.Text = "Program";
            // 
            // mniLogin
            // 
            this.mniLogin.Name = "mniLogin";
            this.mniLogin.Size = new System.Drawing.Size(152, 22);
            this.mniLogin.Text = "Login";
            this.mniLogin.Click += new System.EventHandler(this.mniLogin_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // mniMembers
            // 
            this.mniMembers.Name = "mniMembers";
            this.mniMembers.Size = new System.Drawing.Size(152, 22);
            this.mniMembers.Text = "Members";
            this.mniMembers.Click += new System.EventHandler(this.mniMembers_Click);
            // 
            // mniPackages
            // 
            this.mniPackages.Name = "mniPackages";
            this.mniPackages.Size = new System.Drawing.Size(152, 22);
            this.mniPackages.Text = "Packages";
            this.mniPackages.Click += new System.EventHandler(this.mniPackages_Click);
            // 
            // mniEvidencijaZaposlenih
            // 
            this.mniEvidencijaZaposlenih.Name = "mniEvidencijaZaposlenih";
            this.mniEvidencijaZaposlenih.Size = new System.Drawing.Size(152, 22);
            this.mniEvidencijaZaposlenih.Text = "Employees";
            this.mniEvidencijaZaposlenih.Click += new System.EventHandler(this.mniEvidencijaZaposlenih_Click);
            // 
            // mniObracunZarada
            // 
            this.mniObracunZarada.Name = "mniObracunZarada";
            this.mniObracunZarada.Size = new System.Drawing.Size(152, 22);
            this.mniObracunZarada.Text = "Salary";
            this.mniObracunZarada.Click += new System.EventHandler(this.mniObracunZarada_Click);
            // 
            // mniPostpaid
            // 
            this.mniPostpaid.Name = "mniPostpaid";
            this.mniPostpaid.Size = new System.Drawing.Size(152, 22);
            this.mniPostpaid.Text = "Postpaid";
            this.mniPostpaid.Click += new System.EventHandler(this.mniPostpaid_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(149, 6);
            // 
            // mniKraj
            // 
            this.mniKraj.Name = "mniKraj";
            this.mniKraj.Size = new System.Drawing.Size(152, 22);
            this.mniKraj.Text = "Kraj";
            this.mniKraj.Click += new System.EventHandler(this.mniKraj_Click);
            // 
            // mnPrikaz
            // 
            this.mnPrikaz.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniPrikazTrenutno,
            this.mniPrikazSvi,
            this.mniPrikazOdjavljeni});
            this.mnPrikaz.Name = "mnPrikaz";
            this.mnPrikaz.Size = new System.Drawing.Size(44, 20);
            this.mnPrikaz.Text = "View";
            // 
            // mniPrikazTrenutno
            // 
            this.mniPrikazTrenutno.Name = "mniPrikazTrenutno";
            this.mniPrikazTrenutno.Size = new System.Drawing.Size(170, 22);
            this.mniPrikazTrenutno.Text = "Members in Gym";
            this.mniPrikazTrenutno.Click += new System.EventHandler(this.mniPrikazTrenutno_Click);
            // 
            // mniPrikazSvi
            // 
            this.mniPrikazSvi.Name = "mniPrikazSvi";
            this.mniPrikazSvi.Size = new System.Drawing.Size(170, 22);
            this.mniPrikazSvi.Text = "All members";
            this.mniPrikazSvi.Click += new System.EventHandler(this.mniPrikazSvi_Click);
            // 
            // mniPrikazOdjavljeni
            // 
            this.mniPrikazOdjavljeni.Name = "mniPrikazOdjavljeni";
            this.mniPrikazOdjavljeni.Size = new System.Drawing.Size(170, 22);
            this.mniPrikazOdjavljeni.Text = "Members who left";
            this.mniPrikazOdjavljeni.Click += new System.EventHandler(this.mniPrikazOdjavljeni_Click);
            // 
            // mnIzvestaji
            // 
            this.mnIzvestaji.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniIUplatePojedinacno,
            this.mniIUplateGrupno,
            this.toolStripSeparator5,
            this.mniClanovi,
            this.mniNoviClanovi,
            this.mniNoviClanoviStatistika,
            this.mniIRodjendani,
            this.toolStripSeparator6,
            this.mniIDolasciClanova,
            this.mniDolasciPoMesecima,
            this.mniDolasciPoDanima,
            this.mniDolasciPoSatima,
            this.toolStripSeparator4,
            this.mniIStrukturaGodine,
            this.mniStrukturaPoPolu});
            this.mnIzvestaji.Name = "mnIzvestaji";
            this.mnIzvestaji.Size = new System.Drawing.Size(59, 20);
            this.mnIzvestaji.Text = "Reports";
            // 
            // mniIUplatePojedinacno
            // 
            this.mniIUplatePojedinacno.Name = "mniIUplatePojedinacno";
            this.mniIUplatePojedinacno.Size = new System.Drawing.Size(197, 22);
            this.mniIUplatePojedinacno.Text = "Uplate  pojedinacno";
            this.mniIUplatePojedinacno.Click += new System.EventHandler(this.mniIUplatePojedinacno_Click);
            // 
            // mniIUplateGrupno
            // 
            this.mniIUplateGrupno.Name = "mniIUplateGrupno";
            this.mniIUplateGrupno.Size = new System.Drawing.Size(197, 22);
            this.mniIUplateGrupno.Text = "Uplate  po programima";
            this.mniIUplateGrupno.Click += new System.EventHandler(this.mniIUplateGrupno_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(194, 6);
            // 
            // mniClanovi
            // 
            this.mniClanovi.Name = "mniClanovi";
            this.mniClanovi.Size = new System.Drawing.Size(197, 22);
            this.mniClanovi.Text = "Clanovi";
            this.mniClanovi.Click += new System.EventHandler(this.mniClanovi_Click);
            // 
            // mniNoviClanovi
            // 
            this.mniNoviClanovi.Name = "mniNoviClanovi";
            this.mniNoviClanovi.Size = new System.Drawing.Size(197, 22);
            this.mniNoviClanovi.Text = "Novi clanovi";
            this.mniNoviClanovi.Click += new System.EventHandler(this.mniNoviClanovi_Click);
            // 
            // mniNoviClanoviStatistika
            // 
            this.mniNoviClanoviStatistika.Name = "mniNoviClanoviStatistika";
            this.mniNoviClanoviStatistika.Size = new System.Drawing.Size(197, 22);
            this.mniNoviClanoviStatistika.Text = "Novi clanovi statistika";
            this.mniNoviClanoviStatistika.Click += new System.EventHandler(this.mniNoviClanoviStatistika_Click);
            // 
            // mniIRodjendani
            // 
            this.mniIRodjendani.Name = "mniIRodjendani";
            this.mniIRodjendani.Size = new System.Drawing.Size(197, 22);
            this.mniIRodjendani.Text = "Rodjendani";
            this.mniIRodjendani.Click += new System.EventHandler(this.mniIRodjendani_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(194, 6);
            // 
            // mniIDolasciClanova
            // 
            this.mniIDolasciClanova.Name = "mniIDolasciClanova";
            this.mniIDolasciClanova.Size = new System.Drawing.Size(197, 22);
            this.mniIDolasciClanova.Text = "Dolasci clanova";
            this.mniIDolasciClanova.Click += new System.EventHandler(this.mniIDolasciClanova_Click);
            // 
            // mniDolasciPoMesecima
            // 
            this.mniDolasciPoMesecima.Name = "mniDolasciPoMesecima";
            this.mniDolasciPoMesecima.Size = new System.Drawing.Size(197, 22);
            this.mniDolasciPoMesecima.Text = "Dolasci po mesecima";
            this.mniDolasciPoMesecima.Click += new System.EventHandler(this.mniDolasciPoMesecima_Click);
            // 
            // mniDolasciPoDanima
            // 
            this.mniDolasciPoDanima.Name = "mniDolasciPoDanima";
            this.mniDolasciPoDanima.Size = new System.Drawing.Size(197, 22);
            this.mniDolasciPoDanima.Text = "Dolasci po danima";
            this.mniDolasciPoDanima.Click += new System.EventHandler(this.mniDolasciPoDanima_Click);
            // 
            // mniDolasciPoSatima
            // 
            this.mniDolasciPoSatima.Name = "mniDolasciPoSatima";
            this.mniDolasciPoSatima.Size = new System.Drawing.Size(197, 22);
            this.mniDolasciPoSatima.Text = "Dolasci po satima";
            this.mniDolasciPoSatima.Click += new System.EventHandler(this.mniDolasciPoSatima_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(194, 6);
            // 
            // mniIStrukturaGodine
            // 
            this.mniIStrukturaGodine.Name = "mniIStrukturaGodine";
            this.mniIStrukturaGodine.Size = new System.Drawing.Size(197, 22);
            this.mniIStrukturaGodine.Text = "Struktura po godinama";
            this.mniIStrukturaGodine.Click += new System.EventHandler(this.mniIStrukturaGodine_Click);
            // 
            // mniStrukturaPoPolu
            // 
            this.mniStrukturaPoPolu.Name = "mniStrukturaPoPolu";
            this.mniStrukturaPoPolu.Size = new System.Drawing.Size(197, 22);
            this.mniStrukturaPoPolu.Text = "Struktura po polu";
            this.mniStrukturaPoPolu.Click += new System.EventHandler(this.strikturaPoPoluToolStripMenuItem_Click);
            // 
            // mnPodesavanja
            // 
            this.mnPodesavanja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniPodesavanjaOperateri,
            this.mniPodesavanjaMesta,
            this.mniPodesavanjaGrupeClanova,
            this.mniPodesavanjaGrupeZaposlenih,
            this.mniPodesavanjaZaposleni,
            this.toolStripSeparator1,
            this.mniPodesavanjaJezik,
            this.toolStripSeparator2,
            this.mniPodesavanja});
            this.mnPodesavanja.Name = "mnPodesavanja";
            this.mnPodesavanja.Size = new System.Drawing.Size(48, 20);
            this.mnPodesavanja.Text = "Tools";
            this.mnPodesavanja.Click += new System.EventHandler(this.mnPodesavanja_Click);
            // 
            // mniPodesavanjaOperateri
            // 
            this.mniPodesavanjaOperateri.Name = "mniPodesavanjaOperateri";
            this.mniPodesavanjaOperateri.Size = new System.Drawing.Size(166, 22);
            this.mniPodesavanjaOperateri.Text = "Users";
            this.mniPodesavanjaOperateri.Click += new System.EventHandler(this.mniPodesavanjaOperateri_Click);
            // 
            // mniPodesavanjaMesta
            // 
            this.mniPodesavanjaMesta.Name = "mniPodesavanjaMesta";
            this.mniPodesavanjaMesta.Size = new System.Drawing.Size(166, 22);
            this.mniPodesavanjaMesta.Text = "Cities";
            this.mniPodesavanjaMesta.Click += new System.EventHandler(this.mniPodesavanjaMesta_Click);
            // 
            // mniPodesavanjaGrupeClanova
            // 
            this.mniPodesavanjaGrupeClanova.Name = "mniPodesavanjaGrupeClanova";
            this.mniPodesavanjaGrupeClanova.Size = new System.Drawing.Size(166, 22);
            this.mniPodesavanjaGrupeClanova.Text = "Member groups";
            this.mniPodesavanjaGrupeClanova.Click += new System.EventHandler(this.mniPodesavanjaGrupeClanova_Click);
            // 
            // mniPodesavanjaGrupeZaposlenih
            // 
            this.mniPodesavanjaGrupeZaposlenih.Name = "mniPodesavanjaGrupeZaposlenih";
            this.mniPodesavanjaGrupeZaposlenih.Size = new System.Drawing.Size(166, 22);
            this.mniPodesavanjaGrupeZaposlenih.Text = "Employee groups";
            this.mniPodesavanjaGrupeZaposlenih.Click += new System.EventHandler(this.mniPodesavanjaGrupeZaposlenih_Click);
            // 
            // mniPodesavanjaZaposleni
            // 
            this.mniPodesavanjaZaposleni.Name = "mniPodesavanjaZaposleni";
            this.mniPodesavanjaZaposleni.Size = new System.Drawing.Size(166, 22);
            this.mniPodesavanjaZaposleni.Text = "Employees";
            this.mniPodesavanjaZaposleni.Click += new System.EventHandler(this.mniPodesavanjaZaposleni_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // mniPodesavanjaJezik
            // 
            this.mniPodesavanjaJezik.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniEngleski,
            this.mniSrpski,
            this.mniNemacki});
            this.mniPodesavanjaJezik.Name = "mniPodesavanjaJezik";
            this.mniPodesavanjaJezik.Size = new System.Drawing.Size(166, 22);
            this.mniPodesavanjaJezik.Text = "Language";
            this.mniPodesavanjaJezik.Visible = false;
            // 
            // mniEngleski
            // 
            this.mniEngleski.Checked = true;
            this.mniEngleski.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mniEngleski.Name = "mniEngleski";
            this.mniEngleski.Size = new System.Drawing.Size(112, 22);
            this.mniEngleski.Text = "English";
            // 
            // mniSrpski
            // 
            this.mniSrpski.Name = "mniSrpski";
            this.mniSrpski.Size = new System.Drawing.Size(112, 22);
            this.mniSrpski.Text = "Srpski";
            // 
            // mniNemacki
            // 
            this.mniNemacki.Name = "mniNemacki";
            this.mniNemacki.Size = new System.Drawing.Size(112, 22);
            this.mniNemacki.Text = "Deutch";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(163, 6);
            // 
            // mniPodesavanja
            // 
            this.mniPodesavanja.Name = "mniPodesavanja";
            this.mniPodesavanja.Size = new System.Drawing.Size(166, 22);
            this.mniPodesavanja.Text = "Options";
            this.mniPodesavanja.Click += new System.EventHandler(this.mniPodesavanja_Click);
            // 
            // mnServicing
            // 
            this.mnServicing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniBekap,
            this.mniRestoreDatabase,
            this.mniImportMembersFromCSVOrExcel});
            this.mnServicing.Name = "mnServicing";
            this.mnServicing.Size = new System.Drawing.Size(67, 20);
            this.mnServicing.Text = "Servicing";
            // 
            // mniBekap
            // 
            this.mniBekap.Name = "mniBekap";
            this.mniBekap.Size = new System.Drawing.Size(259, 22);
            this.mniBekap.Text = "Backup database";
            this.mniBekap.Click += new System.EventHandler(this.mniBekap_Click);
            // 
            // mniRestoreDatabase
            // 
            this.mniRestoreDatabase.Name = "mniRestoreDatabase";
            this.mniRestoreDatabase.Size = new System.Drawing.Size(259, 22);
            this.mniRestoreDatabase.Text = "Restore database from Backup";
            this.mniRestoreDatabase.Click += new System.EventHandler(this.mniRestoreDatabase_Click);
            // 
            // mniImportMembersFromCSVOrExcel
            // 
            this.mniImportMembersFromCSVOrExcel.Name = "mniImportMembersFromCSVOrExcel";
            this.mniImportMembersFromCSVOrExcel.Size = new System.Drawing.Size(259, 22);
            this.mniImportMembersFromCSVOrExcel.Text = "Import members from CSV or Excel";
            this.mniImportMembersFromCSVOrExcel.Click += new System.EventHandler(this.mniImportMembersFromCSVOrExcel_Click);
            // 
            // mnPomoc
            // 
            this.mnPomoc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.heplOnlineToolStripMenuItem,
            this.toolStripSeparator7,
            this.mniAbout});
            this.mnPomoc.Name = "mnPomoc";
            this.mnPomoc.Size = new System.Drawing.Size(44, 20);
            this.mnPomoc.Text = "Help";
            // 
            // heplOnlineToolStripMenuItem
            // 
            this.heplOnlineToolStripMenuItem.Name = "heplOnlineToolStripMenuItem";
            this.heplOnlineToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.heplOnlineToolStripMenuItem.Text = "Help online";
            this.heplOnlineToolStripMenuItem.Click += new System.EventHandler(this.heplOnlineToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(132, 6);
            // 
            // mniAbout
            // 
            this.mniAbout.Name = "mniAbout";
            this.mniAbout.Size = new System.Drawing.Size(135, 22);
            this.mniAbout.Text = "About";
            this.mniAbout.Click += new System.EventHandler(this.mniAbout_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsUser,
            this.tsUserName});
            this.statusStrip.Location = new System.Drawing.Point(0, 665);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.statusStrip.Size = new System.Drawing.Size(918, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // tsUser
            // 
            this.tsUser.Name = "tsUser";
            this.tsUser.Size = new System.Drawing.Size(56, 17);
            this.tsUser.Text = "Operater:";
            // 
            // tsUserName
            // 
            this.tsUserName.Name = "tsUserName";
            this.tsUserName.Size = new System.Drawing.Size(0, 17);
            // 
            // btnClanovi
            // 
            this.btnClanovi.Location = new System.Drawing.Point(13, 80);
            this.btnClanovi.Name = "btnClanovi";
            this.btnClanovi.Size = new System.Drawing.Size(112, 25);
            this.btnClanovi.TabIndex = 3;
            this.btnClanovi.Text = "Members";
            this.btnClanovi.UseVisualStyleBackColor = true;
            this.btnClanovi.Click += new System.EventHandler(this.btnClanovi_Click);
            // 
            // btnPaketi
            // 
            this.btnPaketi.Location = new System.Drawing.Point(13, 112);
            this.btnPaketi.Name = "btnPaketi";
            this.btnPaketi.Size = new System.Drawing.Size(112, 25);
            this.btnPaketi.TabIndex = 4;
            this.btnPaketi.Text = "Packages";
            this.btnPaketi.UseVisualStyleBackColor = true;
            this.btnPaketi.Click += new System.EventHandler(this.btnPaketi_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(237, 28);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker1.TabIndex = 8;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(454, 28);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker2.TabIndex = 9;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClanovi,
            this.tsbPaketi,
            this.tsbZaposleni,
            this.tsbPostpaid,
            this.tsbBekap});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(918, 25);
            this.toolStrip.TabIndex = 10;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tsbClanovi
            // 
            this.tsbClanovi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClanovi.Image = ((System.Drawing.Image)(resources.GetObject("tsbClanovi.Image")));
            this.tsbClanovi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClanovi.Name = "tsbClanovi";
            this.tsbClanovi.Size = new System.Drawing.Size(23, 22);
            this.tsbClanovi.Text = "Clanovi";
            this.tsbClanovi.Click += new System.EventHandler(this.tsbClanovi_Click);
            // 
            // tsbPaketi
            // 
            this.tsbPaketi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPaketi.Image = ((System.Drawing.Image)(resources.GetObject("tsbPaketi.Image")));
            this.tsbPaketi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaketi.Name = "tsbPaketi";
            this.tsbPaketi.Size = new System.Drawing.Size(23, 22);
            this.tsbPaketi.Text = "Paketi";
            this.tsbPaketi.Click += new System.EventHandler(this.tsbPaketi_Click);
            // 
            // tsbZaposleni
            // 
            this.tsbZaposleni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZaposleni.Image = ((System.Drawing.Image)(resources.GetObject("tsbZaposleni.Image")));
            this.tsbZaposleni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZaposleni.Name = "tsbZaposleni";
            this.tsbZaposleni.Size = new System.Drawing.Size(23, 22);
            this.tsbZaposleni.Text = "Zaposleni";
            this.tsbZaposleni.Click += new System.EventHandler(this.tsbZaposleni_Click);
            // 
            // tsbPostpaid
            // 
            this.tsbPostpaid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPostpaid.Image = ((System.Drawing.Image)(resources.GetObject("tsbPostpaid.Image")));
            this.tsbPostpaid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPostpaid.Name = "tsbPostpaid";
            this.tsbPostpaid.Size = new System.Drawing.Size(23, 22);
            this.tsbPostpaid.Text = "Obracun plata";
            this.tsbPostpaid.Click += new System.EventHandler(this.tsbPostpaid_Click);
            // 
            // tsbBekap
            // 
            this.tsbBekap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBekap.Image = ((System.Drawing.Image)(resources.GetObject("tsbBekap.Image")));
            this.tsbBekap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBekap.Name = "tsbBekap";
            this.tsbBekap.Size = new System.Drawing.Size(23, 22);
            this.tsbBekap.Text = "Bekap";
            this.tsbBekap.Click += new System.EventHandler(this.tsbBekap_Click);
            // 
            // btnZaposleni
            // 
            this.btnZaposleni.Location = new System.Drawing.Point(13, 144);
            this.btnZaposleni.Name = "btnZaposleni";
            this.btnZaposleni.Size = new System.Drawing.Size(112, 25);
            this.btnZaposleni.TabIndex = 11;
            this.btnZaposleni.Text = "Employees";
            this.btnZaposleni.UseVisualStyleBackColor = true;
            this.btnZaposleni.Click += new System.EventHandler(this.btnZaposleni_Click);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.NavajoWhite;
            this.dg.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.ContextMenuStrip = this.contextMenu;
            this.dg.Location = new System.Drawing.Point(135, 81);
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(771, 570);
            this.dg.TabIndex = 12;
            this.dg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dg_MouseDown);
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiOpen,
            this.cmiLogoutMember});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(193, 48);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cmiOpen
            // 
            this.cmiOpen.Name = "cmiOpen";
            this.cmiOpen.Size = new System.Drawing.Size(192, 22);
            this.cmiOpen.Text = "Open";
            this.cmiOpen.Click += new System.EventHandler(this.cmiOpen_Click);
            // 
            // cmiLogoutMember
            // 
            this.cmiLogoutMember.Name = "cmiLogoutMember";
            this.cmiLogoutMember.Size = new System.Drawing.Size(192, 22);
            this.cmiLogoutMember.Text = "Logout member    (F5)";
            this.cmiLogoutMember.Click += new System.EventHandler(this.cmiLogoutMember_Click);
            // 
            // dtdate
            // 
            this.dtdate.CustomFormat = "dd.M.yyyy";
            this.dtdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtdate.Location = new System.Drawing.Point(13, 54);
            this.dtdate.Name = "dtdate";
            this.dtdate.Size = new System.Drawing.Size(109, 20);
            this.dtdate.TabIndex = 13;
            this.dtdate.ValueChanged += new System.EventHandler(this.dtdate_ValueChanged);
            // 
            // lblBrojClanova
            // 
            this.lblBrojClanova.AutoSize = true;
            this.lblBrojClanova.BackColor = System.Drawing.SystemColors.Control;
            this.lblBrojClanova.Location = new System.Drawing.Point(743, 55);
            this.lblBrojClanova.Margin = new System.Windows.Forms.Padding(9, 5, 9, 5);
            this.lblBrojClanova.Name = "lblBrojClanova";
            this.lblBrojClanova.Padding = new System.Windows.Forms.Padding(3);
            this.lblBrojClanova.Size = new System.Drawing.Size(111, 19);
            this.lblBrojClanova.TabIndex = 14;
            this.lblBrojClanova.Text = "number of members:" +
                " ";
            // 
            // lblPrikaz
            // 
            this.lblPrikaz.AutoSize = true;
            this.lblPrikaz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPrikaz.Location = new System.Drawing.Point(135, 58);
            this.lblPrikaz.Name = "lblPrikaz";
            this.lblPrikaz.Size = new System.Drawing.Size(33, 13);
            this.lblPrikaz.TabIndex = 19;
            this.lblPrikaz.Text = "View:";
            // 
            // lPrikazMode
            // 
            this.lPrikazMode.AutoSize = true;
            this.lPrikazMode.Location = new System.Drawing.Point(209, 58);
            this.lPrikazMode.Name = "lPrikazMode";
            this.lPrikazMode.Size = new System.Drawing.Size(63, 13);
            this.lPrikazMode.TabIndex = 20;
            this.lPrikazMode.Text = "All members";
            // 
            // btnLogoutMember
            // 
            this.btnLogoutMember.Location = new System.Drawing.Point(13, 176);
            this.btnLogoutMember.Name = "btnLogoutMember";
            this.btnLogoutMember.Size = new System.Drawing.Size(112, 25);
            this.btnLogoutMember.TabIndex = 21;
            this.btnLogoutMember.Text = "Logout member";
            this.btnLogoutMember.UseVisualStyleBackColor = true;
            this.btnLogoutMember.Click += new System.EventHandler(this.btnLogoutMember_Click);
            this.btnLogoutMember.EnabledChanged += new System.EventHandler(this.btnLogoutMember_EnabledChanged);
            // 
            // tbBroj
            // 
            this.tbBroj.BackColor = System.Drawing.SystemColors.Control;
            this.tbBroj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBroj.Location = new System.Drawing.Point(864, 58);
            this.tbBroj.Name = "tbBroj";
            this.tbBroj.Size = new System.Drawing.Size(42, 13);
            this.tbBroj.TabIndex = 23;
            this.tbBroj.Text = "0";
            this.tbBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmMainform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 687);
            this.Controls.Add(this.tbBroj);
            this.Controls.Add(this.dtdate);
            this.Controls.Add(this.lblPrikaz);
            this.Controls.Add(this.lPrikazMode);
            this.Controls.Add(this.btnLogoutMember);
            this.Controls.Add(this.btnZaposleni);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.lblBrojClanova);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.btnPaketi);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menu);
            this.Controls.Add(this.btnClanovi);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menu;
            this.MaximizeBox = false;
            this.Name = "frmMainform";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fitness Manager";
            this.Load += new System.EventHandler(this.Mainform_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Mainform_KeyDown);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container for non-control components such as the context menu; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;            
        /// <summary>
        /// Loaded in adjustCulture and passed to Program.ShowinGrid by ShowDolasci only; ShowUplate
        /// calls ShowinGrid without it.
        /// </summary>
        dgsmain dgs = new dgsmain();

		public frmMainform()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Shows the login dialog modally and treats a non-empty Program.User.Userid afterwards as
        /// success. On success it shows the operator in the status bar and applies that operator's
        /// rights. If the id is empty it returns false, and Mainform_Load then exits the
        /// application.
        /// </summary>
        private bool Login()
        {
            frmLogin f = new frmLogin();
            f.ShowDialog();
            if (Program.User.Userid != "")
            {
                tsUserName.Text = Program.User.Userid;
                UserRights ();
                return true;
            }
            else
            {
                return false;
            }
            
        }

        /// <summary>
        /// Switches operator while running. The previous Userid is saved first and written back
        /// when the dialog leaves it empty, so cancelling keeps the current operator's name shown.
        /// Status text and rights are reapplied in both cases, and the result is always true.
        /// </summary>
        private bool ChangeLogin()
        {
            string LastOperator = Program.User.Userid;
            frmLogin f = new frmLogin();
            f.ShowDialog();
            if (Program.User.Userid == "")
                Program.User.Userid = LastOperator;

            tsUserName.Text = Program.User.Userid;
            UserRights();
            return true;
        }

        /// <summary>
        /// Opens the member dialog with no member preselected, then reloads the arrivals list so
        /// any arrival entered there appears in the grid.
        /// </summary>
        private void Clanovi()
        {
            ShowClanovi("");
            ShowDolasci();
        }
        /// <summary>
        /// Marks in the saved parameters that the program has started with a successful login; runs
        /// after each successful startup login.
        /// </summary>
        private static void LoggedSuccesfully()
        {   
            Program.Parameters.FirstStart = "1";
            Program.Parameters.Save();
        }


        /// <summary>
        /// Order matters here. Texts are localized first, then the registration check picks the
        /// mode, then login gates everything else. Only after that are the title set, the grid
        /// filled, and the payment deactivation and automatic logout in clsUplate and clsDolasci
        /// run. Because the grid is loaded before those two calls, their changes show only after
        /// the next refresh.
        /// </summary>
        private void Mainform_Load(object sender, EventArgs e)
        {
            adjustCulture();
            Prikaz = cPrikazSvi;
            clsReg reg = new clsReg();
            FitnessManager.frmReg freg = new FitnessManager.frmReg();
            // An unregistered copy runs in Demo mode and shows the registration dialog.
            // ProgramName and ImportData later read ProgramMode.
            if (!reg.IsRegistered())
            {
                Program.ProgramMode = "Demo";
                freg.ShowDialog();
            }
            else
            {
                Program.ProgramMode = "Full";
            }

            if (Login())
            {
                LoggedSuccesfully();
            } 
            else
            {
                // Application.Exit only posts the shutdown, so the return stops the rest of Load
                // from querying the database without a logged-in operator.
                Application.Exit();
                return;
            }
			InitForm();
            ShowDolasci();
            clsUplate.DeaktivirajUplate();
            clsDolasci.AutomatskaOdjava();
        }

        private void InitForm()
        {
            ProgramName();
        }
        /// <summary>
        /// Composes the window title from the mode, program name and club name. For example, in
        /// Demo mode with club name "Gym A" the title becomes AppName + " (Trial version) - Gym A".
        /// </summary>
        private void ProgramName()
        {
            String ProgramType="";
            if (Program.ProgramMode == "Demo") ProgramType = " (Trial version)";
            this.Text = Program.AppName + ProgramType + " - " + Program.Parameters.FitnessClubName;
        }

        /// <summary>
        /// Da li korisnik ima pravo pristupa opcijama programa
        /// </summary>
        private void UserRights()
        {
            // Each item is enabled from one rights flag. The Evidencija flag drives four controls:
            // the employee records item, backup, the logout button and the employees button.
            // ShowEvidencijaRada checks btnZaposleni.Enabled, so the F3 key and toolbar button
            // follow the same right.
            mniPodesavanja.Enabled = Program.User.UserRights.Opcije;
            mniPodesavanjaOperateri.Enabled = Program.User.UserRights.Operateri;
            mniPodesavanjaGrupeZaposlenih.Enabled = Program.User.UserRights.GrupeZaposlenih;
            mniPodesavanjaGrupeClanova.Enabled = Program.User.UserRights.MemberGroups;
            mniPodesavanjaMesta.Enabled = Program.User.UserRights.Cities;
            mniPodesavanjaZaposleni.Enabled = Program.User.UserRights.Employees;
            mniObracunZarada.Enabled = Program.User.UserRights.ObracunPlata;
            mniRestoreDatabase.Enabled = Program.User.UserRights.RestoreBekap;
            mniImportMembersFromCSVOrExcel.Enabled = Program.User.UserRights.ImportMemberFromExcelOrCSV;
            mniPostpaid.Enabled = Program.User.UserRights.Postpaid;
            mniEvidencijaZaposlenih.Enabled = Program.User.UserRights.Evidencija;
            mniBekap.Enabled = Program.User.UserRights.Evidencija;
            btnLogoutMember.Enabled = Program.User.UserRights.Evidencija ;
            btnZaposleni.Enabled = Program.User.UserRights.Evidencija;            
        }
       
        /// <summary>
        /// Lists the arrivals for dtdate, filtered by Prikaz. The three filters test the departure
        /// time column: empty means the member is still in, non-empty means already logged out, and
        /// cPrikazSvi adds nothing. Left joins keep arrivals whose member, payment or program row
        /// is missing, with nulls in those columns. Newest arrival comes first.
        /// </summary>
        private void ShowDolasci()
        {
            try
            {
                string zaodjavu = "";
                if (Prikaz == cPrikazTrenutno)
                {
                    zaodjavu = " and vremeodlaska =''";
                }
                if (Prikaz == cPrikazSvi)
                {
                    zaodjavu = " ";
                }
                if (Prikaz == cPrikazOdjavljeni)
                {
                    zaodjavu = " and vremeodlaska <>''";
                }
                // Shows the localized name of the current mode, e.g. key "lTrenutno" for the
                // in-gym view.
                lPrikazMode.Text = Program.rm.GetString("l" + Prikaz, Program.culture);
                // The picker value is turned into text and passed to Fb.DatumSql to get the date
                // literal compared with d.datum.
                string sqlDatum = Fb.DatumSql(dtdate.Value.ToString());
                string sql = "select c.id as ClanID,c.Prezime,c.Ime,p.naziv as Program,d.vremedolaska,d.vremeodlaska,d.id as DolazakId " +
                    " from " +
                    "((dolasci d left join clanovi c on c.id = d.korisnikid) " +
                    " left join uplate u on d.uplataid = u.id) " +
                    " left join programi p on (u.programid= p.id) " +
                    "where d.datum ='" + sqlDatum + "'" + zaodjavu + " order by vremedolaska desc";


                Program.ShowinGrid(sql, dg, dgs);
                // RowCount here is the number of listed arrivals, because the grid has user row
                // adding disabled.
                tbBroj.Text = dg.RowCount.ToString();
                // The logout button is enabled only when some row is selected. Enabling it raises
                // EnabledChanged, which turns it off again for operators without the Evidencija
                // right.
                if (dg.RowCount == 0 || dg.SelectedRows.Count < 1)
                {
                    btnLogoutMember.Enabled = false;
                }
                else
                {
                    btnLogoutMember.Enabled = true ;
                }
            }
            catch (Exception e)
            {
                // Any query or binding error is only shown, and the grid keeps whatever it held
                // before.
                MessageBox.Show(e.Message );
            }
        }

        /// <summary>
        /// Lists the payments dated on dtdate with state 'P', newest payment id first, and replaces
        /// the count label's text with "Uplate".
        /// </summary>
        private void ShowUplate()
        {
            try
            {
                lblBrojClanova.Text = "Uplate";
                string sqlDatum = Fb.DatumSql(dtdate.Value.ToString());
                string sql =
                    "select clanovi.id as ID,prezime,ime,programi.naziv,iznos,status,storno,uplate.id " +
                    " from (uplate left join clanovi " +
                    " on clanovi.id = uplate.korisnikid) " +
                    " left join programi on programi.id = uplate.programid " +
                    " where uplate.datumuplate = '" + sqlDatum
                    + "' and stanjeuplate = 'P' order by uplate.id desc ";

                Program.ShowinGrid(sql, dg);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// F1 opens members, F2 packages, F3 employee records, F4 logout by member id, F5 logout of
        /// the selected grid row. Each key is tested separately, and other keys do nothing.
        /// </summary>
        private void Mainform_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1) { Clanovi(); }
            if (e.KeyCode == Keys.F2) { ShowProgrami(); }
            if (e.KeyCode == Keys.F3) { ShowEvidencijaRada(); }
            if (e.KeyCode == Keys.F4) { MembersLeft(); }
            if (e.KeyCode == Keys.F5) {MemberLogoutFromGrid();}
        }

        //anotacija (string clanid) Za slucaj da se otvara postojeci clan
        private void ShowClanovi(string Clanid)
        {
            frmClanovi fClanovi = new frmClanovi();
            // Only the date part is handed over, so the member dialog works with the same day the
            // grid shows.
            fClanovi.Datum = dtdate.Value.Date;
            // An empty id means no member is preloaded. Otherwise the id is set on the dialog's C
            // object before the dialog is shown.
            if (Clanid != "")
            { fClanovi.C.Id = Clanid; }
            fClanovi.ShowDialog();
         }

        private void dtdate_ValueChanged(object sender, EventArgs e)
        {
            // Each date change re-queries, so the grid always matches the picked day.
            ShowDolasci();
        }

        private void ShowProgrami()
        {
            frmProgrami fprogrami = new frmProgrami();
            // The programs dialog is opened in editable mode from every entry point in this form.
            fprogrami.ProgramiEditable = true;
            fprogrami.ShowDialog();
        }

        private void ShowEvidencijaRada()
        {
            // btnZaposleni.Enabled mirrors the Evidencija right set in UserRights, so callers
            // without that right return silently.
            if (!btnZaposleni.Enabled) return;
            frmEvidencijaRada fEvidencija = new frmEvidencijaRada();
            fEvidencija.ShowDialog();
        }
       
        #region EventHandler LogoutPosters
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Both items need a selected row; Items[0] is Open and Items[1] is Logout by the order
            // set in InitializeComponent.
            if (dg.RowCount == 0 || dg.SelectedRows.Count < 1) 
            {
                ((ContextMenuStrip)sender).Items[0].Enabled = false;
                ((ContextMenuStrip)sender).Items[1].Enabled = false;
            }
            else
            {
                ((ContextMenuStrip)sender).Items[0].Enabled = true;
                ((ContextMenuStrip)sender).Items[1].Enabled = true;
            }      
        }

        #endregion

        /// <summary>
        /// Reads each caption from Program.rm for Program.culture and assigns it, then reloads the
        /// grid. It runs at startup and again after the options dialog. Items it does not touch
        /// keep their designer text, for example Login, Postpaid, About, online help, import and
        /// the context menu items.
        /// </summary>
        private void adjustCulture()
        {
            // dgs must be loaded before the ShowDolasci call at the end of this method, which
            // passes it to the grid loader.
            dgs.Load();
            string s1 = Program.rm.GetString("bClanovi", Program.culture);
            string s2 = Program.rm.GetString("bMemberLogout", Program.culture);
            string s3 = Program.rm.GetString("bPaketi", Program.culture);
            string s4 = Program.rm.GetString("bEvidencija", Program.culture);

            string mstr1 = Program.rm.GetString("mPodesavanja", Program.culture);
            string mstr2 = Program.rm.GetString("mPrikaz", Program.culture);
            string mstr3 = Program.rm.GetString("mIzvestaji", Program.culture);
            string mstr4 = Program.rm.GetString("mServicing", Program.culture);

            string istr1 = Program.rm.GetString("miMembers", Program.culture);
            string istr2 = Program.rm.GetString("miPackages", Program.culture);
            string istr3 = Program.rm.GetString("miObracunZarada", Program.culture);
            string istr4 = Program.rm.GetString("miEvidencijaZaposlenih", Program.culture);
            string istr5 = Program.rm.GetString("miKraj", Program.culture);
            string istr6 = Program.rm.GetString("miPodesavanjaOperateri", Program.culture);
            string istr7 = Program.rm.GetString("miPodesavanjaMesta", Program.culture);
            string istr8 = Program.rm.GetString("miPodesavanjaGrupeClanova", Program.culture);
            string istr9 = Program.rm.GetString("miPodesavanjaGrupeZaposlenih", Program.culture);
            string istr10 = Program.rm.GetString("miPodesavanjaZaposleni", Program.culture);

            string istr11 = Program.rm.GetString("miPrikazTrenutno", Program.culture);
            string istr12 = Program.rm.GetString("miPrikazSvi", Program.culture);
            string istr13 = Program.rm.GetString("miPrikazOdjavljeni", Program.culture);

            string istr14 = Program.rm.GetString("mPomoc", Program.culture);
            string istr15 = Program.rm.GetString("miOpcije", Program.culture);
            string istr16 = Program.rm.GetString("miIUplateGrupno", Program.culture);
            string istr17 = Program.rm.GetString("miIUplatePojedinacno", Program.culture);
            string istr18 = Program.rm.GetString("miIRodjendani", Program.culture);
            string istr19 = Program.rm.GetString("miIDolasciClanova", Program.culture);
            string istr20 = Program.rm.GetString("miIStrukturaGodine", Program.culture);
            string istr21 = Program.rm.GetString("miBekap", Program.culture);
            string istr22 = Program.rm.GetString("miRestoreDatabase", Program.culture);
            string istr23 = Program.rm.GetString("miPodesavanjaJezik", Program.culture);

            string tsLabel1U = Program.rm.GetString("tslUser", Program.culture);

            string Form1 = Program.rm.GetString("fMainForm", Program.culture);
            string label = Program.rm.GetString("lPrikaz", Program.culture);
            string label1 = Program.rm.GetString("lBrojClanova", Program.culture);

            string toolStripButtonClanovi_text = Program.rm.GetString("tb1", Program.culture);
            string toolStripButtonPaketi_text = Program.rm.GetString("tb2", Program.culture);
            string toolStripButtonZaposleni_text = Program.rm.GetString("tb3", Program.culture);
            string toolStripButtonPostpaid_text = Program.rm.GetString("tb4", Program.culture);
            string toolStripButtonBekap_text = Program.rm.GetString("tb5", Program.culture);

            btnClanovi.Text = s1;
            btnPaketi.Text = s3;
            btnZaposleni.Text = s4;
            btnLogoutMember.Text = s2;

            mnPrikaz.Text = mstr2;
            mnIzvestaji.Text = mstr3;
            mnPodesavanja.Text = mstr1;
            mnPomoc.Text = istr14;
            mnServicing.Text = mstr4;

            mniObracunZarada.Text = istr3;            
            mniEvidencijaZaposlenih.Text = istr4;
            mniKraj.Text = istr5;

            mniPrikazTrenutno.Text = istr11;
            mniPrikazSvi.Text = istr12;
            mniPrikazOdjavljeni.Text = istr13;

            mniPodesavanjaOperateri.Text = istr6;
            mniPodesavanjaMesta.Text = istr7;
            mniPodesavanjaGrupeClanova.Text = istr8;
            mniPodesavanjaGrupeZaposlenih.Text = istr9;
            mniPodesavanjaZaposleni.Text = istr10;
            mniPodesavanja.Text = istr15;
            mniBekap.Text = istr21;
            mniRestoreDatabase.Text = istr22;

            mniIUplatePojedinacno.Text = istr17;
            mniIUplateGrupno.Text = istr16;
            mniIRodjendani.Text = istr18;
            mniIDolasciClanova.Text = istr19;
            mniIStrukturaGodine.Text = istr20;
            mniPodesavanjaJezik.Text = istr23;

            mniMembers.Text = istr1;
            mniPackages.Text = istr2;

            mniNoviClanovi.Text = Program.rm.GetString("miNoviClanovi", Program.culture);
            mniNoviClanoviStatistika.Text = Program.rm.GetString("miNoviclanoviStatistika", Program.culture);
            mniStrukturaPoPolu.Text = Program.rm.GetString("miStrukturaPoPolu", Program.culture);
            mniDolasciPoMesecima.Text = Program.rm.GetString("miDolasciPoMesecima", Program.culture);
            mniDolasciPoDanima.Text = Program.rm.GetString("miDolasciPoDanima", Program.culture);
            mniDolasciPoSatima.Text = Program.rm.GetString("miDolasciPoSatima", Program.culture);
            mniClanovi.Text = Program.rm.GetString("miClanovi", Program.culture);

            lblPrikaz.Text = label;
            lblBrojClanova.Text = label1;
            tsUser.Text = tsLabel1U;
            tsbClanovi.Text = toolStripButtonClanovi_text;
            tsbPaketi.Text = toolStripButtonPaketi_text;
            tsbZaposleni.Text = toolStripButtonZaposleni_text;
            tsbPostpaid.Text = toolStripButtonPostpaid_text;
            tsbBekap.Text = toolStripButtonBekap_text;

            // Re-running the query refreshes the mode label in the newly chosen language as well
            // as the rows.
            ShowDolasci();  
        }

        /// <summary>
        /// Asks for a period; an empty Datum1 after the dialog is treated as no period chosen.
        /// Otherwise it opens a report window without loading any report into it.
        /// </summary>
        private void plateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPeriod frm = new frmPeriod();
            frm.ShowDialog();
            if (frm.Datum1 != "")
            {
                frmReports r = new frmReports();
                r.Show();
            }
        }

        private void dg_MouseDown(object sender, MouseEventArgs e)
        {
            // Right and left clicks both select the row under the pointer, so the context menu and
            // double-click act on that row.
            DataGridView.HitTestInfo hit = dg.HitTest(e.X, e.Y);
            try
            {
                // Off the cells, for example on a header or empty area, HitTest gives index -1,
                // and indexing Rows with it throws. The catch then leaves the selection as it was.
                dg.CurrentCell = dg.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                dg.Rows[hit.RowIndex].Selected = true;
            }
            catch
            {
                // pritisnuto desno dugme za koje nema IDKorisnika
            }

        }

        /// <summary>
        /// Opens the salary calculation dialog modally.
        /// </summary>
        private void ShowObracunPlata()
        {
            frmObracunPlata f = new frmObracunPlata();
            f.ShowDialog();
        }


        #region Toolstrip button events
        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region==============Servicing methods
        /// <summary>
        /// Copies the live database file into the backup folder, creating the folder first if
        /// needed. The overwrite flag replaces the previous copy of the same name, so only one
        /// backup is kept. Paths are joined as plain strings, so BackupPath must end with a
        /// separator. Any failure shows only the localized generic error, not the exception text.
        /// </summary>
        private void Bekap()
        {
            try
            {
                if (!System.IO.Directory.Exists(Program.Parameters.BackupPath))
                {
                    System.IO.Directory.CreateDirectory(Program.Parameters.BackupPath);
                }
                System.IO.File.Copy(Program.DbPath + Program.DbName, Program.Parameters.BackupPath + Program.DbName,true );
                String strInfo = Program.rm.GetString("msgInfoBekap", Program.culture);
                // The success message ends with the folder, e.g. the localized text followed by
                // the BackupPath value.
                strInfo += Program.Parameters.BackupPath;
                Program.ShowInfo(strInfo);
            }
            catch (Exception)
            {
                String strErr = Program.rm.GetString("msgErrBekap", Program.culture);
                Program.ShowError(strErr);
            }
        }
        #endregion End of ==============Servicing methods

        #region Main Menu events
 
        #region ======== Program menu events
        /// <summary>
        /// The options dialog can change the club name and culture, so the title is rebuilt and all
        /// captions are reapplied afterwards.
        /// </summary>
        private void mniPodesavanja_Click(object sender, EventArgs e)
        {
            FitnessManager.frmOpcije f = new FitnessManager.frmOpcije();
            f.ShowDialog();
            InitForm();
            adjustCulture();
        }

        private void mniPostpaid_Click(object sender, EventArgs e)
        {
            ShowPostpaid();
        }
        /// <summary>
        /// Opens the postpaid dialog modally; menu and toolbar both come here.
        /// </summary>
        private void ShowPostpaid()
        {
            frmPostpaid frm = new frmPostpaid();
            frm.ShowDialog();
        }
        /// <summary>
        /// Logs out a member chosen by id in the frmLogout dialog. PoslednjiDolazak, given the
        /// member id and the dtdate literal, returns one of three things. An empty string means no
        /// arrival that day, "-1" means the member is already logged out, and any other value is
        /// the arrival id. Only that id goes to OdjaviKorisnika, after which the grid is reloaded.
        /// </summary>
        private void MembersLeft()
        {
            try
            {
                frmLogout memberGone = new frmLogout();
                memberGone.ShowDialog();
                if (memberGone.OK)
                {
                    string clanid = memberGone.ID;
                    string sqlDatum = Fb.DatumSql(dtdate.Value.ToString());
                    clsDolasci dol = new clsDolasci();
                    string dolaziid = dol.PoslednjiDolazak(clanid,sqlDatum);

                    if (dolaziid != string.Empty)
                    {
                        if (dolaziid == "-1")
                        {
                            string msg = "Member " + clanid +" is already logged out";
                            MessageBox.Show(msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            clsClan oClan = new clsClan();
                            oClan.OdjaviKorisnika(dolaziid);
                            ShowDolasci();
                        }
                    }
                    else
                    {
                        // Example: member 15 with no arrival on the chosen day gets a warning
                        // naming id 15 and that date, and nothing changes.
                        string msg = "Sorry there is no record for member ID " + clanid + " on " + dtdate.Value.ToShortDateString() + ". Logout failed.";
                        MessageBox.Show(msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }


                 }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

        }
        /// <summary>
        /// Logs out the selected grid row directly. Column 6 is DolazakId from the ShowDolasci
        /// query, so the arrival record is passed, not the member id. The early return covers an
        /// empty grid or no selection; errors from reading the cell or the logout are shown in a
        /// message box.
        /// </summary>
        private void MemberLogoutFromGrid()
        { 
             if (dg.RowCount == 0 || dg.SelectedRows.Count < 1) return;
             try
             {
                string id = dg.SelectedRows[0].Cells[6].Value.ToString();
                clsClan oClan = new clsClan();

                oClan.OdjaviKorisnika(id);
                ShowDolasci();


             }
             catch (Exception e)
             {
                 MessageBox.Show(e.Message);
             }
        }
        /// <summary>
        /// Replaces the live database with the last backup. It first checks that the backup file
        /// exists and asks for confirmation. Only a Cancel answer stops it; any other result
        /// continues.
        /// </summary>
        private void RestoreDatabase()
        {
            try
            {
                if (!System.IO.File.Exists(Program.Parameters.BackupPath + Program.DbName))
                {
                    Program.ShowError("Database file doesn't exists. You have to create Backup first");
                    return;
                }
                String strWarning = "Are You sure You want to restore data? " +
                    "If You click OK, current data will be overwritten with data from last Backup. ";
                DialogResult iYesNo = Program.ShowWarning(strWarning);
                if (iYesNo == DialogResult.Cancel)
                    return;
                // The Windows service stopped before the copy and started again after it; this
                // name must match the installed database server service.
                string serviceName = "FirebirdGuardianDefaultInstance";
                // When stopping fails, StopService has already shown its errors and no file is
                // touched.
                if (StopService(serviceName))
                {
                    // The pooled connections are closed, so the server lets go of the file.
                    FbConnection.ClearAllPools();
                    // The third argument overwrites the live database with the backup copy. Both
                    // paths are plain string joins, so DbPath and BackupPath must end with a path
                    // separator.
                    // The service is started again even when the copy fails.
                    try
                    {
                        System.IO.File.Copy(Program.Parameters.BackupPath + Program.DbName, Program.DbPath + Program.DbName, true);
                    }
                    finally
                    {
                        StartService(serviceName);
                    }
                    // Shown only when the copy succeeded. If the copy throws, the finally block
                    // restarts the service and the outer catch shows the exception instead.
                    Program.ShowInfo("Database restored from Backup");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }





        /// <summary>
        /// Starts the service and waits up to two seconds for Running. A timeout or a failing
        /// Start, for example on an already running service, throws. The exception text is shown
        /// and false is returned.
        /// </summary>
        private bool StartService(string serviceName)
        {
            ServiceController Service = new ServiceController(serviceName);
            try
            {
                TimeSpan Timeout = System.TimeSpan.FromMilliseconds(2000);
                Service.Start();
                Service.WaitForStatus(ServiceControllerStatus.Running, Timeout);
                return true;
            }
            catch (Exception e)
            {
                Program.ShowError(e.ToString());
                return false;
            }

        }

        /// <summary>
        /// Mirrors StartService but waits for Stopped. Any failure shows the administrator-rights
        /// hint first, then the full exception, and returns false.
        /// </summary>
        private bool StopService(string serviceName)
        {
            ServiceController Service = new ServiceController(serviceName);
            try
            {
                TimeSpan Timeout = System.TimeSpan.FromMilliseconds(2000);
                Service.Stop();
                Service.WaitForStatus(ServiceControllerStatus.Stopped, Timeout);
                return true;
            }
            catch (Exception e)
            {
                string msg = "You must have administrator rights to restore db on vista. Try start application as administrator";
                Program.ShowError(msg);
                Program.ShowError(e.ToString());
                return false;
            }

        }
        #endregion

        #region Program menu events
        private void mniLogin_Click(object sender, EventArgs e)
        {
            // ChangeLogin always returns true, so its result is not needed here.
            ChangeLogin();
        }

        private void mniEvidencijaZaposlenih_Click(object sender, EventArgs e)
        {
            ShowEvidencijaRada();
        }

        private void mniObracunZarada_Click(object sender, EventArgs e)
        {
            ShowObracunPlata();
        }
        #endregion

        #region View menu events
        private void mniPrikazTrenutno_Click(object sender, EventArgs e)
        {
            // Each view item sets the mode and re-queries; the label text is updated inside
            // ShowDolasci.
            Prikaz = cPrikazTrenutno;
            ShowDolasci();
        }

        private void mniPrikazSvi_Click(object sender, EventArgs e)
        {
            Prikaz = cPrikazSvi;
            ShowDolasci();
        }

        private void mniPrikazOdjavljeni_Click(object sender, EventArgs e)
        {
            Prikaz = cPrikazOdjavljeni;            
            ShowDolasci();

        }
        #endregion
 
        #region Reports menu events
        private void mniIUplatePojedinacno_Click(object sender, EventArgs e)
        {
            // Report pattern used by several items: ask for a period, and only if Datum1 is
            // non-empty fill a report window with both dates and show it without blocking the main
            // form.
            frmPeriod frm = new frmPeriod();
            frm.ShowDialog();
            if (frm.Datum1 != "")
            {
                frmReports r = new frmReports();
                r.rptPazar(frm.Datum1, frm.Datum2);
                r.Show();
            }       
        }

        private void mniIUplateGrupno_Click(object sender, EventArgs e)
        {
            frmPeriod frm = new frmPeriod();
            frm.ShowDialog();
            if (frm.Datum1 != "")
            {
                frmReports r = new frmReports();
                r.rptUplateGrupno(frm.Datum1, frm.Datum2);
                r.Show();
            }       
        }

        private void mniIDolasciClanova_Click(object sender, EventArgs e)
        {
            frmPeriod frm = new frmPeriod();
            frm.ShowDialog();
            if (frm.Datum1 != "")
            {
                frmReports r = new frmReports();
                r.rptDolasciClanova(frm.Datum1,frm.Datum2);
                r.Show();
            }
        }

        private void mniIStrukturaGodine_Click(object sender, EventArgs e)
        {
            frmReports r = new frmReports();
            // Age structure takes no period, so empty strings are passed for both dates.
            r.rptStrukturaPoGodinama("", "");
            r.Show();
        }
        #endregion

        #region Servicing menu events
        private void mniPodesavanjaOperateri_Click(object sender, EventArgs e)
        {
            // One lookup-table editor serves several lists; TipSifarnika selects which one it
            // edits.
            frmSifarnik fsifarnik = new frmSifarnik();
            fsifarnik.TipSifarnika = "operateri";
            fsifarnik.ShowDialog();
        }

        private void mniPodesavanjaMesta_Click(object sender, EventArgs e)
        {
            frmSifarnik fsifarnik = new frmSifarnik();
            fsifarnik.TipSifarnika = "mesta";
            // Unlike the other lookup lists, cities opens non-modal, so the main window stays
            // usable while it is open.
            fsifarnik.Show();
        }

        private void mniPodesavanjaGrupeClanova_Click(object sender, EventArgs e)
        {
            frmSifarnik fsifarnik = new frmSifarnik();
            fsifarnik.TipSifarnika = "grupekorisnika";
            fsifarnik.ShowDialog();
        }

        private void mniPodesavanjaGrupeZaposlenih_Click(object sender, EventArgs e)
        {
            frmSifarnik fsifarnik = new frmSifarnik();
            fsifarnik.TipSifarnika = "grupezaposlenih";
            fsifarnik.ShowDialog();
        }

        private void mniPodesavanjaZaposleni_Click(object sender, EventArgs e)
        {
            frmSifarnik fsifarnik = new frmSifarnik();
            fsifarnik.TipSifarnika = "zaposleni";
            fsifarnik.ShowDialog();
        }

        private void mniBekap_Click(object sender, EventArgs e)
        {
            // Same backup as the toolbar button; the menu item is enabled only with the Evidencija
            // right.
            Bekap();
        }

        private void mniRestoreDatabase_Click(object sender, EventArgs e)
        {
            // Enabled only for operators with the RestoreBekap right.
            RestoreDatabase();
        }
        #endregion

        #region Help menu events
        private void mniAbout_Click(object sender, EventArgs e)
        {
            // Opens the About dialog modally.
            frmAbout f = new frmAbout();
            f.ShowDialog();
        }
        #endregion
        #endregion

        #region Button Events
        private void btnClanovi_Click(object sender, EventArgs e)
        {
            // Same action as F1, the toolbar and the Members menu item.
            Clanovi();
        }

        private void btnPaketi_Click(object sender, EventArgs e)
        {

            ShowProgrami();
        }

        private void btnZaposleni_Click(object sender, EventArgs e)
        {
            ShowEvidencijaRada();
        }

        private void btnLogoutMember_Click(object sender, EventArgs e)
        {
            // The button asks for a member id, while F5 and the context menu log out the selected
            // row instead.
            MembersLeft();
        }
        #endregion

        #region Menu and toolbar events
        private void cmiOpen_Click(object sender, EventArgs e)
        {
            OpenMember();
        }
        /// <summary>
        /// Opens the member of the selected row. Column 0 is ClanID from the ShowDolasci query; the
        /// grid is reloaded afterwards to reflect edits. If the member row is missing, the left
        /// join yields DBNull, whose ToString is an empty string, so ShowClanovi opens with no
        /// member preloaded.
        /// </summary>
        private void OpenMember()
        {
            try
            {
                if (dg.SelectedRows.Count == 0)
                    return;
                string clanid = dg.SelectedRows[0].Cells[0].Value.ToString();
                ShowClanovi(clanid);
                ShowDolasci();  

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        private void cmiLogoutMember_Click(object sender, EventArgs e)
        {
            MemberLogoutFromGrid();
        }
        private void mniKraj_Click(object sender, EventArgs e)
        {
            // Requests shutdown of the whole application, closing this form too.
            Application.Exit();
        }
        private void tsbClanovi_Click(object sender, EventArgs e)
        {
            Clanovi();
        }

        private void tsbPaketi_Click(object sender, EventArgs e)
        {
            ShowProgrami();
        }

        private void tsbZaposleni_Click(object sender, EventArgs e)
        {
            ShowEvidencijaRada();
        }


        private void tsbBekap_Click(object sender, EventArgs e)
        {
            // Same backup routine as the Servicing menu.
            Bekap();
        }

        private void tsbPostpaid_Click(object sender, EventArgs e)
        {
            ShowPostpaid();
        }

        private void mniMembers_Click(object sender, EventArgs e)
        {
            Clanovi();
        }

        private void mniPackages_Click(object sender, EventArgs e)
        {

            ShowProgrami();
        }


        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help PDF from the program folder with the system's default viewer; the
            // path is joined with a literal backslash.
            System.Diagnostics.Process.Start(Application.StartupPath + "\\FMhelp.pdf");
        }

        
        #endregion

        /// <summary>
        /// Keeps rights ahead of any later enabling, such as the one in ShowDolasci. Setting false
        /// raises this event once more, but the value is then already false, so it does not loop.
        /// </summary>
        private void btnLogoutMember_EnabledChanged(object sender, EventArgs e)
        {
            if (!Program.User.UserRights.Evidencija)
                btnLogoutMember.Enabled = false;
        }

        private void strikturaPoPoluToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Gender structure report; it takes no period.
            frmReports r = new frmReports();
            r.rptStrukturaPoPolu();
            r.Show();
        }

        private void mniNoviClanovi_Click(object sender, EventArgs e)
        {
            frmPeriod frm = new frmPeriod();
            frm.ShowDialog();
            if (frm.Datum1 != "")
            {
                frmReports r = new frmReports();
                // Same period pattern as the payment reports, listing new members for the chosen
                // range.
                r.rptNoviClanovi(frm.Datum1, frm.Datum2);
                r.Show();
            }
        }

        private void mniNoviClanoviStatistika_Click(object sender, EventArgs e)
        {
            frmPeriod frm = new frmPeriod();
            frm.ShowDialog();
            if (frm.Datum1 != "")
            {
                frmReports r = new frmReports();
                r.rptNoviClanoviStatistika(frm.Datum1, frm.Datum2);
                r.Show();
            }

        }

        private void mniDolasciPoMesecima_Click(object sender, EventArgs e)
        {
            frmPeriod frm = new frmPeriod();
            frm.ShowDialog();
            if (frm.Datum1 != "")
            {
                frmReports r = new frmReports();
                // The three attendance breakdowns (by month, day and hour) share this period
                // pattern and differ only in the report method called.
                r.rptDolasciPoMesecima(frm.Datum1, frm.Datum2);
                r.Show();
            }
        }

        private void mniDolasciPoDanima_Click(object sender, EventArgs e)
        {
            frmPeriod frm = new frmPeriod();
            frm.ShowDialog();
            if (frm.Datum1 != "")
            {
                frmReports r = new frmReports();
                r.rptDolasciPoDanima(frm.Datum1, frm.Datum2);
                r.Show();
            }
        }

        private void mniDolasciPoSatima_Click(object sender, EventArgs e)
        {
            frmPeriod frm = new frmPeriod();
            frm.ShowDialog();
            if (frm.Datum1 != "")
            {
                frmReports r = new frmReports();
                r.rptDolasciPoSatima(frm.Datum1, frm.Datum2);
                r.Show();
            }
        }

        /// <summary>
        /// Opens the online help document in the default browser. Any failure to launch, such as no
        /// handler for web addresses, shows a fixed error message.
        /// </summary>
        private void heplOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.help-portal.example/download/FMhelp.pdf");
            }
            catch (Exception)
            {
                MessageBox.Show("Sorry online help is currently unavailable", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mniClanovi_Click(object sender, EventArgs e)
        {
            frmIzborDatum frmDatum = new frmIzborDatum();
            // The date picker dialog is opened in mode 2 here and mode 1 for birthdays. The report
            // runs only when it closes with OK, and gets the date as a short date string in the
            // current culture.
            frmDatum.Mode = 2;
            frmDatum.ShowDialog();
            if (frmDatum.DialogResult == DialogResult.OK)
            {
                DateTime Datum = frmDatum.Datum;
                frmReports r = new frmReports();
                r.rptClanovi(Datum.ToShortDateString());
                r.Show();

            }
        }

        private void mniIRodjendani_Click(object sender, EventArgs e)
        {
            frmIzborDatum frmDatum = new frmIzborDatum();
            frmDatum.Mode = 1;
            frmDatum.ShowDialog();
            if (frmDatum.DialogResult == DialogResult.OK)
            {
                DateTime Datum = frmDatum.Datum;
                frmReports r = new frmReports();
                // Birthdays receive the picked DateTime itself, not a formatted string.
                r.rptRodjendan(Datum);
                r.Show();

            }
        }


        private void dg_DoubleClick(object sender, EventArgs e)
        {
            // Double-click behaves like the Open context menu item, acting on the row selected by
            // dg_MouseDown.
            OpenMember();
        }

        private void mniImport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Import runs only in Full mode, which Mainform_Load sets when the registration check
        /// passes; Demo mode shows a warning instead. The menu item itself is also gated by the
        /// ImportMemberFromExcelOrCSV right.
        /// </summary>
        private void ImportData()
        {
            if (Program.ProgramMode != "Full")
            {
                MessageBox.Show("Sorry, this feature is disabled in demo mode.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else 
            {
                frmImport f = new frmImport();
                f.ShowDialog();
            }

        }

        private void mnPodesavanja_Click(object sender, EventArgs e)
        {

        }

        private void mnImportMembersFromCSVOrExcel_Click(object sender, EventArgs e)
        {
            
        }

        private void mniImportMembersFromCSVOrExcel_Click(object sender, EventArgs e)
        {
            // Wired to the Servicing menu's import item.
            ImportData();
        }
     }              
}
