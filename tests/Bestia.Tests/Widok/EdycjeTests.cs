using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DBWrapper.ACL;
using Janus.Windows.GridEX;
using Model.Common;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Bestia.Tests.Model;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Edycje, które wybiera licencja (MF, RIO), za krokiem licencji, z okna głównego: tytuł okna, listy dokumentów
	/// uchwał i WPF.
	/// </summary>
	[Collection("Database")]
	public class EdycjeTests : IDisposable
	{
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		private SubSystemFactory _poprzedniaFabryka;
		private global::Bestia.MainForm _okno;
		private TabControl _zakladki;

		public EdycjeTests()
		{
			// Pytania obiektów (MessageBox okna głównego) dostają odpowiedź "Tak".
			_odpowiedzi.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					f.DialogResult = DialogResult.Yes;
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

		/// <summary>Jak LoginForm po kroku licencji w danej edycji, z ustawieniami usług na stand-in; potem okno główne.</summary>
		private void Otworz(Licencja.TypJednostkiEnum edycja, SubSystemFactory fabryka, Action przedOknem = null)
		{
			TestServer.CreateProgramDatabase("bestia_edycja_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			LicencjaTestowa.UstawJednostke(edycja, "G");
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(fabryka);
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
			TestUslugi.Ustaw();
			przedOknem?.Invoke();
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

		[Fact]
		public void MF_okno_ma_tytul_edycji()
		{
			Otworz(Licencja.TypJednostkiEnum.MF, new MfFactory());

			Assert.Equal("Bestia MF", _okno.Text);
		}

		/// <summary>
		/// MF: „Lista dokumentów” WPF ustawia datę słownika na największy rok bazowy, także bez lat bazowych (ostatni
		/// rok, od którego lista lat bazowych dodaje następny); rok bazowy dodany z listy lat otwiera listę swoich dokumentów.
		/// </summary>
		[Fact]
		public void MF_Lista_dokumentow_WPF_bez_lat_bazowych_i_z_rokiem_bazowym()
		{
			Otworz(Licencja.TypJednostkiEnum.MF, new MfFactory());

			Kliknij("WPF", "WPF", "Lista dokumentów");
			Assert.Equal(new DateTime(2011, 1, 1), global::Model.Administracja.jstSelector.GetInstance().DataSlownika);

			Control lata = Kliknij("WPF", "WPF", "Lista lat bazowych WPF");
			((IButtonControl)lata.Controls.Find("uiDodajButton", true)[0]).PerformClick();
			Application.DoEvents();
			Assert.IsType<global::Widok.UchwalyWPF.ListaDokumentowContent>(Kliknij("WPF", "2012", "Lista dokumentów"));
			Kliknij("WPF", "WPF", "Lista dokumentów");
			Assert.Equal(new DateTime(2012, 1, 1), global::Model.Administracja.jstSelector.GetInstance().DataSlownika);
		}

		/// <summary>
		/// MF: lata budżetowe i bazowe WPF sięgają do roku po bieżącym roku serwera komunikacyjnego; kolejny rok lista odmawia
		/// swoim komunikatem.
		/// </summary>
		[Fact]
		public void MF_lista_lat_nie_dodaje_roku_za_rokiem_po_biezacym_roku_serwera()
		{
			int rok = DateTime.Now.Year;
			Otworz(Licencja.TypJednostkiEnum.MF, new MfFactory(), () =>
			{
				System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO uch_RokBudzetowy (rb_ID, rb_Rok) VALUES (NEWID(), @rok); INSERT INTO uch_RokBazowyWPF (rbwpf_ID, rbwpf_Rok) VALUES (NEWID(), @rok)", AbstractMSSQLWrapper.Connection);
				cmd.Parameters.AddWithValue("@rok", rok);
				cmd.ExecuteNonQuery();
			});
			string komunikaty = "";
			DomainDialogEventHandler zapisz = (o, e) => komunikaty += e.DomainDialog.Message + "\n";
			AbstractDomainClass.DomainDialogE += zapisz;
			try
			{
				foreach (var lista in new[] { new[] { "Uchwały", "Budżet", "Lista lat budżetowych" }, new[] { "WPF", "WPF", "Lista lat bazowych WPF" } })
				{
					Control ekran = Kliknij(lista[0], lista[1], lista[2]);
					for (int i = 0; i < 2; i++)
					{
						((IButtonControl)ekran.Controls.Find("uiDodajButton", true)[0]).PerformClick();
						Application.DoEvents();
					}
					Assert.Equal(new[] { rok + 1, rok }, TestServer.Siatka(ekran).GetRows().Select(r => Convert.ToInt32(((System.Data.DataRowView)r.DataRow).Row[1])));
				}
			}
			finally
			{
				AbstractDomainClass.DomainDialogE -= zapisz;
			}
			Assert.Equal("Czy chcesz zainicjalizować nowy rok budżetowy: " + (rok + 1) + " ?\nNie można zainicjalizować kolejnego roku budżetowego!\n"
				+ "Czy chcesz zainicjalizować nowy rok bazowy: " + (rok + 1) + " ?\nNie można zainicjalizować kolejnego roku bazowego!\n", komunikaty);
		}

		/// <summary>
		/// Poza JST lista dokumentów uchwał nie ma porównania z planem finansowym: otwarta bez zaznaczonego dokumentu
		/// ustawia menu bez błędu (błąd menu ekran tylko wypisuje na konsolę).
		/// </summary>
		[Fact]
		public void RIO_Lista_dokumentow_roku_otwiera_sie_bez_bledu_menu()
		{
			Otworz(Licencja.TypJednostkiEnum.RIO, new RioFactory(),
				() => new System.Data.SqlClient.SqlCommand("INSERT INTO uch_RokBudzetowy (rb_ID, rb_Rok) VALUES (NEWID(), 2026)", AbstractMSSQLWrapper.Connection).ExecuteNonQuery());
			TextWriter konsola = Console.Out;
			StringWriter wypisane = new StringWriter();
			Console.SetOut(wypisane);
			try
			{
				Assert.IsType<global::Widok.Uchwaly.ListaDokumentowContent>(Kliknij("Uchwały", "2026", "Lista dokumentów"));
			}
			finally
			{
				Console.SetOut(konsola);
			}
			Assert.Equal("", wypisane.ToString());
		}
	}
}
