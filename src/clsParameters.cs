/*
 * Holds application settings and stores them as name/value rows in the parametri table through
 * mydb. Load fills the public fields from the table and puts a default in place of any name that
 * has no stored value. Save writes the fields back one row per name, so a changed field reaches
 * the table only when Save runs. The member ID counter is kept separately in the brojac table and
 * is read and written directly.
 */
using System;

namespace FitnessManager
{
    class clsParameters
    {
        public string ServerIp;
        public string BackupPath;
        public string Pause;
        public string FitnessClubName;
        public string Language;
        public string MemberIDAutoNumbering;
        public string SerialNumber;
        public string FirstStart;
        public string PoreskaStopa;
        public string BrojRacuna;

        /// <summary>
        /// Keys here must match the ones Save writes; the language is stored under "Lang", not
        /// "Language".
        /// </summary>
        public void Load()
        {
            BackupPath = GetParameter("BackupPath", "c:\\FMBackup");
            Pause = GetParameter("Pause", "15");
            FitnessClubName = GetParameter("FitnessClubName", "Fitness Club name");
            Language = GetParameter("Lang", "en");
            MemberIDAutoNumbering = GetParameter("MemberIDAutoNumbering", "T");
            FirstStart = GetParameter("FirstStart", "1");
            PoreskaStopa = GetParameter("PoreskaStopa", "10");
            BrojRacuna = GetParameter("BrojRacuna", "0");
        }
        private static string IniPath = Program.AppPath + "\\fitnes.ini";

        public void Save()
        {
            
            SaveParameter("BackupPath", BackupPath);
            SaveParameter("Pause", Pause);
            SaveParameter("FitnessClubName", FitnessClubName);
            SaveParameter("MemberIDAutoNumbering", MemberIDAutoNumbering);
            SaveParameter("Lang", Language);
            SaveParameter("tk", SerialNumber);
            SaveParameter("FirstStart", FirstStart);
            SaveParameter("PoreskaStopa", PoreskaStopa);
            SaveParameter("BrojRacuna", BrojRacuna);
        }
        private IniRW i = new IniRW(IniPath);
        private static string Quote(string s)
        {
            // Doubles single quotes so a value can sit inside a SQL string literal, e.g. O'Brien
            // becomes O''Brien.
            return s == null ? null : s.Replace("'", "''");
        }
        public string GetParameter(string Key, string defaultvalue)
        {
            string ret = "";
            mydb m = new mydb();
            string query= "select parameter_value from parametri where parameter_name='"+Quote(Key)+"'";
            ret=(string)m.ExecuteScalar(query);
            // Any null result, such as when no row has this name, yields the default.
            if (ret == null) ret = defaultvalue;
            return ret;
        }
        public void SaveParameter(string key, string value)
        {
            mydb m= new mydb();
            // Deleting before inserting keeps at most one row per name, so saving twice replaces
            // the value instead of adding a duplicate.
            string query = "delete from parametri where parameter_name='"+Quote(key)+"'";
            m.ExecuteNonQuery(query);
           // The insert names no columns, so it depends on the table's column order being name
           // then value; a null value concatenates as an empty string.
           query = "insert into parametri values ('" + Quote(key) + "','" + Quote(value) + "')";

            m.ExecuteNonQuery(query);
        }
        public string GetMemberID()
        {
            mydb m = new mydb();
            string query = "select memberid from brojac";
            return m.ExecuteScalar(query).ToString();
        }
        public void SetMemberID(string ID)
        {
            mydb m = new mydb();
            // There is no where clause, so every row of brojac gets the new ID.
            string query = "update brojac set memberid='"+Quote(ID)+"'";
            m.ExecuteNonQuery(query);
        }
    }

}
