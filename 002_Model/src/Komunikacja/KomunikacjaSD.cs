/*
 * Wraps calls to the distribution service proxy for the rest of the model: checking whether the
 * service is running, switching it on or off, reading the server time, listing, sending and
 * counting packages, and setting the period available for opening. Most operations build a fresh
 * proxy through Service(settings) and catch any failure into an out Exception, returning false,
 * null or -1. OpisBladuKomunikacji turns those exceptions into user messages. Odbierz runs the
 * startup sequence: configuration switch, service state, dictionary import and contractor package
 * download, in that order. Last receipt times per package type are read and written through a
 * local database wrapper.
 */
using System;
using System.Configuration;
using System.Xml;
using System.Data;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Net.Security;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using Model.Administracja;
using System.Net;
using Model.DistributionServiceReference;

namespace Model.Komunikacja
{
    /// <summary>
    /// Klasa służy do komunikacji z serwisem dystrybucyjnym
    /// </summary>
    public class KomunikacjaSD
    {
        /// <summary>
        /// Single shared instance, created on first access to Instance and reused after that.
        /// </summary>
        private static KomunikacjaSD _komunikacjaSD;
        /// <summary>
        /// Read only by OpisBladuKomunikacji: when true, that method rethrows the exception instead
        /// of building a message.
        /// </summary>
        private bool _throwExceptions;
        private bool _uslugaKomunikacji;
        /// <summary>
        /// Starts as true and is only read and written through AdresUrlChanged.
        /// </summary>
        private bool _adresUrlChanged = true;

        /// <summary>
        /// Prywatny konstruktor dostępny przez Instance
        /// </summary>
        private KomunikacjaSD()
        {
            // The database wrapper supplies the fallback server time and the last receipt times
            // per package type.
            _dbWrapper = new DBWrapper.Komunikacja.DBKomunikacjaSD();
        }

        /// <summary>
        /// Singleton
        /// </summary>
        public static KomunikacjaSD Instance
        {
            get
            {
                // Lazy creation without locking; every later call returns the same object.
                if (_komunikacjaSD == null)
                {
                    _komunikacjaSD = new KomunikacjaSD();
                }
                return _komunikacjaSD;
            }
        }
        /// <summary>
        /// Pole określa czy adres SD został zmieniony przez Comboa (dotyczy opcji, żeby uzyskać certyfikat i odpowiedni adres)
        /// </summary>
        public bool AdresUrlChanged
        {
            get { return _adresUrlChanged; }
            set { _adresUrlChanged = value; }
        }
        #region Robocze parametry sterujące poniżej

        private DBWrapper.Common.Kompresja _kompresjaUtil;
        private DBWrapper.Komunikacja.DBKomunikacjaSD _dbWrapper;
        public DBWrapper.Common.Kompresja Kompresja
        {
            get
            {
                // The compression helper is created on first use and reused for every later send.
                if (_kompresjaUtil == null)
                {
                    _kompresjaUtil = new DBWrapper.Common.Kompresja();
                }
                return _kompresjaUtil;
            }
        }

        /// <summary>
        /// Uruchamia mechanizmy komunikacji z SD
        /// </summary>
        public bool AktywnaKomunikacjaSD
        {
            get
            {
                // Unlike TestowaniePaczekSD, this read is not guarded, so a missing or non-boolean
                // AktywnaKomunikacjaSD key makes the getter throw.
                AppSettingsReader appsettings = new AppSettingsReader();
                return (bool)appsettings.GetValue("AktywnaKomunikacjaSD", typeof(bool));
            }
        }

        /// <summary>
        /// Testuje paczki i użytkownika
        /// Gdy użytkownik testujący wysyła paczkę do SD - w tym parametrze paczka jest zapisywana do innego katalogu niż USER_ID
        /// W trakcie komunikacji z poziomu stanowiska wykonawcy - Nazwa katalogu to Login lub usertest. Dzięki temu rozdzielamy paczki wdrożeniowców, testerów od paczek tych na produkcji
        /// </summary>
        public bool TestowaniePaczekSD
        {
            get
            {
                try
                {
                    AppSettingsReader appsettings = new AppSettingsReader();
                    return (bool)appsettings.GetValue("TestowaniePaczekSD", typeof(bool));
                }
                catch (Exception)
                {
                    // Any failure while reading the setting, such as a missing key, is treated as
                    // test mode off.
                    return false;
                }
            }
        }
        #endregion

        #region Operacje SD

