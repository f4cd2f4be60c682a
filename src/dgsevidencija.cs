/*
 * Sets up a five-column grid style and loads every header from resources for Program.culture. Each
 * array below holds one entry per header, in the same order.
 */
using System.Resources;

namespace FitnessManager
{
	public class dgsevidencija : clsDataGridStyle
	{
		public dgsevidencija()
		{
			//inicijalizuj stil
			string colnameId = Program.rm.GetString("dgEvidencijaId", Program.culture);
			string colnameIme = Program.rm.GetString("dgEvidencijaIme", Program.culture);
			string colnameVremeOd = Program.rm.GetString("dgEvidencijaVremeOd", Program.culture);
			string colnameVremeDo = Program.rm.GetString("dgEvidencijaVremeDo", Program.culture);
			string colnameMinuti = Program.rm.GetString("dgEvidencijaMinuti", Program.culture);
			
			this.colnames = new string[]{colnameId,
											colnameIme,
											colnameVremeOd,
											colnameVremeDo,
											colnameMinuti};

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
			// Only the first column, the id, is hidden. The width, format and alignment arrays
			// hold empty strings for every column.
			this.colvisible = new bool[]{false,
											true,
											true,
											true,
											true};
			this.colalignments = new string[]{"",
											"",
											"",
											"",
											""};


	
		}
	}
}
