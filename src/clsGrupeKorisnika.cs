namespace FitnessManager
{
	public class clsGrupeKorisnika
	{
		public decimal Popust = 100;
		public string Tip = "";
		public bool Find(string ID) { return false; }
	}
}
