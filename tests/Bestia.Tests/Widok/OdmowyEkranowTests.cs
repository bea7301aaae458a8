using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Common;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Polecenia okna głównego i ekranów gminy za krokiem licencji, z pomyłką, którą program odrzuca swoim komunikatem
	/// (plik bez kopii bazy, tekst w polu kwoty), kopia bazy z menu Plik przywrócona z niego, i grupy raportów dodane na liście
	/// szablonów raportów.
	/// </summary>
	[Collection("Database")]
	public class OdmowyEkranowTests : IDisposable
	{
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		private readonly SubSystemFactory _poprzedniaFabryka;
		private readonly List<string> _komunikaty = new List<string>();
		private readonly global::Bestia.MainForm _okno;
		private readonly TabControl _zakladki;
		private readonly Guid _gmina;
		private Func<Form, bool> _odpowiedz;
		private Exception _blad;

		public OdmowyEkranowTests()
		{
			TestServer.CreateProgramDatabase("bestia_odmowy_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			_gmina = LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
			Application.ThreadException += ZapiszBlad;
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
			_okno = new global::Bestia.MainForm();
			_okno.Show();
			_zakladki = _okno.Controls.OfType<TabControl>().Single();
		}

		public void Dispose()
		{
			_okno.Dispose();
			_odpowiedzi.Dispose();
			Application.ThreadException -= ZapiszBlad;
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		private void ZapiszBlad(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			_blad = e.Exception;
		}

		private Control Otworz(string modul, string pozycja)
		{
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNode wezel = nawigator.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>()
				.SelectMany(w => w.Nodes.Cast<TreeNode>().Prepend(w)).First(w => w.Text == pozycja);
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items[0].PerformClick();
			Application.DoEvents();
			return _zakladki.SelectedTab.Controls[0];
		}

		private static void Kliknij(Control ekran, string przycisk)
		{
			((IButtonControl)ekran.Controls.Find(przycisk, true)[0]).PerformClick();
			Application.DoEvents();
		}

		[Fact]
		public void Przywracanie_z_pliku_ktory_nie_jest_kopia_bazy_konczy_sie_komunikatem()
		{
			string plik = Path.Combine(Path.GetTempPath(), "notatka_" + Guid.NewGuid().ToString("N") + ".bak");
			File.WriteAllText(plik, "To nie jest kopia bazy danych.");
			_odpowiedz = f => TestServer.OknoPliku(f, plik);
			try
			{
				KliknijPlik("_uiPrzywrocBaze");
			}
			finally
			{
				File.Delete(plik);
			}

			Assert.Equal(new[] { "Plik nie zawiera kopii bazy danych." }, _komunikaty);
			Assert.Null(_blad);
			Assert.True(_okno.Visible);
		}

		/// <summary>
		/// Plik > Kopia bazy danych do pliku z okna zapisu; grupowanie dodane potem na swoim ekranie i zmienione bez zapisu; Plik >
		/// Przywróć bazę danych z tego pliku i kopii wybranej z listy kopii w pliku: bez pytania o zapis ekranu grupowania nie ma,
		/// jednostki sprzed kopii są, program się zamyka.
		/// </summary>
		[Fact]
		public void Kopia_bazy_z_menu_przywrocona_z_menu_cofa_zmiane_z_ekranu()
		{
			string plik = Path.Combine(Path.GetTempPath(), "kopia_" + Guid.NewGuid().ToString("N") + ".bak");
			List<string> kopie = new List<string>();
			_odpowiedz = f => TestServer.OknoPliku(f, plik);
			try
			{
				KliknijPlik("_uiKopiaBazy");
				Assert.Null(_blad);
				Assert.Equal(new[] { "Baza danych została zarchiwizowana. Plik z kopią bazy danych: " + plik }, _komunikaty);
				_komunikaty.Clear();

				Control ekran = TestServer.Kliknij(_okno, "Administracja", "Dodaj grupowanie", "Grupowania jednostek");
				TestServer.Wpisz(ekran, "Nazwa", "Gminy wiejskie");
				TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(p => p.Name == "_uiZapisz").PerformClick();
				Application.DoEvents();
				Assert.Equal(1, TestServer.Wartosc("SELECT COUNT(*) FROM ad_GrupowanieJstDefinicja WHERE gjd_Nazwa = N'Gminy wiejskie'"));
				TestServer.Wpisz(ekran, "Nazwa", "Gminy miejskie");

				_odpowiedz = f =>
				{
					if (TestServer.OknoPliku(f, plik))
						return true;
					DataGridView lista = TestServer.Potomne(f).OfType<DataGridView>().SingleOrDefault();
					if (lista == null)
						return false;
					kopie.AddRange(lista.Rows.Cast<DataGridViewRow>().Select(w => w.Cells["BackupName"].Value + " " + w.Cells["BackupDescription"].Value));
					f.DialogResult = DialogResult.OK;
					return true;
				};
				KliknijPlik("_uiPrzywrocBaze");
			}
			finally
			{
				File.Delete(plik);
			}

			Assert.Null(_blad);
			Assert.Equal(new[] { "BackupRIO Kopia bazy RIO" }, kopie);
			Assert.Equal(new[] { "Baza danych została przywrócona. Aplikacja zostanie teraz zamknięta." }, _komunikaty);
			Assert.True(_okno.IsDisposed);
			Assert.Equal(0, TestServer.Wartosc("SELECT COUNT(*) FROM ad_GrupowanieJstDefinicja"));
			Assert.Equal("Gmina testowa", TestServer.Wartosc("SELECT jst_Nazwa FROM ad_Jednostka WHERE jst_ConstID = @id", _gmina));
		}

		private void KliknijPlik(string polecenie)
		{
			TestServer.Potomne(_okno).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripMenuItem>()).SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
				.First(p => p.Name == polecenie).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Część subwencji gminy (dane testowe, jak je przysyła MF) z listy drzewka Subwencje: tekst w polu kwoty dobrowolnego
		/// zwrotu (kolumna decimal wiersza) Zapisz odrzuca ikonką przy polu i ekran zostaje; kwota poprawiona, z przecinkiem
		/// dziesiętnym jak ją wpisuje użytkownik (program w polskiej kulturze), zapisuje się.
		/// </summary>
		[Fact]
		public void Tekst_w_polu_kwoty_czesci_subwencji_odrzucony_przy_polu_a_kwota_z_przecinkiem_zapisana()
		{
			Guid czs = Guid.NewGuid(), cre = Guid.NewGuid(), sur = Guid.NewGuid(), rez = Guid.NewGuid();
			TestServer.Wartosc(@"UPDATE ad_Jednostka SET jst_KodGUS = '0201011' WHERE jst_ID = @jst
				INSERT INTO sub_RezerwaDefinicja (rez_ID, rez_NazwaRezerwy) VALUES (@rez, N'Część oświatowa')
				INSERT INTO sub_CzescSubwencjiDefinicja (czs_ID) VALUES (@czs)
				INSERT INTO sub_SubwencjaRezerwa (sre_ID, sre_rez_ID, sre_czs_ID) VALUES (NEWID(), @rez, @czs)
				INSERT INTO sub_SubwencjaRealizacja (sur_ID, sur_jst_ID) VALUES (@sur, @jst)
				INSERT INTO sub_CzescSubwencjiRealizacja (cre_ID, cre_sur_ID, cre_czs_ID, cre_Kwota) VALUES (@cre, @sur, @czs, 0)",
				"@jst", _gmina, "@czs", czs, "@cre", cre, "@sur", sur, "@rez", rez);
			Control lista = Otworz("Subwencje", "Części subwencji");
			((Janus.Windows.GridEX.GridEX)lista.Controls.Find("uiGrid", true)[0]).MoveFirst();
			Kliknij(lista, "uiEdytujButton");
			Control ekran = _zakladki.SelectedTab.Controls[0];
			Control kwota = TestServer.Kontrolka<Control>(ekran, "_uiKwotaZwrotu");
			ErrorProvider ikonki = TestServer.Kontrolka<ErrorProvider>(ekran, "_uiErrorProvider");

			kwota.Text = "abc";
			Kliknij(ekran, "_uiZapiszBtn");
			Assert.Null(_blad);
			Assert.Same(ekran, _zakladki.SelectedTab.Controls[0]);
			Assert.Equal("Niepoprawna wartość", ikonki.GetError(kwota));

			kwota.Text = "480,75";
			Kliknij(ekran, "_uiZapiszBtn");
			Assert.Null(_blad);
			Assert.Equal(480.75m, TestServer.Wartosc("SELECT cre_KwotaDobrowolnegoZwrotu FROM sub_CzescSubwencjiRealizacja WHERE cre_ID = @cre", "@cre", cre));
		}

		/// <summary>
		/// Szablony raportów: „Dodaj grupę” bez zaznaczonego węzła (drzewo puste po usunięciu grupy dostarczonej z programem)
		/// dodaje grupę główną, także gdy drzewo ma już grupę; nazwa w zakładce grupy, Zapisz.
		/// </summary>
		[Fact]
		public void Dwie_grupy_glowne_dodane_na_liscie_szablonow_raportow()
		{
			Control szablony = Otworz("Administracja", "Szablony Raportów");
			UiReportList lista = TestServer.Potomne(szablony).OfType<UiReportList>().Single();
			TreeView drzewo = TestServer.Potomne(lista).OfType<TreeView>().Single();
			// Drzewo nowej bazy ma grupę dostarczoną z programem; usunięta z linku zaznaczonej grupy zostawia drzewo puste.
			drzewo.SelectedNode = drzewo.Nodes.Cast<TreeNode>().Single(w => w.Text == "Sprawozdania");
			KliknijLink(lista, "Usuń grupę");
			Assert.Equal(new[] { "Czy na pewno chesz usunąć grupę z całą zawartością?" }, _komunikaty.ToArray());
			Assert.Empty(drzewo.Nodes);
			_komunikaty.Clear();
			foreach (string nazwa in new[] { "Finanse", "Oświata" })
			{
				KliknijLink(lista, "Dodaj grupę");
				Control grupa = _zakladki.SelectedTab.Controls[0];
				grupa.Controls.Find("nazwa", true)[0].Text = nazwa;
				((Button)grupa.Controls.Find("zapisz", true)[0]).PerformClick();
				Application.DoEvents();
			}

			Assert.Empty(_komunikaty);
			Assert.Equal(2, TestServer.Wartosc("SELECT COUNT(*) FROM rt_report_group WHERE rg_parent_rg_ID IS NULL AND rg_Name IN (N'Finanse', N'Oświata')"));
			Assert.Equal(new[] { "Finanse", "Oświata" }, drzewo.Nodes.Cast<TreeNode>().Select(w => w.Text).OrderBy(t => t));
		}

		private static void KliknijLink(UiReportList lista, string tekst)
		{
			LinkLabel link = TestServer.Potomne(lista).OfType<LinkLabel>().Single(l => l.Text == tekst);
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
			Application.DoEvents();
		}
	}
}