        /// <summary>
        /// Pobiera czas serwera
        /// </summary>
        /// <returns></returns>
        public bool PobierzCzas(out DateTime czas)
        {
            try
            {
                KomSerwSettings settings = new KomSerwSettings();
                DistributionService service = KomunikacjaSD.Instance.Service(settings);
                // This path builds default settings and does not take the caller's.
                czas = (DateTime)service.PobierzCzas();
            }
            catch (Exception ex)
            {
                // On any failure the local last synchronisation time is returned instead. The
                // false result lets callers tell it apart from a real server time. If this
                // database call throws, the exception propagates.
                czas = _dbWrapper.PobierzCzasOstSynchronizacji();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Metoda pobiera listę dostępnych paczek na serwerze. Wykorzystywana w aplikacji SD
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public DataTable ListaPaczek(KomSerwSettings settings, out Exception exception)
        {
            // The null date and type are passed on to the service unchanged.
            return ListaPaczek(settings, null, null, out exception);
        }
        /// <summary>
        /// Metoda pobiera listę dostępnych paczek na serwerze - wykorzystywana w stanowisku wykonawcy
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="dataOd"></param>
        /// <param name="typ"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public DataTable ListaPaczek(KomSerwSettings settings, object dataOd, object typ, out Exception exception)
        {
            DataTable tab = null;
            try
            {
                // The last argument is the negation of TestowaniePaczekSD, so with test mode on it
                // is sent as false.
                tab = Instance.Service(settings).PobierzListePaczek(DistributionServiceHelper.Naglowek(settings), dataOd, typ, !TestowaniePaczekSD);
            }
            catch (Exception ex)
            {
                // The exception is handed back to the caller instead of being thrown, and the
                // method returns null.
                exception = ex;
                return null;
            }
            exception = null;
            return tab;
        }

        /// <summary>
        /// Pobieranie pełnej listy paczek 
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="typ"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public DataTable ListaPaczekPelna(KomSerwSettings settings, object typ, bool paczkiSlownikowe, out Exception exception)
        {
            DataTable tab = null;
            try
            {
                DistributionService service = Instance.Service(settings);
                object t = null;
                // The type sent depends only on paczkiSlownikowe: false sends "PW", true sends
                // null.
                if (!paczkiSlownikowe)
                {
                    t = "PW";
                }
                tab = service.PobierzListePaczekPelna(DistributionServiceHelper.Naglowek(settings), t);
            }
            catch (Exception ex)
            {
                exception = ex;
                return null;
            }
            exception = null;
            return tab;
        }

        /// <summary>
        /// Testuje domyślny serwer SD
        /// </summary>
        public bool Test(KomSerwSettings settings, out Exception exception)
        {
            // Builds its own proxy instead of calling Service, so that a fixed timeout of 10000
            // can be set for a quick reachability probe.
            DistributionService service = new DistributionService();
            service.Timeout = 10000;
            service.Url = settings.SDUrl;
            // This changes a process-wide setting. The |= keeps any protocols that are already
            // enabled and adds TLS 1.2 for every later connection.
            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;

            try
            {
                // The boolean result is ignored, so this only checks that the call completes. A
                // reachable server that reports the service as stopped still gives true.
                service.SprawdzStanUslugi(DistributionServiceHelper.Naglowek(settings));
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
            exception = null;
            return true;
        }

        /// <summary>
        /// Zwraca czas ost odbioru dla danego typu paczki
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        public DateTime PobierzCzasOstOdbioru(string typ)
        {
            // Exact, case-sensitive match. "SRK", "SKB" and "PW" are the only accepted values;
            // "pw", null or any other string throws.
            if (typ == "SRK")
            {
                return _dbWrapper.PobierzCzasOstOdbioruSRK();
            }
            else if (typ == "SKB")
            {
                return _dbWrapper.PobierzCzasOstOdbioruSKB();
            }
            else if (typ == "PW")
            {
                return _dbWrapper.PobierzCzasOstOdbioruPW();
            }
            else
            {
                throw new Exception("Nieznany typ paczki SD");
            }
        }

        /// <summary>
        /// Ustawa czas ost odbioru danego typu paczki
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="ostCzasOdbioru"></param>
        public void UstawOstCzasOdbioru(string typ, DateTime ostCzasOdbioru)
        {
            // Same three type codes as PobierzCzasOstOdbioru; any other value throws before
            // anything is written.
            if (typ == "SRK")
            {
                _dbWrapper.UstawOstCzasOdbioruSRK(ostCzasOdbioru);
            }
            else if (typ == "SKB")
            {
                _dbWrapper.UstawOstCzasOdbioruSKB(ostCzasOdbioru);
            }
            else if (typ == "PW")
            {
                _dbWrapper.UstawOstCzasOdbioruPW(ostCzasOdbioru);
            }
            else
            {
                throw new Exception("Nieznany typ paczki SD");
            }
        }

        /// <summary>
        /// Metoda odbiera paczkę z serwisu dystrybucji
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool Odbierz(out string msg)
        {
            msg = String.Empty;
            // The application config switch is checked first. When it is off, a warning is logged
            // and the result is still success, so startup continues.
            if (!AktywnaKomunikacjaSD)
            {
                EventLog.Instance.LogEvent("W trakcie uruchamiania aplikacji nie zostały pobrane paczki ponieważ komunikacja z serwisem dystrybucyjnym została wyłączona w pliku konfiguracyjnym aplikacji (SOLTENORBestia.exe.config)", EventDomain.Komunikacja, EventType.Warning);
                return true;
            }

            KomSerwSettings settings = new KomSerwSettings();
            // Creating the proxy happens outside the try below, so a failure here propagates to
            // the caller.
            DistributionService service = Instance.Service(settings);

            //Sprawdzam, czy usługa jest włączona
            try
            {
                bool isRunning = service.SprawdzStanUslugi(DistributionServiceHelper.Naglowek(settings));
                if (!isRunning)
                {
                    // A service reported as stopped is not an error: nothing is downloaded and
                    // true is returned.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Only a failure of the state check produces false together with a message.
                msg = "Wystąpił błąd w trakcie uruchamiania aplikacji: '" + OpisBladuKomunikacji(ex) + "'";
                EventLog.Instance.LogEvent(msg, EventDomain.Komunikacja, EventType.Error);
                return false;
            }

            // A second switch, taken from the settings object, controls only the dictionary
            // import. Contractor packages below are still fetched when it is off.
            if (!settings.SDAktywnaKomunikacja)
            {
                EventLog.Instance.LogEvent("W trakcie uruchamiania aplikacji nie zostały pobrane ewentualne nowsze wersje słowników ponieważ wyłączono komunikacje z serwisem dystrybucyjnym.", EventDomain.Komunikacja, EventType.Warning);
            }
            else
            {
                // Both imports run only with the dictionary download permission. Control rules are
                // imported before regulations.
                if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_SerwisDystrybucyjny.PobieranieSlownikow))
                {
                    ListaRegulKontrolnych rk = new ListaRegulKontrolnych();
                    rk.ImportXMLZSD(false, true);

                    ListaRozporzadzen rozp = new ListaRozporzadzen();
                    rozp.ImportXMLZSD(false, true);
                }
            }

            //Pobieram paczki z wiadomościami dla wykonawcy, nowe słowniki
            if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_SerwisDystrybucyjny.PobieraniePaczekWykonawcy))
            {
                RejestrPaczekWykonawcySD rejestr = new RejestrPaczekWykonawcySD();
                int idPaczki;
                try
                {
                    // The returned package id is not used here.
                    rejestr.Odbierz(out idPaczki);
                }
                catch (Model.Administracja.Xml.XmlPaczkaRegulKontrolnychException ex)
                {
                    RejestrPaczekWykonawcySD rejestr2 = new RejestrPaczekWykonawcySD();
                    rejestr2.onDomainDialog(ex.Message, Model.Common.DomainDialog.MessageType.error);
                }
            }
            return true;
        }

