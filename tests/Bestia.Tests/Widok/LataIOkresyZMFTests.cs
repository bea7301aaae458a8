using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using Xunit;
using KomunikacjaModelu = global::Model.Komunikacja.Komunikacja;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Rok budżetowy, rok bazowy WPF i okres sprawozdawczy, które nowa baza JST dostaje od MF: MF dodaje je na swoich
	/// listach i wysyła paczką przez serwer komunikacyjny (stubs/Uslugi), gmina odbiera ją w swojej bazie. Paczkę
	/// sprawozdań gmina definiuje sama (Konfiguracja sprawozdań): od MF jej nie dostaje.
	/// </summary>
	[Collection("Database")]
	public class LataIOkresyZMFTests : IDisposable
	{
		private readonly Timer _odpowiedzi = new Timer { Interval = 10 };
		private readonly List<string> _komunikaty = new List<string>();
		private SubSystemFactory _poprzedniaFabryka;
		private global::Bestia.MainForm _okno;

		public LataIOkresyZMFTests()
		{
			// Pytania programu (MessageBox) dostają odpowiedź "Tak"; ich treść zostaje.
			_odpowiedzi.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToArray())
				{
					FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					_komunikaty.Add(tekst == null ? f.Text : (string)tekst.GetValue(f));
					f.DialogResult = DialogResult.Yes;
				}
			};
			_odpowiedzi.Start();
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(null);
		}

		public void Dispose()
		{
			_okno?.Dispose();
			_odpowiedzi.Dispose();
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		/// <summary>Test data: a unit of the register (typyJst G, recipient type JST).</summary>
		private static void Jednostka(Guid jst, string nazwa)
		{
			TestServer.Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd, jst_KodGUS, jst_WK, jst_PK, jst_GK, jst_GT, jst_Regon)
					SELECT @jst, @jst, @nazwa, typ.slo_ID, odb.slo_ID, '20000101', N'0201011', N'02', N'01', N'01', N'1', N'000123457' FROM ad_Slownik typ, ad_Slownik odb
					WHERE typ.slo_Kod = 'G' AND typ.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyJst')
					AND odb.slo_Kod = 'JST' AND odb.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyOdbiorcow')", "@jst", jst, "@nazwa", nazwa);
		}

		/// <summary>Jak LoginForm po kroku licencji jednostki w danej edycji, z ustawieniami usług na stand-in; potem okno główne.</summary>
		private void Otworz(Guid jednostka, Licencja.TypJednostkiEnum edycja, SubSystemFactory fabryka)
		{
			TestServer.Sql("INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Jednostka', 0)", "@jst", jednostka);
			LicencjaTestowa.Ustaw(jednostka, edycja);
			LicencjaTestowa.UstawFabryke(fabryka);
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			Notifier.Instance.SubscribeToAllChannels();
			TestUslugi.Ustaw();
			KomunikacjaModelu.Instance.AdresUrlChanged = true;
			_okno = new global::Bestia.MainForm();
			_okno.Show();
			Application.DoEvents();
		}

		private TabControl Zakladki
		{
			get { return _okno.Controls.OfType<TabControl>().Single(); }
		}

		private TreeNode Wezel(string modul, params string[] sciezka)
		{
			return TestServer.Wezel(_okno, modul, sciezka);
		}

		/// <summary>Pozycja menu węzła drzewka modułu, kliknięta; zwraca ekran wybranej zakładki.</summary>
		private Control Kliknij(string modul, string pozycjaMenu, params string[] sciezka)
		{
			return TestServer.Kliknij(_okno, modul, pozycjaMenu, sciezka);
		}

		/// <summary>Polecenie menu (ekranu albo okna głównego) kliknięte jak myszą.</summary>
		private static void Polecenie(Control ekran, string klucz)
		{
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).First(p => p.Name == klucz).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Na liście MF: wiersz z podaną wartością zaznaczony, "Wyślij", a paczka z ekranu wiadomości do skrzynki nadawczej.</summary>
		private void Wyslij(Control lista, Func<DataRow, bool> wiersz)
		{
			GridEX siatka = TestServer.Siatka(lista);
			siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => wiersz(((DataRowView)w.DataRow).Row)));
			Application.DoEvents();
			Polecenie(lista, "_uiWyslijListe,Wyslij");
			Control paczka = Zakladki.SelectedTab.Controls[0];
			Assert.Equal("PaczkaKomunikacyjnaContent", paczka.GetType().Name);
			TestServer.Przycisk(paczka, "_uiDoNadawczejButton");
		}

		/// <summary>Na liście lat MF: "Dodaj" (z odpowiedzią "Tak"), aż drzewko modułu ma podany rok pod węzłem.</summary>
		private void DodajDoRoku(Control lista, string modul, string wezel, string rok)
		{
			for (int i = 0; i < 30 && !Wezel(modul, wezel).Nodes.Cast<TreeNode>().Any(w => w.Text == rok); i++)
				TestServer.Przycisk(lista, "uiDodajButton");
			Wezel(modul, wezel, rok);
		}

		/// <summary>
		/// MF dodaje rok budżetowy 2026 (Uchwały), rok bazowy 2026 (WPF) i III kwartał 2026 (Sprawozdania), każdy wysyła
		/// z listy do gminy i skrzynkę nadawczą na serwer; gmina z własną paczką sprawozdań (Konfiguracja sprawozdań)
		/// odbiera je: ma rok w Uchwałach i WPF, kwartał z paczką w Sprawozdaniach, jego sprawozdania z "Uzupełnij
		/// sprawozdania", a kwartału MF usunąć nie może.
		/// </summary>
		[Fact]
		public void MF_wysyla_rok_budzetowy_rok_bazowy_i_kwartal_a_gmina_odbiera_je_i_uzupelnia_sprawozdania()
		{
			Guid gmina = Guid.NewGuid(), ministerstwo = Guid.NewGuid();
			TestServer.CreateProgramDatabase("mf_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Jednostka(ministerstwo, "Ministerstwo Finansów");
			Jednostka(gmina, "Gmina testowa");
			Otworz(ministerstwo, Licencja.TypJednostkiEnum.MF, new MfFactory());
			jstSelector.GetInstance().ZaznaczJednostki(new[] { gmina });

			Control lata = Kliknij("Uchwały", "Lista lat budżetowych", "Budżet");
			DodajDoRoku(lata, "Uchwały", "Budżet", "2026");
			Wyslij(lata, w => Convert.ToInt32(w["rb_Rok"]) == 2026);
			Control bazowe = Kliknij("WPF", "Lista lat bazowych WPF", "WPF");
			DodajDoRoku(bazowe, "WPF", "WPF", "2026");
			Wyslij(bazowe, w => Convert.ToInt32(w["rbwpf_Rok"]) == 2026);
			Control okresy = Kliknij("Sprawozdania", "Lista okresów sprawozdawczych", "Wszystko");
			TestServer.Przycisk(okresy, "uiDodajButton");
			Control okres = Zakladki.SelectedTab.Controls[0];
			TestServer.Kontrolka<IntegerUpDown>(okres, "_uiRokIntegerUpDown").Value = 2026;
			TestServer.Kontrolka<Janus.Windows.EditControls.UIComboBox>(okres, "_uiOkresComboBox").SelectedValue = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "3");
			TestServer.Przycisk(okres, "uiOKButton");
			Wyslij(okresy, w => Convert.ToInt32(w["oks_Rok"]) == 2026);
			Polecenie(_okno, "_uiWyslij");
			Assert.Equal(3, _komunikaty.Count(k => k == "Wiadomość została umieszczona w skrzynce nadawczej."));
			Assert.Equal("Wysłano wiadomości: 3.", _komunikaty.Last());
			_okno.Dispose();
			_okno = null;

			TestServer.CreateProgramDatabase("jst_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Jednostka(gmina, "Gmina testowa");
			Otworz(gmina, Licencja.TypJednostkiEnum.JST, new JstFactory());
			SlownikHelper slowniki = SlownikHelper.GetInstance();
			Guid rb27s = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s"), kwartal = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "3");
			TestServer.Przycisk(Kliknij("Administracja", "Lista", "Konfiguracja sprawozdań", "Paczki sprawozdań"), "uiDodajButton");
			Control paczka = Zakladki.SelectedTab.Controls[0];
			TestServer.Kontrolka<MultiColumnCombo>(paczka, "_uiTypOkresuMultiColumnCombo").Value = slowniki.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF");
			paczka.Controls.Find("_uiNazwaEditBox", true)[0].Text = "Sprawozdania budżetowe";
			TestServer.Kontrolka<NumericEditBox>(paczka, "_uiWartoscBitowaNumericEditBox").Value = 1L;
			TestServer.Zaznacz(paczka, "_uiTypOdbiorcyAttributeViewerControl", "RIO");
			TestServer.Przycisk(paczka, "uiOKButton");
			Control definicje = Kliknij("Administracja", "Lista", "Konfiguracja sprawozdań", "Sprawozdanie-Okres");
			GridEX siatka = TestServer.Siatka(definicje);
			siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => rb27s.Equals(((DataRowView)w.DataRow)["so_TypSprawozdania_slo_ID"]) && kwartal.Equals(((DataRowView)w.DataRow)["so_Okres_slo_ID"])));
			TestServer.Przycisk(definicje, "uiEdytujButton");
			Control definicja = Zakladki.SelectedTab.Controls[0];
			TestServer.Zaznacz(definicja, "_uiPaczkiAttributeViewerControl", "Sprawozdania budżetowe JST");
			TestServer.Przycisk(definicja, "uiOKButton");

			Polecenie(_okno, "_uiOdbierz");

			Assert.Equal("Odebrano wiadomości: 3.", _komunikaty.Last());
			Assert.IsType<global::Widok.Uchwaly.ListaDokumentowContent>(Kliknij("Uchwały", "Lista dokumentów", "Budżet", "2026"));
			Assert.IsType<global::Widok.UchwalyWPF.ListaDokumentowContent>(Kliknij("WPF", "Lista dokumentów", "WPF", "2026"));
			Wezel("Sprawozdania", "Wszystko", "2026", "III Kwartał", "Sprawozdania budżetowe");
			Control lista = Kliknij("Sprawozdania", "Uzupełnij sprawozdania", "Wszystko", "2026", "III Kwartał");
			Assert.Equal(new[] { "Rb-27s", "Rb-27zz", "Rb-28s", "Rb-N", "Rb-NDS", "Rb-UZ", "Rb-Z" }, TestServer.Siatka(lista).GetRows()
				.Where(w => gmina.Equals(((DataRowView)w.DataRow)["spr_jst_ConstID"]) && (bool)((DataRowView)w.DataRow)["spr_Jednostkowe"])
				.Select(w => (string)slowniki.PodajPozycjeSlownika((Guid)((DataRowView)w.DataRow)["spr_TypSprawozdania_slo_ID"]).Kod).OrderBy(k => k, StringComparer.Ordinal));

			okresy = Kliknij("Sprawozdania", "Lista okresów sprawozdawczych", "Wszystko");
			Assert.DoesNotContain(TestServer.Potomne(okresy).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)), p => p.Name == "_uiWyslijListe,Wyslij");
			TestServer.Siatka(okresy).MoveFirst();
			TestServer.Przycisk(okresy, "uiUsunButton");
			Assert.Contains("Nie można usunąć okresu sprawozdawczego MF!", _komunikaty);
			Wezel("Sprawozdania", "Wszystko", "2026", "III Kwartał");
		}
	}
}
