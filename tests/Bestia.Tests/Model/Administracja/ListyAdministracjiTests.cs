/*
 * Tests of several administration lists and objects on the program's schema, with most data seeded
 * in SQL on the shared connection. Some tests read and write the session temp table #zaznaczoneJst
 * over the same connection the wrappers use. Several swap the licence's subsystem factory and
 * restore it in finally, so later tests see the previous factory. Lists a test opens are closed in
 * finally blocks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Model.Administracja;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Administracja
{
	/// <summary>
	/// Document locks the planning-document screens check before editing (ListaBlokadDokumentowPl),
	/// supplementary-information entries kept once per symbol (PozycjaUzupelnien) and the XSLT of
	/// the report package in force on a day (ListaXslt) and unit feature lists (ListaCech), on the
	/// SQL Server stand-in with the program's schema.
	/// </summary>
	[Collection("Database")]
	public class ListyAdministracjiTests
	{
		public ListyAdministracjiTests()
		{
			BazaModelu.Ustaw();
		}

		private static void Zablokuj(Guid dokument, Guid? zalacznik)
		{
			// The lock's user is a random ID, not a real user. The attachment column is NULL for a
			// whole-document lock.
			SqlCommand cmd = new SqlCommand("INSERT INTO ad_Blokada (blk_ID, blk_usr_ID, blk_DataUstawienia, blk_BlokadaLogowania, blk_dok_ID, blk_zal_ID) VALUES (NEWID(), @usr, GETDATE(), 0, @dok, @zal)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@usr", Guid.NewGuid());
			cmd.Parameters.AddWithValue("@dok", dokument);
			cmd.Parameters.AddWithValue("@zal", zalacznik.HasValue ? (object)zalacznik.Value : DBNull.Value);
			cmd.ExecuteNonQuery();
		}

		[Fact]
		public void Blokada_zalacznika_widac_dla_dokumentu_i_tylko_dla_tego_zalacznika()
		{
			Guid dokument = Guid.NewGuid(), zalacznik = Guid.NewGuid();
			Zablokuj(dokument, zalacznik);
			// This second lock, on another document and with no attachment, must not appear in the
			// first document's results.
			Zablokuj(Guid.NewGuid(), null);

			DataTable dokumentu = ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentu(dokument);
			Assert.Equal(1, dokumentu.Rows.Count);
			// The lock found for the document is opened as a BlokadaDokumentu to confirm that it
			// is the attachment lock.
			Guid id = (Guid)dokumentu.Rows[0][global::DBWrapper.NameFactory.ad_Blokada.ID];
			Assert.Equal(zalacznik, new BlokadaDokumentu(id).ZalacznikID);

			Assert.Equal(1, ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentuZalacznika(dokument, zalacznik).Rows.Count);
			// The attachment query also filters by attachment, so a different attachment ID on the
			// same document finds nothing.
			Assert.Empty(ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentuZalacznika(dokument, Guid.NewGuid()).Rows);
		}

		[Fact]
		public void Pozycja_uzupelnien_zapisana_odnajduje_sie_po_symbolu_jednostki()
		{
			Guid jednostka = Guid.NewGuid();
			// Before anything is saved, no entry exists for that symbol and unit, so the lookup
			// returns null rather than an empty object.
			Assert.Null(PozycjaUzupelnien.PodajPozycjeODanymSymbolu(jednostka, "B.I.1"));

			PozycjaUzupelnien nowa = new PozycjaUzupelnien(Guid.Empty);
			Assert.True(nowa.IsNew);
			nowa.Symbol = "B.I.1";
			nowa.Opis = "Wartości niematerialne";
			// The lookup is keyed on the unit's ConstID. JednostkaID is set to an unrelated ID,
			// and a different ConstID further below finds nothing.
			nowa.JednostkaConstID = jednostka;
			nowa.JednostkaID = Guid.NewGuid();
			Assert.True(nowa.ZapiszDane());

			PozycjaUzupelnien znaleziona = PozycjaUzupelnien.PodajPozycjeODanymSymbolu(jednostka, "B.I.1");
			Assert.NotNull(znaleziona);
			Assert.Equal(nowa.ID, znaleziona.ID);
			Assert.Equal("Wartości niematerialne", znaleziona.Opis);
			Assert.Null(PozycjaUzupelnien.PodajPozycjeODanymSymbolu(Guid.NewGuid(), "B.I.1"));
		}

		[Fact]
		public void Paczka_sprawozdan_dostaje_przeksztalcenie_obowiazujace_na_dzien()
		{
			ListaXslt lista = new ListaXslt();
			// With only the seeded entries, today's package uses PaczkaSprawozdan.xslt, which has
			// to exist as an embedded resource under the Model.Resources prefix.
			string obecne = lista.NazwaPliku(DateTime.Today);
			Assert.Equal("PaczkaSprawozdan.xslt", obecne);
			Assert.NotNull(typeof(ListaXslt).Assembly.GetManifestResourceStream("Model.Resources." + obecne));

			// Adds a later entry whose DataOd lies far ahead. Today still maps to the old file; a
			// day after that start maps to the new one.
			SqlCommand cmd = new SqlCommand("INSERT INTO ad_Xslt (xs_ID, xs_NazwaPliku, xs_DataOd) VALUES (NEWID(), N'PaczkaSprawozdan2090.xslt', '20900101')", AbstractMSSQLWrapper.Connection);
			cmd.ExecuteNonQuery();
			// A new list is built after the insert so that it includes the new row.
			lista = new ListaXslt();
			Assert.Equal("PaczkaSprawozdan.xslt", lista.NazwaPliku(DateTime.Today));
			Assert.Equal("PaczkaSprawozdan2090.xslt", lista.NazwaPliku(new DateTime(2090, 6, 30)));
		}

		/// <summary>A unit feature list of one definition, refreshed (as after a feature is saved) while the list of all features is open, keeps the history of its definition alone.</summary>
		[Fact]
		public void Lista_cech_jednej_definicji_odswiezona_ma_historie_tylko_tej_definicji()
		{
			Guid jst = Guid.NewGuid(), mieszkancy = Guid.NewGuid(), powierzchnia = Guid.NewGuid();
			// Two numeric definitions each get two history values for one unit: an ended one (100)
			// and an open one (200), four rows in all.
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_DataOd) VALUES (@jst, @jst, N'Gmina Cechowa', '20000101');
				INSERT INTO ad_CechaDefinicja (ced_ID, ced_Nazwa, ced_Kod, ced_Typ_slo_ID) SELECT @m, N'Mieszkańcy', 'HLM', slo_ID FROM ad_Slownik WHERE slo_Kod = N'numeryczna'
					UNION ALL SELECT @p, N'Powierzchnia', 'HPW', slo_ID FROM ad_Slownik WHERE slo_Kod = N'numeryczna';
				INSERT INTO ad_CechaJst (cjst_ID, cjst_dce_ID, cjst_jst_ID, cjst_jst_ConstID, cjst_WartoscNumeryczna, cjst_DataOd, cjst_DataDo)
					SELECT NEWID(), ced_ID, @jst, @jst, 100, '20200101', '20231231' FROM ad_CechaDefinicja WHERE ced_ID IN (@m, @p)
					UNION ALL SELECT NEWID(), ced_ID, @jst, @jst, 200, '20240101', NULL FROM ad_CechaDefinicja WHERE ced_ID IN (@m, @p);", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", jst);
			cmd.Parameters.AddWithValue("@m", mieszkancy);
			cmd.Parameters.AddWithValue("@p", powierzchnia);
			cmd.ExecuteNonQuery();

			// The second list is only opened and closed, so the refresh of the first list happens
			// while another list is open.
			ListaCech lista = new ListaCech(mieszkancy), wszystkie = new ListaCech(Guid.Empty);
			try
			{
				lista.OdswiezDane();
				// The child table of the "historiaJednostek" relation holds a single row, and that
				// row belongs to the mieszkancy definition, not to powierzchnia.
				DataRow historia = Assert.Single(lista.Tabela.DataSet.Relations["historiaJednostek"].ChildTable.Rows.Cast<DataRow>());
				Assert.Equal(mieszkancy, historia[global::DBWrapper.NameFactory.ad_CechaJst.dce_ID]);
			}
			finally
			{
				lista.Close();
				wszystkie.Close();
			}
		}

		/// <summary>"Zaznacz wszystkie" and "Odznacz wszystkie" of the unit panel fill and empty the session's unit selection.</summary>
		[Fact]
		public void Panel_jednostek_zaznacza_i_odznacza_wszystkie()
		{
			// The licence is set up as a JST unit of kind "G" and the JST factory is swapped in;
			// the previous factory is restored in finally.
			LicencjaTestowa.UstawJednostke(global::Model.Common.Licencja.TypJednostkiEnum.JST, "G");
			global::Model.Common.SubSystemFactory poprzednia = LicencjaTestowa.UstawFabryke(new global::Model.Common.JstFactory());
			try
			{
				// The unit cache list is built and the session's units are chosen before the panel
				// instance is taken.
				global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
				LicencjaTestowa.WybierzJednostkiSesji();
				jstSelector panel = jstSelector.GetInstance();
				panel.ZaznaczWszystkie();
				panel.OdznaczWszystkie();
				// After unticking all, both the temp table and the panel's list of ticked units
				// are empty.
				Assert.Equal(0, new SqlCommand("SELECT COUNT(*) FROM #zaznaczoneJst", AbstractMSSQLWrapper.Connection).ExecuteScalar());
				Assert.Equal(0, panel.PodajZaznaczone().Count);
			}
			finally
			{
				LicencjaTestowa.UstawFabryke(poprzednia);
			}
		}

		/// <summary>A group unticked after a date change has moved the ticks of its units to their newer versions leaves none of them ticked.</summary>
		[Fact]
		public void Panel_jednostek_odznacza_grupe_po_zmianie_daty()
		{
			Guid stara = Guid.NewGuid(), nowa = Guid.NewGuid(), grupa = Guid.NewGuid();
			// The panel is built for a date on which only the older unit version is in force. The
			// batch below then writes into #zaznaczoneJst through the same connection.
			global::DBWrapper.Administracja.jstSelectorDB panel = new global::DBWrapper.Administracja.jstSelectorDB(new DateTime(2019, 6, 1));
			// Two versions of one unit share a ConstID, with the older one ending the day before
			// the newer one starts. The group and the tick both point at the older version's ID.
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_DataOd, jst_DataDo) VALUES (@stara, @stara, N'Gmina Grupowa', '20000101', '20191231'), (@nowa, @stara, N'Gmina Grupowa', '20200101', NULL);
				INSERT INTO ad_GrupaJst (gjst_jst_ID, gjst_jst_ConstID, gjst_grp_ID) VALUES (@stara, @stara, @grupa);
				INSERT INTO #zaznaczoneJst (jst_ID, jst_ConstId) VALUES (@stara, @stara);", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@stara", stara);
			cmd.Parameters.AddWithValue("@nowa", nowa);
			cmd.Parameters.AddWithValue("@grupa", grupa);
			cmd.ExecuteNonQuery();

			// Moving the date into the newer version's span moves the tick onto the newer
			// version's ID, as the next assertion checks.
			panel.DataSlownika = new DateTime(2020, 6, 1);
			Assert.Equal(nowa, new SqlCommand("SELECT jst_ID FROM #zaznaczoneJst", AbstractMSSQLWrapper.Connection).ExecuteScalar());
			// The group still names the older version's ID while the tick now holds the newer one;
			// removing the group has to clear the tick all the same.
			panel.UsunZTempGrupeJst(grupa);

			Assert.Equal(0, new SqlCommand("SELECT COUNT(*) FROM #zaznaczoneJst", AbstractMSSQLWrapper.Connection).ExecuteScalar());
		}

		/// <summary>A saved group of units opened again and saved with its name unchanged saves; another group of that name is still refused.</summary>
		[Fact]
		public void Grupa_zapisana_zapisuje_sie_ponownie_z_ta_sama_nazwa()
		{
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.UstawJednostke(global::Model.Common.Licencja.TypJednostkiEnum.JST, "G");
			global::Model.Common.SubSystemFactory poprzednia = LicencjaTestowa.UstawFabryke(new global::Model.Common.JstFactory());
			// A grouping is saved first, and its groups are added through the list it returns.
			Grupowanie grupowanie = new Grupowanie(Guid.Empty);
			grupowanie.Nazwa = "Gminy grupowane";
			ListaGrup grupy = null;
			try
			{
				Assert.True(grupowanie.ZapiszDane());
				grupy = grupowanie.Grupy();
				Grupa grupa = (Grupa)grupy.Dodaj();
				grupa.Nazwa = "Północ";
				Assert.True(grupa.ZapiszDane());

				// Reopening the saved group and saving it under its own name succeeds, so the name
				// check does not count the group against itself. A new group with the same name is
				// refused.
				Assert.True(grupy.Edytuj(grupa.ID).ZapiszDane());
				Grupa druga = (Grupa)grupy.Dodaj();
				druga.Nazwa = "Północ";
				Assert.False(druga.ZapiszDane());
			}
			finally
			{
				if (grupy != null)
					grupy.Close();
				LicencjaTestowa.UstawFabryke(poprzednia);
			}
		}

		/// <summary>The subordinate units of the ticked unit, read again for another date, are those in force on it.</summary>
		[Fact]
		public void Jednostki_podlegle_na_inny_dzien_sa_z_tego_dnia()
		{
			Guid jst = Guid.NewGuid(), jo = Guid.NewGuid();
			// The object is constructed and dropped; only what its constructor does is used before
			// the batch below writes into #zaznaczoneJst.
			new global::DBWrapper.Administracja.jstSelectorDB(DateTime.Today);
			// The subordinate unit starts in a far year and names the ticked unit as its parent.
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_DataOd) VALUES (@jst, @jst, N'Gmina Nadrzędna', '20000101');
				INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_DataOd, jst_Aktywna, jst_JednostkaNadrzedna_jst_ID) VALUES (@jo, @jo, N'Szkoła od 2090', '20900101', 1, @jst);
				INSERT INTO #zaznaczoneJst (jst_ID, jst_ConstId) VALUES (@jst, @jst);", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", jst);
			cmd.Parameters.AddWithValue("@jo", jo);
			cmd.ExecuteNonQuery();

			ListaJednostekPodleglych lista = new ListaJednostekPodleglych();
			// On the default date the subordinate unit is not yet in force, so the list is empty.
			// Setting StanNa to a day after its start rereads the list and includes it.
			Assert.Empty(lista.Pozycje.Table.Rows);
			lista.StanNa = new DateTime(2090, 6, 1);
			Assert.Equal(jo, Assert.Single(lista.Pozycje.Table.Rows.Cast<DataRow>())[global::DBWrapper.NameFactory.ad_Jednostka.ID]);
		}

		/// <summary>A choice list loaded again starts with every row of the new table unticked.</summary>
		[Fact]
		public void Lista_wyboru_wczytana_ponownie_ma_wiersze_nowej_tabeli_nie_zaznaczone()
		{
			// An aggregation report is saved so that the list has at least one row to load.
			new SprawozdanieAgregacja { Rok = 2031 }.ZapiszDane();
			ListaSprawozdanieAgregacja lista = new ListaSprawozdanieAgregacja();
			try
			{
				// In multiple-choice mode each loaded row carries WybierzWiersz, which must be
				// false for every row of the newly loaded table.
				lista.RodzajListy = global::Model.Common.RodzajListy.wyborWielokrotny;
				lista.PobierzDane();
				Assert.NotEmpty(lista.Tabela.Rows);
				Assert.All(lista.Tabela.Rows.Cast<DataRow>(), w => Assert.Equal(false, w["WybierzWiersz"]));
			}
			finally
			{
				lista.Close();
			}
		}
	}
}
