/*
 * Sets up a four-column grid style. Three headers come from resources for Program.culture, and the
 * fourth is fixed text.
 */
using System.Resources;

namespace FitnessManager
{
	public class dgsspecifikacije : clsDataGridStyle
	{
		public dgsspecifikacije()
		{
			string colnameBr, colnameDatumOd, colnameDatumDo;

			//inicijalizuj stil
			colnameBr = Program.rm.GetString("dgSpecifikacijeBr", Program.culture);
			colnameDatumOd = Program.rm.GetString("dgSpecifikacijeDatumOd", Program.culture);
			colnameDatumDo = Program.rm.GetString("dgSpecifikacijeDatumDo", Program.culture);

			// "Grupa" is a literal, not localized. It is also the only hidden column, placed after
			// the visible number and date columns.
			this.colnames = new string[]{colnameBr,
											colnameDatumOd,
											colnameDatumDo,
											"Grupa"};

			this.colwidths = new string[]{"",
											"",
											"",
											""};
			this.colformat = new string[]{"",
											"",
											"",
											""};
			this.colvisible = new bool[]{true,
											true,
											true,
											false};
			this.colalignments = new string[]{"",
											"",
											"",
											""};

	
		}
	}
}
