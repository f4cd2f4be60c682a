/*
 * Defines the grid columns for a table of a date plus arrival and departure times, taking the
 * three visible headers from the resource manager in Program.culture.
 */
using System.Resources;

namespace FitnessManager
{
	public class dgsdolasci : clsDataGridStyle
	{
		public dgsdolasci()
		{
			//inicijalizuj stil
			string colnameDatum = Program.rm.GetString("dgDolasciDatum", Program.culture);
			string colnameVremeDolaska = Program.rm.GetString("dgDolasciVremeDolaska", Program.culture);
			string colnameVremeOdlaska = Program.rm.GetString("dgDolasciVremeOdlaska", Program.culture);
			
			// The Id header is a literal, not a resource, and its column is hidden. Each following
			// array holds one entry per header, in the same order.
			this.colnames = new string[]{"Id",
											colnameDatum,
											colnameVremeDolaska,
											colnameVremeOdlaska};

			this.colwidths = new string[]{"",
											"",
											"",
											""};
			this.colformat = new string[]{"",
											"",
											"",
											""};
			this.colvisible = new bool[]{false,
											true,
											true,
											true};
			this.colalignments = new string[]{"",
											"",
											"",
											"r"};

	
		}
	}
}
