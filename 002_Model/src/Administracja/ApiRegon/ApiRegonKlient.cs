/*
 * Wraps a SOAP client for the REGON business register service. The constructor resolves the
 * endpoint address and user key, falling back to the first communication-configuration row in the
 * database, then builds and opens the channel. Callers call Zaloguj first, which stores the
 * session id and attaches it as an HTTP "sid" header, then run lookups, then Wyloguj, which ends
 * the session and closes or aborts the channel, so further calls need Inicjalizacja again. Each
 * lookup fetches an XML string, deserializes it with XmlSerializer into a response structure and
 * turns service error codes into null or a flagged result. The legal-entity lookup can retry as a
 * local-unit lookup for 14-character numbers.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Model.RegonService;

using Model.Common;
using Model.EF;

using Model.Administracja.ApiRegon.Struktury;

namespace Model.Administracja.ApiRegon
{
    /// <summary>
    /// Klasa opakowująca podstawowe funkcje klienta serwisu Bazy Internetowej REGON.
    /// </summary>
    public class ApiRegonKlient : AbstractDomainClass
    {
        /// <summary>
        /// Generated service proxy. Every call to Inicjalizacja replaces it, and Wyloguj closes or
        /// aborts it.
        /// </summary>
        private UslugaBIRzewnPublClient ApiKlient { get; set; }
        /// <summary>
        /// Session id returned by Zaloguj. Wyloguj sends it back to end the session.
        /// </summary>
        private string SessionId { get; set; }
        
        /// <summary>
        /// Resolved service address used by Inicjalizacja. Its URI scheme picks the binding.
        /// </summary>
        private string EndpointAddress { get; set; }
        private string UserKey { get; set; }

        /// <summary>
        /// Passes null for both values, so both the address and the key come from the database
        /// configuration.
        /// </summary>
        public ApiRegonKlient() : this(null, null) { }

        /// <summary>
        /// Konstruktor przyjmuje adres serwisu i klucz użytkownika (w razie ich braku pobiera je z konfiguracji komunikacji) oraz tworzy klienta serwisu.
        /// </summary>
        public ApiRegonKlient(string endpointAddress, string userKey)
        {
            // Reads only the first configuration row, and First throws if the table is empty, so a
            // row must exist even when both arguments are given. A null or empty argument falls
            // back to the stored Regon_EndpointAddress or Regon_UserKey; a non-empty argument
            // wins.
            using (var context = new Model.EF.Entities(EF.Entities.ConnectionString))
            {
                var konfiguracja = context.KonfiguracjeKomunikacji.First();
                EndpointAddress = string.IsNullOrEmpty(endpointAddress) ? konfiguracja.Regon_EndpointAddress : endpointAddress;
                UserKey = string.IsNullOrEmpty(userKey) ? konfiguracja.Regon_UserKey : userKey;
            }

            // The channel is built and opened inside the constructor, so a malformed address,
            // which makes new Uri throw, fails the construction itself.
            Inicjalizacja();
        }

        public void Inicjalizacja()
        {
            // tworzenie klienta serwisu na podstawie adresu serwisu(pobranego z konfiguracji)
            Binding binding;
            // For example, an address with scheme https gets WSHttpBinding with transport
            // security, no client credential and MTOM encoding. Any other scheme, such as http,
            // takes the text-encoded custom binding below.
            if (new Uri(EndpointAddress).Scheme == Uri.UriSchemeHttps)
            {
                var wsBinding = new WSHttpBinding();
                wsBinding.Security.Mode = SecurityMode.Transport;
                wsBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                wsBinding.MessageEncoding = WSMessageEncoding.Mtom;
                binding = wsBinding;
            }
            else
            {
                // Plain HTTP (a service on this machine): the messages of WSHttpBinding (SOAP 1.2 with
                // WS-Addressing) as text. Under Mono WSHttpBinding leaves an ambient transaction open,
                // which breaks the next database connection, and writes no valid MTOM request.
                binding = new CustomBinding(new TextMessageEncodingBindingElement(MessageVersion.Soap12WSAddressing10, System.Text.Encoding.UTF8), new HttpTransportBindingElement());
            }

            // Open is called before returning, so the proxy is ready for Zaloguj.
            ApiKlient = new UslugaBIRzewnPublClient(binding, new EndpointAddress(EndpointAddress));
            ApiKlient.Open();
        }
        #region Metody klienta API REGON
        /// <summary>
        /// Loguje użytkownikia używając podanych danych autoryzacyjnych
        /// </summary>
        public bool Zaloguj()
        {
            try
            {
                // Logs in with the user key. The returned session id is kept so that Wyloguj can
                // close the same session.
                SessionId = ApiKlient.Zaloguj(UserKey);

                if (SessionId != string.Empty)
                {
                    // The scope makes a new OperationContext current on this thread for the
                    // proxy's channel. The HTTP request property stored on it adds the sid header
                    // to outgoing calls made while that context is current, which ties later
                    // lookups to the session. The scope is not disposed, so it stays current after
                    // Zaloguj returns.
                    new OperationContextScope(ApiKlient.InnerChannel);
                    var httpRequestProperty = new HttpRequestMessageProperty();
                    httpRequestProperty.Headers.Add("sid", SessionId);

                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;

                    return true;
                }
                else
                {
                    // An empty session id counts as a failed login and shows no dialog.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the transport or the service, becomes an error dialog and
                // false; nothing is rethrown.
                onDomainDialog("Podczas logowania się do Bazy Internetowej Regon wystąpił błąd. Komunikat błędu:\n" + ex.Message, DomainDialog.MessageType.error);
                return false;
            }
        }

        /// <summary>
        /// Metoda wylogowuje (zamyka) sesję klienta w systemie.
        /// </summary>
        public bool Wyloguj()
        {
            try
            {
                // Returns the service's own result for closing the session.
                return ApiKlient.Wyloguj(SessionId);
            }
            catch (Exception ex)
            {
                onDomainDialog("Podczas wylogowywania się z Bazy Internetowej Regon wystąpił błąd. Komunikat błędu:\n" + ex.Message, DomainDialog.MessageType.error);
                return false;
            }
            finally
            {
                // Runs after both success and failure. A faulted channel can only be aborted,
                // because Close on it would throw; otherwise it is closed gracefully. Afterwards
                // the proxy is unusable until Inicjalizacja builds a new one.
                if (ApiKlient.State == CommunicationState.Faulted)
                    ApiKlient.Abort();
                else
                    ApiKlient.Close();
            }
        }
        
        /// <summary>
        /// Na podstawie podanego numeru REGON metoda wyszukuje dane podmiotu.
        /// </summary>
        /// <param name="regon">9 cyfrowy numer REGON podmiotu do wyszukania</param>
        /// <returns>Zwraca dane w postaci obiektu zserializowanego do klasy SzukajPodmiotyResponse</returns>
        public SzukajPodmiotyResponse PodajDaneJednostki(string regon)
        {
            // Only the Regon search parameter is set, and the lookup goes through
            // DaneSzukajPodmioty rather than the full report used by the methods below.
            var pw = new ParametryWyszukiwania() { Regon = regon };

            string response;

            try
            {
                response = ApiKlient.DaneSzukajPodmioty(pw);
            }
            catch (Exception ex)
            { 
                // Unlike the report methods, this one has no safe or silent modes: every failure
                // is shown through onDomainDialog and yields null.
                onDomainDialog("Podczas pobierania danych z Bazy Internetowej Regon wystąpił błąd. Komunikat błędu:\n" + ex.Message, DomainDialog.MessageType.error);
                return null;
            }

            // An empty string is reported as an empty answer instead of being passed to the
            // deserializer.
            if (response == string.Empty)
            {
                onDomainDialog("Serwis Bazy Internetowej REGON zwrócił pustą wiadomość." ,DomainDialog.MessageType.error);
                return null; 
            }

            try
            {
                // The XML string is deserialized straight into SzukajPodmiotyResponse. Malformed
                // or mismatched XML throws here and becomes a dialog and null.
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(SzukajPodmiotyResponse));

                SzukajPodmiotyResponse ret;

                using (System.IO.StringReader reader = new System.IO.StringReader(response))
                {
                    ret = (SzukajPodmiotyResponse)serializer.Deserialize(reader);
                }
                return ret;
            }
            catch (Exception ex)
            {
                onDomainDialog("Podczas interpretowania pobranych danych z Bazy Internetowej Regon wystąpił błąd. Komunikat błędu:\n" + ex.Message, DomainDialog.MessageType.error);
                return null;
            }
        }
        
        /// <summary>
        /// Na podstawie podanego numeru REGON metoda wyszukuje dane podmiotu - osoby prawnej.
        /// </summary>
        /// <param name="regon">9 cyfrowy numer REGON podmiotu do wyszukania</param>
        /// <returns>Zwraca dane w postaci obiektu zserializowanego do klasy Bir11OsPrawnaResponse</returns>
        public Model.Administracja.ApiRegon.Struktury.Bir11OsPrawnaResponse PodajDaneOsobyPrawnej(string regon, out bool znaleziono, bool lubJednLokalnejOsPrawnej = true, bool safeMode = false, bool silentMode = true, bool onlyActive = false)
        {
            // znaleziono starts false. It is set true by a successful local-unit retry or on the
            // final success path.
            znaleziono = false;
            
            Bir11OsPrawnaResponse ret;

            string response;
            try
            {
                // Fetches the full BIR11OsPrawna report for the number as an XML string.
                response = ApiKlient.DanePobierzPelnyRaport(regon, "BIR11OsPrawna");
            }
            catch (Exception ex)
            {
                // safeMode decides whether failures are swallowed. With false, the original
                // exception is rethrown; with true, the method returns null and shows a message
                // only when silentMode is false. The same rule applies to deserialization below.
                if (safeMode)
                {
                    if (!silentMode)
                    { ShowErrorMessage("Podczas pobierania danych z Bazy Internetowej Regon wystąpił błąd. Komunikat błędu:\n" + ex.Message); }
                    return null;
                }
                else
                    throw;
            }

            // An empty response returns null in every mode, with no message.
            if (response == string.Empty) //zwrócenie pustej odpowiedzi
                return null;

            //interpretowanie otrzymanych danych
            try
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Bir11OsPrawnaResponse));

                using (System.IO.StringReader reader = new System.IO.StringReader(response))
                {
                    ret = (Bir11OsPrawnaResponse)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                if (safeMode)
                {
                    if (!silentMode)
                    { ShowErrorMessage("Podczas interpretowania pobranych danych z Bazy Internetowej Regon wystąpił błąd. Komunikat błędu:\n" + ex.Message); }
                    return null;
                }
                else
                    throw;
            }

            // Error code "4" for a 14-character number triggers a retry as a local unit of a legal
            // entity. For example, a 14-digit REGON not found as a legal entity is looked up with
            // the local-unit report. That retry is called with this call's safeMode, so its
            // errors are handled the same way.
            if (lubJednLokalnejOsPrawnej && !string.IsNullOrEmpty(ret.dane.ErrorCode) && ret.dane.ErrorCode.Equals("4") && regon.Trim().Length == 14)
            {
                // silentMode is forced to true for the retry, so its error messages are never
                // shown, whatever this call's silentMode is.
                var info = PodajDaneJednLokalnejOsPrawnej(regon, out znaleziono, safeMode, true);
                if (znaleziono)
                {
                    // The local unit's data is copied field by field into the legal-entity
                    // structure: Regon14 goes into Regon and the AdSiedz address fields into the
                    // plain address fields, so callers read one shape either way.
                    ret.dane.Regon = info.dane.Regon14;
                    ret.dane.Nazwa = info.dane.Nazwa;
                    ret.dane.DataRozpoczeciaDzialalnosci = info.dane.DataRozpoczeciaDzialalnosci;
                    ret.dane.DataWpisuDoRejestruEwidencji = info.dane.DataWpisuDoRejestruEwidencji;
                    ret.dane.DataPowstania = info.dane.DataPowstania;
                    ret.dane.DataWznowieniaDzialalnosci = info.dane.DataWznowieniaDzialalnosci;
                    ret.dane.DataZaistnieniaZmiany = info.dane.DataZaistnieniaZmiany;
                    ret.dane.DataZakonczeniaDzialalnosci = info.dane.DataZakonczeniaDzialalnosci;
                    ret.dane.DataZawieszeniaDzialalnosci = info.dane.DataZawieszeniaDzialalnosci;
                    ret.dane.DataSkresleniaZRegon = info.dane.DataSkresleniaZRegon;
                    ret.dane.DataWpisuDoRegon = info.dane.DataWpisuDoRegon;
                    ret.dane.NumerWRejestrzeEwidencji = info.dane.NumerWrejestrzeEwidencji;

                    ret.dane.Kraj = info.dane.AdSiedzKraj_Nazwa;
                    ret.dane.KrajSymbol = info.dane.AdSiedzKraj_Symbol;
                    ret.dane.Wojewodztwo = info.dane.AdSiedzWojewodztwo_Nazwa;
                    ret.dane.WojewodztwoSymbol = info.dane.AdSiedzWojewodztwo_Symbol;
                    ret.dane.Powiat = info.dane.AdSiedzPowiat_Nazwa;
                    ret.dane.PowiatSymbol = info.dane.AdSiedzPowiat_Symbol;
                    ret.dane.Gmina = info.dane.AdSiedzGmina_Nazwa;
                    ret.dane.GminaSymbol = info.dane.AdSiedzGmina_Symbol;
                    ret.dane.KodPocztowy = info.dane.AdSiedzKodPocztowy;
                    ret.dane.Miejscowosc = info.dane.AdSiedzMiejscowosc_Nazwa;
                    ret.dane.MiejscowoscSymbol = info.dane.AdSiedzMiejscowosc_Symbol;
                    ret.dane.MiejscowoscPoczty = info.dane.AdSiedzMiejscowoscPoczty_Nazwa;
                    ret.dane.MiejscowoscPocztySymbol = info.dane.AdSiedzMiejscowoscPoczty_Symbol;
                    ret.dane.Ulica = info.dane.AdSiedzUlica_Nazwa;
                    ret.dane.UlicaSymbol = info.dane.AdSiedzUlica_Symbol;
                    ret.dane.NumerNieruchomosci = info.dane.AdSiedzNumerNieruchomosci;
                    ret.dane.NumerLokalu = info.dane.AdSiedzNumerLokalu;
                    ret.dane.NietypoweMiejsceLokalizacji = info.dane.AdSiedzNietypoweMiejsceLokalizacji;

                    ret.dane.FormaFinansowaniaSymbol = info.dane.FormaFinansowania_Symbol;
                    ret.dane.FormaFinansowania = info.dane.FormaFinansowania_Nazwa;
                    ret.dane.OrganRejestrowy = info.dane.OrganRejestrowy_Nazwa;
                    ret.dane.OrganRejestrowySymbol = info.dane.OrganRejestrowy_Symbol;
                    ret.dane.RodzajRejestruEwidencji = info.dane.RodzajRejestruEwidencji_Nazwa;
                    ret.dane.RodzajRejestruEwidencjiSymbol = info.dane.RodzajRejestruEwidencji_Symbol;

                    // The error fields are copied too. The retry reports found only when its
                    // ErrorCode is empty, so this copy clears the code "4" and lets the check
                    // below pass on to success.
                    ret.dane.ErrorCode = info.dane.ErrorCode;
                    ret.dane.ErrorMessagePl = info.dane.ErrorMessagePl;
                }
            }

            // Code "4" is treated as not found, but the result is still returned, with the
            // requested number and a fixed notice text as the name, so callers must check
            // znaleziono rather than null. Any other code returns null, with a message only when
            // silentMode is false, whatever safeMode is. For example, a 9-digit number with code
            // "4" returns this flagged object, and so does a 14-digit number whose local-unit
            // retry also failed.
            if (!string.IsNullOrEmpty(ret.dane.ErrorCode))
            {
                if (ret.dane.ErrorCode.Equals("4"))
                {
                    znaleziono = false;
                    ret.dane.Regon = regon;
                    ret.dane.Nazwa = "Uwaga - brak REGON w GUS";
                    return ret;
                }
                else
                {
                    if (!silentMode)
                    { ShowErrorMessage("System API REGON zwrócił następujący błąd w trakcie poszukiwania podmiotu o numerze REGON " + regon + ": " + Environment.NewLine + ret.dane.ErrorMessagePl); }
                    return null;
                }
            }

            // onlyActive skips entities whose activity has ended.
            if (onlyActive && ret.dane.DataZakonczeniaDzialalnosci.HasValue)
                return null;

            znaleziono = true;
            return ret;
        }

        /// <summary>
        /// Convenience overload that discards znaleziono. Its lubJednLokalnejOsPrawnej default is
        /// false, unlike the main method's true, and onlyActive is always false. A call with only a
        /// number binds here, because the main method needs the out argument.
        /// </summary>
        public Bir11OsPrawnaResponse PodajDaneOsobyPrawnej(string regon, bool lubJednLokalnejOsPrawnej = false, bool safeMode = false, bool silentMode = true)
        {
            bool znaleziono;
            return PodajDaneOsobyPrawnej(regon, out znaleziono, lubJednLokalnejOsPrawnej, safeMode, silentMode);
        }

        /// <summary>
        /// Na podstawie podanego numeru REGON metoda wyszukuje dane jednostki lokalnej osoby prawnej.
        /// </summary>
        /// <param name="regon">14 cyfrowy numer REGON jednostki do wyszukania</param>
        /// <returns>Zwraca dane w postaci obiektu zserializowanego do klasy BIR11JednLokalnaOsPrawnejResponse</returns>
        public BIR11JednLokalnaOsPrawnejResponse PodajDaneJednLokalnejOsPrawnej(string regon, out bool znaleziono, bool safeMode = false, bool silentMode = true)
        {
            // Mirrors the legal-entity lookup but with the BIR11JednLokalnaOsPrawnej report. It
            // follows the same safeMode and silentMode rules, returns null on an empty response
            // and has no further fallback.
            znaleziono = false;

            BIR11JednLokalnaOsPrawnejResponse ret;

            string response;
            try
            {
                response = ApiKlient.DanePobierzPelnyRaport(regon, "BIR11JednLokalnaOsPrawnej");
            }
            catch (Exception ex)
            {
                if (safeMode)
                {
                    if (!silentMode)
                    { ShowErrorMessage("Podczas pobierania danych z Bazy Internetowej Regon wystąpił błąd. Komunikat błędu:\n" + ex.Message); }
                    return null;
                }
                else
                    throw;
            }

            if (response == string.Empty) //zwrócenie pustej odpowiedzi
                return null;

            //interpretowanie otrzymanych danych
            try
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(BIR11JednLokalnaOsPrawnejResponse));

                using (System.IO.StringReader reader = new System.IO.StringReader(response))
                {
                    ret = (BIR11JednLokalnaOsPrawnejResponse)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                if (safeMode)
                {
                    if (!silentMode)
                    { ShowErrorMessage("Podczas interpretowania pobranych danych z Bazy Internetowej Regon wystąpił błąd. Komunikat błędu:\n" + ex.Message); }
                    return null;
                }
                else
                    throw;
            }

            // Code "4" returns the object with Regon14 set to the requested number, the notice
            // name and znaleziono false. The legal-entity method relies on this, copying fields
            // only when znaleziono is true.
            if (!string.IsNullOrEmpty(ret.dane.ErrorCode))
            {
                if (ret.dane.ErrorCode.Equals("4"))
                {
                    znaleziono = false;
                    ret.dane.Regon14 = regon;
                    ret.dane.Nazwa = "Uwaga - brak REGON w GUS";
                    return ret;
                }
                else
                {
                    if (!silentMode)
                    { ShowErrorMessage("System API REGON zwrócił następujący błąd w trakcie poszukiwania podmiotu o numerze REGON " + regon + ": " + Environment.NewLine + ret.dane.ErrorMessagePl); }
                    return null;
                }
            }

            // Reached only with an empty ErrorCode, and the legal-entity fallback copies that
            // empty code back into its own result.
            znaleziono = true;
            return ret;
        }
        #endregion
    }
}
