/*
 * Fills the grid style for the main arrivals list with seven columns: six captions read from the
 * resources in Program.culture, then a hidden DolazakId column. The query must return its columns
 * in this order.
 */
using System.Resources;

namespace FitnessManager
{
	public class dgsmain : clsDataGridStyle
	{
		public void Load()
		{
			//inicijalizuj stil
			string colnameClanId = Program.rm.GetString("dgMainClanId", Program.culture);
			string colnamePrezime = Program.rm.GetString("dgMainPrezime", Program.culture);
			string colnameIme = Program.rm.GetString("dgMainIme", Program.culture);
			string colnameProgram = Program.rm.GetString("dgMainProgram", Program.culture);
			string colnameVremedolaska = Program.rm.GetString("dgMainVremedolaska", Program.culture);
			string colnameVremeodlaska = Program.rm.GetString("dgMainVremeodlaska", Program.culture);

			this.colnames = new string[]{colnameClanId,
											colnamePrezime,
											colnameIme,
											colnameProgram,
											colnameVremedolaska,
											colnameVremeodlaska,
											"DolazakId"};

			// Empty widths, formats and alignments leave the grid's defaults in place.
			this.colwidths = new string[]{"","","","","","",""};
			this.colformat = new string[]{"","","","","","",""};
			this.colvisible = new bool[]{true,true,true,true,true,true,false};
			this.colalignments = new string[]{"","","","","","",""};
		}
	}
}
