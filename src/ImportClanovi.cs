/*
 * Imports members from a semicolon-separated text file into the clanovi table, one row per line.
 * The caller sets FilePath, DateSeparator and the day, month and year indexes, calls OpenFile,
 * alternates ReadLine and Add until ReadLine returns false, then calls CloseFile. ReadLine stores
 * the split line in fields, which Add then reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FitnessManager {
    class ImportClanovi {
        string[] fields;

        public string FilePath;
        public string DateSeparator;
        /// <summary>
        /// Positions of each date part within the split birth date, not date values.
        /// </summary>
        public int day;
        public int month;
        public int year;

        StreamReader sr;

        List<int> SourceColumns = new List<int>();

        public int counter = 0;

        public void OpenFile() {
            sr = new StreamReader(FilePath);
        }

        public void CloseFile() {
            sr.Close();
        }

        public bool ReadLine() {
            string s = sr.ReadLine();
            if (s != null) {
                fields = s.Split(';');
                return true;
            }
            return false;
        }

        public void Add() {
            string col = "id,prezime,ime,telefon,pol,grupaid,uplataid";
            string val = "'" + Quote(fields[0]) + "','" + Quote(fields[1]) +
                "','" + Quote(fields[2]) + "','" + Quote(fields[4]) + "','" + Quote(fields[5]) + "','0','0'";

            // Column 3 holds the birth date; when it is empty, datumrodjenja is left out of the
            // insert.
            if (fields[3] != "") {
                col += ",datumrodjenja";
                val += "," + GetDatum(fields[3]) + "";
            }

            string s = "insert into clanovi (" + col + ") values (" + val + ")";

            mydb db = new mydb();
            db.ExecuteNonQuery(s);
            this.counter++;
        }

        private static string Quote(string value) {
            // Doubles single quotes so the value stays inside its SQL string literal.
            return value == null ? value : value.Replace("'", "''");
        }

        private string GetDatum(string datum) {
            string rez = string.Empty;

            string[] s = datum.Split(this.DateSeparator.ToCharArray());

            // For example, "5.3.1990" with separator ".", day 0, month 1 and year 2 gives
            // '1990-03-05'.
            if (s.Length == 3) {
                string yr = Quote(s[this.year]);
                string m = Quote(s[this.month].PadLeft(2, '0'));
                string d = Quote(s[this.day].PadLeft(2, '0'));
                if (yr.Length < 4) {
                    MessageBox.Show("Year in birthday has less than 4 numbers. Birthday won't be saved");
                }
                else {
                    rez = "'" + yr + "-" + m + "-" + d + "'";
                }
            }

            // Anything other than three parts, or a short year, gives a SQL null.
            if (rez == string.Empty) rez = "null";
            return rez;
        }

    }
}
