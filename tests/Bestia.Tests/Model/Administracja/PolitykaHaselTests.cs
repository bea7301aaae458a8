/*
 * Each test gets a fresh class instance, so the constructor prepares the shared database and logs
 * in before every test. The first test takes the policy object from the default entry of the tree
 * item's menu, sets it, validates and saves it, then checks that a new instance reads the stored
 * values. The second test checks the validation limits. The third test moves the stored row aside
 * with plain SQL, so the policy validates from its defaults, and puts the row back in a finally
 * block.
 */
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
			// Ustaw creates and migrates the shared database only on its first call. When the
			// program's connection string points anywhere else, it switches it and refreshes the
			// cached rights.
			BazaModelu.Ustaw();
			// If this login fails, every test in the class fails while it is being constructed,
			// before any policy is touched.
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
		}

		[Fact]
		public void Polityka_hasel_zapisana_wraca_z_bazy()
		{
			PozycjaPolitykaHasel pozycja = new PozycjaPolitykaHasel();
			// WykonajMenu returns an object that is cast here; any other type would throw
			// InvalidCastException.
			PolitykaHasel polityka = (PolitykaHasel)pozycja.WykonajMenu(pozycja.MenuPozycji.PodajDomyslne());
			polityka.Wymuszaj = true;
			polityka.CzyGrupaHistorii = true;
			polityka.DlugoscHistorii = 8;
			polityka.CzyGrupaZlozonosci = false;
			polityka.CzyGrupaBlokady = false;
			// The complexity, lockout and expiry-warning groups are switched off, so only the
			// history group and its length go to the database.
			polityka.CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem = false;
			Assert.True(polityka.WeryfikujDane());
			Assert.True(polityka.ZapiszDane());

			// The fresh instance gets its values from the database alone, so these asserts show
			// what ZapiszDane actually stored.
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
			// Properties[0] of each Error names the property at fault. Comparing whole arrays also
			// proves that MinDlugosc is the only error, so the maximum history length passed.
			Assert.Equal(new[] { "MinDlugosc" },
				polityka.ErrorList.Cast<Error>().Select(b => b.Properties[0]).ToArray());
		}

		/// <summary>Without the policy's row in the database the policy is checked with its defaults: enforced, it needs a group.</summary>
		[Fact]
		public void Polityka_bez_wiersza_w_bazie_sprawdza_sie_z_wartosciami_domyslnymi()
		{
			// Retyping the row with ph_Typ 0 hides it from the policy, so the constructor falls
			// back to its defaults. The finally block restores the row even when an assertion
			// throws.
			TestServer.Sql("UPDATE ad_PolitykaHasel SET ph_Typ = 9 WHERE ph_Typ = 0");
			try
			{
				PolitykaHasel polityka = new PolitykaHasel();
				Assert.True(polityka.WeryfikujDane());
				polityka.Wymuszaj = true;
				// Enforcement with none of the groups switched on fails, and the only reported
				// property is CzyGrupaHistorii.
				Assert.False(polityka.WeryfikujDane());
				Assert.Equal(new[] { "CzyGrupaHistorii" }, polityka.ErrorList.Cast<Error>().Select(b => b.Properties[0]).ToArray());
			}
			finally
			{
				TestServer.Sql("UPDATE ad_PolitykaHasel SET ph_Typ = 0 WHERE ph_Typ = 9");
			}
		}
	}
}
