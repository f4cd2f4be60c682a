/*
 * Starts the application and holds state that the screens share: texts through rm and culture, the
 * loaded parameters and user, and the paths and network mode that clsLocalParameters.Load fills
 * in. Main loads the local settings first, then Parameters, then picks the culture, and it opens
 * the main form only if all three steps succeed. The helpers show message boxes, refuse duplicate
 * rows before a save, bind query results to a grid with settings for each column, and find this
 * machine's address.
 */
using System;
using System.Data;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Windows.Forms;

namespace FitnessManager
{
    static class Program
    {
        public static ResourceManager rm = myres.ResourceManager;
        /// <summary>
        /// CreateSpecificCulture("") yields the invariant culture, so the neutral resources are
        /// used until Main replaces this value.
        /// </summary>
        public static CultureInfo culture = CultureInfo.CreateSpecificCulture("");
        public static clsParameters Parameters = new clsParameters();
        public static clsUser User = new clsUser();

        public static string AppName = "Fitness Manager";
        public static string AppPath = System.IO.Path.GetDirectoryName(typeof(Program).Assembly.Location);
        public static string DbPath = "";
        public static string DbName = "";
        public static string ServerPath = "";
        public static string RemoteServerPath = "";
        public static string NetworkMode = "";
        public static string ImagesPath = "";
        public static string ProgramMode = "";

        // Status of a package (uplate.status) and its payment state (uplate.stanjeuplate).
        public const string eActive = "A";
        public const string eD = "D";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                clsLocalParameters.Load();
                Parameters.Load();
                // Language "en" maps to the invariant culture, so English texts come from the
                // neutral resources; any other code is passed on as given.
                culture = CultureInfo.CreateSpecificCulture(Parameters.Language == "en" ? "" : Parameters.Language);
            }
            catch (Exception ex)
            {
                // A failure while loading settings ends the program here, before the main form
                // exists.
                ShowError(ex.Message);
                return;
            }
            Application.Run(new frmMainform());
        }

        public static void ShowError(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfo(string message)
        {
            MessageBox.Show(message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowWarning(string message)
        {
            return MessageBox.Show(message, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// True, after showing the message, when the query returns a row.
        /// </summary>
        public static bool RowExists(string sql, string message, params object[] values)
        {
            mydb db = new mydb();
            // Only the first row matters. The reader is closed before the message box appears, so
            // it is not held open while the box waits.
            db.DataReader = db.ExecuteReader(sql, values);
            bool exists = db.DataReader.Read();
            db.DataReader.Close();
            if (exists) ShowError(message);
            return exists;
        }

        public static void ShowinGrid(string sql, DataGridView grid)
        {
            mydb db = new mydb();
            grid.DataSource = db.GetDataTable(sql);
        }

        public static void ShowinGrid(string sql, DataGridView grid, clsDataGridStyle style, params object[] values)
        {
            grid.DataSource = new mydb().GetDataTable(sql, values);
            // The loop stops at whichever is shorter, the grid's columns or colnames. colwidths,
            // colformat, colvisible and colalignments must therefore be at least as long as
            // colnames.
            for (int i = 0; i < grid.Columns.Count && i < style.colnames.Length; i++)
            {
                DataGridViewColumn col = grid.Columns[i];
                col.HeaderText = style.colnames[i];
                // An empty width keeps the grid's own width; any other text must be a whole
                // number, or int.Parse throws.
                if (style.colwidths[i] != "") col.Width = int.Parse(style.colwidths[i]);
                col.DefaultCellStyle.Format = style.colformat[i];
                col.Visible = style.colvisible[i];
                if (style.colalignments[i] == "r") col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        public static string GetHostAddress()
        {
            // The first IPv4 address of the host is returned; with none, for example only IPv6
            // addresses, the host name is returned instead.
            foreach (IPAddress a in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                if (a.AddressFamily == AddressFamily.InterNetwork) return a.ToString();
            return Dns.GetHostName();
        }
    }
}
