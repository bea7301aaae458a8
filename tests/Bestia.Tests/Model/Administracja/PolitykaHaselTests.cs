using System.Linq;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Administracja.Drzewko;
using Model.Common;
using Xunit;

namespace Bestia.Tests.Model.Administracja
{
	/// <summary>
	/// The password policy the administration tree opens (PozycjaPolitykaHasel), saved by the
	/// administrator and read back on the SQL Server stand-in.
	/// </summary>
	[Collection("Database")]
	public class PolitykaHaselTests
	{
		public PolitykaHaselTests()
		{
			BazaModelu.Ustaw();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
		}

		[Fact]
		public void Polityka_hasel_zapisana_wraca_z_bazy()
		{
			PozycjaPolitykaHasel pozycja = new PozycjaPolitykaHasel();
			PolitykaHasel polityka = (PolitykaHasel)pozycja.WykonajMenu(pozycja.MenuPozycji.PodajDomyslne());
			polityka.Wymuszaj = true;
			polityka.CzyGrupaHistorii = true;
			polityka.DlugoscHistorii = 8;
			polityka.CzyGrupaZlozonosci = false;
			polityka.CzyGrupaBlokady = false;
			polityka.CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem = false;
			Assert.True(polityka.WeryfikujDane());
			Assert.True(polityka.ZapiszDane());

			PolitykaHasel odczytana = new PolitykaHasel();
			Assert.True(odczytana.Wymuszaj);
			Assert.True(odczytana.CzyGrupaHistoriiEnabled);
			Assert.Equal(8, odczytana.DlugoscHistorii);
			Assert.False(odczytana.CzyGrupaZlozonosciEnabled);
		}

		[Fact]
		public void Granice_polityki_przepuszczaja_najdluzsza_historie_a_zatrzymuja_zerowa_dlugosc_hasla()
		{
			PolitykaHasel polityka = new PolitykaHasel();
			polityka.DlugoscHistorii = PolitykaHasel.MAKS_DLUGOSC_HISTORII_HASEL;
			polityka.MinDlugosc = 0;

			Assert.False(polityka.WeryfikujDane());
			Assert.Equal(new[] { "MinDlugosc" },
				polityka.ErrorList.Cast<Error>().Select(b => b.Properties[0]).ToArray());
		}
	}
}
