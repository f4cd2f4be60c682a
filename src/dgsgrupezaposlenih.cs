/*
 * Styles a three-column grid with id, Naziv and Cenasata headers taken from resources in
 * Program.culture.
 */
using System.Resources;

namespace FitnessManager
{
	public class dgsgrupezaposlenih : clsDataGridStyle
	{
		public dgsgrupezaposlenih()
		{
			//inicijalizuj stil
			string colnameId = Program.rm.GetString("dgGrupezaposlenihId", Program.culture);
			string colnameNaziv = Program.rm.GetString("dgGrupezaposlenihNaziv", Program.culture);
			string colnameCenasata = Program.rm.GetString("dgGrupezaposlenihCenasata", Program.culture);

			this.colnames = new string[]{colnameId,
											colnameNaziv,
											colnameCenasata};

			this.colwidths = new string[]{"",
											"",
											""};
			// As a .NET numeric format, "#0.00" keeps at least one integer digit and two decimals,
			// so 12.5 prints as 12.50.
			this.colformat = new string[]{"",
											"",
											"#0.00"};
			this.colvisible = new bool[]{false,
											true,
											true};
			this.colalignments = new string[]{"",
											"",
											"r"};

	
		}
	}
}
