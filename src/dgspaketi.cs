/*
 * Defines a seven-column grid style with headers loaded from resources for Program.culture,
 * including the payment date column. Each array below keeps one entry per header, in order.
 */
using System.Resources;

namespace FitnessManager
{
	public class dgspaketi : clsDataGridStyle
	{
		public dgspaketi()
		{

			string colnameId = Program.rm.GetString("dgPaketiId", Program.culture);
			string colnameStatus = Program.rm.GetString("dgPaketiStatus", Program.culture);
			string colnameProgram = Program.rm.GetString("dgPaketiProgram", Program.culture);
            string colnameDatumUplate = Program.rm.GetString("dgPaketiDatumUplate", Program.culture);
			string colnameDatumOd = Program.rm.GetString("dgPaketiDatumOd", Program.culture);
			string colnameDatumDo = Program.rm.GetString("dgPaketiDatumDo", Program.culture);
			string colnameStatusUplate = Program.rm.GetString("dgPaketiStatusUplate", Program.culture);

			this.colnames = new string[]{colnameId,
											colnameStatus,
											colnameProgram,
                                            colnameDatumUplate,
											colnameDatumOd,
											colnameDatumDo,
											colnameStatusUplate};

			// Adding a column means adding an entry at the same position in all five arrays, as is
			// done here for the DatumUplate column.
			this.colwidths = new string[]{"",
											"",
											"",
											"",
											"",
											"",
											""};
			this.colformat = new string[]{"",
											"",
											"",
											"",
											"",
											"",
											""};
			// Only the id column is hidden. Status, program, the three date columns and payment
			// status are all shown.
			this.colvisible = new bool[]{false,
											true,
											true,
											true,
											true,
											true,
											true};
			this.colalignments = new string[]{"",
											"",
											"",
											"",
											"",
											"",
											""};

	
		}
	}
}
