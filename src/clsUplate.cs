/*
 * Holds one payment row of the uplate table in public fields and saves it, loads it or deletes it
 * with SQL strings run through mydb. NovaUplata fills the fields from a program and a member. Add
 * then inserts the row and reads back the largest id as the new Id. Add and Find address columns
 * by position, so their order must match the table. The static DeaktivirajUplate marks rows as
 * status 'I' in bulk. Text values pass through Esc, and dates pass through Fb.DatumSql.
 */
namespace FitnessManager
{
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Text;

    public class clsUplate
    {
        public int Brojdolazaka;
        public int Brojfakture;
        public int Brojtreninga;
        public string Datumdo;
        public string Datumod;
        public string Datumuplate;
        public int Grupaid;
        public int Id;
        public decimal Iznos;
        public string Korisnikid;
        public string Naziv;
        public int Programid;
        public string Status;
        public string Stanjeuplate;
        public string Storno;
        public string Tipgrupe;
        public int Vreme;
        public string Vremenskajedinica;
        public string Varijanta;

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. A null stays null
        /// and concatenates as an empty string.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void Add()
        {
            // Values follow column order, with null in the first position for the id. Numbers are
            // quoted too. Changing the table's columns means changing this list and Find's
            // indexes.
            string sql = "insert into uplate values (null,'" + Esc(Fb.DatumSql(Datumod)) + "','" + Esc(Fb.DatumSql(Datumdo)) + "','" + Esc(Korisnikid) + "','" +
                            Grupaid + "','" + Esc(Varijanta) + "','" +Programid + "','" + Esc(Vremenskajedinica) + "','" +
                            Vreme.ToString() + "','" + Brojtreninga + "','" + Brojdolazaka +
                            "','" + Esc(Fb.DatumSql(Datumuplate)) + "','" + Fb.ToDecimal(Iznos) + "','" + Esc(Status) + "','" + Esc(Stanjeuplate) + "','" + Esc(Storno) + "','" + Esc(Tipgrupe) + "','" +
                            Brojfakture + "')";
            mydb db = new mydb();
            db.ExecuteNonQuery(sql);
            // Reads back the new row's id through PoslednjaUplata, which takes the table's largest
            // id.
            Id = PoslednjaUplata();
        }

        public void Clear()
        {
            Id = 0;
            Datumod = "";
            Datumdo = "";
            Korisnikid = "";
            Grupaid = 0;
            Varijanta = "";
            Programid = 0;
            Vremenskajedinica = "";
            Vreme = 0;
            Brojtreninga = 0;
            Brojdolazaka = 0;
            Datumuplate = "";
            Iznos = 0;
            Status = "";
            Stanjeuplate = "";
            Storno = "";
            Tipgrupe = "";
            Naziv = "";
            Brojfakture = 0;
        }

        public static string DeaktivirajUplate()
        {
            // Pause must parse as an integer or this throws. It is added in days to datumdo for
            // rows in status 'P'.
            int pause = int.Parse(Program.Parameters.Pause);
            string sDate = Fb.DatumSql(DateTime.Today.ToShortDateString());
            // Three cases set status 'I'. First, a visit-limited payment whose visits reached the
            // limit. Second, a row not in status 'P' whose end date has passed. Third, a 'P' row
            // past its end date plus the pause. For example, an end date of day 10 with a pause of
            // 7 deactivates from day 18.
            string sql = "update uplate set status = 'I' where ((BrojTreninga > 0 And BrojTreninga <= BrojDolazaka and status<>'I') or (status <> 'P' and  status<>'I' and datumdo<'" + sDate + "')  or (status = 'P' and datumdo + " + pause + "<'" + sDate + "'))";
            mydb db = new mydb();
            db.ExecuteNonQuery(sql);
            // Returns the SQL text that was executed.
            return sql;
        }

        public void Delete(string Id)
        {
            // A payment referenced by any row in dolasci is kept, and the localized
            // msgErrUplateBrisanje message is shown instead.
            if (DeleteGranted(Id))
            {
                string sql = "delete from uplate where id='" + Esc(Id) + "'";
                mydb db = new mydb();
                db.ExecuteNonQuery(sql);
            }
            else
            {
                string message = Program.rm.GetString("msgErrUplateBrisanje", Program.culture);
                Program.ShowError(message);
            }
        }

        private bool DeleteGranted(string Id)
        {
            bool retVal = true;
            mydb db = new mydb();
            string sql = "select * from dolasci where uplataid = '" + Esc(Id) + "'";
            db.DataReader = db.ExecuteReader(sql);
            // One matching dolasci row is enough to refuse the deletion.
            if (db.DataReader.Read())
                retVal = false;
            db.DataReader.Close();
            return retVal;
        }

