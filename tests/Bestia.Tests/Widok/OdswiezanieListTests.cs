using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBWrapper.ACL;
using Janus.Windows.GridEX;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Widok.Common;
using Bestia.Tests.Model;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Listy w zakładkach okna głównego JST, za krokiem licencji: wybór jednostek sesji (jednostka licencji poza listą
	/// panelu jednostek) i odświeżanie listy, której dane zmieniły się, gdy była pokazana albo w tle.
	/// </summary>
	[Collection("Database")]
	public class OdswiezanieListTests : IDisposable
	{
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		private SubSystemFactory _poprzedniaFabryka;
		private global::Bestia.MainForm _okno;
		private TabControl _zakladki;

		public OdswiezanieListTests()
		{
			// Pytania (MessageBox okna głównego, np. o zapis przy zamykaniu ekranu) dostają odpowiedź "Tak".
			_odpowiedzi.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					f.DialogResult = DialogResult.Yes;
			};
			_odpowiedzi.Start();
			TestServer.CreateProgramDatabase("bestia_odswiezanie_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			// Jednostka licencji (gmina, odbiorca JST) z dostępem roli administratora, jak po kroku licencji; rok budżetowy od MF.
			Guid gmina = Guid.NewGuid();
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_KodGUS, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd)
					VALUES (@jst, @jst, N'Gmina testowa', N'0201011', @typ, @odbiorca, '20000101');
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Gmina testowa', 0);
				INSERT INTO uch_RokBudzetowy (rb_ID, rb_Rok) VALUES (NEWID(), 2026)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", gmina);
			cmd.Parameters.AddWithValue("@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "G"));
			cmd.Parameters.AddWithValue("@odbiorca", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST"));
			cmd.ExecuteNonQuery();
			LicencjaTestowa.Ustaw(gmina, Licencja.TypJednostkiEnum.JST);
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, gmina);
			OknoGlowne();
		}

		public void Dispose()
		{
			_okno.Close();
			_okno.Dispose();
			_odpowiedzi.Dispose();
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		/// <summary>Jak po zalogowaniu: jednostki sesji wybrane od nowa, okno główne.</summary>
		private void OknoGlowne()
		{
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			_okno = new global::Bestia.MainForm();
			_okno.Show();
			_zakladki = _okno.Controls.OfType<TabControl>().Single();
		}

		/// <summary>Pozycja menu węzła drzewka modułu, kliknięta; zwraca ekran wybranej zakładki.</summary>
		private Control Kliknij(string modul, string wezel, string pozycjaMenu)
		{
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNode wezelDrzewa = nawigator.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>()
				.SelectMany(w => w.Nodes.Cast<TreeNode>().Prepend(w)).First(w => w.Text == wezel);
			nawigator.PodajMenu(nawigator.PodajPozycje(wezelDrzewa)).Items.Cast<ToolStripItem>().Single(i => i.Text == pozycjaMenu).PerformClick();
			Application.DoEvents();
			return _zakladki.SelectedTab.Controls[0];
		}

		private static string[] Wiersze(Control lista, string kolumna)
		{
			return ((GridEX)lista.Controls.Find("uiGrid", true)[0]).GetRows().Select(w => Convert.ToString(((DataRowView)w.DataRow)[kolumna])).ToArray();
		}

		private static void Zapisz(Control ekran)
		{
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(p => p.Name == "_uiZapisz").PerformClick();
			Application.DoEvents();
		}

		/// <summary>„Dodaj” listy dokumentów, „Uchwała budżetowa”: ekran nowej uchwały z numerem, zapisany i zamknięty.</summary>
		private void NowaUchwala(Control lista, string numer)
		{
			TestServer.Potomne(lista).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items))
				.First(p => p.Name.StartsWith("_uiNowy,") && p.Text == "Uchwała budżetowa").PerformClick();
			Application.DoEvents();
			Control ekran = Assert.IsType<global::Widok.Uchwaly.DokumentContent>(_zakladki.SelectedTab.Controls[0]);
			TestServer.Kontrolka<Control>(ekran, "uiNumerTxt").Text = numer;
			Zapisz(ekran);
			((global::PelveVia.Ui.AbstractContent)ekran).Close();
			Application.DoEvents();
		}

		private void KliknijLink(string nazwa)
		{
			LinkLabel link = TestServer.Kontrolka<LinkLabel>(TestServer.Potomne(_okno).OfType<global::Bestia.ContextNavigator>().Single(), nazwa);
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
			Application.DoEvents();
		}

		/// <summary>
		/// W JST z samą jednostką licencji lista dokumentów roku pokazuje jej uchwałę od pierwszego otwarcia w nowej
		/// sesji, bez zaznaczania jednostek w panelu.
		/// </summary>
		[Fact]
		public void Lista_dokumentow_JST_pokazuje_od_razu_uchwale_jednostki_licencji()
		{
			NowaUchwala(Kliknij("Uchwały", "2026", "Lista dokumentów"), "I/1/2026");
			_okno.Close();
			_okno.Dispose();

			OknoGlowne();
			Assert.Equal(new[] { "I/1/2026" }, Wiersze(Kliknij("Uchwały", "2026", "Lista dokumentów"), "pl_Numer"));
		}

		/// <summary>
		/// Lista zamknięta nie wczytuje już uchwały zapisanej z innej listy; lista w wybranej zakładce odświeża się, gdy panel
		/// jednostek zmienia zaznaczenie (Uchwały); lista w tle, której dane zmienił zapis w innej zakładce, odświeża się, gdy
		/// jej zakładka zostaje wybrana (Analiza).
		/// </summary>
		[Fact]
		public void Lista_w_zakladce_odswieza_sie_po_zmianie_jednostek_i_po_zapisie_w_innej_zakladce()
		{
			Control zamknieta = Kliknij("Uchwały", "2026", "Lista dokumentów");
			Lista listaZamknieta = ((BestiaListContentUI)zamknieta).Lista;
			TestServer.Przycisk(zamknieta, "uiZamknijButton");
			Control dokumenty = Kliknij("Uchwały", "2026", "Lista dokumentów");
			NowaUchwala(dokumenty, "I/1/2026");
			Assert.Equal(0, listaZamknieta.Tabela.Rows.Count);
			KliknijLink("_uiUnSelectAll");
			Assert.Empty(Wiersze(dokumenty, "pl_Numer"));
			KliknijLink("_uiSelectAll");
			Assert.Equal(new[] { "I/1/2026" }, Wiersze(dokumenty, "pl_Numer"));

			Control kategorie = Kliknij("Analiza", "Kategorie", "Lista kategorii");
			TabPage zakladkaKategorii = _zakladki.SelectedTab;
			((IButtonControl)kategorie.Controls.Find("uiDodajButton", true)[0]).PerformClick();
			Application.DoEvents();
			BestiaSzczegolyContentUI kategoria = Assert.IsType<BestiaSzczegolyContentUI>(_zakladki.SelectedTab.Controls[0]);
			foreach (Label etykieta in TestServer.Potomne(kategoria).OfType<Label>().Where(l => l.Text == "Symbol" || l.Text == "Nazwa"))
				etykieta.Parent.Controls.Cast<Control>().Single(c => !(c is Label) && c.Top == etykieta.Top - 3).Text = "K1";
			Zapisz(kategoria);
			Assert.DoesNotContain("K1", Wiersze(kategorie, "kat_Symbol"));
			_zakladki.SelectedTab = zakladkaKategorii;
			Application.DoEvents();
			Assert.Contains("K1", Wiersze(kategorie, "kat_Symbol"));
		}

		/// <summary>
		/// Jednostki podległe dodane na ekranie jednostek, ZB i JB od 1 czerwca 2026: panel jednostek na stan słownika
		/// 1 stycznia 2026 pokazuje ZB, a z „w roku” także JB; wiersz ZB wybrany w jego siatce i „Zaznacz tylko wybrane” z jej
		/// menu podręcznego zaznacza tylko ZB (uchwała gminy znika z listy dokumentów); ZB i JB wybrane (Shift+strzałka)
		/// i „Zaznacz wybrane” zaznacza obie.
		/// </summary>
		[Fact]
		public void Menu_siatki_panelu_jednostek_zaznacza_wybrane_jednostki()
		{
			TestServer.Sql(@"UPDATE ad_Jednostka SET jst_WK = N'02', jst_PK = N'01', jst_GK = N'01', jst_GT = N'1', jst_PT = N'0', jst_Wersja = 0, jst_Atrybut = 28");
			TestUslugi.Ustaw();
			string zb = "ZAKŁAD GOSPODARKI KOMUNALNEJ W TESTOWIE", jb = "ZESPÓŁ SZKÓŁ W GMINIE TESTOWEJ";
			foreach (var jednostka in new[] { Tuple.Create("JB", "990001010"), Tuple.Create("ZB", "990001027") })
			{
				((IButtonControl)Kliknij("Administracja", "Jednostki", "Lista jednostek").Controls.Find("uiDodajButton", true)[0]).PerformClick();
				Application.DoEvents();
				BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(_zakladki.SelectedTab.Controls[0]);
				TestServer.Wybierz(ekran, "Typ", jednostka.Item1);
				if (jednostka.Item1 == "JB")
					TestServer.Dostepne<DateTimePicker>(ekran, "Data od").Value = new DateTime(2026, 6, 1);
				SprawozdaniaPoleceniaTests.JednostkaZEkranu(ekran, jednostka.Item2);
			}
			Control dokumenty = Kliknij("Uchwały", "2026", "Lista dokumentów");
			NowaUchwala(dokumenty, "I/1/2026");
			Assert.Equal(new[] { "I/1/2026" }, Wiersze(dokumenty, "pl_Numer"));

			global::Bestia.ContextNavigator panel = TestServer.Potomne(_okno).OfType<global::Bestia.ContextNavigator>().Single();
			Velletec.Library.Grid.Grid siatka = TestServer.Kontrolka<Velletec.Library.Grid.Grid>(panel, "_uiJstGrid");
			Func<string[]> wierszePanelu = () => siatka.GetRows().Select(w => (string)((DataRowView)w.DataRow)["jst_Nazwa"]).OrderBy(n => n, StringComparer.Ordinal).ToArray();
			Assert.Equal(new DateTime(2026, 1, 1), TestServer.Kontrolka<Janus.Windows.CalendarCombo.CalendarCombo>(panel, "_uiDataSlownika").Value);
			Assert.Equal(new[] { zb }, wierszePanelu());
			TestServer.Kontrolka<Janus.Windows.EditControls.UICheckBox>(panel, "_uiRokZDataSlownikaCheckBox").Checked = true;
			Application.DoEvents();
			Assert.Equal(new[] { zb, jb }, wierszePanelu());
			Func<string[]> zaznaczone = () => TestServer.Wartosc("SELECT STRING_AGG(j.jst_Nazwa, '|') FROM #zaznaczoneJst z JOIN ad_Jednostka j ON j.jst_ID = z.jst_ID").ToString().Split('|').OrderBy(n => n, StringComparer.Ordinal).ToArray();
			foreach (var krok in new[] { Tuple.Create(false, "Zaznacz tylko wybrane", new[] { zb }), Tuple.Create(true, "Zaznacz wybrane", new[] { zb, jb }) })
			{
				GridEXRow wiersz = siatka.GetRows().Single(w => (string)((DataRowView)w.DataRow)["jst_Nazwa"] == zb);
				KomunikacjaTests.Kliknij(siatka, wiersz);
				if (krok.Item1)
					typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(siatka, new object[] { new KeyEventArgs(Keys.Shift | (wiersz.Position == 0 ? Keys.Down : Keys.Up)) });
				Rectangle komorka = (Rectangle)typeof(GridEX).GetMethod("CellBounds", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(siatka, new object[] { wiersz, siatka.CurrentColumn });
				MouseEventArgs prawy = new MouseEventArgs(MouseButtons.Right, 1, komorka.X + 2, komorka.Y + 2, 0);
				typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(siatka, new object[] { prawy });
				typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(siatka, new object[] { prawy });
				object menu = typeof(Velletec.Library.Grid.GridMenu).GetProperty("ContextMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(siatka.GridMenu);
				((ContextMenuStrip)menu.GetType().GetProperty("Strip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu)).Items.Cast<ToolStripItem>()
					.Single(p => p.Visible && p.Text == krok.Item2).PerformClick();
				Application.DoEvents();
				Assert.Equal(krok.Item3, zaznaczone());
				Assert.Equal(krok.Item3, siatka.GetRows().Where(w => (bool)((DataRowView)w.DataRow)["Zaznacz"]).Select(w => (string)((DataRowView)w.DataRow)["jst_Nazwa"]).OrderBy(n => n, StringComparer.Ordinal));
				Assert.Empty(Wiersze(dokumenty, "pl_Numer"));
			}
		}
	}
}
