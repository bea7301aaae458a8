/*
 * Tracks which program instances are running and who is logged into them, through one lazily
 * created instance plus static methods. A program reports itself with ZglosAplikacje, which writes
 * its entry and subscribes to the DataBaseUpdater1 channel so that it reports again whenever
 * another program asks; WycofajAplikacje unsubscribes and removes the entry.
 * PodajIloscZalogowanychAplikacji broadcasts the question, deletes all entries, waits for answers,
 * then refreshes the user table and counts the entries.
 */
using System.Data;

namespace Model.Administracja
{
	/// <summary>
	/// Zarządza zalogowanymi użytkownikami oraz ilością aplikacji.
    /// Singleton
	/// </summary>
	public class ZalogowaniUzytkownicy: Common.Element
	{
        //klasa służąca do zarządzania uzytkownikami zalogowanymi w poszczególnysch aplikacjach
        //poniższa klasa implementuje wzorzec singleton
        private static ZalogowaniUzytkownicy _zalogowaniUzytkownicy;

        /// <summary>
        /// Created on first access; every later access returns the same object.
        /// </summary>
        public static ZalogowaniUzytkownicy Instance
        {
            get
            {
                if (_zalogowaniUzytkownicy == null)
                {
                    _zalogowaniUzytkownicy = new ZalogowaniUzytkownicy();
                }
                return _zalogowaniUzytkownicy;
            }

        }

        private System.Data.DataTable _tableUzytkownicy;

        /// <summary>
        /// The same DataTable for the object's whole life; OdswiezZalogowanychUzytkownikow clears
        /// and refills it in place.
        /// </summary>
        public System.Data.DataTable TableUzytkownicy
        {
            get
            {
                return _tableUzytkownicy;
            }
        }

        private DBWrapper.Administracja.DBDatabaseUpdate _dbWrapper;

       

        //konstruktor prywatny - tworzymy go tutaj, aby nie było możliwości utworzenia instancji klasy spoza singleton
        private ZalogowaniUzytkownicy()
        {
            //wywoływacz metod w bazie

            _dbWrapper = new DBWrapper.Administracja.DBDatabaseUpdate();

            _tableUzytkownicy = ((Velletec.Library.DbWrapper.AbstractMSSQLWrapper)_dbWrapper).GetExtendedTable("PodajZalogowanychUzytkownikow");
        }

       

        public void WyslijZapytanieOIloscZalogowanychAplikacji()
        {
            Common.Notifier.Instance.Notify(Common.NotifyChannels.DataBaseUpdater1);
            // Every entry is deleted right after the broadcast, so only programs that answer are
            // counted.
            ZalogowaniUzytkownicy._zalogowaniUzytkownicy.UsunInformacjeOZalogowanychAplikacjach();
            // This program does not hear its own question, so it reports in itself.
            if (_zgloszona)
                ZarejestrujAplikacje();
        }

        /// <summary>
        /// True from ZglosAplikacje until WycofajAplikacje; it keeps the handler from being
        /// attached twice and decides whether this program reports itself again.
        /// </summary>
        private static bool _zgloszona;

        /// <summary>
        /// Zgłasza ten program zalogowanego użytkownika w ad_ZalogowaneAplikacje i odtąd odpowiada
        /// zgłoszeniem na zapytanie innych programów (kanał DataBaseUpdater1).
        /// </summary>
        public static void ZglosAplikacje()
        {
            // Writes the entry on every call; only a call made while not yet reported attaches the
            // handler.
            ZarejestrujAplikacje();
            if (!_zgloszona)
                Common.Notifier.Instance.NotifiedFromOthers += new PelveVia.DbNotifier.NotifiedEventHandler(Notifier_NotifiedFromOthers);
            _zgloszona = true;
        }

        /// <summary>
        /// Koniec pracy programu: jego zgłoszenie znika z listy.
        /// </summary>
        public static void WycofajAplikacje()
        {
            if (!_zgloszona)
                return;
            // A new delegate for the same static method removes the one added earlier, because
            // delegates compare by method and target.
            Common.Notifier.Instance.NotifiedFromOthers -= new PelveVia.DbNotifier.NotifiedEventHandler(Notifier_NotifiedFromOthers);
            _zgloszona = false;
            new DBWrapper.Administracja.DBDatabaseUpdate().WyrejestrujAplikacje(new System.Guid(Common.Notifier.Instance.ApplicationID));
        }

        private static void Notifier_NotifiedFromOthers(object sender, PelveVia.DbNotifier.NotifierEventArgs args)
        {
            if (args.NotifiedChannels.Contains(Common.NotifyChannels.DataBaseUpdater1))
                ZarejestrujAplikacje();
        }

        private static void ZarejestrujAplikacje()
        {
            Velletec.Library.UserAccess.AclElements.AclUser uzytkownik = DBWrapper.ACL.Manager.Acl.LoggedUser;
            // Sends the notifier's ApplicationID, a fixed program name, the logged user's Id (or
            // null when no one is logged in) and the machine name.
            new DBWrapper.Administracja.DBDatabaseUpdate().ZarejestrujAplikacje(new System.Guid(Common.Notifier.Instance.ApplicationID),
                "Bestia", uzytkownik == null ? null : (object)uzytkownik.Id, System.Environment.MachineName);
        }

        /// <summary>
        /// Odświeża dane o zalogowanych użytkownikach.
        /// </summary>
        void OdswiezZalogowanychUzytkownikow()
        {
            _tableUzytkownicy.Clear();

            ((Velletec.Library.DbWrapper.AbstractMSSQLWrapper)_dbWrapper).FillExtendedTable(_tableUzytkownicy, "PodajZalogowanychUzytkownikow");
        }

        public void UsunInformacjeOZalogowanychAplikacjach()
        {
            _dbWrapper.UsunInformacjeOZalogowanychAplikacjach();
        }

        /// <summary>
        /// With wait, the pause is twice the notifier interval in whole seconds, e.g. 5000 ms gives
        /// 10 and thus 11 one-second steps; without wait the interval is taken as 1000, giving 3
        /// steps. Integer division drops the remainder, so 1500 ms counts as 1 second.
        /// </summary>
        public int PodajIloscZalogowanychAplikacji(bool wait)
        {
            WyslijZapytanieOIloscZalogowanychAplikacji();
            int interval = Model.Common.Notifier.Instance.Interval;
            if(!wait)
                interval = 1000;
            Model.Common.AbstractDomainClass.onProgressStart("Trwa odswieżanie", (interval/1000)*2, true, false);
			for(int i = 0; i <= ((interval/1000)*2); i++)
			{
                Model.Common.AbstractDomainClass.onProgressChanged(i, "");
                System.Threading.Thread.Sleep(1000);
			}
            // Refreshed only after the wait, so that the answers have had time to arrive.
            OdswiezZalogowanychUzytkownikow();
            Model.Common.AbstractDomainClass.onProgressStop();
            return IloscZalogowanychAplikacji;
        }

        public int IloscZalogowanychAplikacji
        {
            get
            {
                // Queried from the database on every read.
                return _dbWrapper.PodajIloscZalogowanychAplikacji();
            }
        }
	}

}
