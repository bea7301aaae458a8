/*
 * Builds the navigation tree for the communication module and rebuilds it whenever the Komunikacja
 * singleton raises RefreshTree. Six branches are always added, in a fixed sequence. Two more
 * appear only when database checks find a problem or offline-sent items. A letter-register branch
 * appears only for a JST licence whose user passes the ACL check. Each branch item answers its
 * menu by returning a domain object, mostly a manager held by Komunikacja.Instance. The Problem
 * item reaches back into its owning Drzewko to run a repair step, which then rebuilds the whole
 * tree.
 */
using System;

namespace Model.Komunikacja.Drzewko
{
	/// <summary>
	/// Letter-register branch, added only for JST licences with register access; its only menu
	/// action opens a new register list.
	/// </summary>
	public class PozycjaRejestrPism : Model.Common.AbstractPozycjaDrzewka
	{

		public PozycjaRejestrPism()
		{
			Key = Guid.Empty;
			Nazwa = "Rejestr Pism";
			NazwaIkonki = "uzytkownicy.ico";
			MenuPozycji.Add(new Common.ElementMenu("Rejestr Pism", "pokaz", true));
		}

		/// <summary>
		/// Returns a new list for the "pokaz" key and null for a null element or any other key, so
		/// every call produces a fresh list.
		/// </summary>
		public override Model.Common.AbstractDomainClass WykonajMenu(Model.Common.ElementMenu elementMenu)
		{
			if (elementMenu != null)
			{
				if (elementMenu.Key == "pokaz")
				{
					return new Administracja.ListaRejestrPism();
				}
			}
			return null;
		}

	}

	/// <summary>
	/// Root of the communication tree; the content depends on database and licence state at the
	/// moment StworzDrzewko runs.
	/// </summary>
	public class Drzewko : Model.Common.AbstractDrzewko
	{
		private DBWrapper.Komunikacja.DBDrzewko _dbDrzewko;

		public Drzewko()
		{
			_dbDrzewko = new DBWrapper.Komunikacja.DBDrzewko();
			// Subscribing here lets the singleton trigger rebuilds; the singleton keeps a
			// reference to this tree for as long as the subscription stands.
			Komunikacja.Instance.RefreshTree += Komunikacja_RefreshTree;
		}

		#region Tworzenie drzewka

		public override void StworzDrzewko()
		{
			Model.Common.AbstractPozycjaDrzewka pozycja;

			pozycja = new PozycjaOdbiorcza();
			DodajGalaz(pozycja);

			pozycja = new PozycjaRobocza();
			DodajGalaz(pozycja);

			pozycja = new PozycjaNadawcza();
			DodajGalaz(pozycja);

			pozycja = new PozycjaWyslane();
			DodajGalaz(pozycja);

			pozycja = new PozycjaZaimportowane();
			DodajGalaz(pozycja);

			pozycja = new PozycjaZleZaimportowane();
			DodajGalaz(pozycja);

			// These database checks run on every rebuild, so the Problem and offline branches
			// appear or vanish as the data changes between refreshes.
			if (_dbDrzewko.CzyJestProblem())
			{
				pozycja = new PozycjaProblem();
				DodajGalaz(pozycja);
			}
			if (_dbDrzewko.CzySaWyslaneOffline())
			{
				pozycja = new PozycjaWyslaneOffline();
				DodajGalaz(pozycja);
			}

			// Both conditions must hold: a non-JST licence hides the branch even when the user has
			// register access.
			if ((Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST) &&
				DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_RejestrPism.Dostep))
			{
				DodajGalaz(new PozycjaRejestrPism());
			}
		}

		/// <summary>
		/// Called from PozycjaProblem's menu; after the confirmation pass over received items, it
		/// rebuilds the tree directly instead of waiting for the singleton's event.
		/// </summary>
		public void ProblemKomunikacji()
		{
			KomunikacjaMngNoWSE w = new KomunikacjaMngNoWSE();
			w.ZatwNieZatwPrzyOdbieraniu();
			Komunikacja_RefreshTree(null, null);
		}

		public event EventHandler BeforeRefresh;
		public event EventHandler AfterRefresh;

		/// <summary>
		/// Listeners get BeforeRefresh before the old branches are cleared and AfterRefresh after
		/// the new tree is built and change-notified; both events carry null EventArgs.
		/// </summary>
		void Komunikacja_RefreshTree(object sender, EventArgs e)
		{
			if (BeforeRefresh != null)
				BeforeRefresh(this, null);
			Wyczysc();
			StworzDrzewko();
			onDrzewkoChanged();
			if (AfterRefresh != null)
				AfterRefresh(this, null);
		}

