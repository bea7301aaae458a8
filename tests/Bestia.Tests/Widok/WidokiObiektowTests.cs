/*
 * Checks that object screens listed in ad_WidokObiektu can be built, and that the object viewer
 * opens list and detail screens in the main window. Each test first creates its own program
 * database and logs in as administrator through ZalogujAdministratora, which also makes sure a
 * subsystem factory is set. The first test reads rows with reflection and gathers every bad row
 * before it asserts once. The other tests drive AbstractMainForm with the viewer, pump messages,
 * and inspect the selected tab or the saved department rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Widok.Administracja;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Ekrany obiektów z ad_WidokObiektu nowej bazy: każdy wiersz wskazuje klasę obiektu i ekran, który
	/// BestiaObjectViewer umie zbudować; lista i szczegóły obiektów bazy otwierają się w oknie głównym.
	/// </summary>
	[Collection("Database")]
	public class WidokiObiektowTests
	{
		/// <summary>Jak LoginForm po kroku licencji: nowa baza, zalogowany administrator, fabryka podsystemu.</summary>
		private static void ZalogujAdministratora(string baza)
		{
			// The database is created before login, so the credentials and the factory check run
			// against the new database.
			TestServer.CreateProgramDatabase(baza);
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			try
			{
				// If Concrete is null, NotNull throws an XunitException, which the filter lets
				// through, so the test fails. Any other exception from the getter makes the helper
				// install a JstFactory instead.
				Assert.NotNull(SubSystemFactory.Concrete);
			}
			catch (Exception e) when (!(e is Xunit.Sdk.XunitException))
			{
				SubSystemFactory.Concrete = new JstFactory();
			}
		}

		[Fact]
		public void Kazdy_wiersz_ad_WidokObiektu_wskazuje_klase_obiektu_i_ekran_z_konstruktorem_przegladarki()
		{
			ZalogujAdministratora("bestia_widoki_obiektow");
			DataTable widoki = new DataTable();
			// ad_Slownik is joined twice: once for the object's class code and once for the action
			// code, which limits the rows to "Edycja".
			new SqlDataAdapter(new SqlCommand(
				"SELECT o.slo_Kod, w.wo_NazwaKlasyWidoku FROM ad_WidokObiektu w INNER JOIN ad_Slownik o ON o.slo_ID = w.wo_Obiekt_slo_ID " +
				"INNER JOIN ad_Slownik c ON c.slo_ID = w.wo_Czynnosc_slo_ID WHERE c.slo_Kod = @czynnosc", AbstractMSSQLWrapper.Connection)
			{ Parameters = { new SqlParameter("@czynnosc", "Edycja") } }).Fill(widoki);
			// The lower bound keeps an empty or cut-down table from passing the loop with no rows
			// checked.
			Assert.True(widoki.Rows.Count >= 50, "Wierszy: " + widoki.Rows.Count);

			List<string> bledy = new List<string>();
			foreach (DataRow w in widoki.Rows)
			{
				// Passing false makes GetType return null for an unknown name instead of throwing,
				// so a bad name becomes an error entry.
				Type klasa = typeof(Element).Assembly.GetType((string)w["slo_Kod"], false);
				Type ekran = typeof(BestiaObjectViewer).Assembly.GetType((string)w["wo_NazwaKlasyWidoku"], false);
				if (klasa == null || ekran == null || !typeof(AbstractContent).IsAssignableFrom(ekran))
					bledy.Add(w["slo_Kod"] + " -> " + w["wo_NazwaKlasyWidoku"] + ": brak klasy");
				else if (!ekran.GetConstructors().Any(k => PasujeDoPrzegladarki(k.GetParameters(), klasa)))
					bledy.Add(w["slo_Kod"] + " -> " + w["wo_NazwaKlasyWidoku"] + ": brak konstruktora");
			}
			// Errors are collected rather than asserted one by one, so a single run reports every
			// broken row.
			Assert.Empty(bledy);
		}

		/// <summary>Konstruktor (obiekt, zawartość nadrzędna) albo (obiekt), jak w BestiaObjectViewer.UtworzWidok.</summary>
		private static bool PasujeDoPrzegladarki(ParameterInfo[] p, Type klasa)
		{
			// Example: (Dzial, AbstractContent) or (Element) passes when klasa is assignable to
			// the first parameter, while a parameterless constructor or (Element, int) fails.
			if (p.Length == 0 || !p[0].ParameterType.IsAssignableFrom(klasa))
				return false;
			return p.Length == 1 || (p.Length == 2 && typeof(AbstractContent).IsAssignableFrom(p[1].ParameterType));
		}

		[Fact]
		public void Lista_dzialow_i_dzial_z_bazy_otwieraja_swoje_ekrany()
		{
			ZalogujAdministratora("bestia_widoki_lista_szczegoly");
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				TabControl zakladki = (TabControl)okno.Controls[0];

				ListaDzialow dzialy = ListaDzialow.PodajListeDzialowHierarchicznie();
				BestiaObjectViewer.DisplayObject(dzialy);
				// DoEvents lets queued UI work finish before the selected tab is read.
				Application.DoEvents();
				ListaDzialowContent lista = Assert.IsType<ListaDzialowContent>(zakladki.SelectedTab.Controls[0]);
				// Single fails if symbol 010 is missing or appears more than once.
				DataRow wiersz = Assert.Single(dzialy.Tabela.Rows.Cast<DataRow>(), w => (string)w["dz_Symbol"] == "010");

				BestiaObjectViewer.DisplayObject(new Dzial((Guid)wiersz["dz_ID"]), lista);
				Application.DoEvents();
				Assert.IsType<DzialContent>(zakladki.SelectedTab.Controls[0]);
				// Two tabs show that the detail opened beside the list and did not replace it.
				Assert.Equal(2, zakladki.TabCount);
			}
		}

		/// <summary>
		/// "Kopiuj" listy działów: kopia działu 010 zapisana pod nowym rozporządzeniem, gdy na liście wybrany jest już
		/// inny dział, zamyka dzień przed swoją "Data od" dział 010, a wybrany zostaje otwarty.
		/// </summary>
		[Fact]
		public void Kopia_dzialu_zapisana_po_wyborze_innego_dzialu_na_liscie_zamyka_dzial_skopiowany()
		{
			ZalogujAdministratora("bestia_widoki_kopia_dzialu");
			object oryginal, wybrany;
			// A regulation in "Projekt" status gives the copy's combo an entry to choose.
			TestServer.Sql("INSERT INTO ad_Rozporzadzenie (rozp_ID, rozp_DziennikUstaw, rozp_DataWejscia, rozp_Status_slo_ID) VALUES (NEWID(), N'Dz.U. 2030 poz. 1', '20300101', @status)",
				"@status", SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyRozporzadzen, "Projekt"));
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				TabControl zakladki = (TabControl)okno.Controls[0];
				BestiaObjectViewer.DisplayObject(ListaDzialow.PodajListeDzialowHierarchicznie());
				Application.DoEvents();
				ListaDzialowContent lista = Assert.IsType<ListaDzialowContent>(zakladki.SelectedTab.Controls[0]);
				Janus.Windows.GridEX.GridEX siatka = TestServer.Siatka(lista);
				siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => "010".Equals(w.Cells["dz_Symbol"].Value)));
				oryginal = ((DataRowView)siatka.GetRow().DataRow)["dz_ID"];
				TestServer.Przycisk(lista, "uiKopiujButton");
				DzialContent kopia = Assert.IsType<DzialContent>(zakladki.SelectedTab.Controls[0]);
				ComboBox rozporzadzenie = TestServer.Kontrolka<ComboBox>(kopia, "uiRozporzadzenieComboBox");
				rozporzadzenie.SelectedIndex = rozporzadzenie.FindStringExact("Dz.U. 2030 poz. 1");

				// Moving the list selection to another department before saving reproduces the
				// case where the list's current row differs from the copied one.
				zakladki.SelectedTab = (TabPage)lista.Parent;
				siatka.MoveTo(Array.FindIndex(siatka.GetRows(), w => !"010".Equals(w.Cells["dz_Symbol"].Value)));
				wybrany = ((DataRowView)siatka.GetRow().DataRow)["dz_ID"];
				zakladki.SelectedTab = (TabPage)kopia.Parent;
				TestServer.Przycisk(kopia, "uiOKButton");
			}
			// The expected date assumes the copy's "Data od" is today, so the original ends
			// yesterday.
			Assert.Equal(DateTime.Today.AddDays(-1), TestServer.Wartosc("SELECT dz_DataDo FROM ad_Dzial WHERE dz_ID = @id", "@id", oryginal));
			// The department selected later keeps a null end date, which shows that the save
			// closed the copied department and not the list's current row.
			Assert.Equal(DBNull.Value, TestServer.Wartosc("SELECT dz_DataDo FROM ad_Dzial WHERE dz_ID = @id", "@id", wybrany));
		}
	}
}
