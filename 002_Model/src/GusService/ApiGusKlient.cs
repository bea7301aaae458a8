/*
 * Sends report files to a TransGUS SOAP endpoint and checks that it can be reached. Either
 * constructor fixes the address and credentials. Each public call builds a fresh WCF client
 * through Klient and runs one operation through Wywolaj. The client is closed on success and
 * aborted on any failure, and a service fault becomes a plain Exception that carries the fault's
 * own message.
 */
using System;
using System.ServiceModel;
using Model.GusService;
using Model.Komunikacja;

namespace Model.Sprawozdania.ApiGus
{
    /// <summary>
    /// Wysyłka sprawozdań do GUS przez usługę TransGUS: adres, login i hasło z ustawień
    /// komunikacji (kon_Gus_*), uwierzytelnienie HTTP Basic.
    /// </summary>
    public class ApiGusKlient
    {
        private readonly string _url;
        private readonly string _login;
        private readonly string _haslo;

        /// <summary>
        /// Address and credentials are read once, here, so later changes to the settings do not
        /// reach this instance.
        /// </summary>
        public ApiGusKlient()
        {
            KomSerwSettings settings = new KomSerwSettings();
            _url = settings.GusUrl;
            _login = settings.GusLogin;
            _haslo = settings.GusHaslo;
        }

        public ApiGusKlient(string url, string login, string haslo)
        {
            _url = url;
            _login = login;
            _haslo = haslo;
        }

        private TransGusClient Klient()
        {
            if (string.IsNullOrEmpty(_url))
                throw new Exception("Nie podano adresu usługi TransGUS.");

            Uri adres = new Uri(_url);
            // An https address gets TLS with Basic credentials. Any other scheme sends Basic
            // credentials over plain HTTP, because TransportCredentialOnly adds no encryption.
            BasicHttpBinding binding = new BasicHttpBinding(adres.Scheme == Uri.UriSchemeHttps
                ? BasicHttpSecurityMode.Transport
                : BasicHttpSecurityMode.TransportCredentialOnly);
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            // Removes the default size limit on received messages, and lets a send take up to five
            // minutes.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.SendTimeout = TimeSpan.FromMinutes(5);
            // Adds TLS 1.2 to the process-wide protocol set and keeps the protocols already
            // enabled.
            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;

            TransGusClient klient = new TransGusClient(binding, new EndpointAddress(adres));
            klient.ClientCredentials.UserName.UserName = _login;
            klient.ClientCredentials.UserName.Password = _haslo;
            return klient;
        }

        /// <summary>
        /// Sprawdza połączenie i dane logowania (lista wydań do przesyłania).
        /// </summary>
        public void Test()
        {
            // A connection or login failure comes out as the exception thrown by Wywolaj; the
            // edition list is discarded.
            Wywolaj(k => k.getEditions(new getEditions { type = gusEditionType.UPLOAD }));
        }

        /// <summary>
        /// Przesyła plik; zwraca identyfikator nadany przez usługę.
        /// </summary>
        public string Wyslij(string nazwaPliku, byte[] dane)
        {
            setFileResponse odp = Wywolaj(k => k.setFile(new setFile { fileName = nazwaPliku, content = dane }));
            // A missing response gives null rather than an exception.
            return odp == null ? null : odp.@return;
        }

        private T Wywolaj<T>(Func<TransGusClient, T> operacja)
        {
            TransGusClient klient = Klient();
            try
            {
                T wynik = Model.RegonService.UslugaBIRzewnPublClient.Wywolaj(() => operacja(klient));
                klient.Close();
                return wynik;
            }
            catch (FaultException<TransGusException> ex)
            {
                klient.Abort();
                // Uses the service's own text from the fault detail, or the fault message when the
                // detail is absent or empty, and keeps the original fault as the inner exception.
                throw new Exception(ex.Detail != null && !string.IsNullOrEmpty(ex.Detail.message) ? ex.Detail.message : ex.Message, ex);
            }
            catch
            {
                klient.Abort();
                throw;
            }
        }
    }
}
