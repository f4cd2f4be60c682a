/*
 * Builds the column style for a five-column grid, reading the headers from resources in
 * Program.culture. The remaining arrays are matched to the headers by position.
 */
using System.Resources;

namespace FitnessManager
{
	public class dgsgrupeclanova : clsDataGridStyle
	{
		public dgsgrupeclanova()
		{
			//inicijalizuj stil
			string colnameId = Program.rm.GetString("dgGrupeclanovaId", Program.culture);
			string colnameNaziv = Program.rm.GetString("dgGrupeclanovaNaziv", Program.culture);
			string colnameOpis = Program.rm.GetString("dgGrupeclanovaOpis", Program.culture);
			string colnameProcenat = Program.rm.GetString("dgGrupeclanovaProcenat", Program.culture);
			string colnameTipplacanja = Program.rm.GetString("dgGrupeclanovaTipplacanja", Program.culture);

			this.colnames = new string[]{colnameId,
											colnameNaziv,
											colnameOpis,
											colnameProcenat,
											colnameTipplacanja};

			this.colwidths = new string[]{"",
											"",
											"",
											"",
											""};
			this.colformat = new string[]{"",
											"",
											"",
											"",
											""};
			// The id column is hidden, while the Naziv, Opis, Procenat and Tipplacanja columns are
			// shown.
			this.colvisible = new bool[]{false,
											true,
											true,
											true,
											true};
			// Only the fourth column, Procenat, carries an alignment code, "r".
			this.colalignments = new string[]{"",
											"",
											"",
											"r",
											""};

	
		}
	}
}
