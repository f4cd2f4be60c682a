/*
 * Sets up a two-column grid style whose headers come from resources in Program.culture. The id
 * column is hidden and only the Naziv column is shown.
 */
using System.Resources;

namespace FitnessManager
{
	public class dgsmesta : clsDataGridStyle
	{
		public dgsmesta()
		{

			//inicijalizuj stil
			string colnameId = Program.rm.GetString("dgMestaId", Program.culture);
			string colnameNaziv = Program.rm.GetString("dgMestaNaziv", Program.culture);

			this.colnames = new string[]{colnameId,
											colnameNaziv};

			this.colwidths = new string[]{"",
											""};
			this.colformat = new string[]{"",
											""};
			this.colvisible = new bool[]{false,
											true};
			this.colalignments = new string[]{"",
											""};
	
		
		}
	}
}
