/*
 * Loads, saves and deletes one employee row of osoblje. Mode chooses between insert and update,
 * and either one runs only after a check for the same name.
 */
using System;

namespace FitnessManager
{
	/// <summary>
	/// An employee (table osoblje); Aktivan is "D" or "N".
	/// </summary>
	public class clsZaposleni
	{
		public int Id = 0;
		public string Ime = "";
		public int Grupazaposleniid = 0;
		public string Aktivan = "D";
		public string Mode = "";	//Add or Edit

		public bool Find(string ID)
		{
			// When no row matches, the fields keep whatever they held before.
			bool rv = false;
			mydb db = new mydb();
			db.DataReader = db.ExecuteReader("select id, ime, grupazaposleniid, aktivan from osoblje where id = @p0", ID);
			if (db.DataReader.Read())
			{
				rv = true;
				// The id is converted from whatever type the reader returns, and a null group id
				// becomes 0.
				Id = Convert.ToInt32(db.DataReader.GetValue(0));
				Ime = db.DataReader.GetString(1);
				Grupazaposleniid = db.DataReader.IsDBNull(2) ? 0 : db.DataReader.GetInt32(2);
				Aktivan = db.DataReader.GetString(3);
			}
			db.DataReader.Close();
			return rv;
		}

		public bool Update()
		{
			mydb db = new mydb();
			// In Edit mode the row's own id is excluded, so keeping the same name passes; a
			// duplicate shows the message and nothing is saved.
			if (Program.RowExists("select id from osoblje where ime = @p0 and id <> @p1",
				Program.rm.GetString("msgErrZaposleniRowExists", Program.culture), Ime, Mode == "Add" ? "" : Id.ToString()))
				return false;
			if (Mode == "Add")
				db.ExecuteNonQuery("insert into osoblje (ime, grupazaposleniid, aktivan) values (@p0, @p1, @p2)", Ime, Grupazaposleniid, Aktivan);
			else
				db.ExecuteNonQuery("update osoblje set ime = @p0, grupazaposleniid = @p1, aktivan = @p2 where id = @p3", Ime, Grupazaposleniid, Aktivan, Id.ToString());
			return true;
		}

		public void Delete(string ID)
		{
			mydb db = new mydb();
			db.ExecuteNonQuery("delete from osoblje where id = @p0", ID);
		}
	}
}
