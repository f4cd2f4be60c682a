/*
 * Holds one row of the evidencijarada table in public fields and moves it to and from the database
 * through mydb. Each SQL statement is built as a string, with single quotes doubled by Esc. Update
 * inserts or updates depending on Mode, Find loads the row matching an id, and IzracunajMinute
 * sets Minuti from the two time strings before it is saved.
 */
using System;
using System.Text;

namespace FitnessManager
{
    public class clsEvidencija
    {
        public int Id = 0;
        public string Datum = "";
        public string Userid = "";
        public string Vremeod = "";
        public string Vremedo = "";
        public int Minuti = 0;
        public int Grupazaposleniid = 0;

        /// <summary>
        /// The value "Add" makes Update insert a new row; any other value, including empty, updates
        /// the row with this Id.
        /// </summary>
        public string Mode = "";

        private static string Esc(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        public void Update()
        {
            string q;
            // Values are listed by position with null first, so they must follow the table's
            // column order.
            if (Mode == "Add")
                q = "insert into evidencijarada values ( null,'" + Esc(this.Datum) + "','" + Esc(this.Userid) + "','" + Esc(this.Vremeod) + "','" + Esc(this.Vremedo) + "','" + this.Minuti + "','" + this.Grupazaposleniid + "')";
            else
                q = "update evidencijarada set Userid='"+Esc(this.Userid) + "',Vremeod='"+ Esc(this.Vremeod) + "',Vremedo='"+ Esc(this.Vremedo)+ "',Minuti='"+this.Minuti + "',Grupazaposleniid='"+this.Grupazaposleniid + "' where id='" + this.Id + "'";
            mydb p = new mydb();
            try
            {
                p.ExecuteNonQuery(q);

            }
            catch (Exception ex)
            {
                // Errors are shown through Program.ShowError and not rethrown; Delete and Find
                // have no such catch.
                Program.ShowError(ex.ToString());
            }
        }
        public void Delete(string ID)
        {
            string q = "delete from evidencijarada where id='" + Esc(ID) + "'";
            mydb p = new mydb();
            p.ExecuteNonQuery(q);
        }
        public bool Find(string ID)
        {
            string q;
            bool f = false;
            q = "select * from evidencijarada where id='" + Esc(ID) + "'";

            mydb p = new mydb();
            p.DataReader = p.ExecuteReader(q);

            // Only the first matching row is read; if there is none, the fields stay unchanged and
            // false is returned.
            if (p.DataReader.Read())
            {
                f = true;
                this.Id = p.DataReader.GetInt32(0);
                 this.Datum= p.DataReader.GetString(1);
                 this.Userid= p.DataReader.GetString(2);
                 this.Vremeod= p.DataReader.GetString(3);
                 this.Vremedo= p.DataReader.GetString(4);
               this.Minuti= p.DataReader.GetInt16(5);
                 this.Grupazaposleniid= p.DataReader.GetInt16(6);
            }
            p.DataReader.Close();
            return f;
        }
        public void IzracunajMinute()
        {
           // Times are read as HH:mm, for example 08:30 to 10:15 gives (10-8)*60 + (15-30) = 105.
           // A shorter string throws, and an end time earlier than the start gives a negative
           // result.
           int sati = int.Parse(this.Vremeod.Substring(0, 2));
           int minuti = int.Parse(this.Vremeod.Substring(3, 2));
           int sati_do = int.Parse(this.Vremedo.Substring(0,2));
           int minuti_do = int.Parse(this.Vremedo.Substring(3, 2));
           this.Minuti = (sati_do - sati) * 60 + (minuti_do - minuti);
        }
    }
}
