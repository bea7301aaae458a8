using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Janus.Windows.GridEX;
using Model.Administracja;
using Model.Common;
using Model.Komunikacja;
using Model.Uchwaly;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Reguły kontrolne, szablony importu danych kontrolnych, wzorce WPF i szablony importu załącznika WPF w oknie głównym,
	/// za krokiem licencji: reguły z ekranu eksportowane do XML, importowane w drugiej bazie i wysłane przez MF na serwer
	/// dystrybucyjny; szablony Excel i DBF otwarte do importu aż do odczytu arkusza (OleDb, którego Mono nie ma); wzorzec
	/// WPF skopiowany i zapisany; szablon załącznika WPF z wzorca ustawiony jako domyślny i import załącznika z Excela.
	/// </summary>
	[Collection("Database")]
	public class RegulyISzablonyImportuTests : IDisposable
	{
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		private readonly List<string> _komunikaty = new List<string>();
		private SubSystemFactory _poprzedniaFabryka;
		private global::Bestia.MainForm _okno;
		private Guid _jednostka;
		/// <summary>Odpowiedź na okno dialogowe programu (okno pliku, katalogu); null: okno dostaje "Tak".</summary>
		private Func<Form, bool> _odpowiedz;

		public RegulyISzablonyImportuTests()
		{
			_odpowiedzi.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					if (_odpowiedz != null && _odpowiedz(f))
						continue;
					FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					_komunikaty.Add(tekst == null ? f.Text : (string)tekst.GetValue(f));
					f.DialogResult = DialogResult.Yes;
				}
			};
			_odpowiedzi.Start();
		}

		public void Dispose()
		{
			_okno?.Dispose();
			_odpowiedzi.Dispose();
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		/// <summary>Administrator zalogowany na nowej bazie za krokiem licencji w podanej edycji; okno główne.</summary>
		private void Zaloguj(Licencja.TypJednostkiEnum edycja, SubSystemFactory fabryka)
		{
			_okno?.Dispose();
			TestServer.CreateProgramDatabase("bestia_kontrole_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			SlownikHelper.Odswiez();
			_jednostka = LicencjaTestowa.UstawJednostke(edycja, "G");
			SubSystemFactory poprzednia = LicencjaTestowa.UstawFabryke(fabryka);
			_poprzedniaFabryka = _poprzedniaFabryka ?? poprzednia;
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
		}

		private Control Ekran
		{
			get { return _okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0]; }
		}

		/// <summary>Pozycja menu węzła drzewka modułu o podanej ścieżce (bez nazwy: pierwsza), kliknięta; zwraca ekran wybranej zakładki.</summary>
		private Control Otworz(string modul, string sciezka, string polecenie = null)
		{
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNodeCollection wezly = nawigator.Controls.OfType<TreeView>().Single().Nodes;
			TreeNode wezel = null;
			foreach (string nazwa in sciezka.Split('/'))
			{
				wezel = wezly.Cast<TreeNode>().Single(w => w.Text == nazwa);
				wezly = wezel.Nodes;
			}
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items.Cast<ToolStripItem>().First(p => polecenie == null || p.Text == polecenie).PerformClick();
			Application.DoEvents();
			return Ekran;
		}

		/// <summary>Zakładka ekranu wybrana, jak użytkownik wraca do niej (lista odświeża się, gdy jest widoczna).</summary>
		private void Przejdz(Control ekran)
		{
			_okno.Controls.OfType<TabControl>().Single().SelectedTab = (TabPage)ekran.Parent;
			Application.DoEvents();
		}

		private Control Kliknij(Control ekran, string przycisk)
		{
			Przejdz(ekran);
			((IButtonControl)ekran.Controls.Find(przycisk, true)[0]).PerformClick();
			Application.DoEvents();
			return Ekran;
		}

		private static IEnumerable<ToolStripItem> Pozycje(ToolStripItemCollection pozycje)
		{
			foreach (ToolStripItem pozycja in pozycje)
			{
				yield return pozycja;
				if (pozycja is ToolStripDropDownItem menu)
					foreach (ToolStripItem podrzedna in Pozycje(menu.DropDownItems))
						yield return podrzedna;
			}
		}

		/// <summary>Polecenie menu ekranu kliknięte jak myszą; zwraca ekran wybranej potem zakładki.</summary>
		private Control Polecenie(Control ekran, string klucz)
		{
			Przejdz(ekran);
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => Pozycje(t.Items)).First(p => p.Name == klucz).PerformClick();
			Application.DoEvents();
			return Ekran;
		}

		/// <summary>Pole ogólnego ekranu szczegółów o podanej etykiecie.</summary>
		private static Control Pole(Control ekran, string etykieta)
		{
			Label l = TestServer.Potomne(ekran).OfType<Label>().Single(x => x.Text == etykieta);
			return l.Parent.Controls.Cast<Control>().Single(c => !(c is Label) && c.Top == l.Top - 3);
		}

		private static void Wybierz(Control ekran, string etykieta, string pozycja)
		{
			ComboBox lista = (ComboBox)Pole(ekran, etykieta);
			lista.SelectedIndex = lista.FindStringExact(pozycja);
		}

		/// <summary>Okno pliku (Mono) wypełnione podaną ścieżką i zatwierdzone.</summary>
		private static bool OknoPliku(Form f, string sciezka)
		{
			if (!f.GetType().FullName.Contains("DialogForm") || f.Text == "Browse For Folder")
				return false;
			TestServer.Potomne(f).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = sciezka;
			TestServer.Potomne(f).OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			return true;
		}

		/// <summary>Okno wyboru katalogu (Mono) z podanym katalogiem, zatwierdzone.</summary>
		private static bool OknoKatalogu(Form f, string katalog)
		{
			if (f.Text != "Browse For Folder")
				return false;
			f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(p => p.GetValue(f)).OfType<FolderBrowserDialog>().Single().SelectedPath = katalog;
			TestServer.Potomne(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
			return true;
		}

		/// <summary>Wiersz siatki listy o podanej wartości kolumny, zaznaczony.</summary>
		private void Zaznacz(Control lista, string kolumna, string wartosc)
		{
			Przejdz(lista);
			GridEX siatka = (GridEX)lista.Controls.Find("uiGrid", true)[0];
			siatka.MoveTo(Enumerable.Range(0, siatka.RowCount).Single(i => (string)siatka.GetRow(i).GetValue(kolumna) == wartosc));
			Application.DoEvents();
		}

		private static object Wartosc(string sql, params object[] parametry)
		{
			SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection);
			for (int i = 0; i < parametry.Length; i += 2)
				cmd.Parameters.AddWithValue((string)parametry[i], parametry[i + 1]);
			return cmd.ExecuteScalar();
		}

		private static Guid Pozycja(SlownikHelper.Kod slownik, string kod)
		{
			return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(slownik, kod);
		}

		/// <summary>Reguła kontrolna dodana z listy reguł i zapisana z jej ekranu.</summary>
		private void DodajRegule(Control lista, string nazwa)
		{
			Control ekran = Kliknij(lista, "uiDodajButton");
			Pole(ekran, "Nazwa").Text = nazwa;
			Wybierz(ekran, "Kategoria", "Reguły rachunkowe");
			Wybierz(ekran, "Status", "Aktywna");
			Wybierz(ekran, "Typ wyniku", "Blad");
			Pole(ekran, "Algorytm").Text = "return;";
			Polecenie(ekran, "_uiZapisz");
			Assert.Equal(nazwa, Wartosc("SELECT rk_Nazwa FROM ad_RegulaKontrolna WHERE rk_ID = @id", "@id", ((BestiaDetailedContent)ekran).Element.ID));
		}

		[Fact]
		public void Reguly_z_ekranu_eksportowane_do_XML_wracaja_w_drugiej_bazie_a_MF_wysyla_je_na_serwer_dystrybucyjny()
		{
			Zaloguj(Licencja.TypJednostkiEnum.MF, new MfFactory());
			KomSerwSettings ustawienia = TestUslugi.Ustaw();
			string[] nazwy = { "Dochody nieujemne " + Guid.NewGuid().ToString("N"), "Wydatki nieujemne " + Guid.NewGuid().ToString("N") };
			Control lista = Otworz("Administracja", "Reguły kontrolne/rb27s", "Lista reguł kontrolnych");
			Assert.IsType<global::Widok.Administracja.ListaRegulKontrolnychContent>(lista);
			Polecenie(lista, "_uiEksportNaSD");
			Assert.Contains("Operacja zakończyła się nieprawidłowo.", _komunikaty);
			foreach (string nazwa in nazwy)
				DodajRegule(lista, nazwa);
			lista = Otworz("Administracja", "Reguły kontrolne/rb27s", "Lista reguł kontrolnych");
			string plik = Path.Combine(Path.GetTempPath(), "reguly_" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				_odpowiedz = f => OknoPliku(f, plik);
				Polecenie(lista, "_uiExport");
				Assert.All(nazwy, n => Assert.Contains("<Nazwa>" + n + "</Nazwa>", File.ReadAllText(plik)));

				_komunikaty.Clear();
				Polecenie(lista, "_uiEksportNaSD");
				Assert.Equal(new[] { "Operacja zakończyła się prawidłowo." }, _komunikaty);
				Guid token;
				long wersja;
				byte[] slownik = KomunikacjaSD.Instance.Service(ustawienia).PobierzSlownik(DistributionServiceHelper.Naglowek(ustawienia, "SRK"), out token, out wersja);
				string xml = Encoding.UTF8.GetString(KomunikacjaSD.Instance.Kompresja.sDekompresuj(slownik).ToArray());
				Assert.All(nazwy, n => Assert.Contains("<Nazwa>" + n + "</Nazwa>", xml));

				Zaloguj(Licencja.TypJednostkiEnum.JST, new JstFactory());
				lista = Otworz("Administracja", "Reguły kontrolne/rb27s", "Lista reguł kontrolnych");
				Assert.False(TestServer.Potomne(lista).OfType<ToolStrip>().SelectMany(t => Pozycje(t.Items)).Any(p => p.Name == "_uiEksportNaSD"));
				_komunikaty.Clear();
				Polecenie(lista, "_uiImportXML");
				Assert.Equal(new[] { "Operacja zakończyła się prawidłowo." }, _komunikaty);
				Assert.All(nazwy, n => Assert.Equal(1, Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM ad_RegulaKontrolna WHERE rk_Nazwa = @n", "@n", n))));
			}
			finally
			{
				File.Delete(plik);
			}
		}

		[Fact]
		public void Szablony_Excel_i_DBF_otwarte_do_importu_z_plikiem_i_danymi_kontrolnymi_dochodza_do_odczytu_arkusza()
		{
			Zaloguj(Licencja.TypJednostkiEnum.MF, new MfFactory());
			Control lista = Otworz("Administracja", "Dane kontrolne/dotacja", "Import danych z arkusza Excel");
			foreach (string wzorzec in new[] { "Arkusz Excel", "Pliki DBF" })
			{
				Button dodaj = (Button)lista.Controls.Find("uiDodajButton", true)[0];
				dodaj.PerformClick();
				dodaj.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(p => p.Text == wzorzec).PerformClick();
				Application.DoEvents();
				Pole(Ekran, "Nazwa").Text = "Dotacje: " + wzorzec;
				Polecenie(Ekran, "_uiZapisz");
			}
			Zaznacz(lista, "sid_Nazwa", "Dotacje: Arkusz Excel");
			Control ekran = Polecenie(lista, "_uiImportuj");
			Polecenie(ekran, "_uiImportuj");
			Assert.Contains("Nie wybrano grupy danych kontrolnych.\n Import zostanie przerwany.", _komunikaty);

			// Test data: the quarter's period and its subsidy control data of the ministry (their screen can't save them yet).
			new SqlCommand(@"INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (NEWID(), 2024, @okres, @typ)", AbstractMSSQLWrapper.Connection)
			{
				Parameters = { new SqlParameter("@okres", Pozycja(SlownikHelper.Kod.okresyMF, "4")), new SqlParameter("@typ", Pozycja(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF")) }
			}.ExecuteNonQuery();
			DanaKontrolna dane = new DanaKontrolna(Guid.Empty);
			dane.Typ = Pozycja(SlownikHelper.Kod.typyDanychKontrolnych, "dotacja");
			dane.Rok = 2024;
			dane.Kwartal = 4;
			Assert.True(dane.ZapiszDane(), string.Join("; ", dane.ErrorList.Cast<Error>().Select(b => b.ErrorMessage)));

			string katalog = Path.Combine(Path.GetTempPath(), "dotacje_" + Guid.NewGuid().ToString("N")), arkusz = Path.Combine(katalog, "dotacje.xlsx");
			Directory.CreateDirectory(katalog);
			File.WriteAllText(arkusz, "");
			foreach (KeyValuePair<string, Func<Form, bool>> szablon in new Dictionary<string, Func<Form, bool>>
			{
				{ "Dotacje: Arkusz Excel", f => OknoPliku(f, arkusz) },
				{ "Dotacje: Pliki DBF", f => OknoKatalogu(f, katalog) }
			})
			{
				Zaznacz(lista, "sid_Nazwa", szablon.Key);
				ekran = Polecenie(lista, "_uiImportuj");
				Assert.IsType<global::Widok.Administracja.SzablonImportuDanychKontrolnychContent>(ekran);
				_odpowiedz = szablon.Value;
				Polecenie(ekran, "_uiParametr,0");
				Assert.Contains("Data Source=" + (szablon.Key.EndsWith("Excel") ? arkusz : katalog) + ";", Pole(ekran, "Połączenie").Text);
				NotImplementedException oleDb = Assert.Throws<NotImplementedException>(() => Polecenie(ekran, "_uiImportujDo," + dane.ID));
				Assert.Equal("OleDb is not implemented.", oleDb.Message);
			}
			Directory.Delete(katalog, true);
		}

		[Fact]
		public void Wzorzec_WPF_skopiowany_i_zmieniony_z_ekranu_wraca_z_bazy()
		{
			Zaloguj(Licencja.TypJednostkiEnum.JST, new JstFactory());
			Control ekran = Otworz("Administracja", "WzorzecWpf");
			GridEX wzorce = (GridEX)ekran.Controls.Find("uiWzorzecGrid", true)[0];
			Assert.True(wzorce.Parent.Height > 100);
			wzorce.MoveTo(Enumerable.Range(0, wzorce.RowCount).Single(i => (string)wzorce.GetRow(i).GetValue("wpfw_Kod") == "WPF"));
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wzorce, new object[] { EventArgs.Empty });
			Kliknij(ekran, "uiKopiujIDodaj");

			wzorce.MoveTo(Enumerable.Range(0, wzorce.RowCount).Single(i => (string)wzorce.GetRow(i).GetValue("wpfw_Kod") == "*WPF"));
			Assert.Equal(DateTime.Now.Year, wzorce.GetValue("wpfw_RokOd"));
			wzorce.SetValue("wpfw_RokDo", 2030);
			Kliknij(ekran, "uiZapiszBtn");

			Assert.Equal(2030, Wartosc("SELECT wpfw_RokDo FROM uch_WPFWzorzec WHERE wpfw_Kod = N'*WPF'"));
			Assert.Equal(Wartosc("SELECT wpfw_rzp_ID FROM uch_WPFWzorzec WHERE wpfw_Kod = N'WPF'"), Wartosc("SELECT wpfw_rzp_ID FROM uch_WPFWzorzec WHERE wpfw_Kod = N'*WPF'"));
		}

		[Fact]
		public void Szablon_zalacznika_WPF_z_wzorca_ustawiony_jako_domyslny_a_import_zalacznika_z_Excela_dochodzi_do_odczytu_arkusza()
		{
			Zaloguj(Licencja.TypJednostkiEnum.JST, new JstFactory());
			Control lista = Otworz("WPF", "Słowniki/Szablony importu załącznika");
			Control ekran = Kliknij(lista, "uiDodajButton");
			Assert.IsType<global::Widok.UchwalyWPF.SzablonImportuZalacznikaWPFContent>(ekran);
			ekran.Controls.Find("_uiNazwaPolaczeniaTxt", true)[0].Text = "Prognoza z arkusza";
			((CheckBox)ekran.Controls.Find("domyslnySzablonBox", true)[0]).Checked = true;
			Polecenie(ekran, "_uiZapisz");
			Guid szablon = ((BestiaDetailedContent)ekran).Element.ID;
			Assert.Equal(true, Wartosc("SELECT siz_CzyDomyslny FROM uch_WPFSzablonyImportowZalacznika WHERE siz_ID = @id", "@id", szablon));
			Assert.Equal("Arkusz Excel", Wartosc(@"SELECT w.siz_Nazwa FROM uch_WPFSzablonyImportowZalacznika s
				INNER JOIN uch_WPFSzablonyImportowZalacznika w ON w.siz_ID = s.siz_Wzorzec_siz_ID WHERE s.siz_ID = @id", "@id", szablon));
			Zaznacz(lista, "siz_Nazwa", "Prognoza z arkusza");

			// Test data: the commune's WPF document (its own screen is another job).
			SlownikHelper slownik = SlownikHelper.GetInstance();
			Dokument dokument = new Dokument(Guid.Empty);
			dokument.RokBudzetowy = 2024;
			dokument.JstID = _jednostka;
			dokument.Typ = Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "WPF");
			dokument.DataWejscia = new DateTime(2024, 1, 1);
			dokument.Kategoria = Pozycja(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "WPF");
			dokument.UstawDomyslneWartosciDlaNowego();
			dokument.Numer = "XII/13/2023";
			dokument.OrganPodejmujacy = Pozycja(SlownikHelper.Kod.organy, "Rada");
			dokument.PodstawaPrawnaProcNaprawczejWPF = Pozycja(SlownikHelper.Kod.podstawaPrawnaProcNaprawczejWPF, global::Model.UchwalyWPF.AbstractWPF.KOD_PODSTAWY_PRAWNEJ_PROC_NAPRAWCZEJ_NIE_DOTYCZY);
			Assert.True(dokument.ZapiszDane());
			BestiaObjectViewer.DisplayObject(dokument.PodajZalacznik("WPF"));
			Application.DoEvents();
			string arkusz = Path.Combine(Path.GetTempPath(), "wpf_" + Guid.NewGuid().ToString("N") + ".xlsx");
			File.WriteAllText(arkusz, "");
			_odpowiedz = f => OknoPliku(f, arkusz);
			NotImplementedException oleDb = Assert.Throws<NotImplementedException>(() => Polecenie(Ekran, "_uiImportExcel"));
			Assert.Equal("OleDb is not implemented.", oleDb.Message);
			File.Delete(arkusz);
		}
	}
}
