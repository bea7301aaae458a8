using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Widok.Common;
using Xunit;
using NameFactory = DBWrapper.NameFactory;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Polecenia listy sprawozdań i ekranu sprawozdania w oknie głównym, za krokiem licencji gminy: kreator listy
	/// (agregacja) z jej ekranu, eksport sprawozdania do XML i import do drugiej bazy, korekta i kopia, eksport
	/// podpisanych sprawozdań do PDF według wyboru w oknie WyborEksportuPDF.
	/// </summary>
	[Collection("Database")]
	public class SprawozdaniaPoleceniaTests : IDisposable
	{
		private static readonly DateTime KoniecRoku = new DateTime(2024, 12, 31);
		private readonly Timer _odpowiedzi = new Timer { Interval = 200 };
		private readonly SubSystemFactory _poprzedniaFabryka;
		private readonly List<string> _komunikaty = new List<string>();
		private global::Bestia.MainForm _okno;
		private Guid _gmina = Guid.NewGuid(), _okres, _typ;
		/// <summary>Odpowiedź na okno dialogowe programu (okno pliku, wyboru); null: okno dostaje "Tak".</summary>
		private Func<Form, bool> _odpowiedz;

		public SprawozdaniaPoleceniaTests()
		{
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
			Baza("bestia_sprawozdania_polecenia");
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
			_okno.Dispose();
			_odpowiedzi.Dispose();
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		/// <summary>Nowa baza z gminą licencji, jej okresem IV kwartału 2024 i 1 kwartału 2025; okno główne na niej.</summary>
		private void Baza(string nazwa)
		{
			_okno?.Dispose();
			TestServer.CreateProgramDatabase(nazwa + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
			SlownikHelper.Odswiez();
			Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd, jst_KodGUS, jst_WK, jst_PK, jst_GK, jst_GT, jst_Regon)
					SELECT @jst, @jst, N'Gmina testowa', typ.slo_ID, odb.slo_ID, '20000101', N'0201011', N'02', N'01', N'01', N'1', N'000123457' FROM ad_Slownik typ, ad_Slownik odb
					WHERE typ.slo_Kod = 'G' AND typ.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyJst')
					AND odb.slo_Kod = 'JST' AND odb.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyOdbiorcow');
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Gmina testowa', 0)", "@jst", _gmina);
			LicencjaTestowa.Ustaw(_gmina, Licencja.TypJednostkiEnum.JST);
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, _gmina);
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			Notifier.Instance.SubscribeToAllChannels();
			SlownikHelper sh = SlownikHelper.GetInstance();
			_okres = Okres(2024, "4");
			Okres(2025, "1");
			_typ = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s");
			_okno = new global::Bestia.MainForm();
			_okno.Show();
		}

		/// <summary>Test data: the period (as the period screen saves it, without its reports generated).</summary>
		private static Guid Okres(int rok, string kod)
		{
			Guid okres = Guid.NewGuid();
			Sql("INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (@id, @rok, @okres, @typ)", "@id", okres, "@rok", rok,
				"@okres", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, kod),
				"@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"));
			return okres;
		}

		private static void Sql(string sql, params object[] parametry)
		{
			SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection);
			for (int i = 0; i < parametry.Length; i += 2)
				cmd.Parameters.AddWithValue((string)parametry[i], parametry[i + 1]);
			cmd.ExecuteNonQuery();
		}

		/// <summary>Rb-27S jednostki w IV kwartale z wierszem 756/75621/001/0 o dochodach wykonanych dw, zapisane w podanym statusie.</summary>
		private Sprawozdanie Rb27s(Guid jednostka, bool jednostkowe, decimal dw, string status)
		{
			SprawozdanieParameters sp = new SprawozdanieParameters { Okres_ID = _okres, Jst_ID = jednostka, CzySprawozdanieJednostkowe = jednostkowe };
			Sprawozdanie sprawozdanie = Sprawozdanie.DzialajNaSprawozdaniu(KoniecRoku, Guid.NewGuid(), sp, _typ, Sprawozdanie.rodzajAkcji.Podaj);
			Klasyfikacja k = Klasyfikacja.GetInstance(KoniecRoku);
			DataTable pozycje = sprawozdanie.DetailDataSourceList[global::Model.Sprawozdania.Rb27s.DDSL_POZYCJE].DetailDataTable;
			DataRow wiersz = pozycje.NewRow();
			wiersz[NameFactory.sb_Rb27s.Dzial] = "756";
			wiersz[NameFactory.sb_Rb27s.Rozdzial] = "75621";
			wiersz[NameFactory.sb_Rb27s.Paragraf] = "001";
			wiersz[NameFactory.sb_Rb27s.FinPar] = "0";
			wiersz[NameFactory.sb_Rb27s.dz_ID] = k.PodajGuidDzialu("756");
			wiersz[NameFactory.sb_Rb27s.roz_ID] = k.PodajGuidRozdzialu("75621");
			wiersz[NameFactory.sb_Rb27s.par_ID] = k.PodajGuidParagrafu("001", Klasyfikacja.TypParagrafu.dochodowy);
			wiersz[NameFactory.sb_Rb27s.fp_ID] = k.PodajGuidFinansowania("0", Klasyfikacja.Finansowanie.dochodow);
			wiersz[NameFactory.sb_Rb27s.PL] = 1000m;
			wiersz[NameFactory.sb_Rb27s.DW] = dw;
			pozycje.Rows.Add(wiersz);
			sprawozdanie.StatusManager.UstawODanymKodzie(status);
			Assert.True(sprawozdanie.ZapiszDane());
			return sprawozdanie;
		}

		private TabControl Zakladki
		{
			get { return _okno.Controls.OfType<TabControl>().Single(); }
		}

		/// <summary>Ekran otwarty pierwszą pozycją menu pozycji drzewka modułu o podanej ścieżce.</summary>
		private Control Otworz(string modul, params string[] sciezka)
		{
			DrzewkoStaticNavigator nawigator = _okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNodeCollection wezly = nawigator.Controls.OfType<TreeView>().Single().Nodes;
			TreeNode wezel = null;
			foreach (string nazwa in sciezka)
			{
				wezel = wezly.Cast<TreeNode>().Single(w => w.Text == nazwa);
				wezly = wezel.Nodes;
			}
			nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items[0].PerformClick();
			Application.DoEvents();
			return Zakladki.SelectedTab.Controls[0];
		}

		private Control Otworz(Sprawozdanie sprawozdanie)
		{
			BestiaObjectViewer.DisplayObject(Sprawozdanie.PodajKonkretneSprawozdanie(KoniecRoku, sprawozdanie.ID, _typ));
			Application.DoEvents();
			return Zakladki.SelectedTab.Controls[0];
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

		/// <summary>Polecenie menu ekranu kliknięte jak myszą.</summary>
		private static void Polecenie(Control ekran, string klucz)
		{
			TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => Pozycje(t.Items)).First(p => p.Name == klucz).PerformClick();
			Application.DoEvents();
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

		private static decimal Dochody(Guid id, Guid typ)
		{
			DataRow wiersz = Assert.Single(Sprawozdanie.PodajKonkretneSprawozdanie(KoniecRoku, id, typ).DetailDataSourceList[global::Model.Sprawozdania.Rb27s.DDSL_POZYCJE].DetailDataTable.Select());
			return (decimal)wiersz[NameFactory.sb_Rb27s.DW];
		}

		[Fact]
		public void Kreator_Agreguj_sprawozdania_z_ekranu_listy_sumuje_Rb27s_dwoch_jednostek_w_zbiorczym()
		{
			List<Guid> jednostki = new List<Guid>();
			for (int i = 0; i < 2; i++)
			{
				Guid jednostka = Guid.NewGuid();
				Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Regon, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd)
					SELECT @jst, @jst, N'Szkoła', N'000123457', typ.slo_ID, odb.slo_ID, '20000101' FROM ad_Slownik typ, ad_Slownik odb
					WHERE typ.slo_ID = @typ AND odb.slo_ID = @odbiorca", "@jst", jednostka,
					"@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB"),
					"@odbiorca", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST"));
				Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, jednostka);
				jednostki.Add(jednostka);
			}
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			Rb27s(jednostki[0], true, 100m, "DoPodpisu");
			Rb27s(jednostki[1], true, 250m, "DoPodpisu");
			Sprawozdanie zbiorcze = Rb27s(_gmina, false, 0m, "WTrakcieSporzadzania");
			Application.DoEvents();

			Control lista = Otworz("Sprawozdania", "Wszystko", "2024", "IV Kwartał");
			Polecenie(lista, "_uiKreator,Model.Sprawozdania.Kreatory.AgregujSprawozdania");

			Assert.Equal(350m, Dochody(zbiorcze.ID, _typ));
		}

		[Fact]
		public void Sprawozdanie_wyeksportowane_do_XML_z_ekranu_wraca_z_wartosciami_w_drugiej_bazie()
		{
			Control ekran = Otworz(Rb27s(_gmina, false, 123m, "DoPodpisu"));
			string plik = Path.Combine(Path.GetTempPath(), "sprawozdanie_" + Guid.NewGuid().ToString("N") + ".xml");
			_odpowiedz = f => OknoPliku(f, plik);
			try
			{
				Polecenie(ekran, "_uiEksportXML");
				Assert.Contains("<Dzial>756</Dzial><Rozdzial>75621</Rozdzial><Paragraf>001</Paragraf><P4>0</P4><PL>1000.00</PL><DW>123.00</DW>", File.ReadAllText(plik));

				Baza("bestia_sprawozdania_polecenia_import");
				Sprawozdanie puste = Rb27s(_gmina, false, 0m, "WTrakcieSporzadzania");
				ekran = Otworz(puste);
				Polecenie(ekran, "_uiImportXML");
				Polecenie(ekran, "_uiZapisz");

				Assert.Contains("Import zakończony prawidłowo.", _komunikaty);
				Assert.Equal(123m, Dochody(puste.ID, _typ));
			}
			finally
			{
				File.Delete(plik);
			}
		}

		[Fact]
		public void Korekta_i_kopia_w_innym_okresie_z_ekranu_sprawozdania_powstaja_w_bazie()
		{
			Sprawozdanie sprawozdanie = Rb27s(_gmina, false, 123m, "DoPodpisu");
			Control ekran = Otworz(sprawozdanie);
			Polecenie(ekran, "_uiKorekta");
			Assert.Contains("Korekta nr 1", Zakladki.SelectedTab.Text);

			Guid kwartal2025 = (Guid)new SqlCommand("SELECT oks_ID FROM sb_OkresSprawozdawczy WHERE oks_Rok = 2025", AbstractMSSQLWrapper.Connection).ExecuteScalar();
			string kopie = "SELECT spr_ID FROM sb_Sprawozdanie WHERE spr_oks_ID = @okres AND spr_TypSprawozdania_slo_ID = @typ AND spr_jst_ID = @jst";
			int przed = Wiersze(kopie, kwartal2025).Count;
			_odpowiedz = delegate(Form f)
			{
				if (f.Text != "Kopia sprawozdania")
					return false;
				((ComboBox)f.Controls["okresy"]).SelectedValue = kwartal2025;
				f.DialogResult = DialogResult.OK;
				return true;
			};
			Polecenie(ekran, "_uiKopia");

			List<Guid> wKwartale = Wiersze(kopie, kwartal2025);
			Assert.Equal(przed + 1, wKwartale.Count);
			Assert.Equal(123m, Dochody(wKwartale.Last(), _typ));
			SqlCommand wersje = new SqlCommand("SELECT COUNT(*) FROM sb_Sprawozdanie WHERE spr_ConstID = @const AND spr_Wersja = 1", AbstractMSSQLWrapper.Connection);
			wersje.Parameters.AddWithValue("@const", sprawozdanie.ConstId);
			Assert.Equal(1, wersje.ExecuteScalar());
		}

		/// <summary>Sprawozdania Rb-27S gminy w okresie, od najstarszego zapisu.</summary>
		private List<Guid> Wiersze(string sql, Guid okres)
		{
			DataTable wynik = new DataTable();
			SqlCommand cmd = new SqlCommand(sql + " ORDER BY spr_DataSprawozdania", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@okres", okres);
			cmd.Parameters.AddWithValue("@typ", _typ);
			cmd.Parameters.AddWithValue("@jst", _gmina);
			new SqlDataAdapter(cmd).Fill(wynik);
			return wynik.Rows.Cast<DataRow>().Select(w => (Guid)w[0]).ToList();
		}

		[Fact]
		public void Eksport_PDF_z_listy_zapisuje_podpisane_sprawozdania_wybrane_w_oknie_wg_daty_wplywu()
		{
			Guid[] typy = { _typ, SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-28s"),
				SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27zz") };
			Guid[] sprawozdania = new Guid[3];
			for (int i = 0; i < 3; i++)
			{
				SprawozdanieParameters sp = new SprawozdanieParameters { Okres_ID = _okres, Jst_ID = _gmina, CzySprawozdanieJednostkowe = false };
				Sprawozdanie sprawozdanie = Sprawozdanie.DzialajNaSprawozdaniu(KoniecRoku, Guid.NewGuid(), sp, typy[i], Sprawozdanie.rodzajAkcji.Podaj);
				Assert.True(sprawozdanie.ZapiszDane());
				sprawozdania[i] = sprawozdanie.ID;
				// Test data: the report signed and received on a day of its own (the third on the second's, without a stored PDF).
				Sql(@"INSERT INTO ad_PodpisXades (pxs_ID, pxs_Sprawozdanie_spr_ID, pxs_Rejection) VALUES (NEWID(), @spr, 0);
					IF @i < 2 INSERT INTO sb_SprawozdaniePdf (spdf_spr_ID, spdf_Dane) VALUES (@spr, @pdf);
					UPDATE sb_Sprawozdanie SET spr_DataWyslaniaJST = @wplyw WHERE spr_ID = @spr", "@spr", sprawozdanie.ID, "@i", i,
					"@pdf", System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 " + i), "@wplyw", new DateTime(2025, 1, 10 + Math.Min(i, 1)));
			}
			Application.DoEvents();
			string katalog = Path.Combine(Path.GetTempPath(), "pdf_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(katalog);
			_odpowiedz = delegate(Form f)
			{
				if (f is global::Widok.Sprawozdania.WyborEksportuPDF)
				{
					((Janus.Windows.CalendarCombo.CalendarCombo)f.Controls.Find("_uiCalComboDataSpr", true)[0]).Value = new DateTime(2025, 1, 11);
					((Janus.Windows.EditControls.UIButton)f.Controls.Find("_uiOKButton", true)[0]).PerformClick();
					return true;
				}
				if (f.Text != "Browse For Folder")
					return false;
				f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(p => p.GetValue(f)).OfType<FolderBrowserDialog>().Single().SelectedPath = katalog;
				TestServer.Potomne(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				return true;
			};
			try
			{
				Control lista = Otworz("Sprawozdania", "Wszystko", "2024", "IV Kwartał");
				Assert.IsType<global::Widok.Sprawozdania.ListaSprawozdanContent>(lista);
				Polecenie(lista, "_uiEksportPDF");

				Assert.Contains("Zapisano pliki PDF podpisanych sprawozdań: 1.", _komunikaty);
				string pdf = Assert.Single(Directory.GetFiles(katalog));
				Assert.Equal("%PDF-1.4 1", File.ReadAllText(pdf));
				Assert.Contains("[Rb-28s]", pdf);
			}
			finally
			{
				Directory.Delete(katalog, true);
			}
		}
	}
}
