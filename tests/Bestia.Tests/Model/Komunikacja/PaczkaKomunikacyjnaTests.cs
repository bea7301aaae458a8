using System;
using System.Data.SqlClient;
using Model.Administracja;
using Model.Common;
using Model.Komunikacja;
using Velletec.Library.DbWrapper;
using Xunit;
using KomunikacjaModelu = Model.Komunikacja.Komunikacja;

namespace Bestia.Tests.Model.Komunikacja
{
	/// <summary>
	/// A communication package with a component (an SQL script for the units) put into the working
	/// box on the SQL Server stand-in and read back from it.
	/// </summary>
	[Collection("Database")]
	public class PaczkaKomunikacyjnaTests
	{
		public PaczkaKomunikacyjnaTests()
		{
			BazaModelu.Ustaw();
			// The sender of a package is the licensed unit: test data behind the licence step, no key.
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
		}

		[Fact]
		public void Paczka_ze_skladnikiem_wraca_ze_skrzynki_roboczej()
		{
			PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Skrypt sql", true, true, true);
			paczka.Opis = "Skrypt aktualizacyjny dla bazy danych";
			paczka.WymagajPrzetworzenia = true;
			Guid odbiorca = Guid.NewGuid();
			paczka.DodajOdbiorce(odbiorca);
			SkryptSkladnik skrypt = new SkryptSkladnik();
			skrypt.Tekst = "UPDATE kom_Konfiguracja SET kon_OkresSynchronizacji = 5\nGO";
			paczka.DodajSkladnik(skrypt);

			Guid id = KomunikacjaModelu.Instance.Skrzynka.DodajWiadomoscDoRoboczej(paczka);
			PaczkaKomunikacyjna odczytana = KomunikacjaModelu.Instance.Skrzynka.PobierzPaczke(id);

			Assert.Equal("Skrypt sql", odczytana.Nazwa);
			Assert.Equal("Skrypt aktualizacyjny dla bazy danych", odczytana.Opis);
			Assert.True(odczytana.WymagajPrzetworzenia);
			Assert.Single(odczytana.Skladniki);
			SkryptSkladnik odczytanySkrypt = Assert.IsType<SkryptSkladnik>(odczytana.Skladniki[0]);
			Assert.Equal(skrypt.Tekst, odczytanySkrypt.Tekst);
			SqlCommand cmd = new SqlCommand("SELECT di_Do FROM kom_DaneInfo WHERE di_dn_ID = @id", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", id);
			Assert.Equal(odbiorca.ToString(), cmd.ExecuteScalar().ToString(), true);
		}
	}
}
