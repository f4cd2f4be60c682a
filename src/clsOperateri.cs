/*
 * Keeps one operateri row in public fields and writes it with SQL built by concatenation, each
 * value first passed through Esc. Update inserts or updates according to Mode and skips an insert
 * when RowExists finds the user id. Find loads the fields by user id, and Delete asks
 * DeleteGranted first.
 */
using System;
using System.Resources;
using FirebirdSql.Data.FirebirdClient;

namespace FitnessManager
{
	
	public class clsOperateri
	{
		public string UserId = "";
		public string Pwd = "";
		public int Osobljeid = 0;
		public string Grupa = "";
		public string Mode;	//Add or Edit
				
		public void Update()
		{

		string sql;

			// Any Mode other than "Add", including null, takes the update branch.
			if (Mode == "Add")
				sql = " insert into operateri values ('" +
						Esc(UserId) +
						"','" +
						Esc(Pwd) +
						"','" +
                        "0" +
                        "','" +
						Esc(Grupa) +
						"')";
			else	//edit
				sql = " update operateri set " +
						"userid='" + Esc(UserId) + "'," +
						"pwd='" + Esc(Pwd) + "'," +
						"grupa='" + Esc(Grupa) + "' where " + 
						"userid='" + Esc(UserId) +
						"'"; 

			// This check runs only after the SQL is built. An insert for an existing user id
			// returns without writing anything.
			if ((Mode == "Add") && RowExists()) //dup row not allowed
				return;

			mydb db = new mydb();
			db.ExecuteNonQuery(sql);
		
		}
		private bool RowExists()
		{
		string sql = " select o.*,z.ime "  +
				" from operateri  o left join osoblje  z on o.osobljeid=z.id " +
				" where userid = '" + Esc(UserId) + "'";

		string errmsg = Program.rm.GetString("msgErrOperateriRowExists", Program.culture);

			return (Program.RowExists(sql, errmsg));
			
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside its quoted literal, turning a'b into
		/// a''b. A null value is returned as null.
		/// </summary>
		private static string Esc(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}


		public void Delete(string Id)
		{
			if (DeleteGranted(Id))
			{
				string sql = "delete from operateri where userid='" + Esc(Id) + "'";
				mydb db = new mydb();
				db.ExecuteNonQuery(sql);
			}
			else
			{
				string errmsg = Program.rm.GetString("msgErrOperateriDelete", Program.culture);
				Program.ShowError(errmsg);
			}
			
		}

		public void Find(string idbroj)
		{

		if(idbroj == "0") //ovo se smatra nevalidnim u prethodnoj varijanti
			return;

		string sql;

		mydb db = new mydb();

			sql = "select * from operateri where userid='" + Esc(idbroj) + "'";
			db.DataReader = db.ExecuteReader(sql);
			db.DataReader.Read();
			// Columns are read by position (0, 1 and 3) from the first row of select *, and column
			// 2 is skipped.
			UserId = db.DataReader.GetString(0);
			Pwd = db.DataReader.GetString(1);
			Grupa = db.DataReader.GetString(3);
			db.DataReader.Close();


		}

		public bool DeleteGranted(string Id)
		{
		//ne sme se obrisati poslednji administrator
			bool deleteGranted = true;
			string sql;

			mydb db = new mydb();
			sql = "select grupa from operateri where userid='" + Esc(Id) + "'";
			db.DataReader = db.ExecuteReader(sql);
			db.DataReader.Read();
			// Only a group "A" row triggers the count. With two such rows the count is 2 and
			// deletion stays granted; with one it is refused.
			if (db.DataReader.GetString(0) == "A")
			{
				
				sql = "select count(*) from operateri where grupa='A'";
				db.Scalar = db.ExecuteScalar(sql);
				if (db.Scalar.ToString() == "1")
				{
					deleteGranted = false;
				}
			}

			db.DataReader.Close();
			return deleteGranted;
			
		}
		
		
	}
}
