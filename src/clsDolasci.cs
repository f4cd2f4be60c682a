using System;

namespace FitnessManager
{
    /// <summary>
    /// Arrivals (table dolasci); an arrival is open while vremeodlaska is ''.
    /// </summary>
    public class clsDolasci
    {
        public string Korisnikid = "";
        public int Uplataid = 0;
        public string Datum = "";
        public string Vremedolaska = "";

        /// <summary>
        /// Records an open arrival.
        /// </summary>
        public void Add()
        {
            mydb db = new mydb();
            db.ExecuteNonQuery("insert into dolasci (korisnikid, uplataid, datum, vremedolaska, vremeodlaska) values (@p0, @p1, @p2, @p3, '')",
                Korisnikid, Uplataid, DateTime.Parse(Datum).Date, Vremedolaska);
        }

        /// <summary>
        /// Closes the arrivals of earlier days that were never closed, at their arrival time.
        /// </summary>
        public static void AutomatskaOdjava()
        {
            mydb db = new mydb();
            db.ExecuteNonQuery("update dolasci set vremeodlaska = vremedolaska where vremeodlaska = '' and datum < @p0", DateTime.Today);
        }

        /// <summary>
        /// The member's last arrival on the day: "" when there is none, "-1" when it is closed
        /// already, else its id.
        /// </summary>
        public string PoslednjiDolazak(string clanid, string sqlDatum)
        {
            string rv = "";
            mydb db = new mydb();
            db.DataReader = db.ExecuteReader("select id, vremeodlaska from dolasci where korisnikid = @p0 and datum = @p1 order by id desc",
                clanid.Trim(), DateTime.Parse(sqlDatum));
            if (db.DataReader.Read())
                rv = db.DataReader.GetString(1) == "" ? db.DataReader.GetValue(0).ToString() : "-1";
            db.DataReader.Close();
            return rv;
        }

        public void Delete(string id)
        {
            mydb db = new mydb();
            db.ExecuteNonQuery("delete from dolasci where id = @p0", int.Parse(id));
        }
    }
}
