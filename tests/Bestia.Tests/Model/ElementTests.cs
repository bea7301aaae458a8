/*
 * Both tests create DefinicjaCechyJST objects on the shared database and count stored rows by code
 * with plain SQL. The first test saves a new definition, reads it back as existing, renames it and
 * saves again. The row count shows that the second save updated the row rather than inserting one.
 * The second test shows that validation errors block the save and write nothing, and that the save
 * succeeds once the missing values are set.
 */
using System;
using System.Data.SqlClient;
using Model.Administracja;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model
{
	/// <summary>
	/// The domain base Element on the SQL Server stand-in, through a domain class of the program
	/// (DefinicjaCechyJST over its wrapper DBDefinicjaCechyJST), on the program's own schema.
	/// </summary>
	[Collection("Database")]
	public class ElementTests
	{
		public ElementTests()
		{
			BazaModelu.Ustaw();
		}

		private static int LiczbaDefinicji(string kod)
		{
			SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM ad_CechaDefinicja WHERE ced_Kod = @kod", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@kod", kod);
			return Convert.ToInt32(cmd.ExecuteScalar());
		}

		private static Guid RodzajCechy()
		{
			// The saves below succeed only if the feature-type dictionary has an entry with the
			// code "numeryczna".
			return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.SLOWNIK_TYP_CECHY, "numeryczna");
		}

		[Fact]
		public void Nowy_obiekt_zapisuje_sie_i_wraca_z_bazy_jako_istniejacy()
		{
			DefinicjaCechyJST nowa = new DefinicjaCechyJST(Guid.Empty);
			Assert.True(nowa.IsNew);
			// Passing Guid.Empty still produces a new, non-empty ID before anything is saved.
			Assert.NotEqual(Guid.Empty, nowa.ID);
			nowa.Nazwa = "Liczba mieszkańców";
			nowa.Kod = "LM";
			nowa.SloTypId = RodzajCechy();

			Assert.True(nowa.ZapiszDane());
			Assert.False(nowa.IsNew);
			// After a successful save the object counts as neither new nor changed.
			Assert.False(nowa.IsDirty);

			DefinicjaCechyJST odczytana = new DefinicjaCechyJST(nowa.ID);
			Assert.False(odczytana.IsNew);
			Assert.Equal("Liczba mieszkańców", odczytana.Nazwa);
			Assert.Equal("LM", odczytana.Kod);

			odczytana.Nazwa = "Ludność";
			Assert.True(odczytana.IsDirty);
			Assert.True(odczytana.ZapiszDane());
			Assert.Equal("Ludność", new DefinicjaCechyJST(nowa.ID).Nazwa);
			// One row with this code shows that the second save was an update.
			Assert.Equal(1, LiczbaDefinicji("LM"));
		}

		[Fact]
		public void Bledy_weryfikacji_wstrzymuja_zapis_az_do_poprawienia()
		{
			DefinicjaCechyJST definicja = new DefinicjaCechyJST(Guid.Empty);
			definicja.Kod = "BEZNAZWY";

			Assert.False(definicja.ZapiszDane());
			// Both errors disappear once Nazwa and SloTypId are set. Until then the object stays
			// new and no row exists.
			Assert.Equal(2, definicja.ErrorList.Count);
			Assert.True(definicja.IsNew);
			Assert.Equal(0, LiczbaDefinicji("BEZNAZWY"));

			definicja.Nazwa = "Powierzchnia";
			definicja.SloTypId = RodzajCechy();
			Assert.True(definicja.ZapiszDane());
			Assert.Equal(0, definicja.ErrorList.Count);
			// The error list is cleared on the successful save.
			Assert.Equal(1, LiczbaDefinicji("BEZNAZWY"));
		}
	}
}