		#endregion
	}

	public class PozycjaNadawcza : Model.Common.AbstractPozycjaDrzewka
	{
		public PozycjaNadawcza()
		{
			Nazwa = "Skrzynka nadawcza";
			MenuPozycji.Add(new Common.ElementMenu("Pokaż skrzynkę", "SkrzynkaNadawcza", true));
			NazwaIkonki = "skrzynka nadawcza.ico";

		}

		/// <summary>
		/// Ignores which menu element was chosen and always returns the shared outbox manager; the
		/// same pattern holds for the other mailbox items below.
		/// </summary>
		public override Model.Common.AbstractDomainClass
			WykonajMenu(Model.Common.ElementMenu elementMenu)
		{
			return Komunikacja.Instance.NadawczaMng;
		}

	}

	public class PozycjaOdbiorcza : Model.Common.AbstractPozycjaDrzewka
	{
		public PozycjaOdbiorcza()
		{
			Nazwa = "Skrzynka odbiorcza";
			MenuPozycji.Add(new Common.ElementMenu("Pokaż skrzynkę", "SkrzynkaOdbiorcza", true));
			NazwaIkonki = "skrzynka robocza.ico";
		}

		public override Model.Common.AbstractDomainClass
			WykonajMenu(Model.Common.ElementMenu elementMenu)
		{
			return Komunikacja.Instance.OdbiorczaMng;
		}

	}
	public class PozycjaProblem : Model.Common.AbstractPozycjaDrzewka
	{
		public PozycjaProblem()
		{
			Nazwa = "Problem";
			MenuPozycji.Add(new Common.ElementMenu("Rozwiąż problem", "Problem", true));
		}

		/// <summary>
		/// Relies on the item's Drzewko being the communication Drzewko; the cast throws if the
		/// item sits in any other tree type. Returns null because the action only repairs and
		/// refreshes, with nothing to open.
		/// </summary>
		public override Model.Common.AbstractDomainClass
			WykonajMenu(Model.Common.ElementMenu elementMenu)
		{
			((Drzewko)Drzewko).ProblemKomunikacji();
			return null;
		}

	}

	public class PozycjaRobocza : Model.Common.AbstractPozycjaDrzewka
	{
		public PozycjaRobocza()
		{
			Nazwa = "Skrzynka robocza";
			MenuPozycji.Add(new Common.ElementMenu("Pokaż skrzynkę", "SkrzynkaRobocza", true));
			NazwaIkonki = "skrzynka roboca.ico";
		}

		public override Model.Common.AbstractDomainClass
			WykonajMenu(Model.Common.ElementMenu elementMenu)
		{
			return Komunikacja.Instance.RoboczaMng;
		}

	}

	public class PozycjaWyslane : Model.Common.AbstractPozycjaDrzewka
	{
		public PozycjaWyslane()
		{
			Nazwa = "Elementy wysłane";
			MenuPozycji.Add(new Common.ElementMenu("Pokaż wysłane", "Wyslane", true));
			NazwaIkonki = "historia el wyslane.ico";

		}

		public override Model.Common.AbstractDomainClass
			WykonajMenu(Model.Common.ElementMenu elementMenu)
		{
			return Komunikacja.Instance.WyslaneMng;
		}

	}

	public class PozycjaWyslaneOffline : Model.Common.AbstractPozycjaDrzewka
	{
		public PozycjaWyslaneOffline()
		{
			Nazwa = "Wysłane offline";
			NazwaIkonki = "skrzynka roboca.ico";
			MenuPozycji.Add(new Common.ElementMenu("Pokaż wysłane", "Offline", true));
		}

		public override Model.Common.AbstractDomainClass
			WykonajMenu(Model.Common.ElementMenu elementMenu)
		{
			return Komunikacja.Instance.WyslaneOfflineMng;
		}
	}

	public class PozycjaZaimportowane : Model.Common.AbstractPozycjaDrzewka
	{
		public PozycjaZaimportowane()
		{
			Nazwa = "Elementy przetworzone";
			MenuPozycji.Add(new Common.ElementMenu("Pokaż przetworzone", "Zaimportowane", true));
			NazwaIkonki = "skrzynka zaimportowane.ico";

		}

		public override Model.Common.AbstractDomainClass
			WykonajMenu(Model.Common.ElementMenu elementMenu)
		{
			return Komunikacja.Instance.Zaimportowane;
		}

	}

	public class PozycjaZleZaimportowane : Model.Common.AbstractPozycjaDrzewka
	{
		public PozycjaZleZaimportowane()
		{
			Nazwa = "Elementy źle przetworzone";
			MenuPozycji.Add(new Common.ElementMenu("Pokaż źle przetworzone", "ZleZaimportowane", true));
			NazwaIkonki = "skrzynka zle zaimportowane.ico";
		}

		public override Model.Common.AbstractDomainClass
			WykonajMenu(Model.Common.ElementMenu elementMenu)
		{
			return Komunikacja.Instance.ZleZaimportowane;
		}
	}
}
