using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Xunit;
using NameFactory = DBWrapper.NameFactory;

namespace Bestia.Tests.Model.Sprawozdania
{
	/// <summary>
	/// Reports of a unit for a quarter on the SQL Server stand-in: created, filled in, validated and saved,
	/// read back through the report factory, exported to the package XML that the package schema accepts,
	/// and imported from that file.
	/// </summary>
	[Collection("Database")]
	public class SprawozdaniaTests : IDisposable
	{
		private static Guid _okres, _jst;
		private readonly SubSystemFactory _poprzedniaFabryka;

		public SprawozdaniaTests()
		{
			BazaModelu.Ustaw();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			if (_jst == Guid.Empty)
				Przygotuj();
			WczytajJednostke();
		}

		public void Dispose()
		{
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		private static void Przygotuj()
		{
			// One quarter and one unit with its user row (no key: the tests begin
			// behind the licence step).
			_okres = Guid.NewGuid();
			_jst = Guid.NewGuid();
			SqlCommand cmd = new SqlCommand(@"INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (@okres, 2024, @kwartal, @typOkresu)
				INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Regon, jst_KodGUS, jst_WK, jst_PK, jst_GK, jst_GT, jst_PT, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd)
				VALUES (@jst, @jst, N'Gmina Testowa', N'000123456', N'0201011', N'02', N'01', N'01', N'1', N'00', @typ, @odbiorca, '20000101')
				INSERT INTO ad_Uzytkownicy (uz_ConstID, uz_Nazwa, uz_Typ) VALUES (@jst, N'Gmina Testowa', 0)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@okres", _okres);
			cmd.Parameters.AddWithValue("@kwartal", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"));
			cmd.Parameters.AddWithValue("@typOkresu", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"));
			cmd.Parameters.AddWithValue("@jst", _jst);
			cmd.Parameters.AddWithValue("@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "G"));
			cmd.Parameters.AddWithValue("@odbiorca", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST"));
			cmd.ExecuteNonQuery();
			Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, _jst);
			// The program's start subscribes to its notification channels; a saved period notifies the report tree.
			Notifier.Instance.SubscribeToAllChannels();
		}

		private static void WczytajJednostke()
		{
			LicencjaTestowa.Ustaw(_jst, Licencja.TypJednostkiEnum.JO);
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
		}

		private static Sprawozdanie Nowe(Guid typ)
		{
			SprawozdanieParameters sp = new SprawozdanieParameters { Okres_ID = _okres, Jst_ID = _jst, CzySprawozdanieJednostkowe = true };
			return Sprawozdanie.DzialajNaSprawozdaniu(new DateTime(2024, 12, 31), Guid.NewGuid(), sp, typ, Sprawozdanie.rodzajAkcji.Podaj);
		}

		/// <summary>The package XML of the report, read through the package schemas that the program ships.</summary>
		private static XmlDocument Eksport(Sprawozdanie sprawozdanie)
		{
			string plik = Path.Combine(Path.GetTempPath(), "spr_" + Guid.NewGuid().ToString("N") + ".xml");
			sprawozdanie.EksportXML(plik);
			XmlReaderSettings ustawienia = new XmlReaderSettings { ValidationType = ValidationType.Schema };
			ustawienia.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
			foreach (string xsd in new[] { "Model.Resources.xmldsig-core-schema.xsd", "Model.Resources.PaczkaSprawozdan.xsd" })
				ustawienia.Schemas.Add(XmlSchema.Read(typeof(Sprawozdanie).Assembly.GetManifestResourceStream(xsd), null));
			XmlDocument dokument = new XmlDocument();
			using (XmlReader r = XmlReader.Create(plik, ustawienia))
				dokument.Load(r);
			return dokument;
		}

		[Fact]
		public void Rb27s_is_filled_saved_read_back_and_exported_to_the_package_schema()
		{
			Guid typ = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s");
			Rb27s rb = Assert.IsType<Rb27s>(Nowe(typ));
			Assert.True(rb.IsNew);
			DataTable pozycje = rb.DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable;
			DataRow wiersz = pozycje.NewRow();
			wiersz[NameFactory.sb_Rb27s.Dzial] = "756";
			wiersz[NameFactory.sb_Rb27s.Rozdzial] = "75621";
			wiersz[NameFactory.sb_Rb27s.Paragraf] = "001";
			wiersz[NameFactory.sb_Rb27s.PL] = 1000m;
			wiersz[NameFactory.sb_Rb27s.DW] = 250.75m;
			pozycje.Rows.Add(wiersz);

			Assert.True(rb.ZapiszDane());

			Sprawozdanie odczytane = Sprawozdanie.PodajKonkretneSprawozdanie(new DateTime(2024, 12, 31), rb.ID, typ);
			Assert.IsType<Rb27s>(odczytane);
			DataRow zapisany = odczytane.DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable.Rows[0];
			Assert.Equal(1000m, zapisany[NameFactory.sb_Rb27s.PL]);
			Assert.Equal(250.75m, zapisany[NameFactory.sb_Rb27s.DW]);

			XmlDocument xml = Eksport(odczytane);
			Assert.Equal("Kwartal", xml.SelectSingleNode("/PaczkaSprawozdan/Okres/TypOkresu").InnerText);
			Assert.Equal("4", xml.SelectSingleNode("/PaczkaSprawozdan/Okres/Okres").InnerText);
			Assert.Equal("02", xml.SelectSingleNode("/PaczkaSprawozdan/Jednostki/Jednostka/WK").InnerText);
			Assert.Equal("250.75", xml.SelectSingleNode("/PaczkaSprawozdan/Jednostki/Jednostka/Sprawozdania/Rb-27s/Pozycje/Pozycja/DW").InnerText);
		}

		[Fact]
		public void Rb27zz_exported_file_is_imported_into_a_new_report()
		{
			Guid typ = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27zz");
			Rb27zz rb = Assert.IsType<Rb27zz>(Nowe(typ));
			DataTable pozycje = rb.DetailDataSourceList[Rb27zz.DDSL_POZYCJE].DetailDataTable;
			DataRow pozycja = pozycje.NewRow();
			pozycja[NameFactory.sb_Rb27zz.DP] = 77.7m;
			pozycje.Rows.Add(pozycja);
			Assert.True(rb.ZapiszDane());
			string plik = Path.Combine(Path.GetTempPath(), "spr_" + Guid.NewGuid().ToString("N") + ".xml");
			rb.EksportXML(plik);

			Rb27zz nowe = Assert.IsType<Rb27zz>(Nowe(typ));
			nowe.ImportXML(plik);
			Assert.True(nowe.ZapiszDane());

			DataTable wczytane = Sprawozdanie.PodajKonkretneSprawozdanie(new DateTime(2024, 12, 31), nowe.ID, typ).DetailDataSourceList[Rb27zz.DDSL_POZYCJE].DetailDataTable;
			Assert.Single(wczytane.Rows);
			Assert.Equal(77.7m, wczytane.Rows[0][NameFactory.sb_Rb27zz.DP]);
		}

		/// <summary>
		/// The report's verifier compiles the control rules of its form at run time (the rule text against the
		/// program's libraries); a rule set that does not compile marks the verifier broken and blocks every save.
		/// </summary>
		[Fact]
		public void The_control_rules_of_a_form_compile_for_its_verifier()
		{
			Rb27s rb = Assert.IsType<Rb27s>(Nowe(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s")));
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_RegulaKontrolna (rk_ID, rk_Nazwa, rk_Algorytm, rk_TypDokumentu_slo_ID, rk_AtrybutWykonujDlaTypowJednostek, rk_Atrybut, rk_Wersja)
				VALUES (NEWID(), N'Test', @algorytm, @typ, 0, 0, 1)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@algorytm", "Sprawozdanie s = (Sprawozdanie)Obiekt; DataTable t = s.DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable;");
			cmd.Parameters.AddWithValue("@typ", rb.TypObiektuDoWeryfikacjiID);
			cmd.ExecuteNonQuery();
			Weryfikator weryfikator = rb.Weryfikator;
			Assert.True(weryfikator.CompilingErrors != null && !weryfikator.CompilingErrors.HasErrors,
				weryfikator.CompilingErrors == null ? "" : string.Join("; ", weryfikator.CompilingErrors.Cast<CompilerError>().Select(e => e.ErrorText)));
			Assert.False(weryfikator.Uszkodzony);
		}

		/// <summary>
		/// A control rule saved from the rule screen's object runs on the reports of its form: its result is
		/// written with the report, for the report that breaks it only.
		/// </summary>
		[Fact]
		public void A_control_rule_reports_the_report_that_breaks_it_and_passes_the_one_that_keeps_it()
		{
			Guid typ = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s");
			SlownikHelper sh = SlownikHelper.GetInstance();
			Guid kategoria = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.kategorieRegulKontrolnych, "rachunkowa");
			SqlCommand cmd;

			RegulaKontrolna regula = new RegulaKontrolna(Guid.Empty);
			regula.Nazwa = "DW nie większe niż PL";
			regula.Kategoria = kategoria;
			regula.Status = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyRegulKontrolnych, "Aktywna");
			regula.TypWyniku = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyWynikowWeryfikacji, "Blad");
			regula.TypObiektuID = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb27s");
			regula.DataOd = new DateTime(2000, 1, 1);
			// The reports of a commune and of its organ.
			regula.AtrybutWykonujDlaTypowJednostek = sh.PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.typyJst, "G") | sh.PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.typyJst, "ORG");
			regula.Algorytm = @"foreach (DataRow w in ((Sprawozdanie)Obiekt).DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable.Rows)
				if ((decimal)w[sb_Rb27s.DW] > (decimal)w[sb_Rb27s.PL]) DodajBlad(""DW większe niż PL"");";
			Assert.True(regula.ZapiszDane(), string.Join("; ", regula.ErrorList.Cast<Error>().Select(e => e.ErrorMessage)));
			try
			{
				foreach (var (dw, wyniki) in new[] { (1500m, 1), (750m, 0) })
				{
					Rb27s rb = Assert.IsType<Rb27s>(Nowe(typ));
					DataTable pozycje = rb.DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable;
					DataRow wiersz = pozycje.NewRow();
					wiersz[NameFactory.sb_Rb27s.Dzial] = "756";
					wiersz[NameFactory.sb_Rb27s.Rozdzial] = "75621";
					wiersz[NameFactory.sb_Rb27s.Paragraf] = "001";
					wiersz[NameFactory.sb_Rb27s.PL] = 1000m;
					wiersz[NameFactory.sb_Rb27s.DW] = dw;
					pozycje.Rows.Add(wiersz);
					rb.Weryfikuj(true);
					Assert.True(rb.ZapiszDane());

					cmd = new SqlCommand("SELECT ww_Komunikat FROM ad_WynikWeryfikacji WHERE ww_IdObiektu = @spr AND ww_rk_ID = @regula", AbstractMSSQLWrapper.Connection);
					cmd.Parameters.AddWithValue("@spr", rb.ID);
					cmd.Parameters.AddWithValue("@regula", regula.ID);
					DataTable zapisane = new DataTable();
					new SqlDataAdapter(cmd).Fill(zapisane);
					Assert.Equal(wyniki, zapisane.Rows.Count);
					Assert.Equal(wyniki, new Weryfikator(rb).TabelaBledow.Select("NazwaReguly = 'DW nie większe niż PL' AND Kategoria = 'Reguły rachunkowe'").Length);
				}
			}
			finally
			{
				cmd = new SqlCommand("DELETE FROM ad_RegulaKontrolna WHERE rk_ID = @id", AbstractMSSQLWrapper.Connection);
				cmd.Parameters.AddWithValue("@id", regula.ID);
				cmd.ExecuteNonQuery();
			}
		}

		[Fact]
		public void A_quarter_is_opened_after_the_quarter_before_it()
		{
			OkresMF okres = new OkresMF();
			okres.Rok = 2025;
			okres.OkresSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "1");
			Assert.True(okres.WeryfikujDane(), string.Join("; ", okres.ErrorList.Cast<Error>().Select(e => e.ErrorMessage)));
			Assert.True(okres.ZapiszDane());
			Assert.Equal(okres.ID, new global::DBWrapper.Sprawozdania.DBOkres().PodajGuidOkresu(2025, (Guid)okres.TypOkresu, (Guid)okres.OkresSpr));
		}

