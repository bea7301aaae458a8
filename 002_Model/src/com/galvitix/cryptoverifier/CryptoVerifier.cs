/*
 * Wraps a SOAP web service in two blocking calls. GetToken exchanges a login and password for a
 * session token. VerifyCertificate sends that token, a DER certificate and a date, and returns a
 * status plus a message. Both calls go through the base class Invoke, which serializes the
 * arguments in the order given and returns the response parts as an object array. The two
 * event-args classes hold result arrays of the same shape for completion events and expose them
 * only after checking for an error or a cancellation.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Model.com.galvitix.cryptoverifier
{
    /// <summary>
    /// Klient usługi weryfikacji certyfikatów (SOAP 1.1 document/literal). Adres ustawia wołający.
    /// </summary>
    [WebServiceBinding(Name = "CryptoVerifierSoap", Namespace = CryptoVerifier.Ns)]
    public class CryptoVerifier : SoapHttpClientProtocol
    {
        /// <summary>
        /// Serves as the XML namespace of the request and response elements and as the prefix of
        /// each SOAPAction, which is this value followed by the method name.
        /// </summary>
        public const string Ns = "http://galvitix.com/";

        /// <summary>
        /// Token sesji dla kolejnych weryfikacji.
        /// </summary>
        [SoapDocumentMethod(Ns + "GetToken", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public string GetToken(string login, string password)
        {
            // The response array holds the return value first, so element 0 is the token string.
            return (string)Invoke("GetToken", new object[] { login, password })[0];
        }

        /// <summary>
        /// Stan certyfikatu (DER) na podany dzień; message opisuje wynik.
        /// </summary>
        [SoapDocumentMethod(Ns + "VerifyCertificate", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public VerificationStatus VerifyCertificate(string token, [XmlElement(DataType = "base64Binary")] byte[] certificate, DateTime date, out string message)
        {
            // The object order must match the web method's parameters. In the response array the
            // return value is at index 0 and the out parameter is at index 1.
            object[] wynik = Invoke("VerifyCertificate", new object[] { token, certificate, date });
            message = (string)wynik[1];
            return (VerificationStatus)wynik[0];
        }
    }

    public class GetTokenCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal GetTokenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public string Result
        {
            get
            {
                // Throws when the operation failed or was cancelled, so the array is read only
                // after a successful call.
                RaiseExceptionIfNecessary();
                return (string)_results[0];
            }
        }
    }

    public class VerifyCertificateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal VerifyCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public VerificationStatus Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (VerificationStatus)_results[0];
            }
        }

        public string message
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)_results[1];
            }
        }
    }
}
