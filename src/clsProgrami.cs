namespace FitnessManager
{
	public class clsProgrami
	{
		public int Id = 0;
		public string Naziv = "";
		public int Vreme = 0;
		public int Brojtreninga = 0;
		public decimal Cena = 0;
	}
}
