/*
 * Each test builds its own named program database, seeds it either through the model or with
 * direct SQL, opens a screen in a tab of AbstractMainForm and reads what the screen shows. Screens
 * are opened with BestiaObjectViewer.DisplayObject or with ShowContent, and Application.DoEvents
 * runs pending window messages before controls are looked up by name and their grid rows checked.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Model.Administracja;
using Model.Analiza;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Widok.Administracja;
using Widok.Analiza;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.Widok
{
	public class EkranyTests
	{
		[Fact]
		public void ObiektOtwieraSieWEkranieZAdWidokObiektuWZakladceOknaGlownego()
		{
			TestServer.CreateProgramDatabase("bestia_widok_ekrany");
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				// The test relies on the form's first control being its tab control.
				TabControl zakladki = (TabControl)okno.Controls[0];

				BestiaObjectViewer.DisplayObject(new WzorzecWpf());
				Application.DoEvents();

				Assert.Equal(1, zakladki.TabCount);
				WzorzecWpfContent ekran = Assert.IsType<WzorzecWpfContent>(zakladki.TabPages[0].Controls[0]);
				Assert.Equal(ekran.CaptionOnTab, zakladki.TabPages[0].Text);
				// Closing the content also removes its tab, so the count drops from 1 to 0.
				ekran.Close();
				Assert.Equal(0, zakladki.TabCount);
			}
		}

		[Fact]
		public void DziennikZdarzenPokazujeZdarzenieZapisaneWBazie()
		{
			TestServer.CreateProgramDatabase("bestia_widok_dziennik");
			// The event is only logged after this login succeeds.
			Assert.True(global::DBWrapper.ACL.Manager.LoginUser("sysadmin", "Bestia2026!"));
			Assert.True(EventLog.Instance.LogEvent("Eksport danych zakończony", EventDomain.Administracja, EventType.Warning));
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				BestiaObjectViewer.DisplayObject(EventLog.Instance);
				Application.DoEvents();
				EventLogContent ekran = Assert.IsType<EventLogContent>(((TabControl)okno.Controls[0]).TabPages[0].Controls[0]);

				// The refresh click after this helper reloads the grid whose rows are searched
				// below.
				TestServer.DziennikDoDzisiaj(ekran);
				((Button)ekran.Controls.Find("uiOdswiez", true)[0]).PerformClick();

				GridEX wpisy = (GridEX)ekran.Controls.Find("uiWpisyGrid", true)[0];
				// Exactly one row must carry the logged text, and its type and domain appear as
				// display labels, so Warning is shown as "Ostrzeżenie".
				GridEXRow wpis = Assert.Single(wpisy.GetRows(), r => (string)r.GetValue("log_Text") == "Eksport danych zakończony");
				Assert.Equal("Ostrzeżenie", wpis.GetValue("log_Type"));
				Assert.Equal("Administracja", wpis.GetValue("log_Domain"));
				ekran.Close();
			}
		}

		[Fact]
		public void ListaDefinicjiCechPokazujeDefinicjeZBazy()
		{
			TestServer.CreateProgramDatabase("bestia_widok_cechy");
			Guid definicja = Guid.NewGuid();
			// The type column takes the id of any one row of ad_Slownik; if that table were empty
			// no definition would be inserted and the Single assertion below would fail.
			using (SqlCommand cmd = new SqlCommand("INSERT INTO ad_CechaDefinicja (ced_ID, ced_Nazwa, ced_Kod, ced_Typ_slo_ID) SELECT TOP 1 @id, @nazwa, @kod, slo_ID FROM ad_Slownik", AbstractMSSQLWrapper.Connection))
			{
				cmd.Parameters.AddWithValue("@id", definicja);
				cmd.Parameters.AddWithValue("@nazwa", "Gmina uzdrowiskowa");
				cmd.Parameters.AddWithValue("@kod", "UZDR");
				cmd.ExecuteNonQuery();
			}
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				// The content is built directly, with null as its second argument, and placed in a
				// tab by ShowContent.
				ListaDefinicjiCechJSTContent ekran = new ListaDefinicjiCechJSTContent(new ListaDefinicjiCechJST(), null);
				okno.ShowContent(ekran);
				Application.DoEvents();

				GridEX siatka = (GridEX)ekran.Controls.Find("uiGrid", true)[0];
				GridEXRow wiersz = Assert.Single(siatka.GetRows());
				Assert.Equal("Gmina uzdrowiskowa", wiersz.GetValue("ced_Nazwa"));
				// The key column is loaded but hidden from the user.
				Assert.False(siatka.RootTable.Columns["ced_ID"].Visible);
				ekran.Close();
			}
		}
	

		[Fact]
		public void ListaSymulacjiPokazujeSymulacjeZBazy()
		{
			TestServer.CreateProgramDatabase("bestia_widok_symulacje");
			using (SqlCommand cmd = new SqlCommand("INSERT INTO ma_Symulacja (sym_ID, sym_Nazwa, sym_Data) VALUES (@id, @nazwa, @data)", AbstractMSSQLWrapper.Connection))
			{
				cmd.Parameters.AddWithValue("@id", Guid.NewGuid());
				cmd.Parameters.AddWithValue("@nazwa", "Wzrost podatku od nieruchomości");
				cmd.Parameters.AddWithValue("@data", new DateTime(2026, 3, 1));
				cmd.ExecuteNonQuery();
			}
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				ListaSymulacjiContent ekran = new ListaSymulacjiContent(new ListaSymulacji(), null);
				okno.ShowContent(ekran);
				Application.DoEvents();

				GridEX siatka = (GridEX)ekran.Controls.Find("uiGrid", true)[0];
				// Single passes only if the fresh database holds no other simulation besides the
				// inserted one.
				Assert.Equal("Wzrost podatku od nieruchomości", Assert.Single(siatka.GetRows()).GetValue("sym_Nazwa"));
				ekran.Close();
			}
		}
	}
}