        public string OpisBladuKomunikacji(Exception ex)
        {
            string msg = String.Empty;
            // A null exception gives an empty string.
            if (ex == null)
            {
                return msg;
            }
            if (_throwExceptions)
            {
                throw ex;
            }


            // The checks run in a fixed order and the first match wins. A WebException whose
            // status is none of those listed, such as ProtocolError, goes on to the authorisation
            // text check and then to the generic message.
            if (ex is WebException)
            {
                WebException webEx = (WebException)ex;
                {
                    if (webEx.Status == WebExceptionStatus.TrustFailure)
                    {
                        msg = "Nie można poprawnie zweryfikować certyfikatu serwera dystrybucyjnego.\nSkontaktuj się z administratorem.";
                        return msg;
                    }
                }
                {
                    if (webEx.Status == WebExceptionStatus.ConnectionClosed)
                    {
                        msg = "Połączenie z serwerem dystrybucyjnym zostało przerwane.\nSprawdź stan połączenia z internetem i spróbuj ponownie za jakiś czas.";
                        return msg;
                    }
                }
                if (webEx.Status == WebExceptionStatus.Timeout)
                {
                    msg = "Nie można się połączyć z serwerem dystrybucyjnym.\nSprawdź stan połączenia z internetem i spróbuj ponownie.";
                    return msg;
                }
                if (webEx.Status == WebExceptionStatus.NameResolutionFailure || webEx.Status == WebExceptionStatus.ProxyNameResolutionFailure)
                {
                    msg = "Nie można się połączyć z serwerem dystrybucyjnym.\nAdres serwera może nie być właściwy.\nSprawdź podany adres serwera dystrybucyjnego lub skontaktuj się z administratorem.";
                    return msg;
                }
            }
            {
                // Matches any exception, web or not, whose message contains the text "Błąd
                // autoryzacji".
                if (ex.Message.IndexOf("Błąd autoryzacji") != -1)
                {
                    msg = "Nie można się komunikować z serwerem dystrybucyjnym.\nBłąd autoryzacji.";
                    return msg;
                }
            }
            // Fallback: a generic line followed by the raw exception message.
            msg = "Wystapił nieoczekiwany błąd komunikacji.\n" + ex.Message;
            return msg;
        }
        /// <summary>
        /// Metoda sprawdza czy usługa została uruchomiona na serwerze SD
        /// Obsługa wyjątków przekazuje parametrem exception
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public bool SprawdzStan(KomSerwSettings settings, out Exception exception)
        {
            exception = null;
            // Proxy creation is outside the try, so its failures are thrown and not returned.
            DistributionService service = Instance.Service(settings);

            //Sprawdzam, czy usługa jest włączona
            try
            {
                bool isRunning = service.SprawdzStanUslugi(DistributionServiceHelper.Naglowek(settings));
                // False with a null exception means the service answered that it is not running.
                // False with an exception means the call failed.
                return isRunning;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public bool ZamienStan(bool wlacz, out Exception exception)
        {
            // Ignores any caller settings and always uses a freshly built KomSerwSettings.
            KomSerwSettings settings = new KomSerwSettings();
            DistributionService service = Instance.Service(settings);
            try
            {
                service.ZmienStanUslugi(DistributionServiceHelper.Naglowek(settings), wlacz);
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
            exception = null;
            return true;
        }

        /// <summary>
        /// Metoda ustawia okres dostępny do otwarcia
        /// </summary>
        /// <param name="okresID"></param>
        public bool ZmienOkresDostepnyDoOtwarcia(int rok, Guid okresID,  out Exception exception)
        {
            // Uses freshly built settings, like ZamienStan.
            KomSerwSettings settings = new KomSerwSettings();
            DistributionService service = Instance.Service(settings);
            try
            {
                service.UstawOkresDostepnyDoOtwarcia(DistributionServiceHelper.Naglowek(settings), rok, okresID);
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
            exception = null;
            return true;
        }

        public OkresDostepnyDoOtwarcia PodajOkresDostepnyDoOtwarcia(KomSerwSettings settings, out Exception exception)
        {
            exception = null;
            DistributionService service = Instance.Service(settings);
            try
            {
                // Any exception gives null with the exception set. A null result with a null
                // exception can only come from the service itself.
                return service.PodajOkresDostepnyDoOtwarcia(DistributionServiceHelper.Naglowek(settings));
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            return null;
        }


        #endregion

        /// <summary>
        /// Tworzy instancję nowego obiektu DistributionService
        /// </summary>
        /// <returns></returns>
        public DistributionService Service(KomSerwSettings settings)
        {
            // Every call returns a new proxy bound to settings.SDUrl. No timeout is set here, so
            // the proxy's default applies.
            DistributionService service = new DistributionService();
            service.Url = settings.SDUrl;

            // Same process-wide TLS 1.2 addition as in Test, repeated on every proxy creation.
            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
            return service;
        }

        /// <summary>
        /// Wysyła paczke wykonawcy
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="opis"></param>
        /// <param name="dane"></param>
        /// <param name="wersja"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public bool WyslijPaczkWykonawcy(KomSerwSettings settings, string opis, byte[] dane, long wersja, out Exception exception)
        {
            DistributionService service = Instance.Service(settings);
            // The header always carries the "PW" type and the caller's description.
            Naglowek naglowek = DistributionServiceHelper.Naglowek(settings, "PW", opis);
            // Compression runs before the try, so a null dane array or a compression failure is
            // thrown and not returned through exception. The compressed bytes, not the original
            // ones, are sent.
            MemoryStream ms = Instance.Kompresja.sKompresuj(new MemoryStream(dane));
            try
            {
                service.WyslijPaczke(naglowek, ms.ToArray(), wersja);
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
            exception = null;
            return true;
        }

        /// <summary>
        /// Sprawdza dane do odebrania z serwisu dystrybucyjnego
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="typ"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public int SprawdzDaneDoOdebrania(KomSerwSettings settings, string typ, object dataOstOdbioru, out Exception exception)
        {
            exception = null;
            DistributionService service = Instance.Service(settings);
            try
            {
                // The header carries the requested type. As in ListaPaczek, the last flag is the
                // negation of TestowaniePaczekSD.
                return service.SprawdzDaneDoOdebrania(DistributionServiceHelper.Naglowek(settings, typ), dataOstOdbioru, !TestowaniePaczekSD);
            }
            catch (Exception ex)
            {
                exception = ex;
                // -1 marks a failed call, so callers must check for it before treating the result
                // as the service's answer.
                return -1;
            }
        }

    }
}
