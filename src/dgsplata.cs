/*
 * Styles a three-column grid whose headers, BrObr, DatumOd and DatumDo, come from resources for
 * Program.culture.
 */
using System.Resources;

namespace FitnessManager
{
	public class dgsplata : clsDataGridStyle
	{
		public dgsplata()
		{
			//inicijalizuj stil
			string colnameBrObr = Program.rm.GetString("dgPlataBrObr", Program.culture);
			string colnameDatumOd = Program.rm.GetString("dgPlataDatumOd", Program.culture);
			string colnameDatumDo = Program.rm.GetString("dgPlataDatumDo", Program.culture);
		

			this.colnames = new string[]{colnameBrObr,colnameDatumOd,colnameDatumDo};

			this.colwidths = new string[]{"","",""};
			this.colformat = new string[]{"","",""};

			// Every column is visible here, which makes this the only style in this set with no
			// hidden column.
			this.colvisible = new bool[]{true,true,true};
			this.colalignments = new string[]{"","",""};

	
		}
	}
}
