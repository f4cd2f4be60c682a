using System;
using System.Windows.Forms;

namespace FitnessManager
{
	public class frmReports : System.Windows.Forms.Form
	{
		public void rptPazar(string Datum1, string Datum2) { }
		public void rptUplateGrupno(string Datum1, string Datum2) { }
		public void rptDolasciClanova(string Datum1, string Datum2) { }
		public void rptNoviClanovi(string Datum1, string Datum2) { }
		public void rptNoviClanoviStatistika(string Datum1, string Datum2) { }
		public void rptDolasciPoMesecima(string Datum1, string Datum2) { }
		public void rptDolasciPoDanima(string Datum1, string Datum2) { }
		public void rptDolasciPoSatima(string Datum1, string Datum2) { }
		public void rptStrukturaPoGodinama(string Datum1, string Datum2) { }
		public void rptStrukturaPoPolu() { }
		public void rptClanovi(string Datum) { }
		public void rptRodjendan(DateTime Datum) { }
	}
}
