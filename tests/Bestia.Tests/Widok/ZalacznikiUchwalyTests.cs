/*
 * Drives the budget-resolution attachment screens end to end, each test against its own freshly
 * created program database. Each test calls Baza first: it creates the database, registers a
 * municipality, logs in, and saves a layout plus classification. The test then builds a resolution
 * with Uchwala or NowyDokument and opens an attachment through the document screen's command.
 * Helpers act as the user does, by invoking private command handlers and grid methods through
 * reflection and by filling grid cell editors. Results are checked by reloading the document or
 * querying tables. IDs stored by Baza feed NowyDokument and DodajPozycje, so Baza must run before
 * them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Janus.Windows.GridEX;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Widok.Uchwaly;
using Xunit;
using NameFactory = DBWrapper.NameFactory;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Załączniki uchwały budżetowej otwierane poleceniem „Przejdź do załącznika” ekranu dokumentu za krokiem licencji:
	/// pozycje w płaskiej siatce i ich weryfikacja, część regulacyjna, eksport XML dokumentu i jego import do innej bazy.
	/// </summary>
	[Collection("Database")]
	public class ZalacznikiUchwalyTests : IDisposable
	{
		/// <summary>
		/// Factory that was in effect before the first Baza call; Dispose puts it back.
		/// </summary>
		private SubSystemFactory _poprzedniaFabryka;
		/// <summary>
		/// Guards the capture, so a second Baza in the same test (export then import) does not
		/// overwrite the saved factory with the JstFactory installed by the first call.
		/// </summary>
		private bool _fabrykaUstawiona;
		/// <summary>
		/// Layout and classification IDs from the latest Baza call; a second call replaces them
		/// with the new database's IDs.
		/// </summary>
		private Guid _uklad, _dzial, _rozdzial, _paragrafDochodowy, _paragrafWydatkowy;

		public void Dispose()
		{
			// Undoes the factory swap and licence setup made by Baza, so the next test in the
			// collection starts from the previous factory.
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		private static Guid Pozycja(SlownikHelper.Kod slownik, string kod)
		{
			// Resolves a dictionary entry by its code to the GUID that model properties such as
			// Typ and Kategoria hold.
			return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(slownik, kod);
		}

		private static void Zapisz(Element element)
		{
			// On failure the message joins the model's ErrorList, so the assertion reports which
			// validation rejected the save.
			Assert.True(element.ZapiszDane(), string.Join("; ", element.ErrorList.Cast<Error>().Select(e => e.ErrorMessage)));
		}

		/// <summary>
		/// Nowa baza za krokiem licencji (gmina z kodem GUS, administrator, kanały powiadomień jak po LoginForm), układ
		/// gminy na 2026 r. zapisany przez model jak z ekranu układu (załączniki Dochody i Wydatki wzorca pełnej
		/// szczegółowości: dział, rozdział, paragraf, kwota) i klasyfikacja zapisana przez model.
		/// </summary>
		private void Baza(string nazwa, Guid jst)
		{
			// Each test passes its own database name, so tests never see one another's rows.
			TestServer.CreateProgramDatabase(nazwa);
			// Inserts the unit and a user with the same ConstID; the INSERT … SELECT adds one unit
			// row for each 'typyJst' entry with code 'G', and the recipient type comes from the
			// 'typyOdbiorcow' entry 'JST'.
			TestServer.Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd, jst_KodGUS, jst_WK, jst_PK, jst_GK, jst_GT, jst_Regon)
					SELECT @jst, @jst, N'Gmina testowa', slo_ID, (SELECT slo_ID FROM ad_Slownik INNER JOIN ad_MetaSlownik ON mslo_ID = slo_mslo_ID WHERE mslo_Kod = 'typyOdbiorcow' AND slo_Kod = 'JST'),
					'20000101', N'0201011', N'02', N'01', N'01', N'1', N'123456789' FROM ad_Slownik
					INNER JOIN ad_MetaSlownik ON mslo_ID = slo_mslo_ID WHERE mslo_Kod = 'typyJst' AND slo_Kod = 'G';
				INSERT INTO ad_Uzytkownicy (uz_ID, uz_ConstID, uz_Nazwa, uz_Typ) VALUES (NEWID(), @jst, N'Gmina testowa', 0)", "@jst", jst);
			LicencjaTestowa.Ustaw(jst, Licencja.TypJednostkiEnum.JST);
			// Rebuilds the unit cache after the raw SQL insert and the licence change, so the new
			// unit is in the cached list.
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			// UstawFabryke returns the factory it replaced, which is kept only on the first call.
			SubSystemFactory poprzednia = LicencjaTestowa.UstawFabryke(new JstFactory());
			if (!_fabrykaUstawiona)
				_poprzedniaFabryka = poprzednia;
			_fabrykaUstawiona = true;
			// Login has to succeed before session units are chosen and notifier channels
			// subscribed, since both run as the logged-in user.
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			LicencjaTestowa.WybierzJednostkiSesji();
			Notifier.Instance.SubscribeToAllChannels();

			// The layout is built for the licensed unit and the budget year used by every document
			// below; its ID is read only after Zapisz.
			UkladDokumentowPlanistycznych uklad = SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych(jst, 2026, Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala"), false);
			Zapisz(uklad);
			_uklad = uklad.ID;

			// The classification the program seeds (801, 80101, 075, 421), and a second income paragraph under its regulation.
			DataRow dzial = new ListaDzialow().Tabela.Select(NameFactory.ad_Dzial.Symbol + " = '801'").Single();
			// The section row is kept because its regulation ID is reused for the extra income
			// paragraph below.
			_dzial = (Guid)dzial[NameFactory.ad_Dzial.ID];
			_rozdzial = (Guid)new ListaRozdzialow().Tabela.Select(NameFactory.ad_Rozdzial.Symbol + " = '80101'").Single()[NameFactory.ad_Rozdzial.ID];
			DataTable paragrafy = new ListaParagrafow().Tabela;
			// Select(...).Single() throws when a symbol is missing or appears twice, so a changed
			// seed fails here rather than later in a grid.
			_paragrafDochodowy = (Guid)paragrafy.Select(NameFactory.ad_Paragraf.Symbol + " = '075'").Single()[NameFactory.ad_Paragraf.ID];
			_paragrafWydatkowy = (Guid)paragrafy.Select(NameFactory.ad_Paragraf.Symbol + " = '421'").Single()[NameFactory.ad_Paragraf.ID];
			// Guid.Empty makes a new record; typed as income under the same regulation as section
			// 801, 083 then shows in the paragraph list of 80101 that the first test expects.
			Paragraf drugiDochodowy = new Paragraf(Guid.Empty);
			drugiDochodowy.TypSlownikaID = Paragraf.GuidTypuDochodowego;
			drugiDochodowy.RozporzadzenieID = dzial[NameFactory.ad_Dzial.rozp_ID];
			drugiDochodowy.Symbol = "083";
			drugiDochodowy.Tekst = "Pozycja 083";
			drugiDochodowy.DataOd = new DateTime(2020, 1, 1);
			Zapisz(drugiDochodowy);
		}

		/// <summary>
		/// Dokument, którego układ załączników to układ gminy na jego rok, podany wprost: układ znaleziony po jednostce
		/// i roku nie ma jeszcze ID (Element.ID nie czyta klucza wiersza).
		/// </summary>
		private Dokument NowyDokument()
		{
			Dokument dokument = new Dokument(Guid.Empty);
			dokument.UkladDokumentu = SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych(_uklad);
			dokument.RokBudzetowy = 2026;
			dokument.Typ = Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala");
			// ConstID is the unit GUID that Baza passed to LicencjaTestowa.Ustaw.
			dokument.JstID = Licencja.Instance.ConstID;
			return dokument;
		}

		/// <summary>
		/// Returns a fresh instance loaded by ID, so callers work with the saved state rather than
		/// the object that was saved.
		/// </summary>
		private Dokument Uchwala(params string[] zalaczniki)
		{
			Dokument dokument = NowyDokument();
			dokument.Kategoria = Pozycja(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaBudzetowa");
			dokument.UstawDomyslneWartosciDlaNowego();
			dokument.Numer = "I/1/2026";
			foreach (string kod in zalaczniki)
				dokument.Zalaczniki |= SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, kod).WartoscBitowa;
			Zapisz(dokument);
			return new Dokument(dokument.ID);
		}

		/// <summary>
		/// Only adds a row to the attachment's table; nothing is stored until the caller saves the
		/// document.
		/// </summary>
		private static void DodajPozycje(Pozycje pozycje, Guid dzial, Guid rozdzial, Guid paragraf, decimal kwota)
		{
			DataRow wiersz = pozycje.TabelaPozycji.NewRow();
			wiersz[NameFactory.uch_Pozycja.dz_ID] = dzial;
			wiersz[NameFactory.uch_Pozycja.roz_ID] = rozdzial;
			wiersz[NameFactory.uch_Pozycja.par_ID] = paragraf;
			wiersz[NameFactory.uch_Pozycja.Wartosc] = kwota;
			pozycje.TabelaPozycji.Rows.Add(wiersz);
		}

		/// <summary>
		/// Formats each row as section/chapter/paragraph=amount, for example 801/80101/075=100.00,
		/// from the symbol columns rather than IDs, and sorts the strings so row order does not
		/// matter. The decimal cast needs a non-null amount.
		/// </summary>
		private static string Pozycje(Dokument dokument, string kod)
		{
			return string.Join(" ", ((Pozycje)dokument.PodajZalacznik(kod)).TabelaPozycji.Rows.Cast<DataRow>()
				.Select(w => w[NameFactory.uch_Pozycja.Dzial] + "/" + w[NameFactory.uch_Pozycja.Rozdzial] + "/" + w[NameFactory.uch_Pozycja.Paragraf] + "=" + ((decimal)w[NameFactory.uch_Pozycja.Wartosc]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))
				.OrderBy(s => s));
		}

		/// <summary>Ekran dokumentu otwarty przeglądarką programu i jego polecenie „Przejdź do załącznika” danego typu.</summary>
		private static Control Otworz(AbstractMainForm okno, Dokument dokument, string kod)
		{
			// The viewer opens the document in a new tab; DoEvents lets it build the screen before
			// the command looks for it.
			BestiaObjectViewer.DisplayObject(dokument);
			Application.DoEvents();
			// The command key is "_uiPrzejdzDoZalacznika," followed by the attachment type's
			// dictionary GUID, which the screen's handler uses to pick the attachment.
			Polecenie(Assert.IsType<DokumentContent>(((TabControl)okno.Controls[0]).SelectedTab.Controls[0]),
				"_uiPrzejdzDoZalacznika," + Pozycja(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, kod));
			// The handler opens the attachment in a newly selected tab, so its content is the
			// attachment screen.
			return ((TabControl)okno.Controls[0]).SelectedTab.Controls[0];
		}

		/// <summary>
		/// Wartość komórki bieżącego wiersza wybrana albo wpisana w jej edytorze, jak użytkownik; komórka zapisuje się, gdy
		/// użytkownik przejdzie do innej albo opuści wiersz. Zwraca teksty listy edytora.
		/// </summary>
		private static string[] Wpisz(GridEX siatka, string kolumna, string tekst)
		{
			// Makes the column current and opens its editor, which is a ComboBox for lookup
			// columns and a text box otherwise.
			siatka.CurrentColumn = siatka.RootTable.Columns[kolumna];
			Assert.True(siatka.BeginEdit(), kolumna);
			ComboBox lista = siatka.EditControl as ComboBox;
			// FindStringExact returns -1 for an unknown text, which leaves nothing selected rather
			// than failing here.
			if (lista != null)
				lista.SelectedIndex = lista.FindStringExact(tekst);
			else
				siatka.EditControl.Text = tekst;
			// Returns the lookup's item texts so a test can check what the user could choose; null
			// for text columns.
			return lista == null ? null : lista.Items.Cast<object>().Select(o => o.ToString()).ToArray();
		}

		private static void Polecenie(Control ekran, string klucz)
		{
			// Calls the screen's private command handler with a null sender and a command carrying
			// only the key. GetMethod yields null, and Invoke then throws, when the screen type
			// lacks the handler.
			ekran.GetType().GetMethod("uiCommandManager_CommandClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(ekran, new object[] { null, new Janus.Windows.UI.CommandBars.CommandEventArgs(new Janus.Windows.UI.CommandBars.UICommand(klucz)) });
			// Lets the screen finish what the command posted, for example opening a tab, before
			// the caller inspects it.
			Application.DoEvents();
		}

		[Fact]
		public void Pozycje_wpisane_w_plaskiej_siatce_zalacznika_Dochody_zapisuja_sie_obok_istniejacej()
		{
			Baza("bestia_zalaczniki_pozycje", Guid.NewGuid());
			Dokument dokument = Uchwala("Dochody", "Wydatki");
			DodajPozycje((Pozycje)dokument.PodajZalacznik("Dochody"), _dzial, _rozdzial, _paragrafDochodowy, 100m);
			// The existing row 075 = 100 is saved before the rule exists, so it is the row the new
			// entry must sit beside.
			Zapisz(dokument);
			// Reguła kontrolna dokumentów: paragraf dochodów, który nie występuje w gminie (083), jest błędem pozycji.
			SlownikHelper sh = SlownikHelper.GetInstance();
			RegulaKontrolna regula = new RegulaKontrolna(Guid.Empty);
			regula.Nazwa = "Paragraf dochodów gminy";
			regula.Kategoria = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.kategorieRegulKontrolnych, "logiczna");
			regula.Status = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyRegulKontrolnych, "Aktywna");
			regula.TypWyniku = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyWynikowWeryfikacji, "Blad");
			regula.TypObiektuID = sh.PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "DokumentPlanistyczny");
			regula.DataOd = new DateTime(2000, 1, 1);
			// The rule runs only for units of type G, which is the type Baza gave the test
			// municipality.
			regula.AtrybutWykonujDlaTypowJednostek = sh.PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.typyJst, "G");
			// Of the two rows, only 083 should fail SprawdzCzyPoprawnyParagraf, which the single
			// error row below checks.
			regula.Algorytm = @"foreach (DataRow w in Tabela(""Dochody"").Table.Rows)
				if (w.RowState != DataRowState.Deleted && !SprawdzCzyPoprawnyParagraf((Guid)w[uch_Pozycja.par_ID]))
					DodajBlad(w[uch_Pozycja.ID], ""Dochody"", ""Paragraf "" + w[uch_Pozycja.Paragraf] + "" nie występuje w gminie"", uch_Pozycja.par_ID);";
			Zapisz(regula);

			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				Dokument otwarty = new Dokument(dokument.ID);
				PozycjePlaskieContent ekran = Assert.IsType<PozycjePlaskieContent>(Otworz(okno, otwarty, "Dochody"));
				Assert.Equal("Dochody", ((TabControl)okno.Controls[0]).SelectedTab.Text);
				GridEX siatka = (GridEX)ekran.Controls.Find("uiPozycjeGrid", true)[0];
				string[] widoczne = siatka.RootTable.Columns.Cast<GridEXColumn>().Where(c => c.Visible).Select(c => c.Key).ToArray();
				// The flat grid must show at least section, chapter, paragraph and amount, and
				// must keep the part column hidden.
				Assert.Subset(new System.Collections.Generic.HashSet<string>(widoczne), new System.Collections.Generic.HashSet<string> { NameFactory.uch_Pozycja.dz_ID, NameFactory.uch_Pozycja.roz_ID, NameFactory.uch_Pozycja.par_ID, NameFactory.uch_Pozycja.Wartosc });
				Assert.DoesNotContain(NameFactory.uch_Pozycja.Czesc_slo_ID, widoczne);
				GridEXRow istniejaca = Assert.Single(siatka.GetRows());
				Assert.Equal("075", istniejaca.Cells[NameFactory.uch_Pozycja.par_ID].Text);

				// „Dodaj rekord” menu siatki; kwota wpisana przed klasyfikacją. Drugi nowy wiersz z samą kwotą,
				// opuszczony, nie zostaje.
				MethodInfo dodajRekord = typeof(GridEX).GetMethod("AddNewRecord", BindingFlags.Instance | BindingFlags.NonPublic);
				dodajRekord.Invoke(siatka, null);
				// Ends the edit that AddNewRecord may leave open, so Wpisz starts its own edit on
				// the amount column.
				siatka.CancelEdit();
				Wpisz(siatka, NameFactory.uch_Pozycja.Wartosc, "1500.50");
				Wpisz(siatka, NameFactory.uch_Pozycja.dz_ID, "801");
				Wpisz(siatka, NameFactory.uch_Pozycja.roz_ID, "80101");
				// The paragraph list for chapter 80101 includes 083, which Baza added; the
				// returned item texts are compared in order.
				Assert.Equal(new[] { "001", "002", "031", "075", "083", "292" }, Wpisz(siatka, NameFactory.uch_Pozycja.par_ID, "083"));
				dodajRekord.Invoke(siatka, null);
				Wpisz(siatka, NameFactory.uch_Pozycja.Wartosc, "5");
				// Moving to the first row leaves the amount-only row, which then does not survive;
				// the final check finds just two rows.
				siatka.MoveFirst();

				Polecenie(ekran, "_uiWeryfikuj");
				// Exactly one verification error: the 083 row, not the 075 row.
				GridEXRow blad = Assert.Single(((BestiaBledyGrid)ekran.Controls.Find("_uiBledyGrid", true)[0]).GridControl.GetRows());
				Assert.Equal("Paragraf 083 nie występuje w gminie", ((DataRowView)blad.DataRow)[NameFactory.ad_WynikWeryfikacji.Komunikat]);
				// The row with a verification error is still saved, as the final assertion shows.
				Polecenie(ekran, "_uiZapisz");
			}
			Assert.Equal("801/80101/075=100.00 801/80101/083=1500.50", Pozycje(new Dokument(dokument.ID), "Dochody"));
		}

		/// <summary>Polecenie Zapisz paska nie bierze fokusu: kwota wpisywana jeszcze w komórce zapisuje się z dokumentem.</summary>
		[Fact]
		public void Zapisz_z_paska_zapisuje_komorke_w_edycji()
		{
			Baza("bestia_zalaczniki_edycja", Guid.NewGuid());
			Dokument dokument = Uchwala("Dochody");
			DodajPozycje((Pozycje)dokument.PodajZalacznik("Dochody"), _dzial, _rozdzial, _paragrafDochodowy, 100m);
			Zapisz(dokument);
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				Control ekran = Otworz(okno, new Dokument(dokument.ID), "Dochody");
				// The amount is left in the open cell editor; neither Wpisz nor anything else
				// commits it before the save command.
				Wpisz((GridEX)ekran.Controls.Find("uiPozycjeGrid", true)[0], NameFactory.uch_Pozycja.Wartosc, "250");
				Polecenie(ekran, "_uiZapisz");
			}
			// 250 replaced the original 100, so the save took the value still being edited.
			Assert.Equal("801/80101/075=250.00", Pozycje(new Dokument(dokument.ID), "Dochody"));
		}

		/// <summary>
		/// Uchwała zmieniająca (kolejna 2) po budżecie z dochodem 801/80101/075 = 2000: nowy wiersz 075 = 500 jej Dochodów
		/// model przenosi do pozycji 075 przeniesionej z budżetu (bez komunikatu, drugiego wiersza 075 nie ma); 083 = 300 wpisane
		/// drugi raz model odrzuca komunikatem i ten wiersz się nie zapisuje.
		/// </summary>
		[Fact]
		public void Pozycja_budzetu_wpisana_w_uchwale_zmieniajacej_przechodzi_do_przeniesionej_a_powtorzona_jest_odrzucona()
		{
			Baza("bestia_zalaczniki_zmiana", Guid.NewGuid());
			Dokument budzet = Uchwala("Dochody");
			DodajPozycje((Pozycje)budzet.PodajZalacznik("Dochody"), _dzial, _rozdzial, _paragrafDochodowy, 2000m);
			Zapisz(budzet);
			Dokument zmiana = NowyDokument();
			zmiana.Kategoria = Pozycja(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaZmieniajaca");
			zmiana.UstawDomyslneWartosciDlaNowego();
			zmiana.Numer = "II/9/2026";
			// Sequence number 2 places this amending resolution after the budget whose item 075 it
			// inherits.
			zmiana.Kolejnosc = 2;
			zmiana.Zalaczniki |= SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Dochody").WartoscBitowa;
			Zapisz(zmiana);

			System.Collections.Generic.List<string> komunikaty = new System.Collections.Generic.List<string>();
			// Modal message boxes would block the test, so every 200 ms the timer records each
			// open modal form's private message text and closes it with OK. Ticks run while the UI
			// thread pumps messages.
			using (Timer odpowiedzi = new Timer { Interval = 200 })
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				odpowiedzi.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					{
						komunikaty.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
						f.DialogResult = DialogResult.OK;
					}
				};
				odpowiedzi.Start();
				okno.Show();
				Control ekran = Otworz(okno, new Dokument(zmiana.ID), "Dochody");
				GridEX siatka = (GridEX)ekran.Controls.Find("uiPozycjeGrid", true)[0];
				MethodInfo dodajRekord = typeof(GridEX).GetMethod("AddNewRecord", BindingFlags.Instance | BindingFlags.NonPublic);
				// Rows: 075 = 500, then 083 = 300 twice; the second 083 duplicates the first.
				foreach (string[] pozycja in new[] { new[] { "075", "500" }, new[] { "083", "300" }, new[] { "083", "300" } })
				{
					dodajRekord.Invoke(siatka, null);
					Wpisz(siatka, NameFactory.uch_Pozycja.dz_ID, "801");
					Wpisz(siatka, NameFactory.uch_Pozycja.roz_ID, "80101");
					Wpisz(siatka, NameFactory.uch_Pozycja.par_ID, pozycja[0]);
					Wpisz(siatka, NameFactory.uch_Pozycja.Wartosc, pozycja[1]);
				}
				// Nothing is reported while typing; the duplicate is detected only on save.
				Assert.Empty(komunikaty);
				Polecenie(ekran, "_uiZapisz");
				// A single message, for the repeated 083 row.
				Assert.Equal(new[] { "Nie można zapisać wiersza ponieważ taki wiersz już istnieje." }, komunikaty);
			}
			// Read straight from the table: one 075 row holding 500, so the entry merged into the
			// carried-over item, and one 083 row.
			Assert.Equal(new[] { "075 500.00", "083 300.00" }, UchwalyUzycieTests.Wiersze("SELECT par_Symbol, poz_Wartosc FROM uch_Pozycja LEFT JOIN ad_Paragraf ON par_ID = poz_par_ID WHERE poz_pl_ID = @pl ORDER BY par_Symbol", "@pl", zmiana.ID)
				.Rows.Cast<DataRow>().Select(w => w[0] + " " + ((decimal)w[1]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
		}

		[Fact]
		public void Czesc_regulacyjna_pokazuje_wybrane_upowaznienie_i_zapisuje_jego_wartosc()
		{
			Baza("bestia_zalaczniki_czesc_regulacyjna", Guid.NewGuid());
			Upowaznienie upowaznienie = new Upowaznienie(Guid.NewGuid());
			upowaznienie.Nazwa = "Limit zobowiązań z tytułu kredytów i pożyczek";
			upowaznienie.Typ = Pozycja(SlownikHelper.Kod.typyDanychDoUpowaznien, "Liczba");
			upowaznienie.DataOd = new DateTime(2020, 1, 1);
			Zapisz(upowaznienie);
			Dokument dokument = Uchwala("CzescRegulacyjna");

			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				TabControl zakladki = (TabControl)okno.Controls[0];
				ZalacznikCzescRegulacyjnaContent ekran = Assert.IsType<ZalacznikCzescRegulacyjnaContent>(Otworz(okno, dokument, "CzescRegulacyjna"));
				// The tab is titled with the regulatory part's name rather than the attachment
				// code.
				Assert.Equal(dokument.CzescRegulacyjna.Nazwa, zakladki.SelectedTab.Text);

				((Button)ekran.Controls.Find("_uiWybierzButton", true)[0]).PerformClick();
				Application.DoEvents();
				BestiaListContentUI lista = Assert.IsType<BestiaListContentUI>(zakladki.SelectedTab.Controls[0]);
				((DataRowView)Assert.Single(((GridEX)lista.Controls.Find("uiGrid", true)[0]).GetRows()).DataRow).Row["WybierzWiersz"] = true;
				((Button)lista.Controls.Find("_uiWybierzBtn", true)[0]).PerformClick();
				Application.DoEvents();

				GridEX siatka = (GridEX)ekran.Controls.Find("_uiPozycjeGrid", true)[0];
				Assert.Equal(upowaznienie.Nazwa, ((DataRowView)Assert.Single(siatka.GetRows()).DataRow)[NameFactory.uch_czRegulacyjnaSlownik.Nazwa]);
				siatka.MoveFirst();
				Wpisz(siatka, NameFactory.uch_czRegulacyjna.Wartosc, "250000");
				// Commits the cell explicitly before saving, unlike the edit test, which relies on
				// the save command itself.
				siatka.UpdateData();
				Polecenie(ekran, "_uiZapisz");
			}
			DataRow zapisany = Assert.Single(((ZalacznikCzescRegulacyjna)new Dokument(dokument.ID).PodajZalacznik("CzescRegulacyjna")).Tabela.Rows.Cast<DataRow>());
			Assert.Equal(upowaznienie.Nazwa, zapisany[NameFactory.uch_czRegulacyjnaSlownik.Nazwa]);
			// The value is stored as text, so it compares with the string "250000".
			Assert.Equal("250000", zapisany[NameFactory.uch_czRegulacyjna.Wartosc]);
		}

		/// <summary>Weryfikacja uchwały z jej załącznika Wydatki po zamknięciu załącznika Dochody: zamknięty ekran nie dostaje jej wyniku.</summary>
		[Fact]
		public void Weryfikacja_z_zalacznika_po_zamknieciu_innego_zalacznika_dokumentu_przechodzi()
		{
			Baza("bestia_zalaczniki_zamkniety", Guid.NewGuid());
			Dokument dokument = Uchwala("Dochody", "Wydatki");
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				Dokument otwarty = new Dokument(dokument.ID);
				// The Dochody screen is opened and then closed, so its tab is gone before Wydatki
				// runs verification on the same document instance.
				Polecenie(Otworz(okno, otwarty, "Dochody"), "_uiZamknij");
				Control wydatki = Otworz(okno, otwarty, "Wydatki");
				Polecenie(wydatki, "_uiWeryfikuj");
				// The Wydatki screen must still be selected after verification, with nothing
				// raised on the closed screen.
				Assert.Same(wydatki, ((TabControl)okno.Controls[0]).SelectedTab.Controls[0]);
			}
		}

		[Fact]
		public void Eksport_XML_uchwaly_niesie_jej_pozycje_a_import_do_innej_bazy_je_odtwarza()
		{
			// Both databases use the same unit GUID, so the imported document belongs to the
			// licensed unit of the second database.
			Guid jst = Guid.NewGuid();
			Baza("bestia_zalaczniki_eksport", jst);
			Dokument dokument = Uchwala("Dochody", "Wydatki");
			DodajPozycje((Pozycje)dokument.PodajZalacznik("Dochody"), _dzial, _rozdzial, _paragrafDochodowy, 1500.5m);
			DodajPozycje((Pozycje)dokument.PodajZalacznik("Wydatki"), _dzial, _rozdzial, _paragrafWydatkowy, 700m);
			Zapisz(dokument);
			// A unique temp name keeps runs from reading each other's file.
			string plik = Path.Combine(Path.GetTempPath(), "uchwala_" + Guid.NewGuid().ToString("N") + ".xml");
			// Answers Yes to any domain dialog raised during export or import; it is detached in
			// finally so later tests are unaffected.
			DomainDialogEventHandler tak = delegate(object nadawca, DomainDialogEventArgs e) { e.DomainDialog.DialogResult = DomainDialog.Result.Yes; };
			AbstractDomainClass.DomainDialogE += tak;
			try
			{
				Assert.True(new Dokument(dokument.ID).EksportXML(plik, new Logger()));
				// Lines are trimmed and joined, so indentation and line breaks in the file do not
				// affect the match; the amount is written with two decimals.
				Assert.Contains("<Dochody><Pozycja><Dzial>801</Dzial><Rozdzial>80101</Rozdzial><Paragraf>075</Paragraf><Wartosc>1500.50</Wartosc></Pozycja></Dochody>",
					string.Concat(File.ReadAllLines(plik).Select(l => l.Trim())));

				// A second Baza creates another database and logs in again, refreshing the
				// classification IDs while the saved factory stays unchanged.
				Baza("bestia_zalaczniki_import", jst);
				Dokument nowy = NowyDokument();
				// Import fills the new document and stores it; its ID is then used to reload it.
				Assert.True(nowy.ImportXML(plik, new Logger()));

				Dokument zaimportowany = new Dokument(nowy.ID);
				Assert.Equal("I/1/2026", zaimportowany.Numer);
				Assert.Equal("801/80101/075=1500.50", Pozycje(zaimportowany, "Dochody"));
				Assert.Equal("801/80101/421=700.00", Pozycje(zaimportowany, "Wydatki"));
			}
			finally
			{
				AbstractDomainClass.DomainDialogE -= tak;
				// The temp file is removed whether the assertions pass or not.
				File.Delete(plik);
			}
		}

		/// <summary>
		/// Zadania wydatkowe, dochodowe i źródła przychodów i rozchodów dodane z drzewka (Uchwały / Słowniki): bez nazwy
		/// i z symbolem już użytym w typie się nie zapisują; z nazwą wracają z bazy, stoją na swojej liście i otwierają się
		/// z niej; zadanie inwestycyjne i źródło przychodów wybrane w widocznej kolumnie zadania załącznika uchwały zapisują się w pozycji,
		/// a Słowniki > „Zadania wydatkowe” załącznika pokazuje zadanie inwestycyjne.
		/// </summary>
		[Fact]
		public void Zadania_ze_slownikow_bez_nazwy_i_z_powtorzonym_symbolem_nie_zapisuja_sie_a_zapisane_sa_na_liscie_i_w_zalaczniku()
		{
			Baza("bestia_zalaczniki_zadania", Guid.NewGuid());
			// Jednostki dostępne sesji liczy lista jednostek zbudowana po zalogowaniu.
			global::DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
			// Each row: the dictionary node, its add command, its list command, and the name to
			// save.
			string[][] slowniki =
			{
				new[] { "Zadania wydatkowe", "Dodaj zadanie inwestycyjne", "Lista zadań wydatkowych", "Remont szkoły" },
				new[] { "Zadania dochodowe", "Dodaj zadaniedochodowe", "Lista zadań dochodowych", "Sprzedaż działek" },
				new[] { "Źródła przychodów i rozchodów", "Dodaj zrodloprzychodowrozchodow", "Lista źródeł przychodów i rozchodów", "Kredyt długoterminowy" },
			};
			using (global::Bestia.MainForm okno = new global::Bestia.MainForm())
			{
				okno.Show();
				TabControl zakladki = okno.Controls.OfType<TabControl>().Single();
				// Clicks the first ToolStrip item named _uiZapisz anywhere under the screen, as
				// the user would on the toolbar.
				Action<Control> zapisz = ekran => TestServer.Potomne(ekran).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(p => p.Name == "_uiZapisz").PerformClick();
				foreach (string[] slownik in slowniki)
				{
					BestiaSzczegolyContentUI ekran = Assert.IsType<BestiaSzczegolyContentUI>(TestServer.Kliknij(okno, "Uchwały", slownik[1], "Słowniki", slownik[0]));
					Zadanie zadanie = Assert.IsType<Zadanie>(ekran.Element);
					// A symbol without a name must fail with "Podaj nazwę" and leave no row in the
					// table.
					TestServer.Wpisz(ekran, "Symbol", "Z1");
					zapisz(ekran);
					Assert.Contains(zadanie.ErrorList.Cast<Error>(), b => b.ErrorMessage == "Podaj nazwę");
					Assert.Null(TestServer.Wartosc("SELECT zad_Nazwa FROM uch_Zadanie WHERE zad_ID = @id", zadanie.ID));
					TestServer.Wpisz(ekran, "Nazwa", slownik[3]);
					zapisz(ekran);
					Assert.Equal(slownik[3], TestServer.Wartosc("SELECT zad_Nazwa FROM uch_Zadanie WHERE zad_ID = @id", zadanie.ID));
				}
				// Z1 was saved once in each of the three types, so the duplicate check applies
				// within a type; a second expenditure task with Z1 is rejected.
				BestiaSzczegolyContentUI drugi = Assert.IsType<BestiaSzczegolyContentUI>(TestServer.Kliknij(okno, "Uchwały", "Dodaj zadanie inwestycyjne", "Słowniki", "Zadania wydatkowe"));
				TestServer.Wpisz(drugi, "Symbol", "Z1");
				TestServer.Wpisz(drugi, "Nazwa", "Remont przedszkola");
				zapisz(drugi);
				Assert.Contains(((Element)drugi.Element).ErrorList.Cast<Error>(), b => b.ErrorMessage == "Zadanie o takim symbolu już znajduje się w bazie");
				// Three rows, one per type, so the rejected task added nothing.
				Assert.Equal(3, Convert.ToInt32(TestServer.Wartosc("SELECT COUNT(*) FROM uch_Zadanie")));

				// „Zaznacz wszystkie” panelu jednostek: listy zadań pokazują zadania zaznaczonych jednostek.
				LinkLabel wszystkie = TestServer.Kontrolka<LinkLabel>(TestServer.Potomne(okno).OfType<global::Bestia.ContextNavigator>().Single(), "_uiSelectAll");
				// Invokes the protected link handler, as a click on "Zaznacz wszystkie" does;
				// without selected units the lists below would not show the tasks.
				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wszystkie, new object[] { new LinkLabelLinkClickedEventArgs(wszystkie.Links[0]) });
				foreach (string[] slownik in slowniki)
				{
					Control lista = TestServer.Kliknij(okno, "Uchwały", slownik[2], "Słowniki", slownik[0]);
					GridEX siatka = TestServer.Siatka(lista);
					Assert.Equal(slownik[3], ((DataRowView)Assert.Single(siatka.GetRows()).DataRow)[NameFactory.uch_Zadanie.Nazwa]);
					siatka.MoveTo(0);
					// Editing from the list opens the detail screen in the selected tab with the
					// saved name.
					TestServer.Przycisk(lista, "uiEdytujButton");
					Assert.Equal(slownik[3], TestServer.Pole(zakladki.SelectedTab.Controls[0], "Nazwa").Text);
				}

				// Zadanie inwestycyjne i źródło przychodów wybrane w widocznej kolumnie zadania załącznika (układ wzorca:
				// klasyfikacja, zadanie albo źródło, kwota), zapisane i odczytane z pozycji.
				Dokument uchwala = Uchwala("WydatkiInwestycyjne", "Przychody");
				// The investment attachment takes paragraph 605 with the school task, and
				// Przychody takes 952 with the credit source.
				foreach (string[] zalacznik in new[] { new[] { "WydatkiInwestycyjne", "605", "Remont szkoły" }, new[] { "Przychody", "952", "Kredyt długoterminowy" } })
				{
					Control ekran = Otworz(okno, uchwala, zalacznik[0]);
					GridEX pozycje = (GridEX)ekran.Controls.Find("uiPozycjeGrid", true)[0];
					Assert.True(pozycje.RootTable.Columns[NameFactory.uch_Pozycja.tyt_ID].Visible, zalacznik[0]);
					typeof(GridEX).GetMethod("AddNewRecord", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pozycje, null);
					// Section and chapter are filled only when the layout shows them.
					if (pozycje.RootTable.Columns[NameFactory.uch_Pozycja.dz_ID].Visible)
					{
						TestServer.Wpisz(pozycje, NameFactory.uch_Pozycja.dz_ID, "801");
						TestServer.Wpisz(pozycje, NameFactory.uch_Pozycja.roz_ID, "80101");
					}
					TestServer.Wpisz(pozycje, NameFactory.uch_Pozycja.par_ID, zalacznik[1]);
					TestServer.Wpisz(pozycje, NameFactory.uch_Pozycja.tyt_ID, zalacznik[2]);
					TestServer.Wpisz(pozycje, NameFactory.uch_Pozycja.Wartosc, "1000");
					Polecenie(ekran, "_uiZapisz");
				}
				// The inner join to the task table means each expected row also proves the task
				// was stored in the item.
				Assert.Equal(new[] { "605 Remont szkoły 1000.00", "952 Kredyt długoterminowy 1000.00" }, UchwalyUzycieTests.Wiersze(@"SELECT par_Symbol, zad_Nazwa, poz_Wartosc FROM uch_Pozycja
					INNER JOIN ad_Paragraf ON par_ID = poz_par_ID INNER JOIN uch_Zadanie ON zad_ID = poz_tyt_ID WHERE poz_pl_ID = @pl ORDER BY par_Symbol", "@pl", uchwala.ID)
					.Rows.Cast<DataRow>().Select(w => w[0] + " " + w[1] + " " + ((decimal)w[2]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));

				// Słowniki > „Zadania wydatkowe” załącznika: lista zadań wydatkowych, z zadaniem inwestycyjnym.
				Control wydatki = Otworz(okno, uchwala, "WydatkiInwestycyjne");
				// Single fails if the attachment toolbar has no "_uiZadaniaWydatkowe" command or
				// has more than one.
				TestServer.Potomne(wydatki).OfType<ToolStrip>().SelectMany(t => TestServer.Pozycje(t.Items)).Single(p => p.Name == "_uiZadaniaWydatkowe").PerformClick();
				Application.DoEvents();
				Assert.Equal("Remont szkoły", ((DataRowView)Assert.Single(TestServer.Siatka(zakladki.SelectedTab.Controls[0]).GetRows()).DataRow)[NameFactory.uch_Zadanie.Nazwa]);
			}
		}
	}
}
