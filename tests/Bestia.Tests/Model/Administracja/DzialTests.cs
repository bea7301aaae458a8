/*
 * Model-level tests of divisions and chapters of the budget classification, each pointing
 * RozporzadzenieID at a freshly saved approved regulation. They check that a saved division
 * appears in the hierarchical list. They check that Kopiuj yields a version with the same ConstID
 * whose start date is validated against the earlier version's span. They also check that a chapter
 * saved with DBNull remarks can be copied.
 */
using System;
using System.Data;
using System.Linq;
using DBWrapper.ACL;
using Model.Administracja;
using Xunit;

namespace Bestia.Tests.Model.Administracja
{
	/// <summary>
	/// Divisions of the budget classification (ListaDzialow behind the tree's "Lista działów"):
	/// added under a regulation and listed, then the next version of a division and of a chapter.
	/// </summary>
	[Collection("Database")]
	public class DzialTests
	{
		public DzialTests()
		{
			// Each test runs logged in as sysadmin on the model's test database.
			BazaModelu.Ustaw();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
		}

		private static Guid Rozporzadzenie()
		{
			Rozporzadzenie r = new Rozporzadzenie(Guid.Empty);
			r.DziennikUstaw = "Dz.U. 2024 poz. 1";
			// The regulation is saved with the approved status's ID.
			r.StatusID = global::Model.Administracja.Rozporzadzenie.GuidStatusuZatwierdzonego;
			Assert.True(r.ZapiszDane());
			return r.ID;
		}

		private static Dzial Dodaj(ListaDzialow lista, Guid rozporzadzenie, string symbol)
		{
			// The division comes from the list's Dodaj and is not saved here; callers validate or
			// save it themselves.
			Dzial dzial = (Dzial)lista.Dodaj();
			dzial.RozporzadzenieID = rozporzadzenie;
			dzial.Symbol = symbol;
			dzial.Tekst = "Dział " + symbol;
			return dzial;
		}

		[Fact]
		public void Dzial_dodany_jest_na_liscie_dzialow()
		{
			Dzial dzial = Dodaj(new ListaDzialow(), Rozporzadzenie(), "751");
			Assert.True(dzial.WeryfikujDane());
			Assert.True(dzial.ZapiszDane());

			DataRow[] wiersze = ListaDzialow.PodajListeDzialowHierarchicznie().Tabela.Select("dz_Symbol = '751'");
			Assert.Equal(new[] { "Dział 751" }, wiersze.Select(w => (string)w["dz_Tekst"]));
		}

		[Fact]
		public void Nowa_wersja_dzialu_nie_moze_zaczac_sie_w_okresie_poprzedniej()
		{
			ListaDzialow lista = new ListaDzialow();
			Dzial dzial = Dodaj(lista, Rozporzadzenie(), "752");
			dzial.DataOd = new DateTime(2020, 1, 1);
			dzial.DataDo = new DateTime(2020, 12, 31);
			Assert.True(dzial.ZapiszDane());

			// Kopiuj yields a new version of the saved division with the same ConstID; the
			// regulation is set again on the next lines.
			Dzial wersja = lista.Kopiuj(dzial);
			Assert.Equal(dzial.ConstID, wersja.ConstID);
			wersja.RozporzadzenieID = dzial.RozporzadzenieID;
			wersja.DataOd = new DateTime(2020, 6, 1);
			// A start date inside the earlier version's DataOd–DataDo span fails, with DataOd as
			// the only property in error. A start after that span ends passes.
			Assert.False(wersja.WeryfikujDane());
			Assert.Equal(new[] { "DataOd" }, wersja.ErrorList.Cast<global::Model.Common.Error>().Select(b => b.Properties[0]));

			wersja.DataOd = new DateTime(2021, 1, 1);
			Assert.True(wersja.WeryfikujDane());
		}

		/// <summary>A chapter saved without remarks (as a classification package imports one) gives its next version.</summary>
		[Fact]
		public void Rozdzial_bez_uwag_daje_nowa_wersje()
		{
			Rozdzial rozdzial = (Rozdzial)new ListaRozdzialow().Dodaj();
			rozdzial.RozporzadzenieID = Rozporzadzenie();
			rozdzial.SymbolDzialu = "753";
			rozdzial.Symbol = "75301";
			rozdzial.Tekst = "Rozdział 75301";
			rozdzial.Uwagi = DBNull.Value;
			Assert.True(rozdzial.ZapiszDane());

			// The copy is made from the chapter re-read by its ID, so the DBNull value comes from
			// the database, not from the object in memory.
			Rozdzial wersja = new ListaRozdzialow().Kopiuj(new Rozdzial(rozdzial.ID));
			Assert.Equal(DBNull.Value, wersja.Uwagi);
		}
	}
}
