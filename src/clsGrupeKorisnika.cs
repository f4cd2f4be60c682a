using System;

namespace FitnessManager
{
	/// <summary>
	/// A member group (table grupe): Popust is the percentage of the price that its members pay,
	/// Tip how they pay ("U" in advance, "N" afterwards).
	/// </summary>
	public class clsGrupeKorisnika
	{
		public const string tipUnapred = "U";
		public const string tipNaknadno = "N";

		public int Id = 0;
		public string Naziv = "";
		public string Opis = "";
		public decimal Popust = 100;
		public string Tip = tipUnapred;
		public string Mode = "";	//Add or Edit

		/// <summary>
		/// A member without a group pays the full price in advance.
		/// </summary>
		public bool Find(string ID)
		{
			Id = 0; Naziv = ""; Opis = ""; Popust = 100; Tip = tipUnapred;
			bool rv = false;
			mydb db = new mydb();
			db.DataReader = db.ExecuteReader("select id, naziv, opis, procenat, tipplacanja from grupe where id = @p0", int.Parse(ID));
			if (db.DataReader.Read())
			{
				rv = true;
				Id = db.DataReader.GetInt32(0);
				Naziv = db.DataReader.GetString(1);
				Opis = db.DataReader.GetString(2);
				Popust = db.DataReader.GetDecimal(3);
				Tip = db.DataReader.GetString(4);
			}
			db.DataReader.Close();
			return rv;
		}

		public bool Update()
		{
			mydb db = new mydb();
			if (Program.RowExists("select id from grupe where naziv = @p0 and id <> @p1",
				Program.rm.GetString("msgErrGrupeKorisnikaRowExists", Program.culture), Naziv, Mode == "Add" ? 0 : Id))
				return false;
			if (Mode == "Add")
				db.ExecuteNonQuery("insert into grupe (naziv, opis, procenat, tipplacanja) values (@p0, @p1, @p2, @p3)", Naziv, Opis, Popust, Tip);
			else
				db.ExecuteNonQuery("update grupe set naziv = @p0, opis = @p1, procenat = @p2, tipplacanja = @p3 where id = @p4", Naziv, Opis, Popust, Tip, Id);
			return true;
		}

		/// <summary>
		/// A group that members belong to stays.
		/// </summary>
		public bool Delete(string ID)
		{
			mydb db = new mydb();
			if (Convert.ToInt32(db.ExecuteScalar("select count(*) from clanovi where grupaid = @p0", int.Parse(ID))) > 0)
			{
				Program.ShowError(Program.rm.GetString("msgErrGrupeKorisnikaBrisanje", Program.culture));
				return false;
			}
			db.ExecuteNonQuery("delete from grupe where id = @p0", int.Parse(ID));
			return true;
		}
	}
}
