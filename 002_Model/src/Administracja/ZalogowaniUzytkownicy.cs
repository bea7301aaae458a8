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
        /// Lazy creation without a lock. Concurrent first access from several threads may create
        /// more than one instance.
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

            // The first user list is loaded during construction, so the first access to Instance
            // queries the database.
            _tableUzytkownicy = ((Velletec.Library.DbWrapper.AbstractMSSQLWrapper)_dbWrapper).GetExtendedTable("PodajZalogowanychUzytkownikow");
        }

       

        public void WyslijZapytanieOIloscZalogowanychAplikacji()
        {
            // This notifies other applications to report in. The old records are then deleted, so
            // only the applications that answer after this point are counted.
            Common.Notifier.Instance.Notify(Common.NotifyChannels.DataBaseUpdater1);
            ZalogowaniUzytkownicy._zalogowaniUzytkownicy.UsunInformacjeOZalogowanychAplikacjach();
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
        /// Blocks the calling thread for about (interval/1000)*2 seconds, or about 2 seconds when
        /// wait is false, so the others have time to reply. The loop runs n+1 times, one second
        /// each; with a 5000 ms interval that is 11 seconds.
        /// </summary>
        public int PodajIloscZalogowanychAplikacji(bool wait)
        {
            WyslijZapytanieOIloscZalogowanychAplikacji();
            int interval = Model.Common.Notifier.Instance.Interval;
            // With wait false, the interval is forced to 1000 ms, which gives a 2-step progress
            // bar.
            if(!wait)
                interval = 1000;
            Model.Common.AbstractDomainClass.onProgressStart("Trwa odswieżanie", (interval/1000)*2, true, false);
			for(int i = 0; i <= ((interval/1000)*2); i++)
			{
                Model.Common.AbstractDomainClass.onProgressChanged(i, "");
                System.Threading.Thread.Sleep(1000);
			}
            // The user list is refreshed only after the wait, so it reflects the new replies.
            OdswiezZalogowanychUzytkownikow();
            Model.Common.AbstractDomainClass.onProgressStop();
            return IloscZalogowanychAplikacji;
        }

        public int IloscZalogowanychAplikacji
        {
            get
            {
                return _dbWrapper.PodajIloscZalogowanychAplikacji();
            }
        }
	}

}
