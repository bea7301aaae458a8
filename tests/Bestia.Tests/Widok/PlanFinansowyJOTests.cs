using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Widok.Uchwaly;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Plan finansowy w edycji JO za krokiem licencji: rok budżetowy z pliku roku gminy (JST), plan jednostki zapisany na
	/// swoim ekranie i przeniesiony plikiem XML dokumentu na listę planów gminy. Jednostki obu baz i rok gminy są danymi testu
	/// (żaden ekran JO ich nie tworzy, a roku gminy - żaden ekran JST).
	/// </summary>
	[Collection("Database")]
	public class PlanFinansowyJOTests : IDisposable
	{
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		private readonly SubSystemFactory _poprzedniaFabryka;
		private readonly List<string> _komunikaty = new List<string>();
		private global::Bestia.MainForm _okno;
		private Exception _blad;
		/// <summary>Plik wskazany w oknie pliku programu.</summary>
		private string _plik;
		private DialogResult _zapisacZmiany = DialogResult.Yes;

		public PlanFinansowyJOTests()
		{
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(null);
			Application.ThreadException += ZapiszBlad;
			// Okno pliku dostaje _plik; pytanie o zapis przy zamknięciu _zapisacZmiany, inne okna "Tak"; ich treść zostaje.
			_odpowiedzi.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					if (TestServer.OknoPliku(f, _plik))
						continue;
					FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					string komunikat = tekst == null ? f.Text : (string)tekst.GetValue(f);
					_komunikaty.Add(komunikat);
					f.DialogResult = komunikat == "Czy zapisać wprowadzone zmiany?" ? _zapisacZmiany : DialogResult.Yes;
				}
			};
			_odpowiedzi.Start();
		}

		public void Dispose()
		{
			_okno?.Dispose();
			_odpowiedzi.Dispose();
			Application.ThreadException -= ZapiszBlad;
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		private void ZapiszBlad(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			_blad = e.Exception;
		}

		/// <summary>Test data: gmina i jej szkoła (jednostka planistyczna, odbiorca JO), jak je zna rejestr jednostek gminy.</summary>
		private static void Jednostki(Guid gmina, Guid szkola)
		{
			TestServer.Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd, jst_Wersja, jst_KodGUS, jst_Atrybut, jst_JednostkaNadrzedna_jst_ID)
					SELECT j.id, j.id, j.nazwa, typ.slo_ID, odb.slo_ID, '20000101', 0, N'0201011', j.atrybut, j.nadrzedna
					FROM (SELECT @gmina id, N'Gmina testowa' nazwa, 'G' typ, 'JST' odbiorca, NULL atrybut, NULL nadrzedna
						UNION ALL SELECT @szkola, N'Szkoła Podstawowa', 'JB', 'JO', 16, @gmina) j
					INNER JOIN ad_Slownik typ ON typ.slo_Kod = j.typ AND typ.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyJst')
					INNER JOIN ad_Slownik odb ON odb.slo_Kod = j.odbiorca AND odb.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyOdbiorcow')",
				"@gmina", gmina, "@szkola", szkola);
		}

		/// <summary>Jak LoginForm po kroku licencji gminy w danej edycji, na jej bazie; potem okno główne.</summary>
		private void Otworz(string baza, Guid gmina, Licencja.TypJednostkiEnum edycja, SubSystemFactory fabryka)
		{
			_okno?.Dispose();
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = baza;
			SlownikHelper.Odswiez();
			Manager.Acl.Refresh();
			TestServer.Sql("IF NOT EXISTS (SELECT * FROM ad_Uzytkownicy) INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Gmina testowa', 0)", "@jst", gmina);
			LicencjaTestowa.Ustaw(gmina, edycja);
			LicencjaTestowa.UstawFabryke(fabryka);
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			Notifier.Instance.SubscribeToAllChannels();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
			Application.DoEvents();
		}

		private TabControl Zakladki
		{
			get { return _okno.Controls.OfType<TabControl>().Single(); }
		}

		/// <summary>Pozycja menu węzła drzewka Uchwał, kliknięta; zwraca ekran wybranej zakładki.</summary>
		private Control Kliknij(string pozycjaMenu, params string[] sciezka)
		{
			return TestServer.Kliknij(_okno, "Uchwały", pozycjaMenu, sciezka);
		}

		/// <summary>
		/// Gmina konfiguruje układ dokumentów 2026 i eksportuje rok do pliku; JO gminy (licencja gminy w edycji JO) importuje go
		/// z drzewka Uchwał. "Plan finansowy" z listy planów roku bez zaznaczonej jednostki planistycznej otwiera się bez
		/// jednostki, a jego zapis odmawia; ze szkołą zaznaczoną w panelu jednostek plan jest jej, z układem gminy, i zapisuje
		/// się z datami z okresu planu, a jego Dochody i Wydatki z pozycjami wpisanymi na ich ekranach. "Przygotuj do wysłania"
		/// go nie wysyła (plan nie idzie do RIO); eksport z listy JO i import na liście planów gminy przenoszą go z pozycjami
		/// do bazy gminy.
		/// </summary>
		[Fact]
		public void Plan_finansowy_JO_z_roku_gminy_zapisany_i_przeniesiony_do_gminy()
		{
			Guid gmina = Guid.NewGuid(), szkola = Guid.NewGuid();
			string katalog = Path.Combine(Path.GetTempPath(), "plan_jo_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(katalog);
			try
			{
				string bazaJST = TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
				Jednostki(gmina, szkola);
				TestServer.Sql("INSERT INTO uch_RokBudzetowy (rb_ID, rb_Rok) VALUES (NEWID(), 2026)");
				Otworz(bazaJST, gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
				UchwalyUzycieTests.Polecenie(Kliknij("Konfiguruj układ dokumentów", "Budżet", "2026", "Uchwały i zarządzenia"), "_uiZamknij");
				object uklad = TestServer.Wartosc("SELECT udp_ID FROM uch_UkladDokumentowPlanistycznych WHERE udp_jst_ConstID = @id", gmina);
				_plik = Path.Combine(katalog, "2026.xml");
				Kliknij("Eksportuj rok do pliku XML", "Budżet", "2026");
				Assert.Equal("Operacja zakończyła się prawidłowo.", _komunikaty.Last());

				string bazaJO = TestServer.CreateProgramDatabase("jo_" + Guid.NewGuid().ToString("N").Substring(0, 8));
				Jednostki(gmina, szkola);
				Otworz(bazaJO, gmina, Licencja.TypJednostkiEnum.JO, new JoFactory());
				Kliknij("Importuj rok z pliku XML", "Budżet");
				Assert.Equal("Operacja importu została zakończona.", _komunikaty.Last());
				Assert.Equal(2026, TestServer.Wartosc("SELECT rb_Rok FROM uch_RokBudzetowy"));
				Assert.Equal(gmina, TestServer.Wartosc("SELECT udp_jst_ConstID FROM uch_UkladDokumentowPlanistycznych WHERE udp_ID = @id", (Guid)uklad));

				Control lista = Kliknij("Lista dokumentów", "Budżet", "2026", "Plany finansowe");
				UchwalyUzycieTests.Polecenie(lista, "Plan finansowy");
				DokumentContent plan = Assert.IsType<DokumentContent>(Zakladki.SelectedTab.Controls[0]);
				Assert.Equal("Plan finansowy nr:  rok:2026", Zakladki.SelectedTab.Text);
				TestServer.Kontrolka<Control>(plan, "uiNumerTxt").Text = "1/2026";
				UchwalyUzycieTests.Polecenie(plan, "_uiZapisz");
				Assert.Equal(new[] { "Wybierz jednostkę!" }, ((Dokument)plan.Element).ErrorList.Cast<Error>().Select(b => b.ErrorMessage));
				_zapisacZmiany = DialogResult.No;
				UchwalyUzycieTests.Polecenie(plan, "_uiZamknij");
				_zapisacZmiany = DialogResult.Yes;
				Assert.Equal(0, TestServer.Wartosc("SELECT COUNT(*) FROM uch_Plan"));

				jstSelector.GetInstance().ZaznaczJednostki(new[] { szkola });
				Zakladki.SelectedTab = (TabPage)lista.Parent;
				UchwalyUzycieTests.Polecenie(lista, "Plan finansowy");
				plan = Assert.IsType<DokumentContent>(Zakladki.SelectedTab.Controls[0]);
				TestServer.Kontrolka<Control>(plan, "uiNumerTxt").Text = "1/2026";
				TestServer.Kontrolka<Calendar>(plan, "uiDataPodjeciaCal").Value = new DateTime(2025, 12, 20);
				TestServer.Kontrolka<Calendar>(plan, "uiDataWejsciaCal").Value = new DateTime(2026, 1, 2);
				TestServer.Zaznacz(plan, "uiZalacznikiAtr", "Dochody");
				TestServer.Zaznacz(plan, "uiZalacznikiAtr", "Wydatki");
				UchwalyUzycieTests.Polecenie(plan, "_uiZapisz");
				Assert.Empty(((Dokument)plan.Element).ErrorList);
				UchwalyUzycieTests.WpiszPozycje(plan, "Dochody", "075", "1500,50");
				UchwalyUzycieTests.WpiszPozycje(plan, "Wydatki", "421", "700,25");
				Func<Guid, string> pozycje = id => UchwalyUzycieTests.Pozycje(id, "Dochody") + " " + UchwalyUzycieTests.Pozycje(id, "Wydatki");
				Assert.Equal("801/80101/075=1500.50 801/80101/421=700.25", pozycje((Guid)TestServer.Wartosc("SELECT pl_ID FROM uch_Plan")));
				_komunikaty.Clear();
				UchwalyUzycieTests.Polecenie(plan, "_uiPrzygotujDoWyslania");
				Assert.Equal(new[] { "Przygotowanie dokumentu nie powiodło się: Nie można wysłać planu finansowego do RIO." }, _komunikaty);
				UchwalyUzycieTests.Polecenie(plan, "_uiZamknij");
				Func<string> zapisany = () => string.Join(" ", UchwalyUzycieTests.Wiersze(@"SELECT pl_Numer, jst_Nazwa, slo_Nazwa, pl_DataPodjecia, pl_DataWejscia, pl_udp_ID FROM uch_Plan
					INNER JOIN ad_Jednostka ON jst_ID = pl_jst_ID INNER JOIN ad_Slownik ON slo_ID = pl_Kategoria_slo_ID").Rows.Cast<DataRow>()
					.Select(w => string.Join("|", w.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : v.ToString()))));
				string oczekiwany = "1/2026|Szkoła Podstawowa|Plan finansowy|2025-12-20|2026-01-02|" + uklad;
				Assert.Equal(oczekiwany, zapisany());

				_plik = Path.Combine(katalog, "plan.xml");
				UchwalyUzycieTests.Polecenie(lista, "_uiEksport");
				Assert.True(File.Exists(_plik));
				Otworz(bazaJST, gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
				jstSelector.GetInstance().ZaznaczJednostki(new[] { szkola });
				_komunikaty.Clear();
				UchwalyUzycieTests.Polecenie(Kliknij("Lista dokumentów", "Budżet", "2026", "Plany finansowe"), "_uiImport");
				Assert.Equal(new[] { "Plik został wygenerowany dla jednostki: Szkoła Podstawowa, kod: 020101" + Environment.NewLine + "Czy chcesz dokonać importu tego dokumentu ?",
					"Operacja zakończyła się prawidłowo." }, _komunikaty);
				Assert.Equal(oczekiwany, zapisany());
				Assert.Equal("801/80101/075=1500.50 801/80101/421=700.25", pozycje((Guid)TestServer.Wartosc("SELECT pl_ID FROM uch_Plan")));
				Assert.Null(_blad);
			}
			finally
			{
				Directory.Delete(katalog, true);
			}
		}
	}
}
