/*
 * Checks a user id and password against the operateri table and turns the matched user's type code
 * into permission flags. Login reads the first matching row, stores the credentials and the type,
 * and only then calls GetUserRights. GetUserRights fills the UserRights object that this instance
 * owns.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;

using System.Windows.Forms;

namespace FitnessManager
{
    public class clsUser
    {
        public string Userid = "";
        public string Password = "";
        public string UserType = "";

        /// <summary>
        /// Every flag starts false and stays false until a successful Login with a recognised type
        /// code.
        /// </summary>
        public clsUserRights UserRights = new clsUserRights();

        public bool Login(string Userid, string Password) {
            string strSql;
            mydb objDB;
            bool blnReturn;

            // EscapeSql doubles each single quote, so O'Brien is embedded in the literal as
            // O''Brien.
            strSql = "select * from operateri where userid='" + EscapeSql(Userid) + "' and pwd='" + EscapeSql(Password) + "'";

            objDB = new mydb();
            objDB.DataReader = objDB.ExecuteReader(strSql);
            // Only one Read is made, so only the first matching row is used.
            if (objDB.DataReader.Read()) {
                
                this.Userid = Userid;
                this.Password = Password;

                
                // Index 3 is the fourth column returned by select *, so this depends on the
                // table's column order.
                UserType = objDB.DataReader[3].ToString(); // Userat kolonata 
                GetUserRights();
                blnReturn = true;
            } else {
                blnReturn = false;
            }
            objDB.DataReader.Close();

            return blnReturn;
        }

        /// <summary>
        /// A null value becomes an empty string, so a null id is compared as ''.
        /// </summary>
        private static string EscapeSql(string value) {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void GetUserRights() {
            // A, R and C each set all twelve flags. R loses options, operators, payroll, employee
            // groups, restore and import. C clears everything. Any other code leaves the flags as
            // they were, which is false on a fresh object or the values from an earlier login on
            // the same object.
            switch(UserType) {
                case "A":
                    UserRights.Opcije = true;
                    UserRights.Operateri = true;
                    UserRights.ObracunPlata = true;
                    UserRights.GrupeZaposlenih = true;
                    UserRights.RestoreBekap = true;
                    UserRights.Evidencija = true;
                    UserRights.Logout = true;
                    UserRights.Employees = true;
                    UserRights.MemberGroups = true;
                    UserRights.Cities = true;
                    UserRights.Postpaid = true;
                    UserRights.ImportMemberFromExcelOrCSV = true;
                    break;
                case "R":
                    UserRights.Opcije = false;
                    UserRights.Operateri = false;
                    UserRights.ObracunPlata = false;
                    UserRights.GrupeZaposlenih = false;
                    UserRights.RestoreBekap = false;
                    UserRights.Evidencija = true;
                    UserRights.Logout = true;
                    UserRights.Employees = true;
                    UserRights.MemberGroups = true;
                    UserRights.Cities = true;
                    UserRights.Postpaid = true;
                    UserRights.ImportMemberFromExcelOrCSV = false;
                    break;
                case "C":
                    UserRights.Opcije = false;
                    UserRights.Operateri = false;
                    UserRights.ObracunPlata = false;
                    UserRights.GrupeZaposlenih = false;
                    UserRights.RestoreBekap = false;
                    UserRights.Evidencija = false;
                    UserRights.Logout = false;
                    UserRights.Employees = false;
                    UserRights.MemberGroups = false;
                    UserRights.Cities = false;
                    UserRights.Postpaid = false;
                    UserRights.ImportMemberFromExcelOrCSV = false;
                    break;
            }
        }

      
    }

    /// <summary>
    /// Plain flag holder with no logic, filled only by clsUser.GetUserRights.
    /// </summary>
    public class clsUserRights
    {
        public bool Opcije;
        public bool Operateri;
        public bool ObracunPlata;
        public bool GrupeZaposlenih;
        public bool RestoreBekap;
        public bool Evidencija;
        public bool Logout;
        public bool Employees;
        public bool MemberGroups;
        public bool Cities;
        public bool Postpaid;
        public bool ImportMemberFromExcelOrCSV;
    }
}
