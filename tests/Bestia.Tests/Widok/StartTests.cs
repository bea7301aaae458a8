using System.Linq;
using System.Windows.Forms;
using DBWrapper.ACL;
using Model.Administracja.Drzewko;
using Model.Common;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper;
using Widok.Administracja;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Za krokiem licencji: administrator zalogowany na nowej bazie, okno główne, nawigator modułu
	/// z drzewkiem, menu pozycji drzewka otwiera ekran jej obiektu w zakładce okna.
	/// </summary>
	[Collection("Database")]
	public class StartTests
	{
		/// <summary>Gałęzie drzewka administracji, które już są w Model.dll.</summary>
		private class DrzewkoAdministracji : AbstractDrzewko
		{
			public override void StworzDrzewko()
			{
				DodajGalaz(new PozycjaWzorzecWPF());
				DodajGalaz(new PozycjaZalogowaniUzytkownicy());
			}
		}

		private static void ZalogujAdministratora()
		{
			string cs = TestServer.CreateDatabase("bestia_start");
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = cs;
			WrapperFactory.Instance.ConnectionString = cs;
			new DbUpdater(cs).UpdateDatabase();
			Manager.Acl.Refresh();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			// Za krokiem licencji: fabryka podsystemu jednostki JST.
			SubSystemFactory.Concrete = new JstFactory();
		}

		[Fact]
		public void Menu_pozycji_drzewka_modulu_otwiera_ekran_jej_obiektu_w_oknie_glownym()
		{
			ZalogujAdministratora();
			using (global::Bestia.MainForm okno = new global::Bestia.MainForm())
			using (AdministracjaStaticNavigator nawigator = new AdministracjaStaticNavigator())
			{
				okno.Show();
				nawigator.Drzewko = new DrzewkoAdministracji();
				TreeView drzewo = nawigator.Controls.OfType<TreeView>().Single();
				Assert.Equal(new[] { "WzorzecWpf", "Zalogowani użytkownicy" }, drzewo.Nodes.Cast<TreeNode>().Select(w => w.Text));

				ContextMenuStrip menu = nawigator.PodajMenu(nawigator.PodajPozycje(drzewo.Nodes[1]));
				Assert.Equal("Zalogowani użytkownicy", menu.Items.Cast<ToolStripItem>().Single().Text);
				menu.Items[0].PerformClick();
				Application.DoEvents();

				TabControl zakladki = (TabControl)okno.Controls[0];
				Assert.IsType<ZalogowaniUzytkownicyContent>(zakladki.SelectedTab.Controls[0]);
				Assert.Same(nawigator.Drzewko.TablicaPozycji[1], nawigator.Drzewko.AktualnaPozycja);
			}
		}
	}
}
