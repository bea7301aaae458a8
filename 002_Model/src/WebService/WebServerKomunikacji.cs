/*
 * A SOAP 1.1 client proxy for the communication server, built on SoapHttpClientProtocol. Each
 * method sends its arguments under the operation name through Invoke and casts the first returned
 * element to the declared type. The operations cover a ticket exchange, server time, listing
 * message IDs, fetching and confirming messages, sending messages whole or in byte chunks, and
 * looking up a unit by key hash. RekordDanych is the message record, serialized in the same
 * namespace. The CompletedEventArgs classes wrap results of asynchronous calls and rethrow the
 * call's error when Result is read.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Model.WebService
{
    /// <summary>
    /// Klient serwera komunikacyjnego (ASMX, SOAP 1.1 document/literal). Adres ustawia wołający
    /// (Url z ustawień komunikacji albo adres serwera z licencji).
    /// </summary>
    [WebServiceBinding(Name = "WebServerKomunikacjiSoap", Namespace = WebServerKomunikacji.Ns)]
    public class WebServerKomunikacji : SoapHttpClientProtocol
    {
        /// <summary>
        /// One namespace is used for the SOAPAction, the request and response elements and
        /// RekordDanych. Changing it here changes what the client sends and expects.
        /// </summary>
        public const string Ns = "http://tempuri.org/";

        [SoapDocumentMethod(Ns + "PobierzBilet", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Guid PobierzBilet(Guid clientID)
        {
            // Invoke returns the response elements as an object array, with the return value at
            // index 0. The cast throws if that element has another type.
            return (Guid)Invoke("PobierzBilet", new object[] { clientID })[0];
        }

        [SoapDocumentMethod(Ns + "SprawdzBilet", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int SprawdzBilet(Guid clientID, [XmlElement(DataType = "base64Binary")] byte[] hash, Guid bilet)
        {
            return (int)Invoke("SprawdzBilet", new object[] { clientID, hash, bilet })[0];
        }

        [SoapDocumentMethod(Ns + "PobierzCzas", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public DateTime PobierzCzas()
        {
            return (DateTime)Invoke("PobierzCzas", new object[0])[0];
        }

        [SoapDocumentMethod(Ns + "PobierzIdWiadomosci", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public object[] PobierzIdWiadomosci(Guid clientID, [XmlElement(DataType = "base64Binary")] byte[] hash, DateTime czas)
        {
            // The returned items are untyped objects as deserialized; callers cast each one.
            return (object[])Invoke("PobierzIdWiadomosci", new object[] { clientID, hash, czas })[0];
        }

        [SoapDocumentMethod(Ns + "PobierzIdWyslanychDanych", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public object[] PobierzIdWyslanychDanych(Guid clientID, DateTime czas)
        {
            return (object[])Invoke("PobierzIdWyslanychDanych", new object[] { clientID, czas })[0];
        }

        [SoapDocumentMethod(Ns + "PobierzWiadomosc", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public RekordDanych PobierzWiadomosc(Guid guidWiadomosci)
        {
            return (RekordDanych)Invoke("PobierzWiadomosc", new object[] { guidWiadomosci })[0];
        }

        [SoapDocumentMethod(Ns + "PobierzWiadDlaDanych", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public RekordDanych PobierzWiadDlaDanych(Guid guidDanych)
        {
            return (RekordDanych)Invoke("PobierzWiadDlaDanych", new object[] { guidDanych })[0];
        }

        [SoapDocumentMethod(Ns + "PobierzDaneWiadomosciBezDIME", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] PobierzDaneWiadomosciBezDIME(Guid guidDanych, int pozycja, int ile)
        {
            // Downloads one chunk of message data, selected by pozycja and ile, which are passed
            // to the server as given.
            return (byte[])Invoke("PobierzDaneWiadomosciBezDIME", new object[] { guidDanych, pozycja, ile })[0];
        }

        [SoapDocumentMethod(Ns + "ZatwierdzPobranie", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void ZatwierdzPobranie(Guid guidWiadomosci)
        {
            // The operation has no return value, so the Invoke result is discarded.
            Invoke("ZatwierdzPobranie", new object[] { guidWiadomosci });
        }

        /// <summary>
        /// Zwraca czas przyjęcia, gdy dane przyszły w rekordzie; null, gdy serwer czeka na dane
        /// w porcjach (WyslijDaneWiadomosciBezDIME, potem ZatwierdzWyslanieWiadomosci).
        /// </summary>
        [SoapDocumentMethod(Ns + "WyslijWiadomosc", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public object WyslijWiadomosc(Guid clientID, [XmlElement(DataType = "base64Binary")] byte[] hash, RekordDanych rekord)
        {
            // The untyped result lets one call carry either a time or null; callers test for null
            // before casting.
            return Invoke("WyslijWiadomosc", new object[] { clientID, hash, rekord })[0];
        }

        [SoapDocumentMethod(Ns + "WyslijDaneWiadomosciBezDIME", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void WyslijDaneWiadomosciBezDIME(Guid guidDanych, [XmlElement(DataType = "base64Binary")] byte[] dane, int pozycja, bool pierwsza)
        {
            Invoke("WyslijDaneWiadomosciBezDIME", new object[] { guidDanych, dane, pozycja, pierwsza });
        }

        [SoapDocumentMethod(Ns + "ZatwierdzWyslanieWiadomosci", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public DateTime ZatwierdzWyslanieWiadomosci(Guid guidDanych)
        {
            // Closes a chunked send and returns a time from the server.
            return (DateTime)Invoke("ZatwierdzWyslanieWiadomosci", new object[] { guidDanych })[0];
        }

        /// <summary>
        /// Dla każdego identyfikatora wysłanych danych data odbioru albo null.
        /// </summary>
        [SoapDocumentMethod(Ns + "SprawdzDatyOdbioru", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public object[] SprawdzDatyOdbioru(object[] ids)
        {
            // Both the input and the output are untyped arrays.
            return (object[])Invoke("SprawdzDatyOdbioru", new object[] { ids })[0];
        }

        /// <summary>
        /// [identyfikator jednostki, nazwa, typ] jednostki o podanym skrócie klucza albo null.
        /// </summary>
        [SoapDocumentMethod(Ns + "PobierzDaneJSTNaPodstawieHashu", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public object[] PobierzDaneJSTNaPodstawieHashu([XmlElement(DataType = "base64Binary")] byte[] hash)
        {
            return (object[])Invoke("PobierzDaneJSTNaPodstawieHashu", new object[] { hash })[0];
        }

        [SoapDocumentMethod(Ns + "PobierzSlownikiDlaNowejJendostki", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public string PobierzSlownikiDlaNowejJendostki(Guid idJednostki)
        {
            return (string)Invoke("PobierzSlownikiDlaNowejJendostki", new object[] { idJednostki })[0];
        }
    }

    /// <summary>
    /// Wiadomość w postaci, w jakiej przechodzi przez serwer komunikacyjny.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = WebServerKomunikacji.Ns)]
    public class RekordDanych
    {
        /// <summary>
        /// XmlSerializer maps these public fields to elements by name, so renaming a field changes
        /// the element it reads and writes.
        /// </summary>
        public Guid DaneID;
        public Guid UserID;
        public string Opis;
        public int Status;
        /// <summary>
        /// DataPrzyjscia and DataOdbioru are typed as object, so they can be null.
        /// </summary>
        public object DataPrzyjscia;
        public string Nazwa;
        public string NazwaKlasy;
        public byte Podpis;
        [XmlElement(DataType = "base64Binary")]
        public byte[] Dane;
        public long Wersja;
        public string Zawartosc;
        public object[] lIDs;
        public object[] lDo;
        public Guid Od;
        public object DataOdbioru;
        public int DataSize;
    }

    /// <summary>
    /// Wyniki wywołań asynchronicznych (typy zdarzeń z Reference.cs).
    /// </summary>
    public abstract class WynikCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// The raw response elements; only index 0 is read.
        /// </summary>
        private readonly object[] _results;

        protected WynikCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        protected object Wynik()
        {
            // For a cancelled or failed call, RaiseExceptionIfNecessary from
            // AsyncCompletedEventArgs throws before the array is touched. A failure is wrapped in
            // TargetInvocationException; a cancellation throws InvalidOperationException.
            RaiseExceptionIfNecessary();
            return _results[0];
        }
    }

    public class PobierzBiletCompletedEventArgs : WynikCompletedEventArgs
    {
        /// <summary>
        /// Each derived class only casts the first result to its operation's return type. Their
        /// constructors are internal, so only this assembly creates them.
        /// </summary>
        internal PobierzBiletCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public Guid Result { get { return (Guid)Wynik(); } }
    }

    public class PobierzCzasCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzCzasCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public DateTime Result { get { return (DateTime)Wynik(); } }
    }

    public class PobierzDaneJSTNaPodstawieHashuCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzDaneJSTNaPodstawieHashuCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public object[] Result { get { return (object[])Wynik(); } }
    }

    public class PobierzDaneWiadomosciBezDIMECompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzDaneWiadomosciBezDIMECompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public byte[] Result { get { return (byte[])Wynik(); } }
    }

    public class PobierzDaneWiadomosciDIMECompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzDaneWiadomosciDIMECompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public byte[] Result { get { return (byte[])Wynik(); } }
    }

    public class PobierzIDNaPodstawieHashuCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzIDNaPodstawieHashuCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public Guid Result { get { return (Guid)Wynik(); } }
    }

    public class PobierzIdWiadomosciCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzIdWiadomosciCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public object[] Result { get { return (object[])Wynik(); } }
    }

    public class PobierzIdWyslanychDanychCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzIdWyslanychDanychCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public object[] Result { get { return (object[])Wynik(); } }
    }

    public class PobierzSlownikiDlaNowejJendostkiCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzSlownikiDlaNowejJendostkiCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public string Result { get { return (string)Wynik(); } }
    }

    public class PobierzWiadDlaDanychCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzWiadDlaDanychCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public RekordDanych Result { get { return (RekordDanych)Wynik(); } }
    }

    public class PobierzWiadomoscCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzWiadomoscCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public RekordDanych Result { get { return (RekordDanych)Wynik(); } }
    }

    public class SprawdzBiletCompletedEventArgs : WynikCompletedEventArgs
    {
        internal SprawdzBiletCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public int Result { get { return (int)Wynik(); } }
    }

    public class SprawdzDatyOdbioruCompletedEventArgs : WynikCompletedEventArgs
    {
        internal SprawdzDatyOdbioruCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public object[] Result { get { return (object[])Wynik(); } }
    }

    public class WyslijWiadomoscCompletedEventArgs : WynikCompletedEventArgs
    {
        internal WyslijWiadomoscCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        /// <summary>
        /// Kept as object, matching WyslijWiadomosc, since the value may be null.
        /// </summary>
        public object Result { get { return Wynik(); } }
    }

    public class ZatwierdzWyslanieWiadomosciCompletedEventArgs : WynikCompletedEventArgs
    {
        internal ZatwierdzWyslanieWiadomosciCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public DateTime Result { get { return (DateTime)Wynik(); } }
    }
}
