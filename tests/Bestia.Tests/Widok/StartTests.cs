using System;
using System.Linq;
using System.Windows.Forms;
using DBWrapper.ACL;
using Model.Common;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper;
using Widok;
using Widok.Administracja;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Start programu: pierwsze okno ścieżki startu; za krokiem licencji administrator zalogowany na
	/// nowej bazie, okno główne z drzewkami modułów, menu pozycji drzewka otwiera ekran jej obiektu.
	/// </summary>
	[Collection("Database")]
	public class StartTests
	{
		[Fact]
		public void Start_pokazuje_najpierw_ustawienia_bazy_albo_logowanie()
		{
			Type pierwszeOkno = null;
			using (Timer zegar = new Timer())
			{
				zegar.Interval = 300;
				zegar.Tick += delegate
				{
					if (Application.OpenForms.Count == 0)
						return;
					if (pierwszeOkno == null)
						pierwszeOkno = Application.OpenForms[0].GetType();
					Application.OpenForms[Application.OpenForms.Count - 1].DialogResult = DialogResult.Cancel;
				};
				zegar.Start();
				global::Bestia.Program.Main();
			}
			Assert.True(pierwszeOkno == typeof(DBSettingsForm) || pierwszeOkno == typeof(LoginForm), "Pierwsze okno: " + pierwszeOkno);
		}

		/// <summary>Jak LoginForm po kroku licencji: baza, zalogowany administrator, fabryka podsystemu.</summary>
		private static void ZalogujAdministratora()
		{
			string cs = TestServer.CreateDatabase("bestia_start");
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = cs;
			WrapperFactory.Instance.ConnectionString = cs;
			new DbUpdater(cs).UpdateDatabase();
			Manager.Acl.Refresh();
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			try
			{
				Assert.NotNull(SubSystemFactory.Concrete);
			}
			catch (Exception e) when (!(e is Xunit.Sdk.XunitException))
			{
				SubSystemFactory.Concrete = new JstFactory();
			}
		}

		/// <summary>Gałęzie drzewka administracji bez słowników (drzewko całe: SlownikHelper.PodajSlownik bez filtra).</summary>
		private class DrzewkoAdministracji : AbstractDrzewko
		{
			public override void StworzDrzewko()
			{
				DodajGalaz(new global::Model.Administracja.Drzewko.PozycjaWzorzecWPF());
				DodajGalaz(new global::Model.Administracja.Drzewko.PozycjaZalogowaniUzytkownicy());
			}
		}

		[Fact]
		public void Menu_pozycji_drzewka_modulu_otwiera_ekran_jej_obiektu_w_oknie_glownym()
		{
			ZalogujAdministratora();
			using (AbstractMainForm okno = new AbstractMainForm())
			using (AdministracjaStaticNavigator nawigator = new AdministracjaStaticNavigator())
			{
				okno.Show();
				nawigator.Drzewko = new DrzewkoAdministracji();
				TreeView drzewo = nawigator.Controls.OfType<TreeView>().Single();
				Assert.Equal(new[] { "WzorzecWpf", "Zalogowani użytkownicy" }, drzewo.Nodes.Cast<TreeNode>().Select(w => w.Text));

				ContextMenuStrip menu = nawigator.PodajMenu(nawigator.PodajPozycje(drzewo.Nodes[1]));
				menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Zalogowani użytkownicy").PerformClick();
				Application.DoEvents();

				TabControl zakladki = (TabControl)okno.Controls[0];
				Assert.IsType<ZalogowaniUzytkownicyContent>(zakladki.SelectedTab.Controls[0]);
				Assert.Same(nawigator.Drzewko.TablicaPozycji[1], nawigator.Drzewko.AktualnaPozycja);
			}
		}
	}
}
