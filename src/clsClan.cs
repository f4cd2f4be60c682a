/*
 * Holds one record of the clanovi table in public fields and moves it to and from the database
 * through SQL text built with quotes doubled. Find fills the fields from a query joined with town
 * and group names and then loads the group object G. Update inserts or updates depending on Mode;
 * on insert with auto numbering it takes the next id from the brojac counter and writes it back
 * only after the row is stored. Clear resets the record fields between uses.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

namespace FitnessManager
{
	public class clsClan
	{
		//------------------ Properties ------------------
		public string Varijanta;

		public string		Id				= "";
		public string		Jmbg			= "";
		public string		Prezime			= "";
		public string		Ime				= "";
		public string		Datumrodjenja	= "";
		public string		Mestoid			= "";
		public string		Ulica			= "";
		public string		Broj			= "";
		public string		Telefon			= "";
		public int			Grupaid			= 0;
		public int			Uplataid		= 0;
		public string		Pol				= "";
		public string		Zelitrenera		= "";

		public string		Mesto			= "";
		public string		Grupa			= "";
		public string		Mode			= "";

		public clsGrupeKorisnika G = new clsGrupeKorisnika();
		//------------------------------------------------

		private static string Sql(string s)
		{
			// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
			// becomes O''Neil; null becomes an empty string.
			return s == null ? "" : s.Replace("'", "''");
		}
//-------------------------
		private string NewId()
		{
			int i=0;
			try
			{
				// Iz tabele 'brojac'
				mydb db = new mydb();
				// If the counter holds "41" the new id is "42"; an empty value leaves i at 0, and
				// a null result throws on ToString, is caught, and the method still returns "1".
				string s = db.ExecuteScalar("select memberid from brojac").ToString();
				if (s != "") i = int.Parse(s);
			}
			catch
			{
				string msg = Program.rm.GetString("msgErrClanNewId",Program.culture);
				Program.ShowError(msg);
			}
			i++; return i.ToString();
		}
        //-------------------------
        private void SaveId()
        {
            string strSql;

            try
            {
                // Matches the condition in Update, so the counter changes only when ids are auto
                // numbered; errors are shown, not rethrown.
                if (Program.Parameters.MemberIDAutoNumbering=="T")
                {
                    mydb db = new mydb();
                    strSql = "update brojac set memberid='"+Sql(Id)+"'";
                    db.ExecuteScalar(strSql);
                }
            }
            catch (Exception ex)
            {
                Program.ShowError(ex.Message);
            }
        }
//-------------------------
        public bool Update()
		{
			// Nov clan
			string strSql;
			// Only "Add" inserts; any other Mode, including the empty default, updates the row
			// whose id equals Id.
			if (Mode=="Add")
			{
                if (Program.Parameters.MemberIDAutoNumbering == "T") Id = NewId();
					// Positional insert, so values must follow the table's column order; the empty
					// literal fills the column that Find skips at index 10.
					strSql = 
						"insert into clanovi values ( '"+
						Sql(Id)+"','"+
						Sql(Jmbg)+"','"+
						Sql(Prezime)+"','"+
						Sql(Ime)+"','"+
						Fb.DatumSql(Datumrodjenja)+"','"+
						Sql(Mestoid)+"','"+
						Sql(Ulica)+"','"+
						Sql(Broj)+"','"+
						Sql(Telefon)+"','"+
						Grupaid+"','','"+
						Uplataid+"','"+
						Sql(Pol)+"','"+
						Sql(Zelitrenera)+"')"; 
			}
			else
			{
					strSql = 
						"update clanovi set "+
						"Jmbg='"+Sql(Jmbg)+"',"+ 
						"Prezime='"+Sql(Prezime)+"',"+ 
						"Ime='"+Sql(Ime)+"',"+ 
						"Datumrodjenja='"+Fb.DatumSql(Datumrodjenja)+"',"+ 
						"Mestoid='"+Sql(Mestoid)+"',"+ 
						"Ulica='"+Sql(Ulica)+"',"+ 
						"Broj='"+Sql(Broj)+"',"+ 
						"Telefon='"+Sql(Telefon)+"',"+ 
						"Grupaid='"+Grupaid+"',"+ 
						"Uplataid='"+Uplataid+"',"+ 
						"Pol='"+Sql(Pol)+"',"+ 
						"Zelitrenera='"+Sql(Zelitrenera)+"' "+ 
						"where id='"+Sql(Id)+"'";
			}

			mydb db = new mydb();

			// The duplicate check runs after the new id is chosen; on a duplicate nothing is
			// written and the counter is left as it was.
			if (Mode == "Add" && RowExists()) return false;

			// Any value written as the text null, quoted, is stored as SQL NULL instead.
			db.ExecuteNonQuery(strSql.Replace("'null'", "null"));
			if (Mode == "Add") SaveId();
			return true;

		}
//-------------------------
		private bool RowExists()
		{
			string strSql = "select * from clanovi where id='"+Sql(Id)+"'";
			string strMsg = Program.rm.GetString("msgErrClanRowExists",Program.culture);
			return Program.RowExists(strSql,strMsg);
		}
//-------------------------
		public void Delete(string ID)
		{
				string strSql = "delete from clanovi where id='"+Sql(ID)+"'";
				mydb db = new mydb();
				db.ExecuteNonQuery(strSql);
		}
//-------------------------
		public bool Find(string ID)
		{
			bool rv = false;
			string s;
			// Left joins keep members without a town or group; those rows return nulls at indexes
			// 14 and 15, which are read as empty names.
			s = "select c.*,m.naziv as mesto,g.naziv as grupa from clanovi c left join mesta m on c.mestoid=m.id left join grupe g on c.grupaid=g.id where c.id='"+Sql(ID.Trim())+"'";

			mydb b = new mydb();
			b.DataReader = b.ExecuteReader(s);
			if (b.DataReader.Read())
			{
				rv = true;
				// Only columns 4, 14 and 15 are checked for null; the others are read directly and
				// must hold values of the read type.
				Id				= b.DataReader.GetString (0);    
				Jmbg			= b.DataReader.GetString (1);    
				Prezime			= b.DataReader.GetString (2);    
				Ime				= b.DataReader.GetString (3);    
				Datumrodjenja	= b.DataReader.IsDBNull(4) ? "" : b.DataReader.GetDateTime (4).ToString();    
				Mestoid			= b.DataReader.GetString (5);    
				Ulica			= b.DataReader.GetString (6);    
				Broj			= b.DataReader.GetString (7);    
				Telefon			= b.DataReader.GetString (8);
				// Read as a 16-bit integer; index 10 is skipped because no field holds it.
				Grupaid			= b.DataReader.GetInt16(9);
				Uplataid		= b.DataReader.GetInt32(11);
				Pol				= b.DataReader.GetString (12);    
				Zelitrenera		= b.DataReader.GetString (13);    
				Mesto			= b.DataReader.IsDBNull(14) ? "" : b.DataReader.GetString (14);    
				Grupa			= b.DataReader.IsDBNull(15) ? "" : b.DataReader.GetString (15);    
				G.Find(Grupaid.ToString());
			}
			// When no row matches, the fields keep their earlier values and false is returned.
			b.DataReader.Close();
			return rv;
		}
//-------------------------
		public void Clear()
		{
			// Mode, Varijanta and G are not reset here.
			Id				= "";
			Jmbg			= "";
			Prezime			= "";
			Ime				= "";
			Datumrodjenja	= "";
			Mestoid			= "";
			Ulica			= "";
			Broj			= "";
			Telefon			= "";
			Grupaid			= 0;
			Uplataid		= 0;
			Pol				= "";
			Zelitrenera		= "";
			Mesto			= "";
			Grupa			= "";
		}
//-------------------------
        public void OdjaviKorisnika(string Dolazakid)
        {
            DateTime d = DateTime.Now;
            string strSql;
            mydb db;

            // Stores only the current local time of day, formatted by the current culture, as the
            // leave time of that arrival row.
            strSql = "update dolasci set vremeodlaska='"+d.ToShortTimeString()+"' where id='"+Sql(Dolazakid)+"'";
            db = new mydb();
            db.ExecuteNonQuery(strSql);
        }
    }
}
