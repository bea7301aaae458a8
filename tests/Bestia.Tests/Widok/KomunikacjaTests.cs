using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using global::Model.Common;
using global::Model.Komunikacja;
using Janus.Windows.GridEX;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Xunit;
using KomunikacjaModelu = global::Model.Komunikacja.Komunikacja;
using Manager = DBWrapper.ACL.Manager;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Komunikacja z okna głównego, każda jednostka na swojej bazie za krokiem licencji, przez serwer komunikacyjny
	/// stand-inu: nowa wiadomość z plików do zaznaczonych odbiorców, przetwarzanie wiadomości w otwartej skrzynce.
	/// </summary>
	[Collection("Database")]
	public class KomunikacjaTests : IDisposable
	{
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		private readonly SubSystemFactory _poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
		private readonly List<string> _komunikaty = new List<string>();
		private readonly List<string> _pliki = new List<string>();
		/// <summary>Odpowiedź na okno dialogowe programu; null albo false: okno dostaje "Tak".</summary>
		private Func<Form, bool> _odpowiedz;
		private global::Bestia.MainForm _okno;

		public KomunikacjaTests()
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
			BazaModelu.Ustaw();
			foreach (string plik in _pliki)
				File.Delete(plik);
			string odebrane = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Odebrane pliki");
			foreach (string plik in _pliki)
				foreach (string zapisany in Directory.Exists(odebrane) ? Directory.GetFiles(odebrane, Path.GetFileName(plik), SearchOption.AllDirectories) : new string[0])
					Directory.Delete(Path.GetDirectoryName(zapisany), true);
		}

		/// <summary>Jednostka na nowej bazie: baza, jednostka licencji, administrator, ustawienia komunikacji na stand-in.</summary>
		private static KeyValuePair<string, Guid> Jednostka(Licencja.TypJednostkiEnum edycja = Licencja.TypJednostkiEnum.JST, Guid? id = null)
		{
			string baza = TestServer.CreateProgramDatabase("kom_" + Guid.NewGuid().ToString("N"));
			Guid jst = LicencjaTestowa.UstawJednostke(edycja, "G", id);
			Przelacz(new KeyValuePair<string, Guid>(baza, jst), edycja);
			TestUslugi.Ustaw();
			return new KeyValuePair<string, Guid>(baza, jst);
		}

		/// <summary>Program na bazie jednostki: zalogowany administrator, jej licencja (edycja) i jednostki sesji.</summary>
		private static void Przelacz(KeyValuePair<string, Guid> jednostka, Licencja.TypJednostkiEnum edycja = Licencja.TypJednostkiEnum.JST)
		{
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = jednostka.Key;
			Manager.Acl.Refresh();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.Ustaw(jednostka.Value, edycja);
			LicencjaTestowa.WybierzJednostkiSesji();
			KomunikacjaModelu.Instance.AdresUrlChanged = true;
		}

		/// <summary>Test data: another unit known to the database in use (as the units' dictionary brings it).</summary>
		private static void ZnanaJednostka(Guid jst, string nazwa)
		{
			SqlCommand cmd = new SqlCommand("INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Wersja, jst_DataOd) VALUES (@id, @id, @nazwa, 1, '20000101')", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", jst);
			cmd.Parameters.AddWithValue("@nazwa", nazwa);
			cmd.ExecuteNonQuery();
		}

		private void OknoGlowne()
		{
			_okno?.Dispose();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
			Application.DoEvents();
		}

		/// <summary>Polecenie menu okna albo ekranu kliknięte jak myszą.</summary>
		private static void Polecenie(Control okno, string klucz)
		{
			TestServer.Potomne(okno).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz).PerformClick();
			Application.DoEvents();
		}

		private Control Otworz(string modul, string pozycja)
		{
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNode wezel = nawigator.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>()
				.SelectMany(w => w.Nodes.Cast<TreeNode>().Prepend(w)).First(w => w.Text == pozycja);
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items[0].PerformClick();
			Application.DoEvents();
			return _okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
		}

		private static Rectangle Komorka(GridEX siatka, GridEXRow wiersz, GridEXColumn kolumna)
		{
			return (Rectangle)typeof(GridEX).GetMethod("CellBounds", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(siatka, new object[] { wiersz, kolumna });
		}

		/// <summary>Kliknięcie myszą w wiersz siatki, w jego pierwszą widoczną komórkę tekstu.</summary>
		internal static void Kliknij(GridEX siatka, GridEXRow wiersz)
		{
			Kliknij(siatka, wiersz, siatka.RootTable.Columns.Cast<GridEXColumn>().First(c => c.ColumnType == ColumnType.Text && c.EditType != EditType.CheckBox
				&& !Komorka(siatka, wiersz, c).IsEmpty && Komorka(siatka, wiersz, c).Right < siatka.ClientSize.Width));
		}

		/// <summary>Kliknięcie myszą w komórkę wiersza siatki.</summary>
		private static void Kliknij(GridEX siatka, GridEXRow wiersz, GridEXColumn kolumna)
		{
			Rectangle komorka = Komorka(siatka, wiersz, kolumna);
			MouseEventArgs mysz = new MouseEventArgs(MouseButtons.Left, 1, komorka.X + komorka.Width / 2, komorka.Y + komorka.Height / 2, 0);
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(siatka, new object[] { mysz });
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(siatka, new object[] { mysz });
			Application.DoEvents();
		}

		private string Plik(string tresc)
		{
			string plik = Path.Combine(Path.GetTempPath(), "Zestawienie " + Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllText(plik, tresc);
			_pliki.Add(plik);
			return plik;
		}

		private static string Nazwy(SkrzynkaLista skrzynka)
		{
			return string.Join(",", skrzynka.Widok.Cast<DataRowView>().Select(r => (string)r["dn_Nazwa"]).OrderBy(n => n));
		}

		/// <summary>
		/// Komunikacja > Nowa wiadomość z plików: plik z okna pliku, dwaj odbiorcy zaznaczeni myszą w kolumnie wyboru
		/// (wiersz trzeciej jednostki nie), Zapisz otwiera wiadomość, Do nadawczej i Wyślij; każdy z dwóch odbiera ją
		/// swoim Odbierz. Bez zaznaczonego odbiorcy okno odmawia swoim komunikatem.
		/// </summary>
		[Fact]
		public void Wiadomosc_z_plikow_do_dwoch_odbiorcow_zaznaczonych_mysza_dochodzi_do_obu()
		{
			KeyValuePair<string, Guid>[] odbiorcy = { Jednostka(), Jednostka() };
			KeyValuePair<string, Guid> nadawca = Jednostka();
			ZnanaJednostka(odbiorcy[0].Value, "Gmina Pierwsza");
			ZnanaJednostka(odbiorcy[1].Value, "Gmina Druga");
			ZnanaJednostka(Guid.NewGuid(), "Gmina Trzecia");
			string plik = Plik("Zestawienie dla gmin");
			string nazwa = "Pliki " + Guid.NewGuid().ToString("N");
			bool wOknie = false;
			string[] zaznaczane = null;
			// Kroki w oknie wiadomości idą poza zegarem (okna, które otwierają, mają swoją pętlę).
			_odpowiedz = delegate(Form f)
			{
				if (TestServer.OknoPliku(f, plik))
					return true;
				if (!(f is global::Widok.Komunikacja.ImportFilePackageForm))
					return false;
				if (wOknie)
					return true;
				wOknie = true;
				f.BeginInvoke((Action)delegate
				{
					GridEX siatka = (GridEX)f.Controls.Find("uiGridOdbiorcy", true)[0];
					GridEXColumn wybor = siatka.RootTable.Columns.Cast<GridEXColumn>().SingleOrDefault(c => c.ActAsSelector);
					if (wybor == null)
					{
						_komunikaty.Add("Siatka odbiorców bez kolumny wyboru");
						f.DialogResult = DialogResult.Cancel;
						return;
					}
					if (((ListBox)f.Controls.Find("_uiFilesListbox", true)[0]).Items.Count == 0)
						((IButtonControl)f.Controls.Find("uiAddFileButton", true)[0]).PerformClick();
					f.Controls.Find("uiPackageNameTextBox", true)[0].Text = nazwa;
					foreach (GridEXRow wiersz in siatka.GetRows().Where(w => zaznaczane.Contains((string)w.GetValue("jst_Nazwa"))))
						Kliknij(siatka, wiersz, wybor);
					((IButtonControl)f.Controls.Find("uiCreateButton", true)[0]).PerformClick();
					if (zaznaczane.Length == 0)
						((IButtonControl)f.Controls.Find("uiCancelButton", true)[0]).PerformClick();
					wOknie = false;
				});
				return true;
			};
			OknoGlowne();

			zaznaczane = new string[0];
			Polecenie(_okno, "_uiNowaWiadomosc");
			Assert.Equal("Zaznacz przynajmniej jednego odbiorcę wiadomości.", _komunikaty.Last());

			zaznaczane = new[] { "Gmina Pierwsza", "Gmina Druga" };
			Polecenie(_okno, "_uiNowaWiadomosc");
			Control wiadomosc = _okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
			Assert.IsType<global::Widok.Komunikacja.PaczkaKomunikacyjnaContent>(wiadomosc);
			((IButtonControl)wiadomosc.Controls.Find("_uiDoNadawczejButton", true)[0]).PerformClick();
			Application.DoEvents();
			Polecenie(_okno, "_uiWyslij");
			Assert.Contains("Wysłano wiadomości: 1.", _komunikaty);

			foreach (KeyValuePair<string, Guid> odbiorca in odbiorcy)
			{
				Przelacz(odbiorca);
				ZnanaJednostka(nadawca.Value, "Gmina nadawcy");
				OknoGlowne();
				Polecenie(_okno, "_uiOdbierz");
				Assert.Equal(nazwa, Nazwy(KomunikacjaModelu.Instance.OdbiorczaMng));
			}
		}

		/// <summary>
		/// Dwie wiadomości odebrane z okna głównego, przetworzone po kolei w tej samej otwartej skrzynce odbiorczej:
		/// wiersz kliknięty myszą, Przetwórz, drugi wiersz, Przetwórz; obie trafiają do przetworzonych.
		/// </summary>
		[Fact]
		public void Dwie_wiadomosci_przetworzone_po_kolei_z_otwartej_skrzynki_odbiorczej()
		{
			KeyValuePair<string, Guid> odbiorca = Jednostka();
			KeyValuePair<string, Guid> nadawca = Jednostka();
			string[] nazwy = { "Pliki 1 " + Guid.NewGuid().ToString("N"), "Pliki 2 " + Guid.NewGuid().ToString("N") };
			foreach (string nazwa in nazwy)
			{
				PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna(nazwa, true, true, true);
				paczka.DodajSkladnik(new PlikSkladnik(Plik(nazwa)));
				paczka.DodajOdbiorce(odbiorca.Value);
				KomunikacjaModelu.Instance.Skrzynka.DodajWiadomoscDoNadawczej(paczka);
			}
			Assert.True(KomunikacjaModelu.Instance.KomunikacjaMng.Wyslij());
			Przelacz(odbiorca);
			ZnanaJednostka(nadawca.Value, "Gmina nadawcy");
			OknoGlowne();
			Polecenie(_okno, "_uiOdbierz");

			Control skrzynka = Otworz("Komunikacja", "Skrzynka odbiorcza");
			GridEX siatka = (GridEX)skrzynka.Controls.Find("uiGrid", true)[0];
			foreach (string nazwa in nazwy)
			{
				GridEXRow wiersz = siatka.GetRows().Single(w => (string)w.GetValue("dn_Nazwa") == nazwa);
				Kliknij(siatka, wiersz);
				Polecenie(skrzynka, "_uiPrzetworz");
			}

			Assert.Equal("", Nazwy(KomunikacjaModelu.Instance.OdbiorczaMng));
			Assert.Equal(string.Join(",", nazwy.OrderBy(n => n)), Nazwy(KomunikacjaModelu.Instance.Zaimportowane));
		}

		/// <summary>
		/// Komunikacja > "Ustawienia komunikacji...": adres serwera komunikacyjnego wpisany na ekranie i zapisany czyta ekran
		/// otwarty ponownie i Komunikacja > "Testuj połączenie" (port bez serwera: nie można połączyć; stand-in: czas serwera).
		/// Adres sprawdzony przyciskiem ekranu i odrzucony (Anuluj) nie zostaje: Wyślij idzie na zapisany, odbiorca odbiera.
		/// </summary>
		[Fact]
		public void Adres_serwera_z_ustawien_komunikacji_czyta_test_polaczenia_i_wysylka()
		{
			KeyValuePair<string, Guid> odbiorca = Jednostka();
			KeyValuePair<string, Guid> nadawca = Jednostka();
			TcpListener wolny = new TcpListener(IPAddress.Loopback, 0);
			wolny.Start();
			string zamkniety = "http://127.0.0.1:" + ((IPEndPoint)wolny.LocalEndpoint).Port + "/Komunikacja", adres = TestUslugi.Adres("Komunikacja");
			wolny.Stop();
			OknoGlowne();
			TabControl zakladki = _okno.Controls.OfType<TabControl>().Single();
			Control ustawienia;
			foreach (string url in new[] { zamkniety, adres })
			{
				Polecenie(_okno, "_uiUstawieniaKomunikacji");
				ustawienia = zakladki.SelectedTab.Controls[0];
				Assert.Equal(url == adres ? zamkniety : adres, TestServer.Pole(ustawienia, "Adres serwera").Text);
				TestServer.Wpisz(ustawienia, "Adres serwera", url);
				TestServer.Przycisk(ustawienia, "uiOKButton");
				Assert.DoesNotContain(ustawienia, zakladki.TabPages.Cast<TabPage>().Select(z => z.Controls[0]));
				Polecenie(_okno, "_uiTestujPolaczenie");
			}
			Assert.Equal("Nie można połączyć się z serwerem komunikacyjnym " + zamkniety + ".", _komunikaty[0]);
			Assert.StartsWith("Połączono z serwerem komunikacyjnym " + adres + ".\nCzas serwera: ", _komunikaty[1]);

			Polecenie(_okno, "_uiUstawieniaKomunikacji");
			ustawienia = zakladki.SelectedTab.Controls[0];
			Assert.Equal(adres, TestServer.Pole(ustawienia, "Adres serwera").Text);
			TestServer.Wpisz(ustawienia, "Adres serwera", zamkniety);
			TestServer.Potomne(ustawienia).OfType<Button>().Single(b => b.Text == "Testuj połączenie").PerformClick();
			Application.DoEvents();
			Assert.Equal("Nie można połączyć się z serwerem komunikacyjnym " + zamkniety + ".", _komunikaty.Last());
			TestServer.Przycisk(ustawienia, "uiAnulujButton");

			string nazwa = "Pliki " + Guid.NewGuid().ToString("N");
			PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna(nazwa, true, true, true);
			paczka.DodajSkladnik(new PlikSkladnik(Plik(nazwa)));
			paczka.DodajOdbiorce(odbiorca.Value);
			KomunikacjaModelu.Instance.Skrzynka.DodajWiadomoscDoNadawczej(paczka);
			Polecenie(_okno, "_uiWyslij");
			Assert.Equal("Wysłano wiadomości: 1.", _komunikaty.Last());
			Assert.Equal(adres, new KomSerwSettings().Url);
			Przelacz(odbiorca);
			ZnanaJednostka(nadawca.Value, "Gmina nadawcy");
			OknoGlowne();
			Polecenie(_okno, "_uiOdbierz");
			Assert.Equal(nazwa, Nazwy(KomunikacjaModelu.Instance.OdbiorczaMng));
		}

		/// <summary>
		/// Propozycja zmiany działu z jego ekranu (Administracja > Klasyfikacja > Działy, Edytuj; polecenie "Proponuj zmiany"
		/// program ukrywa, test wywołuje jego obsługę na ekranie): propozycja w zakładce z symbolem i tekstem działu;
		/// bez symbolu Edycja > "Przygotuj do wysłania" odmawia komunikatem propozycji przy polu, z symbolem otwiera paczkę do
		/// DFST MF: Do nadawczej, Wyślij. MF (jednostka DFST MF) ją odbiera: składnik paczki pokazuje propozycję z wpisanymi
		/// wartościami, Przetwórz przenosi wiadomość do przetworzonych. Adres DFST MF jest w programie stały, a stand-in
		/// komunikacji bazy z innym biletem tej jednostki nie wpuszcza: test raz na uruchomienie stand-inu.
		/// </summary>
		[Fact]
		public void Propozycja_zmiany_dzialu_z_jego_ekranu_odbiera_i_przetwarza_MF()
		{
			LicencjaTestowa.UstawFabryke(new MfFactory());
			KeyValuePair<string, Guid> mf = Jednostka(Licencja.TypJednostkiEnum.MF, new Guid("D88ED523-6D0C-4684-87FF-BCEB14AA8EA7"));
			LicencjaTestowa.UstawFabryke(new JstFactory());
			KeyValuePair<string, Guid> jst = Jednostka();
			OknoGlowne();
			TabControl zakladki = _okno.Controls.OfType<TabControl>().Single();
			Control lista = Otworz("Administracja", "Działy");
			GridEX dzialy = (GridEX)lista.Controls.Find("uiGrid", true)[0];
			Kliknij(dzialy, dzialy.GetRows().Single(w => (string)w.GetValue("dz_Symbol") == "010"));
			((IButtonControl)lista.Controls.Find("uiEdytujButton", true)[0]).PerformClick();
			Application.DoEvents();
			Control dzial = zakladki.SelectedTab.Controls[0];
			typeof(global::Widok.Administracja.DzialContent).GetMethod("uiCommandManager_CommandClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(dzial, new object[] { null, new Janus.Windows.UI.CommandBars.CommandEventArgs(new Janus.Windows.UI.CommandBars.UICommand("_uiProponujZmiany")) });
			Application.DoEvents();
			Control propozycja = zakladki.SelectedTab.Controls[0];
			Assert.IsType<global::Model.Administracja.PropozycjaZmianySlownika>(((BestiaSzczegolyContentUI)propozycja).Element);
			Assert.Equal("Działy", TestServer.Pole(propozycja, "Słownik").Text);
			Assert.Equal("010", TestServer.Pole(propozycja, "Symbol").Text);
			Assert.Equal("Rolnictwo i łowiectwo", TestServer.Pole(propozycja, "Wartość bieżąca").Text);
			TestServer.Wpisz(propozycja, "Wartość poprawiona", "Rolnictwo, łowiectwo i rybactwo");
			TestServer.Wpisz(propozycja, "Uwagi", "Nazwa jak w rozporządzeniu");
			TestServer.Wpisz(propozycja, "Symbol", "");
			Polecenie(propozycja, "_uiPolecenie,PrzygotujDoWyslania");
			Assert.Same(propozycja, zakladki.SelectedTab.Controls[0]);
			Assert.Equal("Wprowadź symbol pozycji", TestServer.Kontrolka<ErrorProvider>(propozycja, "_uiErrorProvider").GetError(TestServer.Pole(propozycja, "Symbol")));

			TestServer.Wpisz(propozycja, "Symbol", "010");
			Polecenie(propozycja, "_uiPolecenie,PrzygotujDoWyslania");
			Control wiadomosc = zakladki.SelectedTab.Controls[0];
			Assert.IsType<global::Widok.Komunikacja.PaczkaKomunikacyjnaContent>(wiadomosc);
			((IButtonControl)wiadomosc.Controls.Find("_uiDoNadawczejButton", true)[0]).PerformClick();
			Application.DoEvents();
			Polecenie(_okno, "_uiWyslij");
			Assert.Contains("Wysłano wiadomości: 1.", _komunikaty);

			LicencjaTestowa.UstawFabryke(new MfFactory());
			Przelacz(mf, Licencja.TypJednostkiEnum.MF);
			ZnanaJednostka(jst.Value, "Gmina nadawcy");
			OknoGlowne();
			zakladki = _okno.Controls.OfType<TabControl>().Single();
			Polecenie(_okno, "_uiOdbierz");
			Control skrzynka = Otworz("Komunikacja", "Skrzynka odbiorcza");
			GridEX siatka = (GridEX)skrzynka.Controls.Find("uiGrid", true)[0];
			Kliknij(siatka, siatka.GetRows().Single(w => (string)w.GetValue("dn_Nazwa") == "Paczka systemowa"));
			((IButtonControl)skrzynka.Controls.Find("uiEdytujButton", true)[0]).PerformClick();
			Application.DoEvents();
			Control odebrana = zakladki.SelectedTab.Controls[0];
			GridEX skladniki = (GridEX)odebrana.Controls.Find("_uiPodgladGrid", true)[0];
			Kliknij(skladniki, skladniki.GetRows().Single());
			((IButtonControl)odebrana.Controls.Find("_uiPokazSkladnik", true)[0]).PerformClick();
			Application.DoEvents();
			Control odebranaPropozycja = zakladki.SelectedTab.Controls[0];
			Assert.Equal(new[] { "Działy", "ModyfikacjaWartosci", "010", "Rolnictwo i łowiectwo", "Rolnictwo, łowiectwo i rybactwo", "Nazwa jak w rozporządzeniu" },
				new[] { "Słownik", "Czynność", "Symbol", "Wartość bieżąca", "Wartość poprawiona", "Uwagi" }.Select(p => TestServer.Pole(odebranaPropozycja, p).Text));

			zakladki.SelectedTab = (TabPage)skrzynka.Parent;
			Application.DoEvents();
			Polecenie(skrzynka, "_uiPrzetworz");
			Assert.Contains("Paczka systemowa", Nazwy(KomunikacjaModelu.Instance.Zaimportowane).Split(','));
		}

		/// <summary>
		/// Ustawienie programu z jego Bestia.exe.config (App.config), którego konfiguracja procesu testów nie ma, dopisane do
		/// ustawień aplikacji, skąd program je czyta.
		/// </summary>
		private static void UstawienieProgramu(string klucz)
		{
			string wartosc = ConfigurationManager.OpenExeConfiguration(typeof(global::Bestia.Program).Assembly.Location).AppSettings.Settings[klucz].Value;
			NameValueCollection ustawienia = ConfigurationManager.AppSettings;
			typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ustawienia, false);
			ustawienia[klucz] = wartosc;
		}

		/// <summary>
		/// MF: Administracja > Paczki wykonawcy, Dodaj dwa razy: opis i skrypt SQL na ekranie paczki, Zapisz wysyła ją na
		/// serwis dystrybucyjny (wyłączoną); obie na liście, każda zaznaczona myszą i włączona. Jednostka edycji z odbiorem
		/// z serwisu (JO) przy starcie programu odbiera je i przetwarza: skrypty wykonane na jej bazie, paczki w jej rejestrze
		/// (Administracja > Paczki wykonawcy, bez "Dodaj": rejestr tylko odbiera).
		/// </summary>
		[Fact]
		public void Paczki_wykonawcy_dodane_i_wlaczone_przez_MF_odbiera_jednostka_przy_starcie()
		{
			LicencjaTestowa.UstawFabryke(new JoFactory());
			KeyValuePair<string, Guid> jednostka = Jednostka(Licencja.TypJednostkiEnum.JO);
			LicencjaTestowa.UstawFabryke(new MfFactory());
			Jednostka(Licencja.TypJednostkiEnum.MF);
			OknoGlowne();
			string[] opisy = { "Paczka 1 " + Guid.NewGuid().ToString("N"), "Paczka 2 " + Guid.NewGuid().ToString("N") };
			Control lista = Otworz("Administracja", "Paczki wykonawcy");
			Assert.IsType<global::Widok.Administracja.ListaPaczekWykonawcySDContent>(lista);
			foreach (string opis in opisy)
			{
				((IButtonControl)lista.Controls.Find("uiDodajButton", true)[0]).PerformClick();
				Application.DoEvents();
				Control paczka = _okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
				TestServer.Wpisz(paczka, "Opis", opis);
				TestServer.Wpisz(paczka, "Skrypt SQL", "INSERT INTO ad_RejestrPism (rej_ID, rej_DataOtrzymania, rej_NazwaPaczki) VALUES (NEWID(), GETDATE(), N'" + opis + "')");
				Polecenie(paczka, "_uiZapisz");
			}
			Assert.Equal(2, _komunikaty.Count(k => k == "Paczka została wysłana na serwer dystrybucyjny. Domyślnie jest wyłączona z dystrybucji."));
			GridEX siatka = (GridEX)lista.Controls.Find("uiGrid", true)[0];
			foreach (string opis in opisy)
			{
				Kliknij(siatka, siatka.GetRows().Single(w => (string)w.GetValue("dan_Opis") == opis));
				Polecenie(lista, "_uiWlacz");
			}
			Assert.All(opisy, opis => Assert.Equal(1, siatka.GetRows().Single(w => (string)w.GetValue("dan_Opis") == opis).GetValue("dan_Status")));

			// Krok startu programu JO (przy pokazaniu okna głównego), potem rejestr paczek w jego oknie.
			_okno.Dispose();
			_okno = null;
			LicencjaTestowa.UstawFabryke(new JoFactory());
			Przelacz(jednostka, Licencja.TypJednostkiEnum.JO);
			UstawienieProgramu("AktywnaKomunikacjaSD");
			global::Bestia.Program.OdbierzZSerwisuDystrybucyjnego();

			foreach (string opis in opisy)
				Assert.Equal(1, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM ad_RejestrPism WHERE rej_NazwaPaczki = N'" + opis + "'", AbstractMSSQLWrapper.Connection).ExecuteScalar()));
			OknoGlowne();
			Control rejestr = Otworz("Administracja", "Paczki wykonawcy");
			Assert.False(rejestr.Controls.Find("uiDodajButton", true)[0].Enabled);
			Assert.Equal(opisy, TestServer.Siatka(rejestr).GetRows().Select(w => (string)w.GetValue("paw_Opis")).Where(opisy.Contains).OrderBy(o => o));
		}
	}
}
