using System;

namespace FitnessManager
{
	/// <summary>
	/// A program of the catalogue (table programi); Vreme is its length in months.
	/// </summary>
	public class clsProgrami
	{
		public int Id = 0;
		public string Naziv = "";
		public string Opis = "";
		public string Kategorija = "";
		public int Vreme = 0;
		public int Brojtreninga = 0;
		public decimal Cena = 0;
		public string Mode = "";	//Add or Edit

		/// <summary>
		/// This method does not reset the fields. When no row is found, the fields keep whatever
		/// they held before.
		/// </summary>
		public bool Find(string ID)
		{
			bool rv = false;
			mydb db = new mydb();
			// The column brojmeseci is read into Vreme.
			db.DataReader = db.ExecuteReader("select id, naziv, opis, kategorija, brojmeseci, brojtreninga, cena from programi where id = @p0", int.Parse(ID));
			if (db.DataReader.Read())
			{
				rv = true;
				Id = db.DataReader.GetInt32(0);
				Naziv = db.DataReader.GetString(1);
				Opis = db.DataReader.GetString(2);
				Kategorija = db.DataReader.GetString(3);
				Vreme = db.DataReader.GetInt32(4);
				Brojtreninga = db.DataReader.GetInt32(5);
				Cena = db.DataReader.GetDecimal(6);
			}
			db.DataReader.Close();
			return rv;
		}

		/// <summary>
		/// Adds or edits the program; a name that another program has already is refused.
		/// </summary>
		public bool Update()
		{
			mydb db = new mydb();
			// The program's own id is excluded from the check. For a new program, 0 is passed, so
			// any program with the same name refuses it.
			if (Program.RowExists("select id from programi where naziv = @p0 and id <> @p1",
				Program.rm.GetString("msgErrProgramiRowExists", Program.culture), Naziv, Mode == "Add" ? 0 : Id))
				return false;
			if (Mode == "Add")
				db.ExecuteNonQuery("insert into programi (naziv, opis, kategorija, brojmeseci, brojtreninga, cena) values (@p0, @p1, @p2, @p3, @p4, @p5)",
					Naziv, Opis, Kategorija, Vreme, Brojtreninga, Cena);
			else
				db.ExecuteNonQuery("update programi set naziv = @p0, opis = @p1, kategorija = @p2, brojmeseci = @p3, brojtreninga = @p4, cena = @p5 where id = @p6",
					Naziv, Opis, Kategorija, Vreme, Brojtreninga, Cena, Id);
			return true;
		}

		/// <summary>
		/// A program that packages were sold of stays.
		/// </summary>
		public bool Delete(string ID)
		{
			mydb db = new mydb();
			// Any package that refers to the program blocks deletion, whatever that package's
			// status.
			if (Convert.ToInt32(db.ExecuteScalar("select count(*) from uplate where programid = @p0", int.Parse(ID))) > 0)
			{
				Program.ShowError(Program.rm.GetString("msgErrProgramiBrisanje", Program.culture));
				return false;
			}
			db.ExecuteNonQuery("delete from programi where id = @p0", int.Parse(ID));
			return true;
		}
	}
}
