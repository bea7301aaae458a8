/*
 * Checks that, on a freshly created program database with the administrator logged in,
 * BestiaObjectViewer opens the user screen and the budget document list as the expected content
 * control in the main form's selected tab. It also checks that a mismatched repeat of the
 * document-flow password blocks saving. Each test starts with ZalogujAdministratora, and Dispose
 * restores the stored factory and resets Licencja after each test.
 */
using System;
using System.Windows.Forms;
using Bestia.Tests.Model;
using DBWrapper.ACL;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Widok.Administracja;
using Widok.Common;
using Widok.Uchwaly;
using Xunit;

namespace Bestia.Tests.Widok
{
	/// <summary>
	/// Ekran użytkownika i lista dokumentów budżetu otwierane przez BestiaObjectViewer w oknie głównym, po zalogowaniu
	/// administratora na nowej bazie.
	/// </summary>
	[Collection("Database")]
	public class UzytkownikTests : IDisposable
	{
		/// <summary>
		/// Factory that UstawFabryke returned when JstFactory was swapped in; Dispose puts it back.
		/// </summary>
		private SubSystemFactory _poprzedniaFabryka;

		/// <summary>
		/// Each test calls this first: it builds the named database, asserts the login succeeded,
		/// then swaps the factory.
		/// </summary>
		private void ZalogujAdministratora(string baza)
		{
			TestServer.CreateProgramDatabase(baza);
			Assert.True(Manager.LoginUser("sysadmin", "Bestia2026!"));
			_poprzedniaFabryka = LicencjaTestowa.UstawFabryke(new JstFactory());
		}

		public void Dispose()
		{
			LicencjaTestowa.UstawFabryke(_poprzedniaFabryka);
			Licencja.Reset();
		}

		[Fact]
		public void Sysadmin_otwiera_swoj_ekran_uzytkownika_z_loginem_obiegu_dokumentow()
		{
			ZalogujAdministratora("bestia_uzytkownik_ekran");
			Uzytkownik sysadmin = new Uzytkownik(Manager.Acl.LoggedUser.Id);
			sysadmin.ObiegDokLogin = "jan.kowalski";
			sysadmin.ObiegDokHasloDoFormatki = sysadmin.ObiegDokHasloDoFormatkiPowtorzone = "tajne";
			Assert.True(sysadmin.ZapiszDane());

			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				// The tab control is taken as the form's first child control.
				TabControl zakladki = (TabControl)okno.Controls[0];
				BestiaObjectViewer.DisplayObject(new Uzytkownik(Manager.Acl.LoggedUser.Id));
				// Lets pending window messages run, so the newly displayed tab is in place before
				// its content is checked.
				Application.DoEvents();
				Assert.IsType<UzytkownikContent>(zakladki.SelectedTab.Controls[0]);
				// A fresh Uzytkownik reread confirms ZapiszDane stored the login.
				Assert.Equal("jan.kowalski", new Uzytkownik(Manager.Acl.LoggedUser.Id).ObiegDokLogin);
			}
		}

		[Fact]
		public void Niezgodne_powtorzenie_hasla_obiegu_dokumentow_nie_pozwala_zapisac()
		{
			ZalogujAdministratora("bestia_uzytkownik_haslo_obiegu");
			Uzytkownik sysadmin = new Uzytkownik(Manager.Acl.LoggedUser.Id);
			sysadmin.ObiegDokHasloDoFormatki = "tajne";
			sysadmin.ObiegDokHasloDoFormatkiPowtorzone = "inne";
			// The mismatch makes ZapiszDane return false, and the reread below shows the password
			// stayed empty.
			Assert.False(sysadmin.ZapiszDane());
			Assert.Equal(string.Empty, new Uzytkownik(Manager.Acl.LoggedUser.Id).ObiegDokHasloDoFormatki);
		}

		[Fact]
		public void Lista_dokumentow_roku_budzetowego_otwiera_sie_z_siatka_podpisow()
		{
			ZalogujAdministratora("bestia_lista_dokumentow_ekran");
			// The unit type and session units are set after login and before the list object is
			// created.
			LicencjaTestowa.UstawJednostke(Licencja.TypJednostkiEnum.JST, "G");
			LicencjaTestowa.WybierzJednostkiSesji();
			SimpleParameterCollection p = new SimpleParameterCollection();
			p.Add(new SimpleParameter("typDokSumaWartBitowej", 123));
			p.Add(new SimpleParameter("rok", 2026));
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				TabControl zakladki = (TabControl)okno.Controls[0];
				BestiaObjectViewer.DisplayObject(new ListaDokumentow(p));
				Application.DoEvents();
				Assert.IsType<ListaDokumentowContent>(zakladki.SelectedTab.Controls[0]);
			}
		}
	}
}
