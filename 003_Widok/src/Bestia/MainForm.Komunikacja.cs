/*
 * Builds the Komunikacja menu and the Wyślij and Odbierz toolbar buttons, and routes their clicks
 * to the message-exchange model. Send and receive are enabled or disabled from the ticket state
 * and the user's rights. DodajNawigatorKomunikacji adds the navigator first, then the commands.
 * Ticket events from the model re-run UstawBiletKomunikacji, and the form's Disposed handler
 * detaches the handlers hooked on the model and on KomunikacjaMngNoWSE.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Komunikacja;
using Widok.Common;
using KomunikacjaModelu = Model.Komunikacja.Komunikacja;

namespace Bestia
{
	public partial class MainForm
	{
		partial void DodajNawigatorKomunikacji()
		{
			DodajNawigator(new Widok.Komunikacja.KomunikacjaStaticNavigator(), new Model.Komunikacja.Drzewko.Drzewko());
			DodajPoleceniaKomunikacji();
		}

		/// <summary>
		/// Menu Komunikacja (wysyłanie skrzynki nadawczej, odbieranie, nowa wiadomość z plików, test połączenia
		/// z serwerem komunikacyjnym, ustawienia komunikacji, odzyskanie wiadomości) i przyciski Wyślij, Odbierz na pasku narzędzi.
		/// Przy biletach zablokowanych przez serwer zostaje tylko odzyskanie wiadomości.
		/// </summary>
		private void DodajPoleceniaKomunikacji()
		{
			// These instances are registered in uiCommandManager. The Komunikacja menu gets new
			// objects with the same keys and texts, the same way MainForm.cs builds its own menus.
			UICommand[] polecenia = {
				new UICommand("_uiWyslij", "&Wyślij"),
				new UICommand("_uiOdbierz", "&Odbierz"),
				new UICommand("_uiNowaWiadomosc", "&Nowa wiadomość z plików..."),
				new UICommand("_uiTestujPolaczenie", "&Testuj połączenie"),
				new UICommand("_uiUstawieniaKomunikacji", "&Ustawienia komunikacji..."),
				new UICommand("_uiOdzyskajWiadomosci", "Od&zyskaj wiadomości") };
			UICommand komunikacja = new UICommand("_uiKomunikacja", "&Komunikacja");
			foreach (UICommand polecenie in polecenia)
				komunikacja.Commands.Add(new UICommand(polecenie.Key, polecenie.Text));
			uiCommandManager.Commands.Add(komunikacja);
			uiCommandManager.Commands.AddRange(polecenia);
			// Pomoc is taken out and added back so that Komunikacja lands just before it in the
			// menu bar.
			UICommand pomoc = _uiMenu.Commands["_uiPomoc"];
			_uiMenu.Commands.Remove(pomoc);
			_uiMenu.Commands.Add(new UICommand("_uiKomunikacja", "&Komunikacja"));
			_uiMenu.Commands.Add(pomoc);
			_uiToolBar.Commands.Add(new UICommand("_uiWyslij", "Wyślij"));
			_uiToolBar.Commands.Add(new UICommand("_uiOdbierz", "Odbierz"));
			uiCommandManager.Commands["_uiWyslij"].Icon = Resources.IconManager.GetIcon("skrzynka nadawcza.ico");
			uiCommandManager.Commands["_uiOdbierz"].Icon = Resources.IconManager.GetIcon("skrzynka robocza.ico");
			// This is a second CommandClick handler. MainForm's own handler has no case for these
			// keys, and this one has a case only for these keys.
			uiCommandManager.CommandClick += new CommandEventHandler(Komunikacja_CommandClick);

			// The handlers are kept in locals so the same delegate instances can be removed in
			// Disposed. KomTicketError belongs to the model singleton, and TicketOK and
			// ShowExceptionEvent are static, so they outlive the form.
			EventHandler zablokowany = delegate { UstawBiletKomunikacji(false); };
			EventHandler wazny = delegate { UstawBiletKomunikacji(true); };
			ShowExceptionHandeler pokazBlad = PelveVia.ErrorHandling.ErrorMessageBox.Show;
			KomunikacjaModelu.Instance.KomTicketError += zablokowany;
			KomunikacjaModelu.TicketOK += wazny;
			KomunikacjaMngNoWSE.ShowExceptionEvent += pokazBlad;
			Disposed += delegate
			{
				KomunikacjaModelu.Instance.KomTicketError -= zablokowany;
				KomunikacjaModelu.TicketOK -= wazny;
				KomunikacjaMngNoWSE.ShowExceptionEvent -= pokazBlad;
			};
			// The initial state treats the ticket stored in the database as valid unless it equals
			// the model's blocked ticket. A stored ticket equal to ZablokowanyBilet gives false,
			// which leaves only message recovery enabled, and only for users with the receive
			// right.
			UstawBiletKomunikacji(!new DBWrapper.Komunikacja.DBKomKlient().PobierzBilet().Equals(KomunikacjaModelu.Instance.ZablokowanyBilet));
		}

		private void UstawBiletKomunikacji(bool wazny)
		{
			// Send and receive each need a valid ticket and the matching right. Recovery needs
			// only the receive right, so it stays usable while the ticket is blocked.
			uiCommandManager.Commands["_uiWyslij"].IsEnabled = wazny && DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Komunikacja_Wiadomosc.Wysylanie);
			uiCommandManager.Commands["_uiOdbierz"].IsEnabled = wazny && DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Komunikacja_Wiadomosc.Odbieranie);
			uiCommandManager.Commands["_uiOdzyskajWiadomosci"].IsEnabled = DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Komunikacja_Wiadomosc.Odbieranie);
		}

		private void Komunikacja_CommandClick(object sender, CommandEventArgs e)
		{
			IKomunikacjaMng komunikacja = KomunikacjaModelu.Instance.KomunikacjaMng;
			// The wait cursor is reset in finally, even when an action throws.
			Cursor = Cursors.WaitCursor;
			try
			{
				switch (e.Command.Key)
				{
					case "_uiWyslij":
						if (komunikacja.Wyslij())
							Informuj("Wysłano wiadomości: " + komunikacja.iNumOfSent + ".");
						// The tree is refreshed after send, receive and recovery, whether or not
						// the action reported success.
						KomunikacjaModelu.Instance.OnRefreshTree();
						break;
					case "_uiOdbierz":
						if (KomunikacjaModelu.Instance.Odbierz())
							Informuj("Odebrano wiadomości: " + komunikacja.iNumOfRecived + ".");
						KomunikacjaModelu.Instance.OnRefreshTree();
						break;
					case "_uiNowaWiadomosc":
						using (Widok.Komunikacja.ImportFilePackageForm okno = new Widok.Komunikacja.ImportFilePackageForm())
							if (okno.ShowDialog(this) == DialogResult.OK)
								BestiaObjectViewer.DisplayObject(okno.PaczkaKomunikacyjna);
						break;
					case "_uiTestujPolaczenie":
						KomSerwSettings ustawienia = new KomSerwSettings();
						object czas = komunikacja.TestujPolaczenie(ustawienia, false);
						// A null result means the connection failed. Any other value is shown to
						// the user as the server time.
						if (czas == null)
							MessageBox.Show(this, "Nie można połączyć się z serwerem komunikacyjnym " + ustawienia.Url + ".", "Komunikacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							Informuj("Połączono z serwerem komunikacyjnym " + ustawienia.Url + ".\nCzas serwera: " + czas + ".");
						break;
					case "_uiUstawieniaKomunikacji":
						BestiaObjectViewer.DisplayObject(new KomSerwSettings());
						break;
					case "_uiOdzyskajWiadomosci":
						if (komunikacja.OdzyskajWiadomosci())
							Informuj("Odzyskano wiadomości.");
						KomunikacjaModelu.Instance.OnRefreshTree();
						break;
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void Informuj(string tekst)
		{
			MessageBox.Show(this, tekst, "Komunikacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