        public void Find(string Id)
        {            
            // The left join adds programi.naziv as column 18, after uplate's columns 0 to 17. It
            // reads as empty when no program matches.
            string sql = "select u.*,p.naziv from uplate u left join programi p  on u.programid=p.id where u.id='" + Esc(Id) + "'";
            mydb db = new mydb();
            db.DataReader = db.ExecuteReader(sql);
            db.DataReader.Read();
            this.Id = db.DataReader.GetInt32(0);
            Datumod = db.DataReader.GetDateTime(1).ToShortDateString();
            Datumdo = db.DataReader.GetDateTime(2).ToShortDateString();            
            Korisnikid = db.DataReader.GetValue(3).ToString();
            // These columns are read with GetInt16, so they must be stored as 16-bit integers.
            Grupaid = db.DataReader.GetInt16(4);
            Varijanta = db.DataReader.GetValue(5).ToString();
            Programid = db.DataReader.GetInt16(6);
            Vremenskajedinica = db.DataReader.GetValue(7).ToString();
            Vreme = db.DataReader.GetInt16(8);
            Brojtreninga = db.DataReader.GetInt16(9);
            Brojdolazaka = db.DataReader.GetInt16(10);
            // Only the payment date is null-checked, and it becomes an empty string when null.
            Datumuplate = (!db.DataReader.IsDBNull(11)) ? db.DataReader.GetDateTime(11).ToShortDateString() : "";
            Iznos = db.DataReader.GetDecimal(12);
            Status = db.DataReader.GetString(13);
            Stanjeuplate = db.DataReader.GetString(14);
            Storno = db.DataReader.GetString(15);
            Tipgrupe = db.DataReader.GetValue(16).ToString();
            Brojfakture = db.DataReader.GetInt32(17);
            Naziv = db.DataReader.GetValue(18).ToString();
            db.DataReader.Close();
        }

        public void NovaUplata(clsProgrami P, clsClan C, DateTime datum)
        {
            string Dod = datum.Date.ToShortDateString();
            // The end date is P.Vreme months after the start, so Vreme 3 from day 15 gives day 15
            // three months later.
            string Ddo = datum.Date.AddMonths(P.Vreme).ToShortDateString();
            Programid = P.Id;
            Naziv = P.Naziv;
            Datumod = Dod;
            Datumdo = Ddo;
            Datumuplate = Dod;
            Vreme = P.Vreme;
            Brojtreninga = P.Brojtreninga;
            // Korisnikid, Grupaid and Varijanta are not set here and keep their current values.
            Brojdolazaka = 0;
            // Price times Popust divided by 100; for example, 2000 with Popust 90 gives 1800.
            Iznos = P.Cena * C.G.Popust / 100;
            Status = Program.eActive;
            Stanjeuplate = Program.eD;
            Tipgrupe = C.G.Tip;
        }

        private int PoslednjaUplata()
        {
            // The largest id in the whole table, not filtered by member.
            string sql = "select max(Id) from uplate";
            mydb db = new mydb();
            db.DataReader = db.ExecuteReader(sql);
            db.DataReader.Read();
            int Result = db.DataReader.GetInt32(0);
            db.DataReader.Close();
            return Result;
        }

        /// <summary>
        /// Returns zero when Brojtreninga is 0, meaning no visit limit, or when visits exceed it:
        /// 10 trainings with 12 visits gives 0.
        /// </summary>
        public int PreostaloDol()
        {
            int retVal = 0;
            if (Brojtreninga > 0)
            {
                retVal = Brojtreninga - Brojdolazaka;
                if (retVal < 0)
                    retVal = 0;
            }
            return retVal;
        }

        public int PreostaloDana()
        {
            int retVal = 0;
            if (Datumdo != "")
            {
                DateTime now = DateTime.Now;
                // Datumdo is parsed with the current culture, and Days truncates. If the end date
                // is tomorrow at midnight and it is now 10:00, the 14 hours left give 0.
                retVal = DateTime.Parse(Datumdo).Subtract(now).Days;
                if (retVal < 0)
                    retVal = 0;
            }
            return retVal;
        }

        public void Update()
        {
            // Every column except id is rewritten from the fields, so load the row with Find or
            // set all fields first.
            string sql = "update uplate set  Datumod='" + Esc(Fb.DatumSql(Datumod)) + "',Datumdo='" + Esc(Fb.DatumSql(Datumdo)) + "',Korisnikid='" +
                            Esc(Korisnikid) + "',Grupaid='" + Grupaid + "',Varijanta='" + Esc(Varijanta) + "',Programid='" +
                            Programid + "',Vremenskajedinica='" + Esc(Vremenskajedinica) + "',Vreme='" + Vreme + "',Brojtreninga='" +
                            Brojtreninga + "',Brojdolazaka='" + Brojdolazaka + "',Datumuplate='" +
                            Esc(Fb.DatumSql(Datumuplate)) + "',Iznos='" + Fb.ToDecimal(Iznos) + "',Status='" + Esc(Status) +
                            "',Stanjeuplate='" + Esc(Stanjeuplate) + "',Storno='" + Esc(Storno) + "',Tipgrupe='" + Esc(Tipgrupe) +
                            "',Brojfakture='" + Brojfakture + "' where id='" + Id + "'";
            mydb db = new mydb();
            // Turns each quoted 'null' text into a real SQL null before execution.
            sql = sql.Replace("'null'", "null");
            db.ExecuteNonQuery(sql);
        }
    }
}
