/*
 * Opens object screens in a tab of a main window, fills their controls, saves them with the Zapisz
 * toolbar command and reads the saved columns back from the database by the object's ID. Each test
 * calls Zaloguj with its own database name; it creates the database, inserts a municipality and a
 * school unit, sets licence, factory and login, grants access to both units and selects them as
 * session units. The unit ids are static fields, so helpers such as Rb27s use the units of the
 * latest Zaloguj. Some tests open a bare AbstractMainForm through Otworz; those needing navigator
 * trees build the full Bestia.MainForm.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania;
using Model.Uchwaly;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Velletec.Utils.ReportTool;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;
using Widok.Common;
using Bestia.Tests.Model;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Ekrany obiektów otwarte przeglądarką programu w zakładce okna głównego, za krokiem licencji jednostki
	/// samorządu: obiekt wypełniony w kontrolkach ekranu i zapisany poleceniem Zapisz wraca z bazy.
	/// </summary>
	[Collection("Database")]
	public class EkranyObiektowTests
	{
		/// <summary>Jednostka licencji (gmina) i jej jednostka organizacyjna, zaznaczone jak w nawigatorze jednostek.</summary>
		private static Guid _gmina, _jednostka;

		/// <summary>
		/// Same order as in the other screen tests: database, units, licence and factory, login,
		/// grants, cache rebuild, session units, then every unit checked.
		/// </summary>
		private static void Zaloguj(string baza)
		{
			TestServer.CreateProgramDatabase(baza);
			// The municipality becomes the licence unit; the school is the unit that Rb27s uses
			// for unit-level reports.
			_gmina = Jednostka("Gmina testowa", "0201011", "G", "JST", 16);
			_jednostka = Jednostka("Szkoła testowa", "0201012", "G", "JST", 4);
			LicencjaTestowa.Ustaw(_gmina, Licencja.TypJednostkiEnum.JST);
			LicencjaTestowa.UstawFabryke(new JstFactory());
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			foreach (Guid jst in new[] { _gmina, _jednostka })
				Manager.Acl.LoggedUser.Role.SetInheritedPrivilege(global::DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow, jst);
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			LicencjaTestowa.WybierzJednostkiSesji();
			jstSelector.GetInstance().ZaznaczWszystkie();
		}

		/// <summary>
		/// Inserts a unit with the given GUS code, type and recipient dictionary codes and
		/// attribute, plus its ad_Uzytkownicy row; the same new GUID is its ID and ConstID and is
		/// returned for later SQL.
		/// </summary>
		private static Guid Jednostka(string nazwa, string kodGus, string typ, string odbiorca, long atrybut)
		{
			Guid jst = Guid.NewGuid();
			SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_KodGUS, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_Atrybut, jst_DataOd)
				VALUES (@jst, @jst, @nazwa, @kod, @typ, @odbiorca, @atrybut, '20000101')
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, @nazwa, 0)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@jst", jst);
			cmd.Parameters.AddWithValue("@nazwa", nazwa);
			cmd.Parameters.AddWithValue("@kod", kodGus);
			cmd.Parameters.AddWithValue("@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, typ));
			cmd.Parameters.AddWithValue("@odbiorca", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, odbiorca));
			cmd.Parameters.AddWithValue("@atrybut", atrybut);
			cmd.ExecuteNonQuery();
			return jst;
		}

		/// <summary>Ekran obiektu otwarty przeglądarką programu w zakładce okna.</summary>
		private static Control Otworz(AbstractMainForm okno, object obiekt)
		{
			// The window is shown before the object is displayed; the screen is then read from the
			// selected tab of the window's first control, which must be its TabControl.
			okno.Show();
			BestiaObjectViewer.DisplayObject(obiekt);
			Application.DoEvents();
			return ((TabControl)okno.Controls[0]).SelectedTab.Controls[0];
		}

		/// <summary>Polecenie Zapisz z paska poleceń ekranu.</summary>
		private static void Zapisz(Control ekran)
		{
			// TestServer.Potomne supplies all descendants; items are matched by Name, and First
			// throws when the screen has no _uiZapisz item.
			ToolStripItem zapisz = TestServer.Potomne(ekran).OfType<ToolStrip>()
				.SelectMany(pasek => pasek.Items.Cast<ToolStripItem>()).First(p => p.Name == "_uiZapisz");
			zapisz.PerformClick();
			Application.DoEvents();
		}

		[Fact]
		public void Rok_sprawozdan_z_wysylka_do_GUS_i_bez_roku_konca_zapisuje_sie_z_ekranu()
		{
			Zaloguj("bestia_ekran_rok_sprawozdan");
			SprawozdanieRok rok = new SprawozdanieRok();
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				Control ekran = Otworz(okno, rok);
				Assert.IsType<global::Widok.Administracja.SprawozdanieRokContent>(ekran);
				// The end-year field starts empty, and the saved row must then hold NULL for
				// sr_RokDo.
				Assert.Equal("", TestServer.Kontrolka<Control>(ekran, "_uiRokDoIntegerUpDown").Text);
				TestServer.Kontrolka<CheckBox>(ekran, "uiCheckBoxWysylkaDoGUS").Checked = true;
				Zapisz(ekran);
			}
			// Read after the window is disposed, straight from the table by the object's ID.
			Assert.Equal(true, TestServer.Wartosc("SELECT sr_WysylkaDoGus FROM ad_SprawozdanieRok WHERE sr_ID = @id", rok.ID));
			Assert.Equal(DBNull.Value, TestServer.Wartosc("SELECT sr_RokDo FROM ad_SprawozdanieRok WHERE sr_ID = @id", rok.ID));
		}

		/// <summary>Rb-27S jednostki (jednostkowe) albo gminy za IV kwartał 2024 (okres jako dane testowe).</summary>
		private static Sprawozdanie Rb27s(bool jednostkowe = true)
		{
			// Every call inserts its own fourth-quarter 2024 period of type OkresMF, so two calls
			// never share a period.
			Guid okres = Guid.NewGuid();
			SqlCommand cmd = new SqlCommand("INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (@id, 2024, @kwartal, @typ)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", okres);
			cmd.Parameters.AddWithValue("@kwartal", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"));
			cmd.Parameters.AddWithValue("@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"));
			cmd.ExecuteNonQuery();
			// True gives a unit-level report of the school; false gives a report of the
			// municipality with CzySprawozdanieJednostkowe false.
			SprawozdanieParameters parametry = new SprawozdanieParameters { Okres_ID = okres, Jst_ID = jednostkowe ? _jednostka : _gmina, CzySprawozdanieJednostkowe = jednostkowe };
			return Sprawozdanie.DzialajNaSprawozdaniu(new DateTime(2024, 12, 31), Guid.NewGuid(), parametry,
				SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s"), Sprawozdanie.rodzajAkcji.Podaj);
		}

		[Fact]
		public void Sprawozdanie_Rb27s_jednostki_otwiera_sie_w_ekranie_i_zapisuje_potwierdzenie()
		{
			Zaloguj("bestia_ekran_rb27s");
			Sprawozdanie rb = Rb27s();
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				Control ekran = Otworz(okno, rb);
				// Opening the object must pick this screen class.
				Assert.IsType<global::Widok.Sprawozdania.Rb27sContent_7>(ekran);
				CheckBox potwierdzone = TestServer.Kontrolka<CheckBox>(ekran, "_uiPotwierdzoneCheckBox");
				// A new report starts unconfirmed, so a true spr_Potwierdzone after saving can
				// only come from the check box set on screen.
				Assert.Equal(CheckState.Unchecked, potwierdzone.CheckState);
				potwierdzone.Checked = true;
				Zapisz(ekran);
			}
			Assert.Equal(true, TestServer.Wartosc("SELECT spr_Potwierdzone FROM sb_Sprawozdanie WHERE spr_ID = @id", rb.ID));
		}

		/// <summary>
		/// Z dodatkową konfiguracją (DodatkowaKonfiguracja niepusta) nowe sprawozdania od 2021 czytają datę likwidacji
		/// swojej jednostki, także jednostki spoza listy jednostek sesji (jednostki organizacyjnej JO gminy): „Uzupełnij
		/// sprawozdania” okresu 2024 z drzewka Sprawozdań tworzy je, a Rb-27S gminy z listy otwiera się i zapisuje.
		/// </summary>
		[Fact]
		public void Rb27s_2024_z_uzupelnienia_sprawozdan_otwiera_sie_z_listy_i_zapisuje_przy_dodatkowej_konfiguracji()
		{
			Zaloguj("bestia_ekran_rb27s_2024");
			// Makes the new JO unit a child of the municipality, adds the
			// CzyDostepnyOkresZlikwidowane entry under DodatkowaKonfiguracja so that dictionary is
			// not empty, and adds a 2024 quarter-4 period.
			SqlCommand cmd = new SqlCommand(@"UPDATE ad_Jednostka SET jst_JednostkaNadrzedna_jst_ID = @gmina WHERE jst_ID = @jo
				INSERT INTO ad_Slownik (slo_ID, slo_mslo_ID, slo_Kod, slo_Nazwa, slo_DataOd) SELECT NEWID(), mslo_ID, N'CzyDostepnyOkresZlikwidowane', N'CzyDostepnyOkresZlikwidowane', '20000101'
					FROM ad_MetaSlownik WHERE mslo_Kod = 'DodatkowaKonfiguracja'
				INSERT INTO sb_OkresSprawozdawczy (oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID) VALUES (NEWID(), 2024, @kwartal, @typ)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@gmina", _gmina);
			// This unit is created after Zaloguj selected the session units, so it is not among
			// them.
			cmd.Parameters.AddWithValue("@jo", Jednostka("Przedszkole testowe", "0201013", "G", "JO", 0));
			cmd.Parameters.AddWithValue("@kwartal", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"));
			cmd.Parameters.AddWithValue("@typ", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"));
			cmd.ExecuteNonQuery();
			// Runs after the SQL above inserted a dictionary row, before the main form is built.
			SlownikHelper.Odswiez();
			// Declared outside the using block, so the final query can run after the window is
			// disposed.
			object rb27s;
			using (global::Bestia.MainForm okno = new global::Bestia.MainForm())
			{
				okno.Show();
				TabControl zakladki = okno.Controls.OfType<TabControl>().Single();
				DrzewkoStaticNavigator nawigator = okno.Nawigatory.Single(n => n.Caption == "Sprawozdania");
				TreeView drzewo = nawigator.Controls.OfType<TreeView>().Single();
				// Expanding the whole tree before searching makes the nested nodes available to
				// the search.
				drzewo.ExpandAll();
				// The 2024 node is looked for among the children of the root nodes; its first
				// child is the node whose menu holds Uzupełnij sprawozdania.
				TreeNode kwartal = drzewo.Nodes.Cast<TreeNode>().SelectMany(w => w.Nodes.Cast<TreeNode>()).Single(w => w.Text == "2024").Nodes[0];
				nawigator.PodajMenu(nawigator.PodajPozycje(kwartal)).Items.Cast<ToolStripItem>().Single(p => p.Text == "Uzupełnij sprawozdania").PerformClick();
				Application.DoEvents();

				// The municipality's unit-level Rb-27s created by the menu command; its spr_ID
				// identifies the grid row to edit.
				rb27s = TestServer.Wartosc(@"SELECT spr_ID FROM sb_Sprawozdanie INNER JOIN ad_Slownik ON slo_ID = spr_TypSprawozdania_slo_ID
					WHERE slo_Kod = 'Rb-27s' AND spr_Jednostkowe = 1 AND spr_jst_ID = @id", _gmina);
				Control lista = zakladki.SelectedTab.Controls[0];
				Janus.Windows.GridEX.GridEX siatka = TestServer.Potomne(lista).OfType<Janus.Windows.GridEX.GridEX>().Single();
				// Single over all row indexes throws if the report is missing from the list or
				// listed twice.
				siatka.Row = Enumerable.Range(0, siatka.RowCount).Single(i => ((System.Data.DataRowView)siatka.GetRow(i).DataRow)["spr_ID"].Equals(rb27s));
				TestServer.Potomne(lista).OfType<Button>().Single(b => b.Name == "uiEdytujButton").PerformClick();
				Application.DoEvents();
				Control ekran = zakladki.SelectedTab.Controls[0];
				Assert.IsType<global::Widok.Sprawozdania.Rb27sContent_7>(ekran);
				TestServer.Kontrolka<CheckBox>(ekran, "_uiPotwierdzoneCheckBox").Checked = true;
				Zapisz(ekran);
			}
			// The unboxing cast fails if the earlier query returned no row.
			Assert.Equal(true, TestServer.Wartosc("SELECT spr_Potwierdzone FROM sb_Sprawozdanie WHERE spr_ID = @id", (Guid)rb27s));
		}

		/// <summary>
		/// RIO: Administracja > Konfiguracja statusów > Statusy sprawozdań > Lista, status „Zweryfikowane” zaznaczony w kolumnie
		/// „ukryty” i Zapisz: sekcja statusów Rb-27S go nie ma; odznaczony i zapisany: jest w niej znowu.
		/// </summary>
		[Fact]
		public void Status_sprawozdania_ukryty_w_konfiguracji_statusow_znika_z_ekranu_sprawozdania_i_wraca()
		{
			Zaloguj("bestia_ekran_ukrywanie_statusow");
			// The licence and factory are switched to RIO after Zaloguj and before the main form
			// is built, so the form is built under the RIO licence.
			LicencjaTestowa.Ustaw(_gmina, Licencja.TypJednostkiEnum.RIO);
			LicencjaTestowa.UstawFabryke(new RioFactory());
			// GUID of the Zweryfikowane status, used both for the grid row and for the database
			// counts.
			Guid zweryfikowane = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusySprawozdanRIO, "Zweryfikowane");
			using (global::Bestia.MainForm okno = new global::Bestia.MainForm())
			{
				okno.Show();
				TabControl zakladki = okno.Controls.OfType<TabControl>().Single();
				DrzewkoStaticNavigator nawigator = okno.Nawigatory.Single(n => n.Caption == "Administracja");
				TreeNode wezel = nawigator.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Single(w => w.Text == "Konfiguracja statusów")
					.Nodes.Cast<TreeNode>().Single(w => w.Text == "Statusy sprawozdań");
				nawigator.PodajMenu(nawigator.PodajPozycje(wezel)).Items.Cast<ToolStripItem>().Single(p => p.Text == "Lista").PerformClick();
				Application.DoEvents();
				Control lista = Assert.IsType<global::Widok.Administracja.ListaPozycjiUkrywaniaStatusowContent>(zakladki.SelectedTab.Controls[0]);
				// Add is disabled on this list.
				Assert.False(lista.Controls.Find("uiDodajButton", true)[0].Enabled);
				// The first pass marks the status hidden, the second unmarks it; the count of 1 in
				// the first pass relies on it starting unhidden.
				foreach (bool ukryty in new[] { true, false })
				{
					// The previous pass left a report tab selected, so the list tab is selected
					// again before its grid is used.
					zakladki.SelectedTab = (TabPage)lista.Parent;
					Janus.Windows.GridEX.GridEX siatka = TestServer.Siatka(lista);
					siatka.Row = Enumerable.Range(0, siatka.RowCount).Single(i => zweryfikowane.Equals(((System.Data.DataRowView)siatka.GetRow(i).DataRow)["slo_ID"]));
					siatka.Col = siatka.RootTable.Columns["ukryty"].Index;
					// Editing the ukryty cell of that row and committing it flips the value: the
					// first pass expects one ad_UkrytyStatus row, the second none.
					Assert.True(siatka.BeginEdit());
					Assert.True(siatka.UpdateData());
					Zapisz(lista);
					Assert.Equal(ukryty ? 1 : 0, TestServer.Wartosc("SELECT COUNT(*) FROM ad_UkrytyStatus WHERE us_slo_ID = @id", zweryfikowane));

					// A municipality report is opened on each pass; its status grid must list
					// Zweryfikowane only while it is not hidden.
					BestiaObjectViewer.DisplayObject(Rb27s(false));
					Application.DoEvents();
					Janus.Windows.GridEX.GridEX statusy = TestServer.Siatka(zakladki.SelectedTab.Controls[0], "_uiCechyGrid");
					Assert.Equal(!ukryty, statusy.GetRows().Any(w => zweryfikowane.Equals(w.Cells["bcr_Cecha_slo_ID"].Value)));
				}
			}
		}

		[Fact]
		public void Nowy_rozdzial_nie_ma_dzialu_dopoki_go_nie_wybrano_z_listy_i_wtedy_sie_zapisuje()
		{
			Zaloguj("bestia_ekran_rozdzial");
			// A regulation in status Projekt and a section 010 tied to it give both lists on the
			// chapter screen an entry.
			SqlCommand cmd = new SqlCommand(
				"INSERT INTO ad_Rozporzadzenie (rozp_ID, rozp_DziennikUstaw, rozp_DataWejscia, rozp_Status_slo_ID) VALUES (@rozp, N'Dz.U. 2024 poz. 1', '20240101', @status); " +
				"INSERT INTO ad_Dzial (dz_ID, dz_ConstID, dz_Symbol, dz_Tekst, dz_Uwagi, dz_Wersja, dz_DataOd, dz_rozp_ID, dz_Atrybut, dz_WystepujeWTypieJednostki) VALUES (@dzial, @dzial, N'010', N'Rolnictwo i łowiectwo', N'', 1, '20000101', @rozp, 0, 1)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@status", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyRozporzadzen, "Projekt"));
			cmd.Parameters.AddWithValue("@rozp", Guid.NewGuid());
			cmd.Parameters.AddWithValue("@dzial", Guid.NewGuid());
			cmd.ExecuteNonQuery();
			Rozdzial rozdzial = new Rozdzial(Guid.Empty);
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				Control ekran = Otworz(okno, rozdzial);
				ComboBox dzial = TestServer.Kontrolka<ComboBox>(ekran, "uiSymbolDzialuComboBox");
				// A new chapter starts with no section selected.
				Assert.Equal(-1, dzial.SelectedIndex);
				// The symbol has five characters, the length the symbol message asks for, so only
				// the missing section stops the first save.
				TestServer.Kontrolka<Control>(ekran, "uiSymbolEditBox").Text = "01001";
				TestServer.Kontrolka<Control>(ekran, "uiTekstEditBox").Text = "Melioracje wodne";
				TestServer.Kontrolka<ComboBox>(ekran, "uiRozporzadzenieComboBox").SelectedIndex = 0;
				Zapisz(ekran);
				// The refused save adds the missing-section message to the object's errors.
				Assert.Contains(rozdzial.ErrorList.Cast<Error>(), b => b.ErrorMessage == "Nie wybrano działu");

				// The first section in the list is picked; the final query expects it to be 010.
				dzial.SelectedIndex = 0;
				Zapisz(ekran);
			}
			Assert.Equal("010", TestServer.Wartosc("SELECT roz_SymbolDzialu FROM ad_Rozdzial WHERE roz_ID = @id", rozdzial.ID));
		}

		[Fact]
		public void Nowa_uchwala_budzetowa_gminy_zapisuje_sie_z_ekranu_dla_jednostki_licencji()
		{
			Zaloguj("bestia_ekran_uchwala");
			Dokument dokument = new Dokument(Guid.Empty);
			dokument.RokBudzetowy = 2026;
			dokument.Typ = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala");
			dokument.Kategoria = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaBudzetowa");
			// Year, type and category are set before the defaults for a new document are applied.
			dokument.UstawDomyslneWartosciDlaNowego();
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				Control ekran = Otworz(okno, dokument);
				Assert.IsType<global::Widok.Uchwaly.DokumentContent>(ekran);
				// The unit combo's first inner control shows the licence unit's name.
				Assert.Equal("Gmina testowa", TestServer.Kontrolka<Control>(ekran, "_uiJstCombo").Controls[0].Text);
				TestServer.Kontrolka<Control>(ekran, "uiNumerTxt").Text = "XII/12/2025";
				Zapisz(ekran);
			}
			// The plan row holds the municipality's ConstID, which equals its ID.
			Assert.Equal(_gmina, TestServer.Wartosc("SELECT pl_jstConstID FROM uch_Plan WHERE pl_ID = @id", dokument.ID));
			Assert.Equal("XII/12/2025", TestServer.Wartosc("SELECT pl_Numer FROM uch_Plan WHERE pl_ID = @id", dokument.ID));
		}
		/// <summary>
		/// Raport narzędzia raportowego przypisany na ekranie widoku obiektu (Administracja / Widoki obiektów / Uchwaly /
		/// Dokument) podglądowi wydruku dokumentu: „Drukuj” ekranu uchwały pokazuje go w zakładce z danymi dokumentu.
		/// </summary>
		[Fact]
		public void Raport_przypisany_na_ekranie_widoku_obiektu_drukuje_sie_z_ekranu_uchwaly()
		{
			Zaloguj("bestia_ekran_widok_obiektu");
			// Test data: the report as the designer saves it.
			Guid grupa = Guid.NewGuid();
			// A report group row with a new id, name Uchwały and a null third column.
			System.Data.DataTable grupy = WrapperFactory.Instance.GetWrapper("ReportGroupWrapper").GetEmptyTable();
			grupy.Rows.Add(grupa, "Uchwały", DBNull.Value);
			WrapperFactory.Instance.GetWrapper("ReportGroupWrapper").UpdateTable(grupy);
			ReportForm formularz = new ReportForm();
			((ReportDataSource)formularz.DataSources[0]).Sql = "SELECT pl_Numer FROM uch_Plan WHERE pl_ID IN (SELECT CAST(wartosc AS uniqueidentifier) FROM [#ID])";
			GroupGrid filtry = new GroupGrid { ReportForm = formularz };
			filtry.ContainedControls.Add(new TextBoxControl { Grid = filtry, Row = 1, FilterName = "ID" });
			formularz.Groups.Add(filtry);
			// The report belongs to the new group, takes the form's XML as its filter and a
			// one-page document as its presentation.
			Report raport = new Report(grupa, true);
			raport.ReportName = "Numer uchwały";
			raport.Filter = formularz.WriteXml();
			raport.PresentationType = TypeProvider.PresentationType.Report2;
			raport.PresentationDataAsString = "<Document Name=\"Numer\" Title=\"Numer uchwały\"><Page Name=\"Page1\" Orientation=\"Portrait\" /></Document>";
			raport.SaveReport(false);
			Dokument dokument = new Dokument(Guid.Empty);
			dokument.RokBudzetowy = 2026;
			dokument.Typ = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala");
			dokument.Kategoria = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaBudzetowa");
			dokument.UstawDomyslneWartosciDlaNowego();
			dokument.JstID = _gmina;
			dokument.Numer = "III/7/2026";
			// Saved through the model with number III/7/2026, the value the print preview must
			// show.
			Assert.True(dokument.ZapiszDane());
			using (global::Bestia.MainForm okno = new global::Bestia.MainForm())
			{
				okno.Show();
				TabControl zakladki = okno.Controls.OfType<TabControl>().Single();
				DrzewkoStaticNavigator nawigator = okno.Nawigatory.Single(n => n.Caption == "Administracja");
				TreeNode klasa = nawigator.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Single(w => w.Text == "Widoki obiektów")
					.Nodes.Cast<TreeNode>().Single(w => w.Text == "Uchwaly").Nodes.Cast<TreeNode>().Single(w => w.Text == "Dokument");
				// The first menu item of the Dokument node opens the list of object views for that
				// class.
				nawigator.PodajMenu(nawigator.PodajPozycje(klasa)).Items[0].PerformClick();
				Application.DoEvents();
				BestiaListContentUI lista = (BestiaListContentUI)zakladki.SelectedTab.Controls[0];
				Assert.True(lista.Controls.Find("uiDodajButton", true)[0].Enabled);
				((IButtonControl)lista.Controls.Find("uiDodajButton", true)[0]).PerformClick();
				Application.DoEvents();
				Control ekran = Assert.IsType<global::Widok.Administracja.WidokObiektuContent>(zakladki.SelectedTab.Controls[0]);
				// The lists come in descendant order: the class name, the view kind, then the
				// report.
				ComboBox[] listy = TestServer.Potomne(ekran).OfType<ComboBox>().ToArray();
				Assert.Equal("Model.Uchwaly.Dokument", listy[0].Text);
				foreach (var wybor in new[] { Tuple.Create(listy[1], "Podgląd wydruku"), Tuple.Create(listy[2], "Numer uchwały") })
				{
					wybor.Item1.SelectedIndex = wybor.Item1.FindStringExact(wybor.Item2);
					// Setting SelectedIndex does not raise SelectionChangeCommitted, which Windows
					// Forms raises only on a user's choice, so the protected
					// OnSelectionChangeCommitted is invoked by reflection to run the screen's
					// handlers.
					typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wybor.Item1, new object[] { EventArgs.Empty });
				}
				// After both choices the text boxes hold the report name and its engine-qualified
				// name.
				Assert.Equal(new[] { "Numer uchwały", "Velletec.ReportEngine:Numer uchwały" }, TestServer.Potomne(ekran).OfType<TextBox>().Select(t => t.Text));
				// The view's only date field is set before saving.
				TestServer.Potomne(ekran).OfType<DateTimePicker>().Single().Value = new DateTime(2020, 1, 1);
				Zapisz(ekran);

				// Reopened from its ID, so the screen builds its print menu with the view saved
				// above.
				ekran = Otworz(okno, new Dokument(dokument.ID));
				// The print item is named _uiDrukuj, a comma and the report's id, and is found
				// among the drop-down items of the toolbar.
				TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(p => p.Items.Cast<ToolStripItem>()).OfType<ToolStripDropDownItem>()
					.SelectMany(p => p.DropDownItems.Cast<ToolStripItem>()).First(p => p.Name == "_uiDrukuj," + raport.ReportId).PerformClick();
				Application.DoEvents();
				Assert.Equal("Numer uchwały", zakladki.SelectedTab.Text);
				// The first grid of the preview tab holds the query result; pl_Numer of its first
				// row equals the saved number, showing the ID filter received this document's ID.
				DataGridView dane = TestServer.Potomne(zakladki.SelectedTab).OfType<DataGridView>().First();
				Assert.Equal("III/7/2026", ((System.Data.DataTable)dane.DataSource).Rows[0]["pl_Numer"]);
			}
		}
	}
}
