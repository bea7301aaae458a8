namespace Bestia
{
	public partial class MainForm
	{
		partial void DodajNawigatorKomunikacji()
		{
			DodajNawigator(new Widok.Komunikacja.KomunikacjaStaticNavigator(), new Model.Komunikacja.Drzewko.Drzewko());
		}
	}
}
