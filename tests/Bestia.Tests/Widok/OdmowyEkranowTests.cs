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
	/// (plik bez kopii bazy, tekst w polu kwoty), i grupy raportów dodane na liście szablonów raportów.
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
				TestServer.Potomne(_okno).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripMenuItem>()).SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
					.First(p => p.Name == "_uiPrzywrocBaze").PerformClick();
				Application.DoEvents();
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
