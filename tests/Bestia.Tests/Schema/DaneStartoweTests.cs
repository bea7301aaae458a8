/*
 * Runs the program's data classes against a database built from the seed and checks what they find
 * there. A static Lazy creates one database for the whole class. Each test's constructor points
 * the DB wrapper at it, logs in, swaps in a JST subsystem factory, and makes sure the commune unit
 * exists. It then licenses that commune, selects the session units and rebuilds the unit cache, in
 * that order. Dispose restores the previous factory and resets the licence, so each test starts
 * from the same licence state. The two XML tests use no data of their own: they build or load
 * documents and validate them against the importers' embedded schemas.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using Bestia.Tests.Model;
using Model.Administracja;
using Model.Administracja.Xml.JednostkaOrganizacyjna;
using Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej;
using Model.Analiza;
using Model.Common;
using Model.Common.Altova;
using Model.Sprawozdania;
using Model.Uchwaly;
using Model.UchwalyWPF;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Xunit;
using Manager = DBWrapper.ACL.Manager;
using Identyfikator = Model.Administracja.Xml.XmlIdentyfikator;
using NameFactory = DBWrapper.NameFactory;

namespace Bestia.Tests.Schema
{
	/// <summary>
	/// What the jobs look up on a new database made by DbUpdater (the seed of 0400.sql), each job run behind the
	/// licence step of a commune (JST) through the classes the program joins: a unit saved, a feature defined,
	/// a section added, a control rule and an import template saved, a period's reports generated, a document
	/// added under a budget year, an undertaking added, an indicator computed, the administration tree, the
	/// reports of an object's view, the communication settings and the XML schemas of the importers.
	/// </summary>
	[Collection("Database")]
	public class DaneStartoweTests : IDisposable
	{
		/// <summary>
		/// Built on first access and then shared by every instance, since xUnit creates a new
		/// instance for each test; the GUID suffix keeps parallel or repeated runs from colliding
		/// on the database name.
		/// </summary>
		private static readonly Lazy<string> Baza = new Lazy<string>(() => TestServer.CreateProgramDatabase("bestia_dane_startowe_" + Guid.NewGuid().ToString("N")));
		/// <summary>
		/// Static so the commune is inserted once per process; later instances reuse the same ID
		/// and only re-apply the licence for it.
		/// </summary>
		private static Guid _gmina;
		/// <summary>
		/// Holds the factory that was active before the constructor replaced it; Dispose puts it
		/// back.
		/// </summary>
		private readonly SubSystemFactory _poprzedniaFabryka;

		public DaneStartoweTests()
		{
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = Baza.Value;
			// Reloads the ACL before logging in, so the login and the privilege calls below run
			// against the database just selected.
			Manager.Acl.Refresh();
			// Login must come before Jednostka, which grants access through the logged user's
			// role.
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			// UstawFabryke returns the factory it replaces, which is kept for Dispose.
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			// Guid.Empty means no test in this process has created the commune yet.
			if (_gmina == Guid.Empty)
				_gmina = Jednostka("Gmina Testowa", "G", null);
			LicencjaTestowa.Ustaw(_gmina, Licencja.TypJednostkiEnum.JST);
			LicencjaTestowa.WybierzJednostkiSesji();
			// Rebuilt after the licence and session units are set, so the cache reflects the
			// licensed commune.
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
		}

		public void Dispose()
		{
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		/// <summary>
		/// Resolves a dictionary item's Guid from the dictionary code and the item code; the tests
		/// use it in place of hard-coded IDs.
		/// </summary>
		private static Guid Pozycja(SlownikHelper.Kod slownik, string kod)
		{
			return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(slownik, kod);
		}

		/// <summary>
		/// Joins every validation error with "; " so that a failed save assertion shows why; an
		/// empty error list yields an empty message.
		/// </summary>
		private static string Bledy(AbstractDomainClass obiekt)
		{
			return string.Join("; ", obiekt.ErrorList.Cast<Error>().Select(e => e.ErrorMessage));
		}

		/// <summary>A unit of the type (test data) that sends to the JST, the licensed unit's user row for the commune, its access for the administrator.</summary>
		private static Guid Jednostka(string nazwa, string typ, object nadrzedna)
		{
			// The same Guid is written as both ID and ConstID, so callers can use the returned
			// value wherever either is expected.
			Guid id = Guid.NewGuid();
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_JednostkaNadrzedna_jst_ID, jst_DataOd)
				VALUES (@id, @id, @nazwa, @typ, @odbiorca, @nadrzedna, '20000101')", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", id);
			cmd.Parameters.AddWithValue("@nazwa", nazwa);
			cmd.Parameters.AddWithValue("@typ", Pozycja(SlownikHelper.Kod.typyJst, typ));
			cmd.Parameters.AddWithValue("@odbiorca", Pozycja(SlownikHelper.Kod.typyOdbiorcow, "JST"));
			// A null parent becomes DBNull, which makes the unit top-level.
			cmd.Parameters.AddWithValue("@nadrzedna", nadrzedna ?? DBNull.Value);
			cmd.ExecuteNonQuery();
			// Only a top-level unit gets a user row: type 0, with its ConstID set to the unit's
			// ID.
			if (nadrzedna == null)
			{
				cmd = new SqlCommand("INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @id, @nazwa, 0)", AbstractMSSQLWrapper.Connection);
				cmd.Parameters.AddWithValue("@id", id);
				cmd.Parameters.AddWithValue("@nazwa", nazwa);
				cmd.ExecuteNonQuery();
			}
			// Grants the logged user's role inherited access to the new unit; without it, the unit
			// would not be visible to the session.
			Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, id);
			return id;
		}

		[Fact]
		public void Zapisana_jednostka_ma_dostep_roli_wszystkich_jednostek_a_dzial_i_rozdzial_z_klasyfikacji()
		{
			// Dodaj on the list yields a new, unsaved unit that the test fills field by field.
			JednostkaOrganizacyjna jednostka = (JednostkaOrganizacyjna)new ListaJednostekOrganizacyjnych().Dodaj();
			jednostka.Nazwa = "Szkoła Podstawowa nr 1";
			jednostka.NazwaSkr = "SP1";
			jednostka.Typ = Pozycja(SlownikHelper.Kod.typyJst, "JB");
			jednostka.Dzial = Klasyfikacja.GetInstance().PodajGuidDzialu("801");
			// The chapter list is read after the section is set, and Single requires exactly one
			// chapter to be offered for section 801.
			jednostka.Rozdzial = Assert.Single(jednostka.SlownikRozdzialy.Cast<DataRowView>())[NameFactory.ad_Rozdzial.ID];
			jednostka.REGON = "123456785";
			jednostka.KodWojewodztwa = "02";
			jednostka.KodPowiatu = "01";
			jednostka.KodGminy = "01";
			jednostka.TypGminy = "1";
			jednostka.TypPowiatu = "0";
			jednostka.AdresNazwa = "Szkoła Podstawowa nr 1";
			jednostka.Adres = "Szkolna 1";
			jednostka.AdresKodPocztowy = "00-001";
			jednostka.AdresMiejscowosc = "Gmina";

			Assert.True(jednostka.ZapiszDane(), Bledy(jednostka));
			// The saved unit must receive Allow on its ConstID for the role covering all units,
			// although the test never granted this itself.
			Assert.Equal(AclPrivilege.Allow, Manager.Acl.Roles["Wszystkie jednostki"].GetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, jednostka.ConstID));
		}

		[Fact]
		public void Cecha_definicji_numerycznej_jest_liczbowa()
		{
			// Guid.Empty constructs a new, unsaved definition.
			DefinicjaCechyJST definicja = new DefinicjaCechyJST(Guid.Empty);
			definicja.Nazwa = "Liczba mieszkańców";
			definicja.Kod = "LM";
			definicja.SloTypId = Pozycja(SlownikHelper.Kod.SLOWNIK_TYP_CECHY, "numeryczna");
			Assert.True(definicja.ZapiszDane(), Bledy(definicja));

			// A feature built from the saved definition's ID takes its numeric kind from the
			// definition's type item.
			Assert.True(new Cecha(Guid.Empty, definicja.ID).CzyNumeryczna);
		}

		[Fact]
		public void Nowy_dzial_bierze_rozporzadzenie_w_projekcie_a_nie_zatwierdzone()
		{
			Rozporzadzenie projekt = new Rozporzadzenie(Guid.Empty);
			projekt.DziennikUstaw = "Dz.U. 2026 poz. 1";
			projekt.StatusID = Pozycja(SlownikHelper.Kod.statusyRozporzadzen, "Projekt");
			Assert.True(projekt.ZapiszDane(), Bledy(projekt));

			Dzial dzial = (Dzial)new ListaDzialow().Dodaj();
			// Single fails if any regulation other than the just-saved draft is offered to the new
			// section.
			DataRowView rozporzadzenie = Assert.Single(dzial.Rozporzadzenia.Cast<DataRowView>());
			Assert.Equal(projekt.ID, rozporzadzenie[NameFactory.ad_Rozporzadzenie.ID]);
			dzial.RozporzadzenieID = projekt.ID;
			dzial.Symbol = "900";
			dzial.Tekst = "Gospodarka komunalna i ochrona środowiska";
			Assert.True(dzial.ZapiszDane(), Bledy(dzial));
		}

		[Fact]
		public void Regula_kontrolna_zapisuje_sie_w_kategorii_ze_slownika()
		{
			RegulaKontrolna regula = (RegulaKontrolna)new ListaRegulKontrolnych().Dodaj();
			regula.Nazwa = "Dochody nieujemne";
			regula.Status = Pozycja(SlownikHelper.Kod.statusyRegulKontrolnych, "Aktywna");
			regula.TypObiektuID = Pozycja(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb27s");
			regula.TypWyniku = Pozycja(SlownikHelper.Kod.typyWynikowWeryfikacji, "Blad");
			// Validation must fail while the category is unset, which shows that the category is
			// required.
			Assert.False(regula.WeryfikujDane());

			// Takes the first category the rule's dictionary offers, rather than a fixed code.
			regula.Kategoria = regula.SloKategorie[0][NameFactory.ad_Slownik.ID];
			Assert.True(regula.ZapiszDane(), Bledy(regula));
		}

		[Fact]
		public void Szablon_importu_danych_kontrolnych_powstaje_z_wzorca_i_mapuje_kazda_kolumne()
		{
			Guid typ = Pozycja(SlownikHelper.Kod.typyDanychKontrolnych, "dotacja");
			ListaSzablonowImportuDanychKontrolnych lista = new ListaSzablonowImportuDanychKontrolnych(typ);
			// Maps template keys to display names; a Hashtable has no order, so the names are
			// sorted before comparison.
			Hashtable wzorce = lista.PobierzWzorce();
			Assert.Equal(new[] { "Arkusz Excel", "Pliki DBF" }, wzorce.Values.Cast<string>().OrderBy(n => n));
			// Selects the key whose name is the spreadsheet template; Dodaj then builds the new
			// template from it.
			lista.SzablonWzorcowyKey = wzorce.Keys.Cast<string>().Single(k => (string)wzorce[k] == "Arkusz Excel");

			SzablonImportuDanychKontrolnych szablon = (SzablonImportuDanychKontrolnych)lista.Dodaj();
			// The mapping table needs one row per value of the column enum, so adding an enum
			// member changes the expected count.
			Assert.Equal(Enum.GetValues(typeof(SzablonImportuDanychKontrolnych.KolumnyDanychKontrolnych)).Length, szablon.MapingsTable.Rows.Count);
			Assert.Equal(new[] { "[Plik]" }, szablon.ListaNazwParametrow);
			szablon.Name = "Dotacje z arkusza";
			// Fills the single "[Plik]" parameter at index 0; the reread template must carry this
			// value as its Data Source.
			szablon.UstawWartoscParametru(0, "/tmp/dotacje.xlsx");
			Assert.True(szablon.ZapiszDane(), Bledy(szablon));

			// Reloads by ID to prove that the name and the connection string were persisted, not
			// just held in memory.
			SzablonImportuDanychKontrolnych odczytany = new SzablonImportuDanychKontrolnych(szablon.ID, typ, Guid.Empty, true);
			Assert.Equal("Dotacje z arkusza", odczytany.Name);
			Assert.Contains("Data Source=/tmp/dotacje.xlsx;", odczytany.ConnectionString);
		}

		/// <summary>
		/// A quarter opened after the one before it generates the reports its report types are made for, for the commune
		/// (its own and consolidated) and its budgetary unit, each with the rows of its fixed-row parts; Rb-N sums its rows.
		/// </summary>
		[Fact]
		public void Otwarty_kwartal_generuje_sprawozdania_jednostek_z_wierszami_formularzy()
		{
			// The return value is discarded; the steps below repeat the constructor's login, unit
			// creation, licence and cache setup with a separate commune and a school beneath it.
			TestServer.CreateProgramDatabase("bestia_dane_startowe_okres_" + Guid.NewGuid().ToString("N"));
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			// The school is created under the commune, so it gets no user row of its own.
			Guid gmina = Jednostka("Gmina Testowa", "G", null), szkola = Jednostka("Szkoła Testowa", "JB", gmina);
			LicencjaTestowa.Ustaw(gmina, Licencja.TypJednostkiEnum.JST);
			LicencjaTestowa.WybierzJednostkiSesji();
			// The program's start subscribes to its notification channels; a saved period notifies the report tree.
			Notifier.Instance.SubscribeToAllChannels();
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			// Inserts the previous year's quarter 4 directly, so the period saved next has a
			// period before it.
			SqlCommand cmd = new SqlCommand("INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (NEWID(), 2024, @kwartal, @typ)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@kwartal", Pozycja(SlownikHelper.Kod.okresyMF, "4"));
			cmd.Parameters.AddWithValue("@typ", Pozycja(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"));
			cmd.ExecuteNonQuery();

			OkresMF okres = new OkresMF();
			okres.Rok = 2025;
			okres.OkresSpr = Pozycja(SlownikHelper.Kod.okresyMF, "1");
			// Saving the next year's first quarter triggers report generation for the units.
			Assert.True(okres.ZapiszDane(), Bledy(okres));

			DataTable sprawozdania = new DataTable();
			cmd = new SqlCommand(@"SELECT spr_ID, spr_DataSprawozdania, spr_jst_ConstID, spr_Jednostkowe, t.slo_Kod FROM sb_Sprawozdanie
				INNER JOIN ad_Slownik t ON t.slo_ID = spr_TypSprawozdania_slo_ID WHERE spr_oks_ID = @okres", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@okres", okres.ID);
			new SqlDataAdapter(cmd).Fill(sprawozdania);
			// Eighteen reports, compared in ordinal order so the hyphenated codes sort the same on
			// every culture; each code appears once per unit it is made for.
			Assert.Equal(new[] { "Rb-27s", "Rb-27s", "Rb-27s", "Rb-27zz", "Rb-27zz", "Rb-28s", "Rb-28s", "Rb-28s", "Rb-N", "Rb-N", "Rb-N", "Rb-NDS", "Rb-NDS", "Rb-UZ", "Rb-UZ", "Rb-Z", "Rb-Z", "Rb-Z" },
				sprawozdania.Rows.Cast<DataRow>().Select(r => (string)r["slo_Kod"]).OrderBy(k => k, StringComparer.Ordinal));
			// The commune gets two Rb-N reports, which the summary above describes as its own and
			// consolidated ones.
			Assert.Equal(2, sprawozdania.Select("slo_Kod = 'Rb-N' AND spr_jst_ConstID = '" + gmina + "'").Length);

			DataRow rbN = sprawozdania.Select("slo_Kod = 'Rb-N' AND spr_jst_ConstID = '" + szkola + "'")[0];
			// PodajKonkretneSprawozdanie must resolve the generic row to the RbN subclass by type,
			// date and ID.
			RbN raport = Assert.IsType<RbN>(Sprawozdanie.PodajKonkretneSprawozdanie((DateTime)rbN["spr_DataSprawozdania"], (Guid)rbN["spr_ID"], Pozycja(SlownikHelper.Kod.sprawozdania, "Rb-N")));
			DataTable naleznosci = raport.DetailDataSourceList[RbN.DDSL_POZYCJE].DetailDataTable;
			// The fixed-row parts come pre-filled: 18 receivable rows and 4 guarantee rows.
			Assert.Equal(18, naleznosci.Rows.Count);
			Assert.Equal(4, raport.DetailDataSourceList[RbN.DDSL_PORECZENIA_GWARANCJE].DetailDataTable.Rows.Count);
			naleznosci.Select("sw_Symbol = 'N1.1'")[0][NameFactory.sb_RbN.KBC] = 100m;
			naleznosci.Select("sw_Symbol = 'N1.2'")[0][NameFactory.sb_RbN.KBC] = 20m;
			// Writing 100 to N1.1 and 20 to N1.2 must show 120 in N1 right away, with no save in
			// between.
			Assert.Equal(120m, naleznosci.Select("sw_Symbol = 'N1'")[0][NameFactory.sb_RbN.KBC]);
		}

		/// <summary>
		/// Every fixed-row part of the report forms that have a screen holds the rows of the form's year, so that a new
		/// report of each form opens with them.
		/// </summary>
		[Fact]
		public void Nowe_sprawozdanie_formularza_z_ekranem_ma_wiersze_kazdej_czesci_stalej()
		{
			// A flat list of pairs: a form code followed by the name of one of its fixed-row
			// detail tables; a form is repeated once for each part checked.
			var czesci = new[] { "B-Jed", "Bilans_Aktywa", "B-Jed", "Bilans_Pasywa", "B-Skon", "Bilans_Aktywa", "B-Skon", "Bilans_Pasywa", "B-Wyk", "Bilans_Aktywa", "B-Wyk", "Bilans_Pasywa",
				"F-Rzs", "SF_Stany", "F-Zzf", "SF_Stany", "F-Inf", "InfDod-Pozycje", "Rb-NDS", "Rb-NDS_Pozycje", "Rb-NDS", "Rb-NDS_FinansowanieDeficytu", "Rb-PDP", "Rb-PDP_Pozycje",
				"Rb-UZ", "Rb-UZ_StrukturaWalutowa", "Rb-UZ", "Rb-UZ_StrukturaTerminowaC1", "Rb-Z", "Rb-Z_TytulyDluzne", "Rb-Z", "Rb-Z_KredytyPozyczki", "Rb-Z", "Rb-Z_Odsetki",
				"SP-1", "Rb-SP1_PodatekOdNieruchomosci", "Rb-28s", "Rb-28s_DotacjeRozwojowe", "Rb-30s", "Rb-30s_PrzychodyPodsumowanie", "Rb-30s", "Rb-30s_KosztyPodsumowanie",
				"Rb-30s", "Rb-30s_Stan", "Rb-34s", "Rb-34s_DochodyPodsumowanie", "Rb-34s", "Rb-34s_WydatkiPodsumowanie" };
			Guid okres = Guid.NewGuid();
			// Only a period row is inserted, with no save through OkresMF, so nothing is
			// generated; each report below is built on request.
			SqlCommand cmd = new SqlCommand("INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (@id, 2024, @kwartal, @typ)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", okres);
			cmd.Parameters.AddWithValue("@kwartal", Pozycja(SlownikHelper.Kod.okresyMF, "4"));
			cmd.Parameters.AddWithValue("@typ", Pozycja(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"));
			cmd.ExecuteNonQuery();
			// Steps by two so that i indexes the form code and i + 1 the table name.
			for (int i = 0; i < czesci.Length; i += 2)
			{
				SprawozdanieParameters sp = new SprawozdanieParameters { Okres_ID = okres, Jst_ID = _gmina, CzySprawozdanieJednostkowe = true };
				// Podaj builds the commune's unit report for the form at the period's year end,
				// without a stored report behind it.
				Sprawozdanie nowe = Sprawozdanie.DzialajNaSprawozdaniu(new DateTime(2024, 12, 31), Guid.NewGuid(), sp, Pozycja(SlownikHelper.Kod.sprawozdania, czesci[i]), Sprawozdanie.rodzajAkcji.Podaj);
				// Single requires exactly one detail table with the expected name.
				DataTable czesc = nowe.DetailDataSourceList.Cast<global::DBWrapper.Sprawozdania.DetailDataSource>().Single(d => d.DetailDataTable.TableName == czesci[i + 1]).DetailDataTable;
				// The message names the form and the part that came up empty.
				Assert.True(czesc.Rows.Count > 0, czesci[i] + " " + czesci[i + 1]);
			}
		}

		[Fact]
		public void Rok_budzetowy_pokazuje_typy_dokumentow_a_uchwala_dodaje_sie_w_kategorii_z_listy()
		{
			RokBudzetowy rok = new RokBudzetowy(Guid.Empty) { Rok = 2025 };
			Assert.True(rok.ZapiszDane(), Bledy(rok));
			// The document tree must already list the saved year under its budget node, with the
			// resolutions folder beneath it.
			AbstractPozycjaDrzewka budzet = new global::Model.Uchwaly.Drzewko.DrzewkoJST().TablicaPozycji.Single(p => p.Nazwa == "Budżet");
			AbstractPozycjaDrzewka rok2025 = budzet.ListaDzieci.Single(p => p.Nazwa == "2025");
			Assert.Contains("Uchwały i zarządzenia", rok2025.ListaDzieci.Select(p => p.Nazwa));

			Guid uchwala = Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala");
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add(new SimpleParameter("rok", 2025));
			parametry.Add(new SimpleParameter("typ", uchwala));
			// The year and the resolution type filter the categories a new document may take;
			// exactly four are expected.
			DataView kategorie = new ListaDokumentow(parametry).SloTypyNowychDokumentow;
			Assert.Equal(new[] { "UchwalaBudzetowa", "UchwalaZmieniajaca", "UkladWykonawczy", "ZarzadzenieZmieniajaceBudzet" },
				kategorie.Cast<DataRowView>().Select(k => (string)k[NameFactory.ad_Slownik.Kod]).OrderBy(k => k));

			long bitUchwaly = SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(uchwala);
			// The commune type's Atrybut2 is a bit mask of allowed document types. For example, a
			// type bit of 4 against a mask of 6 gives 4 > 0, so resolutions are allowed.
			Assert.True((Convert.ToInt64(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "G").Atrybut2) & bitUchwaly) > 0);
			Dokument dokument = new Dokument(Guid.Empty);
			dokument.RokBudzetowy = 2025;
			dokument.Typ = uchwala;
			dokument.Kategoria = (Guid)kategorie.Cast<DataRowView>().Single(k => (string)k[NameFactory.ad_Slownik.Kod] == "UchwalaBudzetowa")[NameFactory.ad_Slownik.ID];
			// Called after the type and the category are set; the number and the unit are assigned
			// afterwards, so those are the values saved.
			dokument.UstawDomyslneWartosciDlaNowego();
			dokument.Numer = "I/1/2025";
			dokument.JstID = _gmina;
			Assert.True(dokument.ZapiszDane(), Bledy(dokument));
		}

		[Fact]
		public void Przedsiewziecie_kategorii_trafia_pod_jej_wiersz_wzorca_przedsiewziec_wpf()
		{
			Przedsiewziecie przedsiewziecie = (Przedsiewziecie)new ListaPrzedsiewziec().Dodaj();
			przedsiewziecie.Symbol = "1.2.1";
			przedsiewziecie.Nazwa = "Budowa drogi gminnej";
			przedsiewziecie.Kategoria_slo_ID = Pozycja(SlownikHelper.Kod.KategoriaPrzedsiewziecia, "Majatkowe");
			// Ties the undertaking to the commune; the WPF document below is made for the same
			// unit.
			przedsiewziecie.JednostkaConstID = _gmina;
			przedsiewziecie.RokOd = 2025;
			przedsiewziecie.RokDo = 2027;
			Assert.True(przedsiewziecie.ZapiszDane(), Bledy(przedsiewziecie));

			Dokument dokument = new Dokument(Guid.Empty);
			dokument.RokBudzetowy = 2025;
			dokument.JstID = _gmina;
			dokument.Typ = Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "WPF");
			dokument.DataWejscia = new DateTime(2025, 1, 1);
			dokument.Kategoria = Pozycja(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "WPF");
			dokument.UstawDomyslneWartosciDlaNowego();
			dokument.Numer = "I/2/2025";
			dokument.OrganPodejmujacy = Pozycja(SlownikHelper.Kod.organy, "Rada");
			// Uses the code the WPF class defines for "not applicable", so the test does not
			// depend on a literal code.
			dokument.PodstawaPrawnaProcNaprawczejWPF = Pozycja(SlownikHelper.Kod.podstawaPrawnaProcNaprawczejWPF, AbstractWPF.KOD_PODSTAWY_PRAWNEJ_PROC_NAPRAWCZEJ_NIE_DOTYCZY);
			Assert.True(dokument.ZapiszDane(), Bledy(dokument));

			// The attachment named PrzedsiewzieciaWPF must come back as the undertakings
			// attachment type.
			WPFPrzedsiewziecia zalacznik = Assert.IsType<WPFPrzedsiewziecia>(dokument.PodajZalacznik("PrzedsiewzieciaWPF"));
			// Template row 1.2 is the parent of the undertaking symbol 1.2.1.
			DataRow majatkowe = zalacznik.DetailDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + " = '1.2'").Single();
			Assert.True(Convert.ToBoolean(majatkowe[NameFactory.uch_WPFPozycjaWzorca.MaPodrzedne]));
			// The parent row must accept children and record the category's bit value; this is how
			// undertakings of that category are placed under it.
			Assert.Equal(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.KategoriaPrzedsiewziecia, "Majatkowe").WartoscBitowa,
				Convert.ToInt64(majatkowe[NameFactory.uch_WPFPozycjaWzorca.KategoriaPodrzednych]));
		}

		[Fact]
		public void Wskaznik_grupy_wskaznikow_oblicza_sie_dla_zaznaczonej_jednostki()
		{
			Grupowanie grupowanie = new Grupowanie(Guid.Empty);
			grupowanie.Nazwa = "Gminy";
			// Takes the first grouping type the dictionary offers.
			grupowanie.Typ = grupowanie.SlownikTypy[0][NameFactory.ad_Slownik.ID];
			Assert.True(grupowanie.ZapiszDane(), Bledy(grupowanie));
			Wskaznik wskaznik = new Wskaznik(Guid.Empty);
			wskaznik.Nazwa = "Stały";
			wskaznik.Kod = "STALY";
			wskaznik.Grupa = Pozycja(SlownikHelper.Kod.grupyWzkaznikow, "wskazniki");
			// Column 0 of the first grouping row is used as the grouping's key.
			wskaznik.Grupowanie = wskaznik.SlownikGrupowanie[0][0];
			// A constant algorithm, so the computed value is known without any report data.
			wskaznik.Algorytm = "return 7m;";
			Assert.True(wskaznik.ZapiszDane(), Bledy(wskaznik));

			// Selects every unit in the selector; the computation runs for the selected units.
			jstSelector.GetInstance().ZaznaczWszystkie();
			Wyliczenie wyliczenie = new Wyliczenie(Guid.Empty);
			wyliczenie.Nazwa = "I kwartał";
			// Single requires the just-saved indicator to be the only one offered.
			wyliczenie.Wskaznik = Assert.Single(wyliczenie.SlownikWskaznik.Rows.Cast<DataRow>())[NameFactory.ma_WskaznikDefinicja.ID];
			wyliczenie.Rok = 2025;
			wyliczenie.Kwartal = 1;
			wyliczenie.Wylicz();
			// Exactly one result row is expected, carrying the algorithm's value of 7.
			DataRowView wynik = Assert.Single(wyliczenie.Wyniki.Cast<DataRowView>());
			Assert.Equal(7m, Convert.ToDecimal(wynik[NameFactory.ma_WskaznikWyliczeniePozycja.Wartosc]));
		}

		[Fact]
		public void Administracja_ma_galaz_konfiguracji_sprawozdan_z_agregacja()
		{
			AbstractPozycjaDrzewka konfiguracja = new global::Model.Administracja.Drzewko.Drzewko().TablicaPozycji.Single(p => p.Nazwa == "Konfiguracja sprawozdań");
			Assert.Contains("Agregacja", konfiguracja.ListaDzieci.Select(p => p.Nazwa));
		}

		[Fact]
		public void Raport_podgladu_wydruku_obiektu_jest_w_jego_raportach_a_stan_budzetu_i_porownanie_z_planem_sa_raportami()
		{
			WidokObiektu widok = new WidokObiektu(Guid.Empty);
			widok.ObiektId = Pozycja(SlownikHelper.Kod.klasyObiektow, "Model.Uchwaly.Dokument");
			widok.Czynnosc = Pozycja(SlownikHelper.Kod.czynnosciObjectViewera, "PodgladWydruku");
			widok.Nazwa = "Uchwała";
			widok.NazwaKlasyWidoku = "Uchwała";
			// A new Guid stands for the report; the viewer must return this same value as the
			// object's report.
			widok.RaportId = Guid.NewGuid();
			Assert.True(widok.ZapiszDane(), Bledy(widok));
			// The class name passed must match the one whose dictionary item was set as ObiektId.
			Assert.Equal(widok.RaportId, Assert.Single(global::Widok.Common.BestiaObjectViewer.AvailableReports("Model.Uchwaly.Dokument", DateTime.Today).Cast<DataRowView>())["ReportGuid"]);

			foreach (string czynnosc in new[] { "StanBudzetu", "PorownanieZPlanem" })
				Assert.True(new WidokObiektu(Guid.Empty) { Czynnosc = Pozycja(SlownikHelper.Kod.czynnosciObjectViewera, czynnosc) }.JestRaportem);
		}

		[Fact]
		public void Ustawienia_komunikacji_wskazuja_uslugi_na_tym_komputerze()
		{
			// Reads the seeded communication configuration through the EF context and checks its
			// REGON endpoint.
			using (global::Model.EF.Entities entities = new global::Model.EF.Entities(global::Model.EF.Entities.ConnectionString))
				Assert.Equal("http://127.0.0.1:8090/Regon", entities.KonfiguracjeKomunikacji.First().Regon_EndpointAddress);
			global::Model.Komunikacja.KomSerwSettings ustawienia = new global::Model.Komunikacja.KomSerwSettings();
			// The four service addresses of the settings object are checked together, in a fixed
			// order.
			Assert.Equal(new[] { "http://127.0.0.1:8090/Komunikacja", "http://127.0.0.1:8090/Trezor", "http://127.0.0.1:8090/SD", "http://127.0.0.1:8090/TransGus" },
				new[] { ustawienia.Url, ustawienia.TrezorUrl, ustawienia.SDUrl, ustawienia.GusUrl });
		}

		[Fact]
		public void Zrodlo_finansowania_inwestycji_zapisuje_sie_pod_rodzajem_jednostki()
		{
			// Created through the factory the constructor installed, not with new.
			ZrodloFinansowaniaInwestycji zrodlo = SubSystemFactory.Concrete.MakeZrodloFinansowaniaInwestycji(Guid.Empty);
			zrodlo.Nazwa = "Środki własne";
			zrodlo.JednostkaConstID = _gmina;
			// Validation fails while the parent item is unset, which shows that the parent is
			// required.
			Assert.False(zrodlo.WeryfikujDane());

			zrodlo.NadrzednaPozycja = Pozycja(SlownikHelper.Kod.RodzajJednostki, "JST");
			Assert.True(zrodlo.ZapiszDane(), Bledy(zrodlo));
		}

		private static void Waliduj(Document dokument, string schemat)
		{
			// Validates the DOM the binding document holds, so the test checks the bound XML
			// exactly as the binding produced it.
			XmlDocument dom = dokument.GetDomDocument();
			// Reads the schema from the embedded resource of that name, as the importer does.
			dom.Schemas.Add(XmlSchema.Read(Resources.ResourceManager.GetResource(schemat), null));
			// With a null handler, Validate throws XmlSchemaValidationException on the first
			// schema error instead of reporting it.
			dom.Validate(null);
		}

		/// <summary>
		/// The unit file as XmlJednostkaOrganizacyjnaEksporter writes it (through the same bindings, in the same order)
		/// passes the schema the importer loads, and a file without the parent's data does not.
		/// </summary>
		[Fact]
		public void Plik_jednostki_pisany_przez_wiazania_przechodzi_schemat_importera()
		{
			XmlJednostkaOrganizacyjnaDokument dokument = new XmlJednostkaOrganizacyjnaDokument();
			XmlJednostkaOrganizacyjna2 jednostka = new XmlJednostkaOrganizacyjna2(dokument, string.Empty, string.Empty, "JednostkaOrganizacyjna");
			// Each child is created with its _StworzNowyObiekt method, filled, and then attached
			// with _Dodaj, following the order the schema expects.
			jednostka.Wersja_Dodaj(new SchemaInt(7));
			XmlJednostkaMacierzysta macierzysta = jednostka.JednostkaMacierzysta_StworzNowyObiekt();
			XmlLicencja licencja = macierzysta.Licencja_StworzNowyObiekt();
			licencja.ConstID_Dodaj(new Identyfikator(Guid.NewGuid().ToString()));
			// One-byte hash and key values only need to be valid base64Binary content.
			licencja.Hash_Dodaj(new SchemaBase64Binary(new byte[] { 1 }));
			licencja.Klucz_Dodaj(new SchemaBase64Binary(new byte[] { 2 }));
			licencja.Nazwa_Dodaj(new SchemaString("Gmina Testowa"));
			licencja.Typ_Dodaj(new SchemaInt(0));
			macierzysta.Licencja_Dodaj(licencja);
			XmlDanePodstawoweJednostki dane = macierzysta.DanePodstawowe_StworzNowyObiekt();
			DanePodstawowe(dane);
			macierzysta.DanePodstawowe_Dodaj(dane);
			jednostka.JednostkaMacierzysta_Dodaj(macierzysta);
			XmlWersjeJednostkiPodleglej wersje = jednostka.WersjeJednostkiPodleglej_StworzNowyObiekt();
			XmlDanePodstawoweJednostki podlegla = wersje.JednostkaPodlegla_StworzNowyObiekt();
			// The subordinate unit's version uses the same basic-data fields as the parent unit.
			DanePodstawowe(podlegla);
			wersje.JednostkaPodlegla_Dodaj(podlegla);
			jednostka.WersjeJednostkiPodleglej_Dodaj(wersje);
			XmlOdbiorcyJednostki odbiorcy = jednostka.OdbiorcyJednostki_StworzNowyObiekt();
			XmlOdbiorcaJednostki odbiorca = odbiorcy.OdbiorcaJednostki_StworzNowyObiekt();
			odbiorca.ID_Dodaj(new Identyfikator(Guid.NewGuid().ToString()));
			odbiorca.Odbiorca_ConstID_Dodaj(new Identyfikator(Guid.NewGuid().ToString()));
			odbiorcy.OdbiorcaJednostki_Dodaj(odbiorca);
			jednostka.OdbiorcyJednostki_Dodaj(odbiorcy);
			// An empty accounting-periods element is attached because the element itself must be
			// present.
			jednostka.OkresyRachunku_Dodaj(jednostka.OkresyRachunku_StworzNowyObiekt());
			Waliduj(dokument, "XML.Administracja.JednostkaOrganizacyjna.xsd");

			XmlJednostkaOrganizacyjnaDokument bezMacierzystej = new XmlJednostkaOrganizacyjnaDokument();
			// Only the version is set, so the parent unit's data is missing and validation must
			// fail.
			new XmlJednostkaOrganizacyjna2(bezMacierzystej, string.Empty, string.Empty, "JednostkaOrganizacyjna").Wersja_Dodaj(new SchemaInt(7));
			Assert.Throws<XmlSchemaValidationException>(() => Waliduj(bezMacierzystej, "XML.Administracja.JednostkaOrganizacyjna.xsd"));
		}

		/// <summary>
		/// Fills the basic data with fresh IDs and fixed values; parent and subordinate use the
		/// same helper.
		/// </summary>
		private static void DanePodstawowe(XmlDanePodstawoweJednostki dane)
		{
			dane.ID_Dodaj(new Identyfikator(Guid.NewGuid().ToString()));
			dane.ConstID_Dodaj(new Identyfikator(Guid.NewGuid().ToString()));
			dane.Nazwa_Dodaj(new SchemaString("Szkoła Podstawowa nr 1"));
			dane.WK_Dodaj(new SchemaString("02"));
			dane.TypID_Dodaj(new Identyfikator(Guid.NewGuid().ToString()));
			dane.Wersja_Dodaj(new SchemaInt(1));
			dane.DataOd_Dodaj(new SchemaString("2025-01-01"));
			dane.Atrybut_Dodaj(new SchemaLong(0));
			dane.Aktywna_Dodaj(new SchemaBoolean(true));
			dane.ZamknietaSystemowo_Dodaj(new SchemaBoolean(false));
		}

		/// <summary>
		/// A classification package as its importer reads it (XmlPaczkaSlownikowKlasyfikacjiBudzetowejDokument) passes the
		/// schema the importer loads; a section symbol longer than its binding allows does not.
		/// </summary>
		[Fact]
		public void Paczka_klasyfikacji_czytana_przez_importer_przechodzi_jego_schemat()
		{
			// The status ID comes from the database's dictionary, so the package refers to an
			// approved status that exists there.
			string id = Guid.NewGuid().ToString(), status = Pozycja(SlownikHelper.Kod.statusyRozporzadzen, "Zatwierdzony").ToString();
			// The {0} placeholder is the section symbol; the same text is reused with a valid
			// symbol and a too-long one.
			string paczka = "<PaczkaSlownikowKlasyfikacjiBudzetowej Wersja=\"3\"><Rozporzadzenia><Rozporzadzenie><ID>" + id + "</ID><DziennikUstaw>Dz.U. 2026 poz. 2</DziennikUstaw>"
				+ "<DataPodjecia>2026-01-02</DataPodjecia><DataWejscia>2026-01-15</DataWejscia><StatusID>" + status + "</StatusID><WSprawie>klasyfikacji</WSprawie>"
				+ "<OrganPodejmujacy>Minister Finansów</OrganPodejmujacy></Rozporzadzenie></Rozporzadzenia><Dzialy><Dział><ID>" + Guid.NewGuid() + "</ID><ConstID>" + Guid.NewGuid()
				+ "</ConstID><Symbol>{0}</Symbol><Tekst>Energetyka</Tekst><Wersja>1</Wersja><DataOd>2026-01-01</DataOd><RozporzadzenieID>" + id
				+ "</RozporzadzenieID><Atrybut>0</Atrybut><AtrybutWystepujeWTypieJednostki>32767</AtrybutWystepujeWTypieJednostki></Dział></Dzialy></PaczkaSlownikowKlasyfikacjiBudzetowej>";
			// Written to a file because the binding document loads from a path.
			string plik = Path.Combine(Path.GetTempPath(), "skb_" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(plik, string.Format(paczka, "400"));
			XmlPaczkaSlownikowKlasyfikacjiBudzetowejDokument dokument = new XmlPaczkaSlownikowKlasyfikacjiBudzetowejDokument();
			// The root binding wraps the loaded node so the symbol can be read back through it.
			XmlPaczkaSlownikowKlasyfikacjiBudzetowej2 korzen = new XmlPaczkaSlownikowKlasyfikacjiBudzetowej2(dokument.Load(plik));
			Waliduj(dokument, "XML.Administracja.PaczkaSlownikowKlasyfikacjiBudzetowej.xsd");
			// The binding exposes the "Dział" element as Dzia_.
			Assert.Equal("400", korzen.Dzialy.Dzia_.Symbol.Value);

			// A four-character symbol exceeds the length the schema allows for a section symbol.
			File.WriteAllText(plik, string.Format(paczka, "4000"));
			dokument = new XmlPaczkaSlownikowKlasyfikacjiBudzetowejDokument();
			// Loading still succeeds; only validation rejects the file.
			dokument.Load(plik);
			Assert.Throws<XmlSchemaValidationException>(() => Waliduj(dokument, "XML.Administracja.PaczkaSlownikowKlasyfikacjiBudzetowej.xsd"));
		}
	}
}
