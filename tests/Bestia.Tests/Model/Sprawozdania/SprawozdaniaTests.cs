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

			// The position's symbols go to the file as empty elements; it is imported back.
			string plik = Path.Combine(Path.GetTempPath(), "spr_" + Guid.NewGuid().ToString("N") + ".xml");
			xml.Save(plik);
			Rb27s nowe = Assert.IsType<Rb27s>(Nowe(typ));
			nowe.ImportXML(plik);
			Assert.Equal(250.75m, Assert.Single(nowe.DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable.Rows.Cast<DataRow>())[NameFactory.sb_Rb27s.DW]);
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

		/// <summary>A value of the unit's consolidated Rb-27s for the quarter, as an indicator's formula reads it; another quarter has none.</summary>
		[Fact]
		public void Rb27s_field_value_of_a_consolidated_report_is_read_by_quarter()
		{
			Guid typ = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s");
			SprawozdanieParameters sp = new SprawozdanieParameters { Okres_ID = _okres, Jst_ID = _jst, CzySprawozdanieJednostkowe = false };
			Rb27s rb = Assert.IsType<Rb27s>(Sprawozdanie.DzialajNaSprawozdaniu(new DateTime(2024, 12, 31), Guid.NewGuid(), sp, typ, Sprawozdanie.rodzajAkcji.Podaj));
			DataTable pozycje = rb.DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable;
			DataRow wiersz = pozycje.NewRow();
			Klasyfikacja k = Klasyfikacja.GetInstance(new DateTime(2024, 12, 31));
			wiersz[NameFactory.sb_Rb27s.dz_ID] = k.PodajGuidDzialu("756");
			wiersz[NameFactory.sb_Rb27s.roz_ID] = k.PodajGuidRozdzialu("75621");
			wiersz[NameFactory.sb_Rb27s.par_ID] = k.PodajGuidParagrafu("001", Klasyfikacja.TypParagrafu.dochodowy);
			wiersz[NameFactory.sb_Rb27s.DW] = 480.5m;
			pozycje.Rows.Add(wiersz);
			Assert.True(rb.ZapiszDane());

			Guid spr = Guid.Empty;
			DateTime stanNa = DateTime.Today.AddDays(1);
			Rb27s.UsunCacheDlaPola();
			Assert.Null(Rb27s.PodajWartoscPola(_jst, 2024, KwartalRb27s.III, StanWedlugRb27s.DATY_SPRAWOZDANIA, stanNa.Year, stanNa.Month, stanNa.Day, "756", "75621", "001", null, SymbolKolumnyRb27s.WYK, ref spr));
			Assert.Equal(480.5m, Rb27s.PodajWartoscPola(_jst, 2024, KwartalRb27s.IV, StanWedlugRb27s.DATY_SPRAWOZDANIA, stanNa.Year, stanNa.Month, stanNa.Day, "756", "75621", "001", null, SymbolKolumnyRb27s.WYK, ref spr));
			Assert.Equal(rb.ID, spr);
		}

		/// <summary>
		/// A unit balance sheet with no unit type set (allowed from 2011 on) refuses a file made for a unit type.
		/// </summary>
		[Fact]
		public void A_unit_balance_sheet_without_unit_type_refuses_a_file_for_a_unit_type()
		{
			Guid typ = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "B-Jed");
			BilansJednostkowy zTypem = Assert.IsType<BilansJednostkowy>(Nowe(typ));
			zTypem.AgrJednostkiID = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB");
			string plik = Path.Combine(Path.GetTempPath(), "spr_" + Guid.NewGuid().ToString("N") + ".xml");
			zTypem.EksportXML(plik);

			BilansJednostkowy bezTypu = Assert.IsType<BilansJednostkowy>(Nowe(typ));
			Assert.Equal(DBNull.Value, bezTypu.AgrJednostkiID);
			string komunikat = null;
			bezTypu.DomainDlg += (o, e) => komunikat = e.DomainDialog.Message;
			bezTypu.ImportXML(plik);
			Assert.Contains("Brak prawidłowych sprawozdań", komunikat);
		}

		/// <summary>
		/// Zeroing a balance sheet or a financial statement (as an import over it does first) deletes its detail rows,
		/// also one added since the report was loaded.
		/// </summary>
		[Fact]
		public void Zeroing_a_balance_sheet_deletes_a_detail_row_added_since_loading()
		{
			foreach (var (kod, uszczeg) in new[] { ("B-Wyk", NameFactory.sb_BilansAktywa.Uszczeg), ("F-Rzs", NameFactory.sb_SprawozdanieFinansowe.Uszczeg) })
			{
				Sprawozdanie sprawozdanie = Nowe(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, kod));
				DataTable stany = sprawozdanie.DetailDataSourceList[0].DetailDataTable;
				DataRow wiersz = stany.NewRow();
				wiersz[uszczeg] = true;
				stany.Rows.Add(wiersz);
				sprawozdanie.WyzerujDaneSprawozdania();
				Assert.DoesNotContain(stany.Rows.Cast<DataRow>(), w => w.RowState != DataRowState.Deleted && (bool)w[uszczeg]);
			}
		}

		/// <summary>A RIO sending a package of a period that has no reports to send gets no package, not an error.</summary>
		[Fact]
		public void RIO_prepares_no_package_for_a_period_without_reports_to_send()
		{
			Guid paczka = Guid.NewGuid();
			SqlCommand cmd = new SqlCommand("INSERT INTO ad_Paczka (pa_ID, pa_Nazwa, pa_WartoscBitowa) VALUES (@id, N'Sprawozdania budżetowe', 1)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", paczka);
			cmd.ExecuteNonQuery();

			Assert.Empty(new WysylkaHelperRIO().PrzygotujSprawozdaniaDoWysylki(_okres, paczka, "Sprawozdania budżetowe", true));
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

		/// <summary>An active control rule of a form whose error blocks the approval, run for a commune and its organ.</summary>
		private static RegulaKontrolna BlokujacaRegula(string forma, string algorytm)
		{
			SlownikHelper sh = SlownikHelper.GetInstance();
			RegulaKontrolna regula = new RegulaKontrolna(Guid.Empty);
			regula.Nazwa = "Reguła blokująca";
			regula.Kategoria = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.kategorieRegulKontrolnych, "rachunkowa");
			regula.Status = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyRegulKontrolnych, "Aktywna");
			regula.TypWyniku = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyWynikowWeryfikacji, "Blad");
			regula.TypObiektuID = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, forma);
			regula.DataOd = new DateTime(2000, 1, 1);
			regula.AtrybutWykonujDlaTypowJednostek = sh.PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.typyJst, "G") | sh.PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.typyJst, "ORG");
			regula.Atrybut = sh.PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyRegulKontrolnych, "WymaganyPozytywnyWynikAbyZatwierdzicDokument");
			regula.Algorytm = algorytm;
			Assert.True(regula.ZapiszDane(), string.Join("; ", regula.ErrorList.Cast<Error>().Select(e => e.ErrorMessage)));
			return regula;
		}

		/// <summary>
		/// A blocking rule that fails on the report (it reads the first position of a report without positions) is
		/// recorded as the rule's result, so the report keeps a blocking error.
		/// </summary>
		[Fact]
		public void A_blocking_rule_that_fails_on_the_report_blocks_it()
		{
			RegulaKontrolna regula = BlokujacaRegula("rb27s", @"DataRow w = ((Sprawozdanie)Obiekt).DetailDataSourceList[Rb27s.DDSL_POZYCJE].DetailDataTable.Rows[0];
				if ((decimal)w[sb_Rb27s.DW] > (decimal)w[sb_Rb27s.PL]) DodajBlad(""DW większe niż PL"");");
			try
			{
				Rb27s rb = Assert.IsType<Rb27s>(Nowe(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s")));
				rb.Weryfikuj(true);
				Assert.Single(rb.Weryfikator.TabelaBledow.Select("NazwaReguly = 'Reguła blokująca'"));
				Assert.True(rb.Weryfikator.PosiadaBlokujaceBledy);
			}
			finally
			{
				TestServer.Sql("DELETE FROM ad_RegulaKontrolna WHERE rk_ID = @id", "@id", regula.ID);
			}
		}

		/// <summary>
		/// The Rb-Z check of the annual attachment's total against the quarterly E2 (the sample rule Test3) records its
		/// error when the attachment has no total row.
		/// </summary>
		[Fact]
		public void RbZ_E2_check_records_its_error_without_the_annual_total_row()
		{
			RegulaKontrolna regula = BlokujacaRegula("rbZ", "Test3();");
			try
			{
				RbZ rb = Assert.IsType<RbZ>(Nowe(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-Z")));
				// An attachment of row definitions without the total row.
				DataTable roczny = rb.DetailDataSourceList[RbZ.DDSL_TYTULY_DLUZNE_KREDYTY_POZYCZKI].DetailDataTable;
				roczny.Rows.Remove(Assert.Single(roczny.Select("sw_Symbol IS NULL")));
				rb.DetailDataSourceList[RbZ.DDSL_TYTULY_DLUZNE].DetailDataTable.Select("sw_Symbol = 'E2.1'")[0][NameFactory.sb_RbZtd.KIF] = 100m;
				rb.Weryfikuj(true);
				Assert.Equal("Tab. C3 poz. Ogółem kol. 4 <> Tab. A poz. E2 kol. (11)",
					Assert.Single(rb.Weryfikator.TabelaBledow.Select("NazwaReguly = 'Reguła blokująca'"))[NameFactory.ad_WynikWeryfikacji.Komunikat]);
			}
			finally
			{
				TestServer.Sql("DELETE FROM ad_RegulaKontrolna WHERE rk_ID = @id", "@id", regula.ID);
			}
		}

		/// <summary>
		/// The list of reports that a report was summed from comes with its file, added to a new report and over its own list.
		/// </summary>
		[Fact]
		public void The_aggregation_list_of_a_report_is_imported_with_its_file()
		{
			Guid typ = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s");
			Sprawozdanie rb = Nowe(typ);
			rb.Agregator.DodajRekDo_sb_Agregacja(rb.ID, 1, "000123457");
			Assert.True(rb.ZapiszDane());
			string plik = Path.Combine(Path.GetTempPath(), "spr_" + Guid.NewGuid().ToString("N") + ".xml");
			rb.EksportXML(plik);
			foreach (var (cel, dodawanie) in new[] { (Nowe(typ), true), (Sprawozdanie.PodajKonkretneSprawozdanie(new DateTime(2024, 12, 31), rb.ID, typ), false) })
			{
				cel.ImportXML(plik, dodawanie);
				Assert.Equal("000123457", Assert.Single(cel.Agregator.TabelaAgregacja.Select())[NameFactory.sb_Agregacja.Regon]);
			}
		}

		/// <summary>A dBASE file of numeric fields, without records.</summary>
		private static void ZapiszDbf(string plik, params string[] pola)
		{
			byte[] dane = new byte[33 + 32 * pola.Length];
			dane[0] = 3;
			BitConverter.GetBytes((ushort)dane.Length).CopyTo(dane, 8);
			BitConverter.GetBytes((ushort)(1 + 10 * pola.Length)).CopyTo(dane, 10);
			for (int i = 0; i < pola.Length; i++)
			{
				System.Text.Encoding.ASCII.GetBytes(pola[i]).CopyTo(dane, 32 + 32 * i);
				dane[43 + 32 * i] = (byte)'N';
				dane[48 + 32 * i] = 10;
			}
			dane[dane.Length - 1] = 0x0D;
			File.WriteAllBytes(plik, dane);
		}

		/// <summary>
		/// The structure of an Rb-Z DBF data file named with a lower-case z, which the name check accepts, is checked in
		/// it and in its A, K, E and L files.
		/// </summary>
		[Fact]
		public void RbZ_DBF_file_named_with_a_lower_case_z_is_checked_with_its_A_K_E_and_L_files()
		{
			RbZ rb = Assert.IsType<RbZ>(Nowe(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-Z")));
			string katalog = Path.Combine(Path.GetTempPath(), "rbz_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(katalog);
			try
			{
				ZapiszDbf(Path.Combine(katalog, "z0201011.dbf"), new[] { "E", "E1", "E11", "E2", "E21", "E3", "E4" }
					.SelectMany(e => new[] { "", "KO", "KF", "KR", "KP", "KS", "KU", "KC", "KK", "ZO", "ZZ", "ZF" }.Select(k => e + k))
					.Concat(new[] { "F2", "F2R", "F2P", "F2S", "F2U" })
					.Concat(new[] { "F7", "F8", "F9", "F10", "F11", "F12" }.SelectMany(f => new[] { "", "F", "R", "P", "S", "U" }.Select(k => f + k))).ToArray());
				ZapiszDbf(Path.Combine(katalog, "A0201011.dbf"), "LP PI PWN PWE PDE PDW".Split(' '));
				ZapiszDbf(Path.Combine(katalog, "K0201011.dbf"), "LP KZN KZW KZO KDZ KDS".Split(' '));
				ZapiszDbf(Path.Combine(katalog, "E0201011.dbf"), "LP KPB KPBD KPI KPID KPB1 KPB1D KPI1 KPI1D KPB2 KPB2D KPI2 KPI2D".Split(' '));
				ZapiszDbf(Path.Combine(katalog, "L0201011.dbf"), "LP ZBAN ZBAP ZBAS ZBAZ ZBAU ZBBN ZBBP ZBBS ZBBZ ZBBU".Split(' '));
				rb.SprawdzNazwePlikuDBF("z0201011.dbf", katalog);
				rb.SprawdzStrukturePlikuDBF(new DbfHandler(katalog).PodajDataTable("z0201011.dbf", true), "z0201011.dbf", katalog);
			}
			finally
			{
				Directory.Delete(katalog, true);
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
		/// Zeroing a report (as an import over it does first) removes the breakdown row that the user added and
		/// has not saved yet, and zeroes the rest.
		/// </summary>
		[Fact]
		public void A_report_is_zeroed_with_an_unsaved_breakdown_row()
		{
			SP1 sp1 = Assert.IsType<SP1>(Nowe(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "SP-1")));
			DataTable nieruchomosci = sp1.DetailDataSourceList[SP1.DDSL_NIERUCHOMOSCI].DetailDataTable;
			int wiersze = nieruchomosci.Rows.Count;
			Assert.NotEqual(0, wiersze);
			nieruchomosci.Rows[0][NameFactory.sb_SP1na.S] = 2m;
			DataRow uszczegolawiajacy = nieruchomosci.NewRow();
			uszczegolawiajacy["Uszczeg_sw_ID"] = nieruchomosci.Rows[0][NameFactory.sb_SP1na.sw_ID];
			uszczegolawiajacy[NameFactory.sb_SP1na.S] = 1m;
			nieruchomosci.Rows.Add(uszczegolawiajacy);
			sp1.WyzerujDaneSprawozdania();
			Assert.Equal(wiersze, nieruchomosci.Rows.Count);
			Assert.Equal(0m, Convert.ToDecimal(nieruchomosci.Rows[0][NameFactory.sb_SP1na.S]));

			FZZF fzzf = Assert.IsType<FZZF>(Nowe(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "F-Zzf")));
			DataTable stany = fzzf.DetailDataSourceList[SprawozdanieFinansowe.DDSL_STANY].DetailDataTable;
			wiersze = stany.Rows.Count;
			DataRow wiersz = stany.NewRow();
			wiersz[NameFactory.sb_SprawozdanieFinansowe.sw_ID] = stany.Rows[0][NameFactory.sb_SprawozdanieFinansowe.sw_ID];
			wiersz[NameFactory.sb_SprawozdanieFinansowe.Uszczeg] = true;
			stany.Rows.Add(wiersz);
			fzzf.WyzerujDaneSprawozdania();
			Assert.Equal(wiersze, stany.Rows.Count);
		}

		/// <summary>An electronically signed report is still signed when read from a communication package.</summary>
		[Fact]
		public void A_signed_report_stays_signed_in_a_communication_package()
		{
			Rb27s rb = Assert.IsType<Rb27s>(Nowe(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s")));
			rb.PodpisaneElektronicznie = true;
			Assert.True(rb.ZapiszDane());
			global::Model.Komunikacja.PaczkaKomunikacyjna paczka = new global::Model.Komunikacja.PaczkaKomunikacyjna("Sprawozdania", true, true, true);
			paczka.DodajSkladnik(rb);

			global::Model.Komunikacja.PaczkaKomunikacyjna odczytana = global::Model.Komunikacja.PaczkaKomunikacyjna.Wczytaj(paczka.PobierzXml());
			Assert.Equal(true, Assert.IsType<Rb27s>(Assert.Single(odczytana.Skladniki)).PodpisaneElektronicznie);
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

		/// <summary>
		/// An Rb-30S position without financing is exported with an empty P4 element and imported back from that file.
		/// </summary>
		[Fact]
		public void Rb30s_position_without_financing_is_imported_back_from_its_export()
		{
			Guid typ = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-30s");
			Rb30s rb = Assert.IsType<Rb30s>(Nowe(typ));
			DataTable pozycje = rb.DetailDataSourceList[Rb30s.DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
			DataRow pozycja = pozycje.NewRow();
			pozycja[NameFactory.sb_Rb30sa1.dz_ID] = Klasyfikacja.GetInstance().PodajGuidDzialu("756");
			pozycja[NameFactory.sb_Rb30sa1.roz_ID] = Klasyfikacja.GetInstance().PodajGuidRozdzialu("75621");
			pozycja[NameFactory.sb_Rb30sa1.par_ID] = Klasyfikacja.GetInstance().PodajGuidParagrafu("001", Klasyfikacja.TypParagrafu.dochodowy);
			pozycja[NameFactory.sb_Rb30sa1.P] = 321m;
			pozycje.Rows.Add(pozycja);
			string plik = Path.Combine(Path.GetTempPath(), "spr_" + Guid.NewGuid().ToString("N") + ".xml");
			rb.EksportXML(plik);
			XmlDocument xml = new XmlDocument();
			xml.Load(plik);
			Assert.Equal("", xml.SelectSingleNode("//Rb-30s/PrzychodyPozycje/Pozycja/P4").InnerText);

			Rb30s nowe = Assert.IsType<Rb30s>(Nowe(typ));
			nowe.ImportXML(plik);
			Assert.Equal(321m, Assert.Single(nowe.DetailDataSourceList[Rb30s.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Cast<DataRow>())[NameFactory.sb_Rb30sa1.P]);
		}

		/// <summary>
		/// An Rb-33 DBF file with two revenue positions (KOD G) of the report's chapter: both become positions.
		/// </summary>
		[Fact]
		public void Rb33_DBF_import_takes_every_revenue_position()
		{
			Rb33 rb = Assert.IsType<Rb33>(Nowe(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-33")));
			rb.DzialID = Klasyfikacja.GetInstance().PodajGuidDzialu("801");
			rb.RozdzialID = Klasyfikacja.GetInstance().PodajGuidRozdzialu("80101");
			DataTable dbf = new DataTable();
			foreach (string kolumna in new[] { "DZIAL", "ROZDZIAL", "KOD", "PAR" })
				dbf.Columns.Add(kolumna, typeof(string));
			foreach (string kolumna in new[] { "R1", "R4", "R5" })
				dbf.Columns.Add(kolumna, typeof(decimal));
			dbf.Rows.Add("801", "80101", "G", "0830", 100m, 90m, 0m);
			dbf.Rows.Add("801", "80101", "G", "0970", 200m, 150m, 0m);
			rb.ImportujSprawozdanieDBF(dbf, "R0201011.dbf", Path.GetTempPath());
			Assert.Equal(new[] { 100m, 200m }, rb.DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Cast<DataRow>().Select(w => (decimal)w[NameFactory.sb_Rb33a1.P]).OrderBy(p => p));
		}

		/// <summary>
		/// A report whose status needs a complete document but has no date: its save (WeryfikujDane, which checks the
		/// statuses without a dialog) is refused with the save's message only; the status check run with a dialog (as on a
		/// status change) shows "Dokument nie jest kompletny!".
		/// </summary>
		[Fact]
		public void An_incomplete_report_is_refused_on_save_without_the_status_dialog()
		{
			foreach (string forma in new[] { "Rb-N", "Rb-28s" })
			{
				Sprawozdanie rb = Nowe(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, forma));
				rb.StatusManager.ZaznaczODanymAtrybucie("DokumentKompletny");
				rb.DataSprawozdania = DBNull.Value;
				var komunikaty = new System.Collections.Generic.List<string>();
				DomainDialogEventHandler zapisz = (o, e) => komunikaty.Add(forma + ": " + e.DomainDialog.Message);
				AbstractDomainClass.DomainDialogE += zapisz;
				try
				{
					Assert.False(rb.WeryfikujDane());
					Assert.Contains(forma + ": Nie można zapisać danych, ponieważ wystąpiły błędy", komunikaty);
					Assert.DoesNotContain(forma + ": Dokument nie jest kompletny!", komunikaty);
					Assert.False(rb.WeryfikujStatusy());
					Assert.Contains(forma + ": Dokument nie jest kompletny!", komunikaty);
				}
				finally
				{
					AbstractDomainClass.DomainDialogE -= zapisz;
				}
			}
		}
	}
}
