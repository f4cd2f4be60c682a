namespace FitnessManager
{
	public class clsZaposleni
	{
		public int Id = 0;
		public int Grupazaposleniid = 0;
		public bool Find(string ID) { return false; }
	}
}