		/// <summary>
		/// Every form of the report factory opens as a new report of the unit, with its parts loaded.
		/// </summary>
		[Fact]
		public void Every_form_opens_as_a_new_report()
		{
			var formy = new object[] { "Rb-27s", typeof(Rb27s), "Rb-27zz", typeof(Rb27zz), "Rb-28s", typeof(Rb28s), "Rb-28nws", typeof(Rb28nws),
				"Rb-30", typeof(Rb30), "Rb-30s", typeof(Rb30s), "Rb-31", typeof(Rb31), "Rb-32", typeof(Rb32), "Rb-33", typeof(Rb33),
				"Rb-34", typeof(Rb34), "Rb-34s", typeof(Rb34s), "Rb-50D", typeof(Rb50d), "Rb-50W", typeof(Rb50w), "Rb-N", typeof(RbN),
				"Rb-NDS", typeof(RbNDS), "Rb-PDP", typeof(RbPDP), "Rb-ST", typeof(RbST), "Rb-UN", typeof(RbUN), "Rb-UZ", typeof(RbUZ),
				"Rb-Z", typeof(RbZ), "Rb-ZN", typeof(RbZN), "SP-1", typeof(SP1), "B-Jed", typeof(BilansJednostkowy),
				"B-Skon", typeof(BilansSkonsolidowany), "B-Wyk", typeof(BilansWykonania), "F-Inf", typeof(FINF), "F-Rzs", typeof(FRZS), "F-Zzf", typeof(FZZF) };
			for (int i = 0; i < formy.Length; i += 2)
			{
				Sprawozdanie nowe = Nowe(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, (string)formy[i]));
				Assert.IsType((Type)formy[i + 1], nowe);
				Assert.True(nowe.IsNew);
				Assert.NotEmpty(nowe.DetailDataSourceList);
			}
		}
	}
}
