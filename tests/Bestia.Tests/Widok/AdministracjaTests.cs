using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using JednostkaOrganizacyjna = Model.Administracja.JednostkaOrganizacyjna;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Administracja JST z okna głównego, za krokiem licencji: jednostka dodana z danymi z REGON (stand-in usług) na
	/// liście jednostek panelu, prawa roli do jednostek, paragrafy rozporządzenia, pozycje słownika użytkownika,
	/// jednostka programu inwestycyjnego.
	/// </summary>
	[Collection("Database")]
	public class AdministracjaTests : IDisposable
	{
		private readonly SubSystemFactory _poprzedniaFabryka;
		private readonly global::Bestia.MainForm _okno;
		private readonly TabControl _zakladki;
		private readonly Guid _jst;
		private readonly DomainDialogEventHandler _odpowiedz;
		private readonly Timer _okna = new Timer { Interval = 10 };
		private string _komunikaty = "";
		private readonly List<string> _okienka = new List<string>();
		private DialogResult _odpowiedzOkien = DialogResult.Yes;

		public AdministracjaTests()
		{
			TestServer.CreateProgramDatabase("bestia_administracja_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			SlownikHelper.Odswiez();
			// Jednostka licencji z kodami terytorialnymi, REGON-ami, adresem, typem odbiorcy i atrybutami gminy, jakie zostawia krok licencji.
			_jst = LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			SqlCommand cmd = new SqlCommand(@"UPDATE ad_Jednostka SET jst_Regon = N'000123458', jst_RegonUrzedu = N'000123462', jst_KodGUS = N'1401011',
					jst_WK = N'14', jst_PK = N'01', jst_GK = N'01', jst_GT = N'1', jst_PT = N'00', jst_TypOdbiorcy_slo_ID = @odbiorca, jst_Atrybut = 28,
					jst_AdrNazwa = N'Urząd Gminy Testowo', jst_AdrUlica = N'ul. Główna 5', jst_AdrKodPocztowy = N'05-900', jst_AdrMiejscowosc = N'Testowo' WHERE jst_ConstID = @jst", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@odbiorca", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST"));
			cmd.Parameters.AddWithValue("@jst", _jst);
			cmd.ExecuteNonQuery();
			LicencjaTestowa.Ustaw(_jst, Licencja.TypJednostkiEnum.JST);
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			TestUslugi.Ustaw();
			// Komunikaty i pytania obiektów zapisane; ich okna (MessageBox okna głównego) dostają odpowiedź "Tak".
			_odpowiedz = (o, e) => _komunikaty += e.DomainDialog.Message + "\n";
			AbstractDomainClass.DomainDialogE += _odpowiedz;
			_okna.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToArray())
				{
					_okienka.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f) ?? f.Text);
					f.DialogResult = _odpowiedzOkien;
				}
			};
			_okna.Start();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
			_zakladki = _okno.Controls.OfType<TabControl>().Single();
		}

		public void Dispose()
		{
			AbstractDomainClass.DomainDialogE -= _odpowiedz;
			_okna.Dispose();
			_okno.Dispose();
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		private Control Ekran => _zakladki.SelectedTab.Controls[0];

		private Control Otworz(string pozycja, string polecenie, string modul = "Administracja")
		{
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNode wezel = null;
			foreach (string nazwa in pozycja.Split('/'))
				wezel = (wezel == null ? nawigator.Controls.OfType<TreeView>().Single().Nodes : wezel.Nodes).Cast<TreeNode>().Single(w => w.Text == nazwa);
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items.Cast<ToolStripItem>().Single(p => p.Text == polecenie).PerformClick();
			Application.DoEvents();
			return Ekran;
		}

		/// <summary>Dodaj na ekranie listy, w jej zakładce wybranej znów; zwraca ekran nowego obiektu.</summary>
		private Control Dodaj(Control lista)
		{
			_zakladki.SelectedTab = (TabPage)lista.Parent;
			Application.DoEvents();
			((Button)lista.Controls.Find("uiDodajButton", true)[0]).PerformClick();
			Application.DoEvents();
			return Ekran;
		}

		/// <summary>Polecenie menu ekranu (klucz albo tekst) kliknięte jak myszą.</summary>
		private static void Polecenie(Control ekran, string klucz)
		{
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz || p.Text == klucz).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Prostokąt ekranu, jak go widać.</summary>
		private static Bitmap Zrzut(Rectangle r)
		{
			Bitmap zrzut = new Bitmap(r.Width, r.Height);
			using (Graphics g = Graphics.FromImage(zrzut))
				g.CopyFromScreen(r.Location, Point.Empty, r.Size);
			return zrzut;
		}

		private static string[] Bledy(Element element)
		{
			return element.ErrorList.Cast<Error>().Select(b => b.ErrorMessage).ToArray();
		}

		/// <summary>
		/// Jednostka dodana z listy jednostek (kody terytorialne gminy, niedostępne): REGON spoza rejestru ma komunikat kreatora, a nazwa i adres z REGON
		/// (Edycja > Kreatory) pozwalają ją zapisać; zapisana jest na liście jednostek panelu administratora i członka
		/// roli "Wszystkie jednostki".
		/// </summary>
		[Fact]
		public void Jednostka_z_danymi_z_REGON_zapisuje_sie_i_jest_na_liscie_jednostek_panelu()
		{
			Control ekran = Dodaj(Otworz("Jednostki", "Lista jednostek"));
			JednostkaOrganizacyjna jednostka = Assert.IsType<JednostkaOrganizacyjna>(((BestiaSzczegolyContentUI)ekran).Element);
			Assert.False(TestServer.Pole(ekran, "Nazwa").Enabled);
			TestServer.Wybierz(ekran, "Typ", "JB");
			string[] kody = { "Kod województwa", "Kod powiatu", "Kod gminy", "Typ gminy", "Typ powiatu" };
			Assert.Equal("14 01 01 1 00", string.Join(" ", kody.Select(k => TestServer.Pole(ekran, k).Text)));
			Assert.DoesNotContain(kody, k => TestServer.Pole(ekran, k).Enabled);
			TestServer.Wpisz(ekran, "REGON", "990009993");
			Polecenie(ekran, "_uiKreator,Model.Administracja.Kreatory.PobierzDaneJednostkiZAPIRegonKreator");
			Assert.Equal("Brak REGON numer '990009993' w GUS\n", _komunikaty);
			Assert.Equal("", TestServer.Pole(ekran, "REGON").Text);
			Polecenie(ekran, "_uiZapisz");
			Assert.Contains("Podaj nazwę", Bledy(jednostka));
			Assert.Null(TestServer.Wartosc("SELECT jst_Nazwa FROM ad_Jednostka WHERE jst_ConstID = @id", jednostka.ConstID));

			TestServer.Wpisz(ekran, "REGON", "990001010");
			string[] oczekiwanie = null;
			WaitingStopEventHandler koniec = e => oczekiwanie = Application.OpenForms.OfType<BestiaWaitingContent>()
				.Select(o => (o.InvokeRequired ? "inny wątek: " : "") + o.Controls.Find("_uiTitleLabel", true)[0].Text).ToArray();
			// okno oczekiwania widać w trakcie pobierania: jego miejsce na ekranie nie jest już tym, co tam było przed nim
			Application.DoEvents();
			double zmienione = 0;
			using (Bitmap przed = Zrzut(Screen.PrimaryScreen.Bounds))
			{
				WaitingStartEventHandler start = e =>
				{
					Form okno = Application.OpenForms.OfType<BestiaWaitingContent>().Single();
					Rectangle r = okno.RectangleToScreen(okno.ClientRectangle);
					using (Bitmap teraz = Zrzut(r))
						zmienione = Enumerable.Range(0, r.Width * r.Height).Count(i => teraz.GetPixel(i % r.Width, i / r.Width) != przed.GetPixel(r.X + i % r.Width, r.Y + i / r.Width)) / (double)(r.Width * r.Height);
				};
				AbstractDomainClass.WaitingStart += start;
				AbstractDomainClass.WaitingStop += koniec;
				Polecenie(ekran, "_uiKreator,Model.Administracja.Kreatory.PobierzDaneJednostkiZAPIRegonKreator");
				AbstractDomainClass.WaitingStop -= koniec;
				AbstractDomainClass.WaitingStart -= start;
			}
			Assert.True(zmienione > 0.5, "okno oczekiwania nie jest na ekranie: " + zmienione);
			// okno oczekiwania jest oknem wątku okna głównego (libgdiplus nie jest bezpieczny wątkowo)
			Assert.Equal(new[] { "Trwa pobieranie danych z API REGON" }, oczekiwanie);
			Assert.Equal("ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ", TestServer.Pole(ekran, "Nazwa").Text);
			Assert.Equal("05-900", TestServer.Pole(ekran, "Kod pocztowy").Text);
			Polecenie(ekran, "_uiZapisz");
			Assert.Empty(Bledy(jednostka));
			Assert.Equal("9990001019", TestServer.Wartosc("SELECT jst_NIP FROM ad_Jednostka WHERE jst_ConstID = @id", jednostka.ConstID));
			Assert.Equal("ul. Szkolna 12", TestServer.Wartosc("SELECT jst_AdrUlica FROM ad_Jednostka WHERE jst_ConstID = @id", jednostka.ConstID));

			Control panel = TestServer.Potomne(_okno).Single(c => c is global::Bestia.ContextNavigator);
			Assert.Contains("ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ", TestServer.Kontrolka<Velletec.Library.Grid.Grid>(panel, "_uiJstGrid").GetRows()
				.Select(w => ((DataRowView)w.DataRow)["jst_Nazwa"]));

			ZalogujUzytkownikaRoli("oswiata", "Wszystkie jednostki");
			LicencjaTestowa.WybierzJednostkiSesji();
			Assert.Equal(new object[] { "Gmina testowa", "ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ" }, jstSelector.GetInstance().PodajZaznaczone().Cast<DataRowView>().Select(w => w["jst_Nazwa"]).OrderBy(n => n));
		}

		/// <summary>
		/// Jednostka licencji (gmina) z listy jednostek: typu, kodu MSWiA i organu wykonawczego nie zmieni (ma je od MF), a zmieniony
		/// telefon nie zapisuje się przed sprawdzeniem REGON urzędu
		/// (Edycja > Kreatory); REGON urzędu spoza rejestru ma komunikat kreatora, a sprawdzony daje nazwę urzędu z REGON i zapis
		/// z e-mailem i skarbnikiem wpisanymi na ekranie.
		/// </summary>
		[Fact]
		public void Gmina_zapisuje_sie_po_sprawdzeniu_REGON_urzedu()
		{
			JednostkaJOTests.KluczLicencji(_jst, "klucz gminy", Licencja.TypJednostkiEnum.JST);
			Control ekran = EdytujJednostke("Gmina testowa");
			Assert.All(new[] { "Typ", "Kod MSWiA", "Organ wykonawczy" }, p => Assert.False(TestServer.Pole(ekran, p).Enabled, p));
			TestServer.Wpisz(ekran, "Telefon", "22 100 00 00");
			Polecenie(ekran, "_uiZapisz");
			Polecenie(ekran, "_uiKreator,Model.Administracja.Kreatory.SprawdzRegonUrzeduKreator");
			Assert.Equal("Nie sprawdzono w API numeru REGON URZĘDU.\nBrak REGON numer '000123462' w GUS\n", _komunikaty);
			Assert.Equal(DBNull.Value, TestServer.Wartosc("SELECT jst_AdrTelefon FROM ad_Jednostka WHERE jst_ConstID = @id AND jst_DataDo IS NULL", _jst));

			TestServer.Wpisz(ekran, "REGON urzędu", "990001056");
			Polecenie(ekran, "_uiKreator,Model.Administracja.Kreatory.SprawdzRegonUrzeduKreator");
			TestServer.Wpisz(ekran, "E-mail", "gmina@testowo.example");
			TestServer.Wpisz(ekran, "Skarbnik", "Anna Wiśniewska");
			Polecenie(ekran, "_uiZapisz");
			Assert.Empty(Bledy(((BestiaSzczegolyContentUI)ekran).Element));
			Assert.Equal(new object[] { "22 100 00 00", "990001056", "URZĄD GMINY TESTOWO", "ul. Główna 5", "gmina@testowo.example", "Anna Wiśniewska" },
				new[] { "jst_AdrTelefon", "jst_RegonUrzedu", "jst_AdrNazwaUrzedu", "jst_AdrUlicaUrzedu", "jst_AdrEmail", "jst_Skarbnik" }
				.Select(k => TestServer.Wartosc("SELECT " + k + " FROM ad_Jednostka WHERE jst_ConstID = @id AND jst_DataDo IS NULL", _jst)));
		}

		/// <summary>Jednostka dodana z listy jednostek: typ, REGON, dane z REGON (Edycja > Kreatory), zapisana; zwraca jej ekran.</summary>
		private Control DodajJednostke(string typ, string regon)
		{
			Control ekran = Dodaj(Otworz("Jednostki", "Lista jednostek"));
			TestServer.Wybierz(ekran, "Typ", typ);
			TestServer.Wpisz(ekran, "REGON", regon);
			Polecenie(ekran, "_uiKreator,Model.Administracja.Kreatory.PobierzDaneJednostkiZAPIRegonKreator");
			Polecenie(ekran, "_uiZapisz");
			Assert.Empty(Bledy(((BestiaSzczegolyContentUI)ekran).Element));
			return ekran;
		}

		/// <summary>
		/// Jednostka zakończona (dane testu: data końca i likwidacji, jak po "Usuń" jednostki w użyciu), z telefonem innym niż w REGON,
		/// wybrana na liście jednostek pod "NIEISTNIEJĄCE": Kreatory > "Przywróć jednostkę" pyta, pyta o dane niezgodne z GUS i
		/// przywraca ją (bez daty końca); przywrócona drugi raz ma komunikat jednostki istniejącej.
		/// </summary>
		[Fact]
		public void Jednostka_zakonczona_przywrocona_z_listy_jednostek_znow_istnieje()
		{
			Polecenie(DodajJednostke("JB", "990001010"), "_uiZamknij");
			TestServer.Sql("UPDATE ad_Jednostka SET jst_DataDo = '20251231', jst_DataLikwidacji = '20251115', jst_AdrTelefon = N'22 111 11 11' WHERE jst_Regon = N'990001010'");
			Control lista = Otworz("Jednostki", "Lista jednostek");
			Janus.Windows.GridEX.GridEX siatka = TestServer.Siatka(lista);
			siatka.GetRows().Single(w => Guid.Empty.Equals(((DataRowView)w.DataRow)["jst_ID"])).Expanded = true;
			Func<int> szkola = () => Enumerable.Range(0, siatka.RowCount).Single(i => "990001010".Equals(((DataRowView)siatka.GetRow(i).DataRow)["jst_Regon"]));
			siatka.MoveTo(szkola());
			_komunikaty = "";
			Polecenie(lista, "_uiKreator,Model.Administracja.Kreatory.PrzywrocJednostkeKreator");
			Assert.Equal("Czy na pewno przywrócić wybraną jednostkę?\nDane jednostki, którą chcesz przywrócić są niezgodne z danymi GUS, czy zaktualizować dane ?\n"
				+ "Przywrócono jednostkę.\n", _komunikaty);
			Assert.Equal(DBNull.Value, TestServer.Wartosc("SELECT jst_DataDo FROM ad_Jednostka WHERE jst_Regon = N'990001010'"));
			siatka.MoveTo(szkola());
			Polecenie(lista, "_uiKreator,Model.Administracja.Kreatory.PrzywrocJednostkeKreator");
			Assert.EndsWith("Nie można przywrócić istniejącej jednostki!\n", _komunikaty);
		}

		/// <summary>Nowy użytkownik z okna głównego (Użytkownicy > Dodaj użytkownika): login i hasło wpisane, Zapisz; zwraca jego ekran.</summary>
		private Control ZapiszNowegoUzytkownika(string login)
		{
			Control ekran = Otworz("Użytkownicy", "Dodaj użytkownika");
			TestServer.Kontrolka<Control>(ekran, "editBoxLogin").Text = login;
			TestServer.Kontrolka<Control>(ekran, "editBoxPassword").Text = TestServer.Kontrolka<Control>(ekran, "editBoxPasswordRepeat").Text = login + "#2026Xy";
			Polecenie(ekran, "_uiZapisz");
			return ekran;
		}

		/// <summary>Nowy użytkownik roli zapisany i zalogowany.</summary>
		private static void ZalogujUzytkownikaRoli(string login, params string[] role)
		{
			Uzytkownik uzytkownik = new Uzytkownik(Guid.Empty);
			uzytkownik.Login = login;
			uzytkownik.Password = uzytkownik.PasswordRepeat = login + "#2026Xy";
			uzytkownik.WymusZmianeHasla = false;
			foreach (string rola in role)
				uzytkownik.Role.Single(r => r.Name == rola).IsSet = true;
			Assert.True(uzytkownik.ZapiszDane(), string.Join("; ", Bledy(uzytkownik)));
			Assert.True(Manager.LoginUser(login, login + "#2026Xy"));
		}

		/// <summary>
		/// Prawa roli do jednostek (ekran roli, Prawa > Jednostki): jednostki dodane na ekranie jednostek (JB i ZB, dane z
		/// REGON) zaznaczone w tabeli należą do roli, a ekran zapisany zamyka się bez pytania o zapis; zmiana po zapisie (gmina
		/// dozwolona, zapisana, potem zabroniona) pyta, a „Tak” ją zapisuje; użytkownik roli ma w panelu jednostek te dwie, bez gminy.
		/// </summary>
		[Fact]
		public void Jednostka_zaznaczona_w_prawach_roli_do_jednostek_nalezy_do_roli()
		{
			DodajJednostke("JB", "990001010");
			DodajJednostke("ZB", "990001027");
			string[] nazwy = { "ZAKŁAD GOSPODARKI KOMUNALNEJ W TESTOWIE", "ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ" };

			Control rola = NowaRola("Skarbnicy");
			Polecenie(rola, "_uiPrawaJednostki");
			BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(Ekran);
			DataGridView tabela = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
			Assert.Equal(new[] { "Gmina testowa" }.Concat(nazwy), tabela.Rows.Cast<DataGridViewRow>().Select(w => (string)w.Cells["jst_Nazwa"].Value).OrderBy(n => n));
			foreach (DataGridViewRow wiersz in tabela.Rows.Cast<DataGridViewRow>().Where(w => nazwy.Contains((string)w.Cells["jst_Nazwa"].Value)))
				wiersz.Cells["IsSet"].Value = AclPrivilege.Allow;
			Polecenie(ekran, "_uiZapisz");
			Assert.Equal(AclPrivilege.Allow, Manager.Acl.Roles["Skarbnicy"].GetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep,
				(Guid)TestServer.Wartosc("SELECT jst_ConstID FROM ad_Jednostka WHERE jst_Regon = @regon", "@regon", "990001010")));
			Polecenie(ekran, "_uiZamknij");
			Assert.Empty(_okienka);
			Assert.DoesNotContain(ekran, _zakladki.TabPages.Cast<TabPage>().SelectMany(z => z.Controls.Cast<Control>()));
			_zakladki.SelectedTab = (TabPage)rola.Parent;
			Polecenie(rola, "_uiPrawaJednostki");
			ekran = Assert.IsType<BestiaSzczegolyContentUI>(Ekran);
			DataGridViewCell gmina = TestServer.Potomne(ekran).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Single(w => (string)w.Cells["jst_Nazwa"].Value == "Gmina testowa").Cells["IsSet"];
			gmina.Value = AclPrivilege.Allow;
			Polecenie(ekran, "_uiZapisz");
			gmina.Value = AclPrivilege.Deny;
			Polecenie(ekran, "_uiZamknij");
			Assert.Equal(new[] { "Czy zapisać wprowadzone zmiany?" }, _okienka);
			Assert.Equal(AclPrivilege.Deny, Manager.Acl.Roles["Skarbnicy"].GetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, _jst));

			ZalogujUzytkownikaRoli("skarbnik", "Skarbnicy");
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			using (global::Bestia.MainForm okno = new global::Bestia.MainForm())
			{
				okno.Show();
				Control panel = TestServer.Potomne(okno).Single(c => c is global::Bestia.ContextNavigator);
				Assert.Equal(nazwy, TestServer.Kontrolka<Velletec.Library.Grid.Grid>(panel, "_uiJstGrid").GetRows()
					.Select(w => (string)((DataRowView)w.DataRow)["jst_Nazwa"]).OrderBy(n => n));
			}
		}

		/// <summary>
		/// Prawa roli do statusów (ekran roli, Prawa > „Prawa do statusów”): status uchwały „Zatwierdzony” dozwolony i zapisany
		/// jest w ACL roli, a ekran zamyka się bez pytania; otwarty znów, przywrócony do dziedziczenia pokazuje brak prawa, a
		/// zabroniony i zamknięty („Tak”) zabrania go w ACL; użytkownik tej roli i administratorów nie ustawia na ekranie uchwały
		/// statusu „Zatwierdzony” (komunikat), a „Uchwalony” tak.
		/// </summary>
		[Fact]
		public void Status_zabroniony_w_prawach_roli_do_statusow_nie_ustawia_sie_uzytkownikowi_roli()
		{
			NowaUchwalaBudzetowa();
			Polecenie(Ekran, "_uiZamknij");
			Control rola = NowaRola("Skarbnicy");
			_okienka.Clear();
			Guid zatwierdzony = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyDokumentowPlanistycznychJST, "Zatwierdzony");
			Func<object> prawo = () => TestServer.Wartosc("SELECT acl_Permission FROM AppAccessControlList WHERE acl_rol_ID = @rola AND acl_vrb_ID = @vrb AND acl_EntityID = @status",
				"@rola", Manager.Acl.Roles["Skarbnicy"].Id, "@vrb", Status.Nadawanie.Id, "@status", zatwierdzony);
			foreach (AclPrivilege[] zmiany in new[] { new[] { AclPrivilege.Allow }, new[] { AclPrivilege.Inherit, AclPrivilege.Deny } })
			{
				_zakladki.SelectedTab = (TabPage)rola.Parent;
				Polecenie(rola, "_uiPrawaStatusy");
				Assert.IsType<PrawaStatusy>(Assert.IsType<BestiaSzczegolyContentUI>(Ekran).Element);
				Control ekran = Ekran;
				DataGridViewRow wiersz = TestServer.Potomne(ekran).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Single(w => zatwierdzony.Equals(w.Cells["slo_ID"].Value));
				wiersz.Cells["IsSet"].Value = zmiany[0];
				Assert.Equal(zmiany[0] == AclPrivilege.Allow ? AclPrivilege.Allow : AclPrivilege.Deny, (AclPrivilege)wiersz.Cells["Result"].Value);
				if (zmiany.Length == 1)
				{
					Polecenie(ekran, "_uiZapisz");
					Assert.Equal(true, prawo());
				}
				else
					wiersz.Cells["IsSet"].Value = zmiany[1];
				Polecenie(ekran, "_uiZamknij");
				Assert.DoesNotContain(ekran, _zakladki.TabPages.Cast<TabPage>().SelectMany(z => z.Controls.Cast<Control>()));
			}
			Assert.Equal(new[] { "Czy zapisać wprowadzone zmiany?" }, _okienka);
			Assert.Equal(false, prawo());

			ZalogujUzytkownikaRoli("skarbnik", "Administratorzy", "Skarbnicy");
			Control lista = Otworz("Budżet/2026/Uchwały i zarządzenia", "Lista dokumentów", "Uchwały");
			TestServer.Siatka(lista).MoveFirst();
			Polecenie(lista, "_uiOtworz1");
			Janus.Windows.GridEX.GridEX statusy = TestServer.Siatka(Ekran, "_uiCechyGrid");
			foreach (string status in new[] { "Zatwierdzony", "Uchwalony" })
			{
				statusy.MoveTo(Array.FindIndex(statusy.GetRows(), w => (string)w.Cells["slo_Kod"].Value == status));
				statusy.SetValue("Zaznacz", true);
				Assert.True(statusy.UpdateData());
				Application.DoEvents();
			}
			Assert.Contains("Ustawienie statusu nie powiodło się" + Environment.NewLine + "Brak uprawnień do ustawienia tego statusu\n", _komunikaty);
			Assert.Null(TestServer.Wartosc("SELECT bcr_ID FROM ad_BitowaCechaRealizacja WHERE bcr_Cecha_slo_ID = @id", zatwierdzony));
			Assert.Equal("skarbnik", TestServer.Wartosc("SELECT bcr_Uzytkownik FROM ad_BitowaCechaRealizacja WHERE bcr_Cecha_slo_ID = @id",
				SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyDokumentowPlanistycznychJST, "Uchwalony")));
		}

		/// <summary>Rozporządzenie "Dz.U. 2026 poz. 10" w projekcie, dodane z listy rozporządzeń (Klasyfikacja).</summary>
		private void RozporzadzenieWProjekcie()
		{
			Control rozporzadzenie = Dodaj(Otworz("Klasyfikacja", "Rozporządzenia"));
			TestServer.Wpisz(rozporzadzenie, "Dziennik ustaw", "Dz.U. 2026 poz. 10");
			TestServer.Wpisz(rozporzadzenie, "Data podjęcia", "2026-01-15");
			TestServer.Wpisz(rozporzadzenie, "Data wejścia", "2026-02-01");
			TestServer.Wybierz(rozporzadzenie, "Status", "Projekt");
			Polecenie(rozporzadzenie, "_uiZapisziZamknij");
		}

		/// <summary>
		/// Pozycje klasyfikacji dodane z listy pod rozporządzeniem w projekcie: symbol (pierwszy napis pozycji), inny niż
		/// poprawny (drugi), nie zapisuje się, z błędem; poprawiony zapisuje się. Zwraca ID zapisanych.
		/// </summary>
		private Guid[] DodajZSymbolem<T>(Control lista, string[][] pozycje, string blad, string symbolZBazy) where T : Element
		{
			Guid[] zapisane = new Guid[pozycje.Length];
			for (int i = 0; i < pozycje.Length; i++)
			{
				Control ekran = Dodaj(lista);
				T pozycja = Assert.IsType<T>(((BestiaSzczegolyContentUI)ekran).Element);
				TestServer.Wybierz(ekran, "Rozporządzenie", "Dz.U. 2026 poz. 10");
				TestServer.Wpisz(ekran, "Symbol", pozycje[i][0]);
				TestServer.Wpisz(ekran, "Tekst", pozycje[i][2]);
				Polecenie(ekran, "_uiZapisz");
				if (pozycje[i][0] != pozycje[i][1])
				{
					Assert.Equal(new[] { blad }, Bledy(pozycja));
					Assert.Null(TestServer.Wartosc(symbolZBazy, pozycja.ID));
					TestServer.Wpisz(ekran, "Symbol", pozycje[i][1]);
					Polecenie(ekran, "_uiZapisz");
				}
				zapisane[i] = pozycja.ID;
			}
			return zapisane;
		}

		/// <summary>
		/// Paragrafy wydatkowe dodane z listy (Klasyfikacja) pod rozporządzeniem w projekcie, dodanym z listy
		/// rozporządzeń: symbol nie z trzech znaków nie zapisuje się.
		/// </summary>
		[Fact]
		public void Paragrafy_wydatkowe_rozporzadzenia_w_projekcie_zapisuja_sie_a_symbol_nie_z_trzech_znakow_nie()
		{
			RozporzadzenieWProjekcie();
			Control lista = Otworz("Klasyfikacja/Paragrafy wydatkowe", "Paragrafy wydatkowe");
			string[][] paragrafy = { new[] { "40", "401", "Wynagrodzenia osobowe pracowników" }, new[] { "411", "411", "Składki na ubezpieczenia społeczne" } };
			Guid[] zapisane = DodajZSymbolem<Paragraf>(lista, paragrafy, "Symbol powinien mieć 3 znaki", "SELECT par_Symbol FROM ad_Paragraf WHERE par_ID = @id");
			foreach (int i in new[] { 0, 1 })
			{
				Assert.Equal(paragrafy[i][1], TestServer.Wartosc("SELECT par_Symbol FROM ad_Paragraf WHERE par_ID = @id", zapisane[i]));
				Assert.Equal("Dz.U. 2026 poz. 10", TestServer.Wartosc("SELECT rozp_DziennikUstaw FROM ad_Paragraf INNER JOIN ad_Rozporzadzenie ON rozp_ID = par_rozp_ID WHERE par_ID = @id", zapisane[i]));
				Assert.Equal(Paragraf.GuidTypuWydatkowego, TestServer.Wartosc("SELECT par_Typ_slo_ID FROM ad_Paragraf WHERE par_ID = @id", zapisane[i]));
			}
		}

		/// <summary>
		/// Finansowanie paragrafów wydatkowych (Klasyfikacja) dodane z listy pod rozporządzeniem w projekcie, dwa, i jedno
		/// poprawione z listy (Edytuj): wracają z bazy; symbol nie z jednego znaku nie zapisuje się.
		/// </summary>
		[Fact]
		public void Finansowanie_paragrafow_wydatkowych_dodane_i_poprawione_z_listy_a_symbol_nie_z_jednego_znaku_nie()
		{
			RozporzadzenieWProjekcie();
			Control lista = Otworz("Klasyfikacja/Finasowanie paragrafów wydatkowych", "Finasowanie paragrafów wydatkowych");
			string[][] finansowania = { new[] { "20", "2", "Współfinansowanie programów i projektów" }, new[] { "6", "6", "Wydatki z udziałem środków z Funduszu" } };
			Guid[] zapisane = DodajZSymbolem<FinansowanieParagrafu>(lista, finansowania, "Symbol powinien mieć 1 znak",
				"SELECT fp_Symbol FROM ad_FinansowanieParagrafu WHERE fp_ID = @id");
			_zakladki.SelectedTab = (TabPage)lista.Parent;
			Janus.Windows.GridEX.GridEX siatka = TestServer.Siatka(lista);
			siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => zapisane[1].Equals(w.Cells["fp_ID"].Value)));
			Polecenie(lista, "_uiOtworz");
			Assert.Equal(zapisane[1], ((BestiaSzczegolyContentUI)Ekran).Element.ID);
			TestServer.Wpisz(Ekran, "Tekst", "Wydatki z udziałem środków z Funduszu Pracy");
			Polecenie(Ekran, "_uiZapisz");
			Assert.Equal(new[] { "2 Współfinansowanie programów i projektów", "6 Wydatki z udziałem środków z Funduszu Pracy" }, zapisane.Select(id =>
				TestServer.Wartosc("SELECT fp_Symbol + ' ' + fp_Tekst FROM ad_FinansowanieParagrafu INNER JOIN ad_Rozporzadzenie ON rozp_ID = fp_Rozp_ID WHERE fp_ID = @id AND fp_Typ_slo_ID = @typ AND rozp_DziennikUstaw = N'Dz.U. 2026 poz. 10'",
					"@id", id, "@typ", FinansowanieParagrafu.GuidTypuWydatkowego)));
		}

		/// <summary>
		/// Grupa paragrafów wydatkowych (systemowa) dodana z listy (Klasyfikacja): bez symbolu nie zapisuje się, z nim
		/// zapisana i poprawiona; jej "Przypisz paragrafy" na dzień: dwa paragrafy wydatkowe wybrane z listy przypisane,
		/// jednemu "Usuń przypisanie" (wybrany z listy paragrafów grupy). Lista nie oferuje "Usuń" (jej Usun nie jest zaimplementowane).
		/// </summary>
		[Fact]
		public void Grupa_paragrafow_dodana_z_listy_dostaje_paragrafy_na_dzien_i_traci_jeden()
		{
			RozporzadzenieWProjekcie();
			Control lista = Otworz("Klasyfikacja/Grupy paragrafów wydatkowych (systemowe)", "Grupy paragrafów wydatkowych (systemowe)");
			Assert.False(lista.Controls.Find("uiUsunButton", true)[0].Enabled);
			Control ekran = Dodaj(lista);
			GrupaParagrafow grupa = Assert.IsType<GrupaParagrafow>(((BestiaSzczegolyContentUI)ekran).Element);
			TestServer.Wybierz(ekran, "Rozporządzenie", "Dz.U. 2026 poz. 10");
			TestServer.Wpisz(ekran, "Tekst", "Wydatki bieżące");
			Polecenie(ekran, "_uiZapisz");
			Assert.Equal(new[] { "Symbol powinien składać się z 3 - 5 znaków" }, Bledy(grupa));
			Assert.Null(TestServer.Wartosc("SELECT gp_ID FROM ad_GrupaParagrafow WHERE gp_ID = @id", grupa.ID));
			TestServer.Wpisz(ekran, "Symbol", "400");
			Polecenie(ekran, "_uiZapisz");
			TestServer.Wpisz(ekran, "Tekst", "Wydatki bieżące jednostek");
			Polecenie(ekran, "_uiZapisz");
			Assert.Equal("400 Wydatki bieżące jednostek", TestServer.Wartosc("SELECT gp_Symbol + ' ' + gp_Tekst FROM ad_GrupaParagrafow WHERE gp_ID = @id AND gp_TypGrupy_slo_ID = @typ AND gp_RodzajGrupy_slo_ID = @rodzaj",
				"@id", grupa.ID, "@typ", Paragraf.GuidTypuWydatkowego, "@rodzaj", GrupaParagrafow.GuidGrupySystemowejUstawa));

			Control przypisanie = Przypisanie(ekran);
			foreach (string[] polecenie in new[] { new[] { "WybierzParagrafy", "2: 421-430", "421", "430" }, new[] { "WybierzPrzypisane", "1: 430-430", "421" } })
			{
				WybierzParagrafy(przypisanie, polecenie[0], polecenie);
				Assert.Equal(polecenie[1], TestServer.Wartosc("SELECT CONVERT(nvarchar(10), COUNT(*)) + ': ' + MIN(par_Symbol) + '-' + MAX(par_Symbol) FROM ad_GpPar INNER JOIN ad_Paragraf ON par_ID = gpp_par_ID WHERE gpp_gp_ID = @id",
					grupa.ID));
			}
		}

		/// <summary>
		/// Grupa paragrafów wydatkowych z rozporządzenia (Klasyfikacja) zapisana bez grupy nadrzędnej: "Przypisz paragrafy"
		/// odpowiada "Nie wybrano grupy nadrzędnej"; pod grupą ustawową (401, 421, 430) na dzień ma do wyboru jej paragrafy,
		/// dwa przypisane, jednemu usunięte; druga grupa z rozporządzenia pod tą samą nie dostaje do wyboru paragrafu pierwszej.
		/// </summary>
		[Fact]
		public void Grupa_paragrafow_z_rozporzadzenia_bierze_paragrafy_grupy_nadrzednej_ktorych_inna_nie_ma()
		{
			RozporzadzenieWProjekcie();
			Przypisanie(DodajGrupeParagrafow("wydatkowych (systemowe)", "400"));
			WybierzParagrafy(Ekran, "WybierzParagrafy", "401", "421", "430");
			Control ekran = DodajGrupeParagrafow("wydatkowych (z rozporządzenia)", "410");
			Polecenie(ekran, "_uiPolecenie,PrzypisanieParagrafow");
			Assert.Equal("Nie wybrano grupy nadrzędnej\n", _komunikaty);
			Assert.Same(ekran, Ekran);
			TestServer.Wybierz(ekran, "Grupa nadrzędna", "400");
			Polecenie(ekran, "_uiZapisz");
			Control przypisanie = Przypisanie(ekran);
			Assert.Equal(new[] { "401", "421", "430" }, WybierzParagrafy(przypisanie, "WybierzParagrafy", "421", "430"));
			WybierzParagrafy(przypisanie, "WybierzPrzypisane", "421");
			Assert.Equal("430", TestServer.Wartosc("SELECT par_Symbol FROM ad_GpPar INNER JOIN ad_Paragraf ON par_ID = gpp_par_ID WHERE gpp_gp_ID = @id",
				((BestiaSzczegolyContentUI)ekran).Element.ID));
			Assert.Equal(new[] { "401", "421" }, WybierzParagrafy(Przypisanie(DodajGrupeParagrafow("wydatkowych (z rozporządzenia)", "420", "400")), "WybierzParagrafy", "401"));
		}

		/// <summary>
		/// Grupa paragrafów dochodowych użytkownika (Klasyfikacja) pod grupą ustawową (001, 002, 031): bez jednostki nie
		/// zapisuje się; z jednostką zaznaczoną w panelu dostaje na dzień paragrafy grupy nadrzędnej dla tej jednostki.
		/// </summary>
		[Fact]
		public void Grupa_paragrafow_uzytkownika_jednostki_bierze_paragrafy_grupy_nadrzednej()
		{
			RozporzadzenieWProjekcie();
			Przypisanie(DodajGrupeParagrafow("dochodowych (systemowe)", "010"));
			WybierzParagrafy(Ekran, "WybierzParagrafy", "001", "002", "031");
			Control ekran = DodajGrupeParagrafow("dochodowych (użytkownika)", "0101", "010");
			Element grupa = ((BestiaSzczegolyContentUI)ekran).Element;
			Assert.Equal(new[] { "Nie wybrano jednostki" }, Bledy(grupa));
			TestServer.Wybierz(ekran, "Jednostka", "Gmina testowa");
			Polecenie(ekran, "_uiZapisz");
			Assert.Equal(new[] { "001", "002", "031" }, WybierzParagrafy(Przypisanie(ekran), "WybierzParagrafy", "001", "031"));
			Assert.Equal("2: 001-031", TestServer.Wartosc("SELECT CONVERT(nvarchar(10), COUNT(*)) + ': ' + MIN(par_Symbol) + '-' + MAX(par_Symbol) FROM ad_GpPar INNER JOIN ad_Paragraf ON par_ID = gpp_par_ID INNER JOIN ad_GrupaParagrafow ON gp_ID = gpp_gp_ID WHERE gpp_gp_ID = @id AND gp_jst_ConstID = @jst",
				"@id", grupa.ID, "@jst", _jst));
		}

		/// <summary>Grupa paragrafów dodana z listy "Grupy paragrafów [rodzaj]" (Klasyfikacja), zapisana.</summary>
		private Control DodajGrupeParagrafow(string rodzaj, string symbol, string nadrzedna = null)
		{
			Control ekran = Dodaj(Otworz("Klasyfikacja/Grupy paragrafów " + rodzaj, "Grupy paragrafów " + rodzaj));
			TestServer.Wybierz(ekran, "Rozporządzenie", "Dz.U. 2026 poz. 10");
			TestServer.Wpisz(ekran, "Symbol", symbol);
			TestServer.Wpisz(ekran, "Tekst", "Grupa " + symbol);
			if (nadrzedna != null)
				TestServer.Wybierz(ekran, "Grupa nadrzędna", nadrzedna);
			Polecenie(ekran, "_uiZapisz");
			return ekran;
		}

		/// <summary>"Przypisz paragrafy" grupy, na dzień 1 marca 2026.</summary>
		private Control Przypisanie(Control grupa)
		{
			Polecenie(grupa, "_uiPolecenie,PrzypisanieParagrafow");
			TestServer.Dostepne<DateTimePicker>(Ekran, "Stan na").Value = new DateTime(2026, 3, 1);
			return Ekran;
		}

		/// <summary>
		/// Polecenie przypisania (lista paragrafów do zaznaczenia): paragrafy o podanych symbolach zaznaczone, "Wybierz";
		/// zwraca symbole, które lista podała.
		/// </summary>
		private string[] WybierzParagrafy(Control przypisanie, string polecenie, params string[] symbole)
		{
			Polecenie(przypisanie, "_uiPolecenie," + polecenie);
			Janus.Windows.GridEX.GridEXRow[] wiersze = TestServer.Siatka(Ekran).GetRows();
			foreach (Janus.Windows.GridEX.GridEXRow w in wiersze.Where(w => symbole.Contains((string)w.Cells["par_Symbol"].Value)))
				((DataRowView)w.DataRow).Row["WybierzWiersz"] = true;
			((Button)Ekran.Controls.Find("_uiWybierzBtn", true)[0]).PerformClick();
			Application.DoEvents();
			Assert.Same(przypisanie, Ekran);
			return wiersze.Select(w => (string)w.Cells["par_Symbol"].Value).ToArray();
		}

		/// <summary>
		/// Słownik użytkownika dodany z drzewka (Słowniki > Uzytkownika > Nowy), jego pozycje z jego ekranu (Edycja >
		/// Dodaj pozycję): są w tabeli ekranu słownika i w słowniku, z którego listy wyboru biorą pozycje; słownik bez
		/// dodawania pozycji odmawia swoim komunikatem. Upoważnienie ze słownika użytkownika (Uchwały > Słowniki > Słownik
		/// upoważnień; bez słownika odmawia) daje w części regulacyjnej uchwały listę wyboru jego pozycji.
		/// </summary>
		[Fact]
		public void Pozycje_dodane_na_ekranie_slownika_uzytkownika_sa_w_jego_tabeli_i_do_wyboru_w_czesci_regulacyjnej_uchwaly()
		{
			Control ekran = Otworz("Słowniki/Uzytkownika", "Nowy");
			MetaSlownik slownik = Assert.IsType<MetaSlownik>(((BestiaSzczegolyContentUI)ekran).Element);
			TestServer.Wpisz(ekran, "Kod", "rodzajeInwestycji");
			TestServer.Wpisz(ekran, "Nazwa", "Rodzaje inwestycji");
			Polecenie(ekran, "_uiZapisz");
			TabPage zakladkaSlownika = _zakladki.SelectedTab;
			foreach (string[] pozycja in new[] { new[] { "DR", "Drogi" }, new[] { "SZ", "Szkoły" } })
			{
				Polecenie(ekran, "_uiPolecenie,DodajPozycje");
				Control ekranPozycji = Ekran;
				Assert.IsType<PozycjaSlownika>(((BestiaSzczegolyContentUI)ekranPozycji).Element);
				TestServer.Wpisz(ekranPozycji, "Kod", pozycja[0]);
				TestServer.Wpisz(ekranPozycji, "Nazwa", pozycja[1]);
				TestServer.Dostepne<DateTimePicker>(ekranPozycji, "Data od").Value = new DateTime(2026, 1, 1);
				Polecenie(ekranPozycji, "_uiZapisziZamknij");
				_zakladki.SelectedTab = zakladkaSlownika;
				Application.DoEvents();
			}
			DataGridView tabela = TestServer.Potomne(ekran).OfType<DataGridView>().Single();
			Assert.Equal(new[] { "Drogi", "Szkoły" }, tabela.Rows.Cast<DataGridViewRow>().Select(w => (string)w.Cells["slo_Nazwa"].Value).OrderBy(n => n));
			Assert.Equal(new[] { "Drogi", "Szkoły" }, SlownikHelper.GetInstance(DateTime.Today).PodajSlownik(slownik.ID).Cast<DataRowView>().Select(w => (string)w["slo_Nazwa"]).OrderBy(n => n));
			Assert.Equal(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typySlownikow, "Uzytkownika"),
				TestServer.Wartosc("SELECT mslo_TypSlownika_slo_ID FROM ad_MetaSlownik WHERE mslo_ID = @id", slownik.ID));

			TestServer.Dostepne<CheckBox>(ekran, "Dodawanie dozwolone").Checked = false;
			Polecenie(ekran, "_uiZapisz");
			Assert.Equal("Dodawanie zabronione", Assert.ThrowsAny<Exception>(() => Polecenie(ekran, "_uiPolecenie,DodajPozycje")).Message);

			Control ekranUpowaznienia = Dodaj(Otworz("Słowniki/Słownik upoważnień", "Lista pozycji ", "Uchwały"));
			global::Model.Uchwaly.Upowaznienie upowaznienie = Assert.IsType<global::Model.Uchwaly.Upowaznienie>(((BestiaSzczegolyContentUI)ekranUpowaznienia).Element);
			TestServer.Wpisz(ekranUpowaznienia, "Nazwa", "Rodzaj inwestycji objętej limitem");
			TestServer.Wybierz(ekranUpowaznienia, "Typ danych", "SlownikPozycji");
			Polecenie(ekranUpowaznienia, "_uiZapisz");
			Assert.Equal(new[] { "Dla tego typu danych należy wybrać słownik" }, Bledy(upowaznienie));
			TestServer.Wybierz(ekranUpowaznienia, "Słownik", "Rodzaje inwestycji");
			Polecenie(ekranUpowaznienia, "_uiZapisz");
			Assert.Equal(slownik.ID, TestServer.Wartosc("SELECT crs_mslo_ID FROM uch_czRegulacyjnaSlownik WHERE crs_ID = @id", upowaznienie.ID));

			// Część regulacyjna uchwały (układ i dokument zapisane przez model jak w ZalacznikiUchwalyTests): wartość upoważnienia
			// wybiera się z pozycji słownika.
			SlownikHelper sh = SlownikHelper.GetInstance();
			Guid uchwala = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala");
			Guid czescRegulacyjna = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "CzescRegulacyjna");
			global::Model.Uchwaly.UkladDokumentowPlanistycznych uklad = SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych(_jst, 2026, uchwala, false);
			Assert.True(uklad.ZapiszDane());
			global::Model.Uchwaly.Dokument dokument = new global::Model.Uchwaly.Dokument(Guid.Empty)
			{
				UkladDokumentu = SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych(uklad.ID), RokBudzetowy = 2026, Typ = uchwala, JstID = _jst,
				Kategoria = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaBudzetowa")
			};
			dokument.UstawDomyslneWartosciDlaNowego();
			dokument.Numer = "I/1/2026";
			dokument.Zalaczniki |= sh.PodajWartoscBitowaPozycjiSlownika(czescRegulacyjna);
			Assert.True(dokument.ZapiszDane(), string.Join("; ", Bledy(dokument)));
			BestiaObjectViewer.DisplayObject(new global::Model.Uchwaly.Dokument(dokument.ID));
			Application.DoEvents();
			Polecenie(Ekran, "_uiPrzejdzDoZalacznika," + czescRegulacyjna);
			Control ekranCzesci = Ekran;
			((Button)ekranCzesci.Controls.Find("_uiWybierzButton", true)[0]).PerformClick();
			Application.DoEvents();
			Janus.Windows.GridEX.GridEX upowaznienia = (Janus.Windows.GridEX.GridEX)Ekran.Controls.Find("uiGrid", true)[0];
			((DataRowView)Assert.Single(upowaznienia.GetRows()).DataRow).Row["WybierzWiersz"] = true;
			((Button)Ekran.Controls.Find("_uiWybierzBtn", true)[0]).PerformClick();
			Application.DoEvents();
			Janus.Windows.GridEX.GridEX siatka = (Janus.Windows.GridEX.GridEX)ekranCzesci.Controls.Find("_uiPozycjeGrid", true)[0];
			siatka.MoveFirst();
			siatka.CurrentColumn = siatka.RootTable.Columns["czr_Wartosc"];
			Assert.True(siatka.BeginEdit());
			ComboBox wartosci = (ComboBox)siatka.EditControl;
			Assert.Equal(new[] { "Drogi", "Szkoły" }, wartosci.Items.Cast<object>().Select(o => o.ToString()).OrderBy(n => n));
			wartosci.SelectedIndex = wartosci.FindStringExact("Szkoły");
			siatka.UpdateData();
			Polecenie(ekranCzesci, "_uiZapisz");
			Assert.Equal("Szkoły", TestServer.Wartosc("SELECT czr_Wartosc FROM uch_czRegulacyjna WHERE czr_pl_ID = @id", dokument.ID));
		}

		/// <summary>Upoważnienie w słowniku upoważnień z datą końca, a bez daty początku, zapisuje się.</summary>
		[Fact]
		public void Upowaznienie_z_data_do_bez_daty_od_zapisuje_sie()
		{
			Control ekran = Dodaj(Otworz("Słowniki/Słownik upoważnień", "Lista pozycji ", "Uchwały"));
			global::Model.Uchwaly.Upowaznienie upowaznienie = Assert.IsType<global::Model.Uchwaly.Upowaznienie>(((BestiaSzczegolyContentUI)ekran).Element);
			TestServer.Wpisz(ekran, "Nazwa", "Limit zobowiązań");
			TestServer.Wybierz(ekran, "Typ danych", "Liczba");
			TestServer.Wpisz(ekran, "Data do", "2026-12-31");
			Polecenie(ekran, "_uiZapisz");
			Assert.Empty(Bledy(upowaznienie));
			Assert.Equal(new DateTime(2026, 12, 31), TestServer.Wartosc("SELECT crs_DataDo FROM uch_czRegulacyjnaSlownik WHERE crs_ID = @id", upowaznienie.ID));
		}

		/// <summary>Fokus przechodzi przez pola ekranu, jak przy ich przeglądaniu (każde opuszczone pole przechodzi walidację).</summary>
		private static void PrzejdzPrzezPola(Control ekran)
		{
			foreach (Control pole in TestServer.Potomne(ekran).Where(k => k.DataBindings.Count > 0 && k.CanFocus).ToArray())
			{
				pole.Focus();
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Ekrany otwarte z okna głównego, przejrzane pole po polu i zamknięte bez zmian nie pytają o zapis: użytkownik
		/// sysadmin, nowy użytkownik po Zapisz, polityka haseł, opcje użytkownika, słownik, część subwencji (dane testowe, jak je przysyła MF; OK),
		/// uchwała z listy dokumentów („Właściwości dokumentu”; rok budżetowy 2026 jest daną testu), gmina i jednostka budżetowa
		/// dodana na ekranie jednostek, otwarte z listy jednostek (Edytuj).
		/// </summary>
		[Fact]
		public void Ekrany_zamkniete_bez_zmian_nie_pytaja_o_zapis()
		{
			TestServer.Sql(@"INSERT INTO sub_RezerwaDefinicja (rez_ID, rez_NazwaRezerwy) VALUES (@rez, N'Część oświatowa')
				INSERT INTO sub_CzescSubwencjiDefinicja (czs_ID) VALUES (@czs)
				INSERT INTO sub_SubwencjaRezerwa (sre_ID, sre_rez_ID, sre_czs_ID) VALUES (NEWID(), @rez, @czs)
				INSERT INTO sub_SubwencjaRealizacja (sur_ID, sur_jst_ID) VALUES (@sur, @jst)
				INSERT INTO sub_CzescSubwencjiRealizacja (cre_ID, cre_sur_ID, cre_czs_ID, cre_Kwota) VALUES (NEWID(), @sur, @czs, 1500)",
				"@jst", _jst, "@czs", Guid.NewGuid(), "@sur", Guid.NewGuid(), "@rez", Guid.NewGuid());
			Assert.True(new global::Model.Uchwaly.RokBudzetowy(Guid.Empty) { Rok = 2026 }.ZapiszDane());
			// Układ dokumentów roku (zamknięcie pyta o zapis, "Tak") i uchwała z listy dokumentów, jak je robi gmina.
			Polecenie(Otworz("Budżet/2026/Uchwały i zarządzenia", "Konfiguruj układ dokumentów", "Uchwały"), "_uiZamknij");
			Polecenie(Otworz("Budżet/2026/Uchwały i zarządzenia", "Lista dokumentów", "Uchwały"), "Uchwała budżetowa");
			TestServer.Kontrolka<Control>(Ekran, "uiNumerTxt").Text = "I/1/2026";
			Polecenie(Ekran, "_uiZapisz");
			Polecenie(Ekran, "_uiZamknij");
			Polecenie(DodajJednostke("JB", "990001010"), "_uiZamknij");
			_okienka.Clear();

			foreach (Func<Control> otworz in new Func<Control>[] {
				() => EdytujJednostke("Gmina testowa"),
				() => EdytujJednostke("ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ"),
				() => Otworz("Użytkownicy/sysadmin", "Edytuj użytkownika"),
				() => ZapiszNowegoUzytkownika("kadrowa"),
				() => Otworz("Polityka haseł", "Polityka haseł"),
				() => Otworz("Opcje", "Opcje użytkownika"),
				() => Otworz("Słowniki/Systemowe/czesciBudzetu", "Szczegóły"),
				() => { Control lista = Otworz("Części subwencji", "Lista części subwencji", "Subwencje"); TestServer.Siatka(lista).MoveFirst(); TestServer.Przycisk(lista, "uiEdytujButton"); return Ekran; },
				() => { Control lista = Otworz("Budżet/2026/Uchwały i zarządzenia", "Lista dokumentów", "Uchwały"); TestServer.Siatka(lista).MoveFirst(); Polecenie(lista, "_uiOtworz1"); return Ekran; } })
			{
				Control ekran = otworz();
				PrzejdzPrzezPola(ekran);
				if (ekran is global::Widok.Subwencje.CzesciSzczegolyContent)
					TestServer.Przycisk(ekran, "_uiZapiszBtn");
				else
					Polecenie(ekran, "_uiZamknij");
				Assert.Empty(_okienka);
				Assert.DoesNotContain(ekran, _zakladki.TabPages.Cast<TabPage>().SelectMany(z => z.Controls.Cast<Control>()));
			}
			Assert.Equal(1500m, TestServer.Wartosc("SELECT cre_Kwota FROM sub_CzescSubwencjiRealizacja"));
		}

		/// <summary>
		/// Dane subwencji roku 2026, jak je przysyła MF: rezerwa zwiększająca część subwencji, część gminy licencji (1500) i powiatu
		/// (2500, kod GUS 0201011), parametr "Uczniowie" z wartościami obu (300, 200); drzewko Subwencje zbudowane na nich.
		/// </summary>
		private Guid RezerwaCzesci(Guid powiat)
		{
			Guid rok = Guid.NewGuid();
			TestServer.Jednostka(powiat, "Powiat testowy", "JST", typ: "P");
			global::Model.Administracja.jstSelector.GetInstance().OdswiezListe();
			TestServer.Sql(@"INSERT INTO sub_Rok (rok_ID, rok_Wartosc) VALUES (@rok, 2026)
				INSERT INTO sub_SubwencjaDefinicja (sub_ID, sub_rok_ID) VALUES (@sub, @rok)
				INSERT INTO sub_CzescSubwencjiDefinicja (czs_ID, czs_sub_ID) VALUES (@czs, @sub)
				INSERT INTO sub_RezerwaDefinicja (rez_ID, rez_NazwaRezerwy, rez_rok_ID) VALUES (@rez, N'Rezerwa części oświatowej', @rok)
				INSERT INTO sub_SubwencjaRezerwa (sre_ID, sre_rez_ID, sre_czs_ID) VALUES (NEWID(), @rez, @czs)
				INSERT INTO sub_SubwencjaRealizacja (sur_ID, sur_jst_ID) VALUES (@sur, @jst), (@sur2, @powiat)
				INSERT INTO sub_CzescSubwencjiRealizacja (cre_ID, cre_sur_ID, cre_czs_ID, cre_Kwota) VALUES (NEWID(), @sur, @czs, 1500), (NEWID(), @sur2, @czs, 2500)
				INSERT INTO sub_ParametrDefinicja (sprm_ID, sprm_Nazwa) VALUES (@prm, N'Uczniowie')
				INSERT INTO sub_ParametrWartosc (pwa_ID, pwa_Wartosc, pwa_jst_Const_ID, pwa_jst_ID, pwa_sprm_ID, pwa_rok_ID)
					VALUES (NEWID(), 300, @jst, @jst, @prm, @rok), (NEWID(), 200, @powiat, @powiat, @prm, @rok)",
				"@rok", rok, "@sub", Guid.NewGuid(), "@czs", Guid.NewGuid(), "@rez", Guid.NewGuid(), "@sur", Guid.NewGuid(), "@sur2", Guid.NewGuid(),
				"@jst", _jst, "@powiat", powiat, "@prm", Guid.NewGuid());
			_okno.Nawigatory.Single(n => n.Caption == "Subwencje").Drzewko.StworzDrzewko();
			return rok;
		}

		/// <summary>Wiersz listy wyboru o podanej wartości kolumny zaznaczony i wybrany (Wybierz), w zakładce listy.</summary>
		private void Wybierz(Control lista, string kolumna, object wartosc)
		{
			_zakladki.SelectedTab = (TabPage)lista.Parent;
			Application.DoEvents();
			((DataRowView)TestServer.Siatka(lista).GetRows().Single(w => wartosc.Equals(((DataRowView)w.DataRow)[kolumna])).DataRow).Row["WybierzWiersz"] = true;
			TestServer.Przycisk(lista, "_uiWybierzBtn");
		}

		/// <summary>
		/// Zwiększenie części gminy z podziału rezerwy (Części subwencji, ekran części, „Edytuj” przy zwiększeniach) otwiera podział: typu
		/// jednostek, dla którego podział ma realizacje, nie usuwa (komunikat), powiaty dodaje, a pismo dodane na liście pism roku („Zmień
		/// pismo”, Dodaj) wybiera; zapisany podział ma kwotę, oba typy i pismo roku.
		/// </summary>
		[Fact]
		public void Podzial_rezerwy_otwarty_z_czesci_subwencji_zapisuje_typy_jednostek_i_pismo()
		{
			Guid rok = RezerwaCzesci(Guid.NewGuid()), rep = Guid.NewGuid();
			TestServer.Sql(@"INSERT INTO sub_RezerwaPodzial (rep_ID, rep_rez_ID, rep_Tytul) SELECT @rep, rez_ID, N'Dodatek gmin' FROM sub_RezerwaDefinicja
				INSERT INTO sub_RezerwaPodzialTyp (rpo_ID, rpo_rep_ID, rpo_typJST_ID) SELECT NEWID(), @rep, slo_ID FROM ad_Slownik WHERE slo_Nazwa = N'Gminy'
				INSERT INTO sub_RezerwaRealizacja (rer_ID, rer_rep_ID, rer_jst_ID, rer_jst_Const_ID, rer_cre_ID, rer_Kwota)
					SELECT NEWID(), @rep, @jst, @jst, cre_ID, 300 FROM sub_CzescSubwencjiRealizacja WHERE cre_Kwota = 1500", "@rep", rep, "@jst", _jst);
			Control lista = Otworz("Części subwencji", "Lista części subwencji", "Subwencje");
			Janus.Windows.GridEX.GridEX czesci = TestServer.Siatka(lista);
			czesci.MoveTo(Array.FindIndex(czesci.GetRows(), w => 1500m.Equals(((DataRowView)w.DataRow)["cre_Kwota"])));
			TestServer.Przycisk(lista, "uiEdytujButton");
			Assert.Equal("Dodatek gmin", Assert.Single(TestServer.Siatka(Ekran, "_uiZwiekszeniaGrid").GetRows()).GetValue("rep_Tytul"));
			TestServer.Przycisk(Ekran, "_uiEdytujRezerwe");
			Control podzial = Ekran;
			Assert.Equal("Dodatek gmin", TestServer.Pole(podzial, "Tytuł").Text);

			Polecenie(podzial, "Usuń typ jednostki");
			Assert.Contains("W tej grupie znajdują się już realizacje rezerwy!", _komunikaty);
			TestServer.Wybierz(podzial, "Typ jednostki", "Powiaty");
			Polecenie(podzial, "Dodaj typ jednostki");
			TestServer.Wpisz(podzial, "Kwota", "800");
			Polecenie(podzial, "Zmień pismo");
			Control pisma = Ekran;
			Control pismo = Dodaj(pisma);
			TestServer.Wpisz(pismo, "Numer", "ST3.4751.1.2026");
			Polecenie(pismo, "_uiZapisziZamknij");
			Wybierz(pisma, "psm_Numer", "ST3.4751.1.2026");
			Assert.Equal("ST3.4751.1.2026", TestServer.Pole(podzial, "Pismo").Text);
			Polecenie(podzial, "_uiZapisz");

			Assert.Equal(800m, TestServer.Wartosc("SELECT rep_Kwota FROM sub_RezerwaPodzial WHERE rep_ID = @id", rep));
			Assert.Equal(rok, TestServer.Wartosc("SELECT psm_rok_ID FROM sub_Pismo INNER JOIN sub_RezerwaPodzial ON rep_psm_ID = psm_ID WHERE rep_ID = @id", rep));
			Assert.Equal("Gminy, Powiaty", TestServer.Wartosc(@"SELECT STRING_AGG(slo_Nazwa, ', ') WITHIN GROUP (ORDER BY slo_Nazwa) FROM sub_RezerwaPodzialTyp
				INNER JOIN ad_Slownik ON slo_ID = rpo_typJST_ID WHERE rpo_rep_ID = @id", rep));
		}

		/// <summary>
		/// Nowy podział rezerwy z drzewka Subwencje (Lata / rok / rezerwa, „Nowy podział: Powiaty”): typu, który już ma, drugi raz nie dodaje
		/// (komunikat); zapisany (komunikat o gałęzi rezerwy) jest na drzewku pod rezerwą, z typem powiatów.
		/// </summary>
		[Fact]
		public void Nowy_podzial_rezerwy_z_drzewka_jest_w_galezi_rezerwy()
		{
			RezerwaCzesci(Guid.NewGuid());
			Control ekran = Otworz("Lata/2026/Rezerwa części oświatowej", "Nowy podział: Powiaty", "Subwencje");
			TestServer.Wybierz(ekran, "Typ jednostki", "Powiaty");
			Polecenie(ekran, "Dodaj typ jednostki");
			Assert.Contains("Wybrana pozycja została już dodana do listy.", _komunikaty);
			TestServer.Wpisz(ekran, "Tytuł", "Dodatek powiatów");
			Polecenie(ekran, "_uiZapisz");

			Assert.Contains("Na drzewku w gałęzi rezerwy dodano nową pozycję.", _komunikaty);
			TestServer.Wezel(_okno, "Subwencje", "Lata", "2026", "Rezerwa części oświatowej", "Dodatek powiatów");
			Assert.Equal("Powiaty", TestServer.Wartosc(@"SELECT slo_Nazwa FROM sub_RezerwaPodzialTyp INNER JOIN ad_Slownik ON slo_ID = rpo_typJST_ID
				INNER JOIN sub_RezerwaPodzial ON rep_ID = rpo_rep_ID WHERE rep_Tytul = N'Dodatek powiatów'"));
		}

		/// <summary>
		/// Realizacje rezerwy („Generuj realizacje rezerwy”) z pismem przyznania rezerwy z listy pism: z rezerwy, dla podziału gmin wybranego
		/// na ekranie, z parametru „Uczniowie” (obie jednostki panelu), z ratą w dniu pisma; z podziału powiatów z arkusza (skoroszyt NPOI:
		/// kody GUS, kwoty, raty z datą, zakres raty dodany „Dodaj ratę”), bez zakresu kodów GUS z komunikatem, a kod spoza jednostek na
		/// liście błędów. Zapisane zwiększają części jednostek.
		/// </summary>
		[Fact]
		public void Realizacje_rezerwy_z_parametru_i_z_arkusza_zwiekszaja_czesci_jednostek()
		{
			Guid powiat = Guid.NewGuid(), rok = RezerwaCzesci(powiat);
			TestServer.Sql(@"INSERT INTO sub_RezerwaPodzial (rep_ID, rep_rez_ID, rep_Tytul, rep_Kwota) SELECT NEWID(), rez_ID, N'Dodatek gmin', 1000 FROM sub_RezerwaDefinicja
				INSERT INTO sub_RezerwaPodzial (rep_ID, rep_rez_ID, rep_Tytul, rep_Kwota) SELECT NEWID(), rez_ID, N'Dodatek powiatów', 500 FROM sub_RezerwaDefinicja
				INSERT INTO sub_Pismo (psm_ID, psm_Numer, psm_rok_ID, psm_Typ, psm_DataWygenerowania) VALUES (NEWID(), N'ST3.4751.2.2026', @rok, 1, '20260315')", "@rok", rok);
			_okno.Nawigatory.Single(n => n.Caption == "Subwencje").Drzewko.StworzDrzewko();
			string plik = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rezerwa_" + Guid.NewGuid().ToString("N") + ".xlsx");
			NPOI.XSSF.UserModel.XSSFWorkbook skoroszyt = new NPOI.XSSF.UserModel.XSSFWorkbook();
			NPOI.SS.UserModel.ISheet arkusz = skoroszyt.CreateSheet("Realizacje");
			NPOI.SS.UserModel.ICellStyle data = skoroszyt.CreateCellStyle();
			data.DataFormat = skoroszyt.CreateDataFormat().GetFormat("yyyy-mm-dd");
			foreach (object[] wiersz in new[] { new object[] { "0201011", 150.0 }, new object[] { "9999999", 100.0 } })
			{
				NPOI.SS.UserModel.IRow r = arkusz.CreateRow(arkusz.PhysicalNumberOfRows + 1);
				r.CreateCell(0).SetCellValue((string)wiersz[0]);
				r.CreateCell(1).SetCellValue((double)wiersz[1]);
				r.CreateCell(2).SetCellValue((double)wiersz[1]);
				r.CreateCell(3).SetCellValue(new DateTime(2026, 6, 30));
				r.GetCell(3).CellStyle = data;
			}
			using (System.IO.FileStream strumien = System.IO.File.Create(plik))
				skoroszyt.Write(strumien);

			Control generator = Otworz("Lata/2026/Rezerwa części oświatowej", "Generuj realizacje rezerwy", "Subwencje");
			TestServer.Wybierz(generator, "Podział rezerwy", "Dodatek gmin");
			Polecenie(generator, "Zmień pismo");
			Wybierz(Ekran, "psm_Numer", "ST3.4751.2.2026");
			Assert.Equal("2026-03-15", TestServer.Pole(generator, "Data planowanej realizacji").Text);
			Polecenie(generator, "Wybierz parametr");
			Wybierz(Ekran, "sprm_Nazwa", "Uczniowie");
			TestServer.Wpisz(generator, "Numer decyzji zewnętrznej", "MF-1");
			Polecenie(generator, "Generuj z parametru");
			Polecenie(generator, "_uiZapisz");
			Assert.Contains("Zaimportowano: 2 pozycji.", _komunikaty);

			generator = Otworz("Lata/2026/Rezerwa części oświatowej/Dodatek powiatów", "Generuj realizacje rezerwy", "Subwencje");
			Polecenie(generator, "Zmień pismo");
			Wybierz(Ekran, "psm_Numer", "ST3.4751.2.2026");
			TestServer.Wpisz(generator, "Arkusz", plik);
			TestServer.Wpisz(generator, "Zakres Kwoty", "B2:B3");
			Polecenie(generator, "Dodaj ratę");
			TestServer.Wpisz(generator, "Zakres Rata1", "C2:C3");
			TestServer.Wpisz(generator, "Zakres DataRealizacjiRaty1", "D2:D3");
			Polecenie(generator, "Generuj z arkusza");
			Assert.Contains("Nie określono zakresu komórek dla kodów GUS.", _komunikaty);
			TestServer.Wpisz(generator, "Zakres KODGus", "A2:A3");
			Polecenie(generator, "Generuj z arkusza");
			Assert.Contains("Zaimportowano: 1 pozycji. Liczba błędów: 1", _komunikaty);
			Assert.Equal("Wartości 9999999 nie można przypisać poprawnego kodu GUS",
				Assert.Single(((global::Model.Subwencje.GeneratorRezerw)((BestiaSzczegolyContentUI)generator).Element).TableListaBledowExcel.Rows.Cast<DataRow>())["Blad"]);
			Polecenie(generator, "_uiZapisz");

			DataTable realizacje = new DataTable();
			new SqlDataAdapter(new SqlCommand(@"SELECT rep_Tytul, jst_Nazwa, rer_Kwota, cre_Kwota, rer_NumerDecyzjiZewnetrznej, rat_Kwota, rat_DataPlanowanejRealizacji
				FROM sub_RezerwaRealizacja INNER JOIN sub_RezerwaPodzial ON rep_ID = rer_rep_ID INNER JOIN ad_Jednostka ON jst_ID = rer_jst_ID
				INNER JOIN sub_CzescSubwencjiRealizacja ON cre_ID = rer_cre_ID INNER JOIN sub_Rata ON rat_rer_ID = rer_ID INNER JOIN sub_Pismo ON psm_ID = rer_psm_ID
				ORDER BY rep_Tytul, jst_Nazwa", AbstractMSSQLWrapper.Connection)).Fill(realizacje);
			Assert.Equal(new[] { "Dodatek gmin|Gmina testowa|300|1500|MF-1|300|2026-03-15", "Dodatek gmin|Powiat testowy|200|2500|MF-1|200|2026-03-15",
				"Dodatek powiatów|Powiat testowy|150|2500||150|2026-06-30" }, realizacje.Rows.Cast<DataRow>().Select(w => string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{0}|{1}|{2:0.##}|{3:0.##}|{4}|{5:0.##}|{6:yyyy-MM-dd}", w.ItemArray)));
		}

		/// <summary>
		/// Generator realizacji rezerwy z podziałem i parametrem, bez wybranego pisma: „Generuj z parametru” prosi o pismo.
		/// </summary>
		[Fact]
		public void Generator_realizacji_rezerwy_bez_pisma_prosi_o_pismo()
		{
			RezerwaCzesci(Guid.NewGuid());
			TestServer.Sql(@"INSERT INTO sub_RezerwaPodzial (rep_ID, rep_rez_ID, rep_Tytul, rep_Kwota) SELECT NEWID(), rez_ID, N'Dodatek gmin', 1000 FROM sub_RezerwaDefinicja");
			Control generator = Otworz("Lata/2026/Rezerwa części oświatowej", "Generuj realizacje rezerwy", "Subwencje");
			TestServer.Wybierz(generator, "Podział rezerwy", "Dodatek gmin");
			Polecenie(generator, "Wybierz parametr");
			Wybierz(Ekran, "sprm_Nazwa", "Uczniowie");
			TestServer.Wpisz(generator, "Numer decyzji zewnętrznej", "MF-1");
			Polecenie(generator, "Generuj z parametru");
			Assert.Contains("Błąd! Przed rozpoczęciem generowania musisz określić podział rezerwy, pismo oraz parametr.", _komunikaty);
		}

		/// <summary>
		/// Nowy podział rezerwy z tytułem podziału, który rezerwa już ma: „Zapisz i zamknij” podaje błąd zapisu, a ekran zostaje otwarty.
		/// </summary>
		[Fact]
		public void Podzial_rezerwy_o_zajetym_tytule_zostaje_otwarty_po_nieudanym_zapisie()
		{
			RezerwaCzesci(Guid.NewGuid());
			TestServer.Sql(@"INSERT INTO sub_RezerwaPodzial (rep_ID, rep_rez_ID, rep_Tytul) SELECT NEWID(), rez_ID, N'Dodatek gmin' FROM sub_RezerwaDefinicja");
			Control ekran = Otworz("Lata/2026/Rezerwa części oświatowej", "Nowy podział: Powiaty", "Subwencje");
			TestServer.Wpisz(ekran, "Tytuł", "Dodatek gmin");
			Polecenie(ekran, "_uiZapisziZamknij");

			Assert.Contains("Błąd! Nie udało się zapisać danych do bazy.", _komunikaty);
			Assert.Contains(ekran, _zakladki.TabPages.Cast<TabPage>().SelectMany(z => z.Controls.Cast<Control>()));
		}

		/// <summary>
		/// Cele rezerwy drogowej roku („Cele rezerwy drogowej”) bez powielania celów: nowy cel wpisany dwa razy wczytany raz.
		/// </summary>
		[Fact]
		public void Cele_rezerwy_bez_powielania_wczytuja_powtorzony_cel_raz()
		{
			RezerwaCzesci(Guid.NewGuid());
			Control ekran = Otworz("Lata/2026", "Cele rezerwy drogowej", "Subwencje");
			TestServer.Dostepne<CheckBox>(ekran, "Powielaj cele").Checked = false;
			TestServer.Wpisz(ekran, "Cele do importu", "Droga 1\r\nDroga 1");
			Polecenie(ekran, "Wczytaj cele");
			Assert.Contains("Zaimportowano 1 pozycji.", _komunikaty);
		}

		/// <summary>Ekran nowej roli (Role > „Dodaj rolę”) z wpisaną nazwą, opuszczoną jak przez użytkownika.</summary>
		private Control NowaRola(string nazwa)
		{
			Control rola = Otworz("Role", "Dodaj rolę");
			Control pole = rola.Controls.Find("editBoxName", true)[0];
			pole.Focus();
			pole.Text = nazwa;
			rola.Controls.Find("uiButtonPrawa", true)[0].Focus();
			Application.DoEvents();
			return rola;
		}

		/// <summary>Rok budżetowy 2026 z układem dokumentów i zapisana na ekranie uchwała budżetowa I/1/2026 (otwarta).</summary>
		private void NowaUchwalaBudzetowa()
		{
			Assert.True(new global::Model.Uchwaly.RokBudzetowy(Guid.Empty) { Rok = 2026 }.ZapiszDane());
			Polecenie(Otworz("Budżet/2026/Uchwały i zarządzenia", "Konfiguruj układ dokumentów", "Uchwały"), "_uiZamknij");
			Polecenie(Otworz("Budżet/2026/Uchwały i zarządzenia", "Lista dokumentów", "Uchwały"), "Uchwała budżetowa");
			TestServer.Kontrolka<Control>(Ekran, "uiNumerTxt").Text = "I/1/2026";
			Polecenie(Ekran, "_uiZapisz");
		}

		/// <summary>Parametr wydruku zmieniony na ekranie uchwały zapisuje się z nią i wraca zaznaczony po jej ponownym otwarciu.</summary>
		[Fact]
		public void Parametr_wydruku_uchwaly_zmieniony_na_ekranie_zapisuje_sie()
		{
			NowaUchwalaBudzetowa();
			Guid id = ((BestiaDetailedContent)Ekran).Element.ID;
			TestServer.Kontrolka<Janus.Windows.EditControls.UICheckBox>(Ekran, "uiPrzedsTylkoZmiany").Checked = true;
			Polecenie(Ekran, "_uiZapisz");
			Polecenie(Ekran, "_uiZamknij");
			Assert.Contains("<PrzedsTylkoZmiany>true</PrzedsTylkoZmiany>", (string)TestServer.Wartosc("SELECT pl_ParametryWydruku FROM uch_Plan WHERE pl_ID = @id", id));
			_okienka.Clear();
			Control lista = Otworz("Budżet/2026/Uchwały i zarządzenia", "Lista dokumentów", "Uchwały");
			TestServer.Siatka(lista).MoveFirst();
			Polecenie(lista, "_uiOtworz1");
			Assert.True(TestServer.Kontrolka<Janus.Windows.EditControls.UICheckBox>(Ekran, "uiPrzedsTylkoZmiany").Checked);
			Polecenie(Ekran, "_uiZamknij");
			Assert.Empty(_okienka);
		}

		/// <summary>Jednostka o podanej nazwie otwarta z listy jednostek przyciskiem Edytuj.</summary>
		private Control EdytujJednostke(string nazwa)
		{
			Control lista = Otworz("Jednostki", "Lista jednostek");
			Janus.Windows.GridEX.GridEX siatka = TestServer.Siatka(lista);
			siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => nazwa.Equals(((DataRowView)w.DataRow)["jst_Nazwa"])));
			TestServer.Przycisk(lista, "uiEdytujButton");
			Assert.IsType<JednostkaOrganizacyjna>(((BestiaSzczegolyContentUI)Ekran).Element);
			return Ekran;
		}

		/// <summary>
		/// Zmieniony ekran pyta o zapis przy zamknięciu, a „Tak” zapisuje zmianę: słownik (wiersz obiektu), użytkownik, nowy
		/// użytkownik zmieniony po Zapisz i jednostka z listy jednostek (kopia jej wiersza): jej kierownik, potem odbiorca dodany w tabeli (gmina, obok wpisanej przy
		/// dodaniu jednostki), potem odbiorca zmieniony w tabeli (gmina wpisana przy dodaniu na zakład budżetowy), zamknięte z komórką
		/// jeszcze w edycji.
		/// </summary>
		[Fact]
		public void Zmieniony_ekran_pyta_o_zapis_i_zapisuje_zmiane()
		{
			Control slownik = Otworz("Słowniki/Systemowe/czesciBudzetu", "Szczegóły");
			TestServer.Pole(slownik, "Nazwa").Focus();
			TestServer.Wpisz(slownik, "Nazwa", "Części budżetu państwa");
			PrzejdzPrzezPola(slownik);
			Polecenie(slownik, "_uiZamknij");
			Control uzytkownik = Otworz("Użytkownicy/sysadmin", "Edytuj użytkownika");
			TestServer.Kontrolka<Control>(uzytkownik, "editBoxFirstDescription").Text = "Administrator gminy";
			Polecenie(uzytkownik, "_uiZamknij");
			uzytkownik = ZapiszNowegoUzytkownika("ksiegowa");
			TestServer.Kontrolka<Control>(uzytkownik, "editBoxFirstDescription").Text = "Księgowa";
			Polecenie(uzytkownik, "_uiZamknij");
			Polecenie(DodajJednostke("JB", "990001010"), "_uiZamknij");
			Control jednostka = EdytujJednostke("ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ");
			TestServer.Wpisz(jednostka, "Kierownik", "Jan Kowalski");
			Polecenie(jednostka, "_uiZamknij");
			jednostka = EdytujJednostke("ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ");
			Polecenie(jednostka, "Dodaj wiersz");
			DataGridView odbiorcy = TestServer.Potomne(jednostka).OfType<DataGridView>().Single();
			odbiorcy.CurrentCell = odbiorcy.CurrentRow.Cells["jst_ConstID"];
			odbiorcy.BeginEdit(false);
			((ComboBox)odbiorcy.EditingControl).SelectedIndex = ((ComboBox)odbiorcy.EditingControl).FindStringExact("Gmina testowa");
			Polecenie(jednostka, "_uiZamknij");
			Polecenie(DodajJednostke("ZB", "990001027"), "_uiZamknij");
			jednostka = EdytujJednostke("ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ");
			odbiorcy = TestServer.Potomne(jednostka).OfType<DataGridView>().Single();
			odbiorcy.CurrentCell = odbiorcy.Rows[0].Cells["jst_ConstID"];
			odbiorcy.BeginEdit(false);
			((ComboBox)odbiorcy.EditingControl).SelectedIndex = ((ComboBox)odbiorcy.EditingControl).FindStringExact("ZAKŁAD GOSPODARKI KOMUNALNEJ W TESTOWIE");
			Polecenie(jednostka, "_uiZamknij");

			Assert.Equal(Enumerable.Repeat("Czy zapisać wprowadzone zmiany?", 6), _okienka);
			Assert.Equal("Jan Kowalski", TestServer.Wartosc("SELECT jst_Kierownik FROM ad_Jednostka WHERE jst_Regon = N'990001010' AND jst_DataDo IS NULL"));
			Assert.Equal(new object[] { 1, 1 }, new[] { "Gmina testowa", "ZAKŁAD GOSPODARKI KOMUNALNEJ W TESTOWIE" }.Select(n => TestServer.Wartosc(@"SELECT COUNT(*) FROM ad_JednostkaOdbiorca
				WHERE jo_Jednostka_jst_ConstID IN (SELECT jst_ConstID FROM ad_Jednostka WHERE jst_Regon = N'990001010')
				AND jo_Odbiorca_jst_ConstID IN (SELECT jst_ConstID FROM ad_Jednostka WHERE jst_Nazwa = @nazwa)", "@nazwa", n)));
			Assert.Equal("Części budżetu państwa", TestServer.Wartosc("SELECT mslo_Nazwa FROM ad_MetaSlownik WHERE mslo_Kod = 'czesciBudzetu'"));
			Assert.Equal("Administrator gminy", TestServer.Wartosc("SELECT usr_Description FROM AppUser WHERE usr_Login = 'sysadmin'"));
			Assert.Equal("Księgowa", TestServer.Wartosc("SELECT usr_Description FROM AppUser WHERE usr_Login = 'ksiegowa'"));
		}

		/// <summary>
		/// Opcje użytkownika (Administracja > Opcje > "Opcje użytkownika"): dwie zmienione i zapisane, "Przywróć domyślne" (Edycja)
		/// pokazuje i po zapisie zostawia wartości domyślne; zmiana zamknięta bez zapisu ("Nie") nie zostaje w opcjach programu.
		/// </summary>
		[Fact]
		public void Opcje_uzytkownika_wracaja_do_domyslnych_a_niezapisana_zmiana_nie_zostaje()
		{
			Func<string, object> zapisana = nazwa => TestServer.Wartosc("SELECT prf_Value FROM AppProfile WHERE prf_Name = @nazwa", "@nazwa", nazwa);
			Control opcje = Otworz("Opcje", "Opcje użytkownika");
			TestServer.Dostepne<CheckBox>(opcje, "Powtarzaj klasyfikację").Checked = true;
			TestServer.Wpisz(opcje, "Interwał czasu autozapisu (min)", "15");
			Polecenie(opcje, "_uiZapisz");
			Assert.Equal(new object[] { "True", "15" }, new[] { "PowtarzajKlasyfikacje", "InterwałCzasuAutozapisu" }.Select(zapisana));
			Polecenie(opcje, "Przywróć domyślne");
			Assert.False(((CheckBox)TestServer.Pole(opcje, "Powtarzaj klasyfikację")).Checked);
			Assert.Equal("0", TestServer.Pole(opcje, "Interwał czasu autozapisu (min)").Text);
			Polecenie(opcje, "_uiZapisz");
			Assert.Equal(new object[] { null, null }, new[] { "PowtarzajKlasyfikacje", "InterwałCzasuAutozapisu" }.Select(zapisana));

			TestServer.Wpisz(opcje, "Interwał czasu autozapisu (min)", "30");
			_odpowiedzOkien = DialogResult.No;
			Polecenie(opcje, "_uiZamknij");
			Assert.Equal(new[] { "Czy zapisać wprowadzone zmiany?" }, _okienka);
			Assert.Null(zapisana("InterwałCzasuAutozapisu"));
			Assert.Equal(0, Manager.OpcjeUzytkownika.InterwałCzasuAutozapisu);
		}

		/// <summary>
		/// Program inwestycyjny JST bez innych jednostek na liście wyboru: jego jednostką jest jednostka licencji;
		/// bez nazwy program się nie zapisuje.
		/// </summary>
		[Fact]
		public void Program_inwestycyjny_JST_zapisuje_sie_z_jednostka_licencji()
		{
			Control ekran = Otworz("Słowniki/Programy inwestycyjne", "Dodaj program inwestycyjny", "Uchwały");
			global::Model.Uchwaly.ProgramInwestycyjny program = Assert.IsType<global::Model.Uchwaly.ProgramInwestycyjny>(((BestiaSzczegolyContentUI)ekran).Element);
			Assert.Equal("Gmina testowa", TestServer.Pole(ekran, "Jednostka").Text);
			TestServer.Wpisz(ekran, "Nazwa", "Drogi gminne");
			Polecenie(ekran, "_uiZapisz");
			Assert.Equal(_jst, TestServer.Wartosc("SELECT pro_jst_ConstID FROM uch_Program WHERE pro_ID = @id", program.ID));
		}

		/// <summary>
		/// Lista programów inwestycyjnych z dwoma programami zapisanymi na ich ekranie: "Odznacz wszystkie" panelu jednostek
		/// ją opróżnia, "Zaznacz wszystkie" przywraca oba (nie tylko ostatnio zapisany).
		/// </summary>
		[Fact]
		public void Lista_programow_inwestycyjnych_po_linkach_panelu_jednostek_ma_oba_programy()
		{
			Control lista = Otworz("Słowniki/Programy inwestycyjne", "Lista programów inwestycyjnych", "Uchwały");
			foreach (string nazwa in new[] { "Drogi gminne", "Szkoły" })
			{
				Control ekran = Dodaj(lista);
				TestServer.Wpisz(ekran, "Nazwa", nazwa);
				Polecenie(ekran, "_uiZapisz");
				Polecenie(ekran, "_uiZamknij");
			}
			Janus.Windows.GridEX.GridEX siatka = TestServer.Siatka(lista);
			Assert.Equal(2, siatka.RowCount);
			Control panel = TestServer.Potomne(_okno).Single(c => c is global::Bestia.ContextNavigator);
			foreach (var link in new[] { Tuple.Create("_uiUnSelectAll", 0), Tuple.Create("_uiSelectAll", 2) })
			{
				LinkLabel etykieta = TestServer.Kontrolka<LinkLabel>(panel, link.Item1);
				typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(etykieta, new object[] { new LinkLabelLinkClickedEventArgs(etykieta.Links[0]) });
				Assert.Equal(link.Item2, siatka.RowCount);
			}
		}

		/// <summary>
		/// Drugi program na tej samej bazie (osobna domena aplikacji: własny identyfikator powiadomień i zalogowany użytkownik):
		/// logowanie i kanały powiadomień jak w LoginForm, zgłoszenie jak przy otwarciu okna głównego, wycofanie jak przy jego zamknięciu.
		/// </summary>
		public class DrugiProgram : MarshalByRefObject
		{
			public void Zaloguj(string polaczenie, string login, string haslo)
			{
				AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = polaczenie;
				Manager.Acl.Refresh();
				// Hasło startowe nowego użytkownika: jest zalogowany, LoginForm prosi o zmianę hasła.
				try { Manager.LoginUser(login, haslo); } catch (HaveToChangePasswordException) { }
				// Powiadomienia w wątkach puli (w programie: w wątku okien).
				System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
				Notifier.Instance.SubscribeToAllChannels();
				ZalogowaniUzytkownicy.ZglosAplikacje();
			}

			public void Zamknij()
			{
				ZalogowaniUzytkownicy.WycofajAplikacje();
			}
		}

		private static object[] Zalogowani()
		{
			DataTable tabela = new DataTable();
			new SqlDataAdapter(new SqlCommand("SELECT usr_Login FROM ad_ZalogowaneAplikacje JOIN AppUser ON usr_ID = zap_usr_ID ORDER BY usr_Login", AbstractMSSQLWrapper.Connection)).Fill(tabela);
			return tabela.Rows.Cast<DataRow>().Select(w => w[0]).ToArray();
		}

		/// <summary>
		/// Zalogowani użytkownicy: okno administratora i drugi program użytkownika dodanego na ekranie użytkowników są zgłoszone;
		/// kolejne logowanie administratora bez aktualizacji bazy (krok LoginForm) ich zgłoszeń nie usuwa; „Odswież” pyta programy
		/// i pokazuje oba loginy; program zamknięty znika z tabeli.
		/// </summary>
		[Fact]
		public void Zalogowani_uzytkownicy_to_oba_programy_a_zamkniety_znika()
		{
			Notifier.Instance.SubscribeToAllChannels();
			ZapiszNowegoUzytkownika("kadrowa");
			AppDomain domena = AppDomain.CreateDomain("kadrowa", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				DrugiProgram drugi = (DrugiProgram)domena.CreateInstanceAndUnwrap(typeof(DrugiProgram).Assembly.FullName, typeof(DrugiProgram).FullName);
				drugi.Zaloguj(AbstractMSSQLWrapper.ConnectionString, "kadrowa", "kadrowa#2026Xy");
				// Kolejne logowanie administratora: krok LoginForm po zalogowaniu, przy aktualnej bazie.
				global::Widok.ApplicationInitializer logowanie = new global::Widok.ApplicationInitializer(_okno);
				logowanie.UpdateDatabase(true);
				logowanie.SetDataBaseOK();
				Assert.Equal(new object[] { "kadrowa", "sysadmin" }, Zalogowani());

				Control ekran = Otworz("Zalogowani użytkownicy", "Zalogowani użytkownicy");
				TestServer.Przycisk(ekran, "uiOdswiez");
				Assert.Empty(_okienka);
				Assert.Equal(new object[] { "kadrowa", "sysadmin" }, TestServer.Siatka(ekran, "_uiZalogowaniUzytkownicyGrid").GetRows()
					.Select(w => ((DataRowView)w.DataRow)["usr_Login"]).OrderBy(l => l));
				drugi.Zamknij();
				Assert.Equal(new object[] { "sysadmin" }, Zalogowani());
			}
			finally
			{
				AppDomain.Unload(domena);
			}
			_okno.Close();
			Assert.Empty(Zalogowani());
		}
	}
}
