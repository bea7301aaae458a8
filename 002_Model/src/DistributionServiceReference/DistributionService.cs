/*
 * Typed SOAP client for a remote distribution service. Each method packs its arguments into an
 * object array in parameter order and calls the inherited Invoke with the operation name. It then
 * casts the returned parts back to their types. A Naglowek object (Login, Haslo, Typ, Opis)
 * accompanies most calls. OkresDostepnyDoOtwarcia is a reply record. The CompletedEventArgs
 * classes wrap asynchronous results and rethrow a stored error or cancellation before any Result
 * is read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Model.DistributionServiceReference
{
    /// <summary>
    /// Klient serwisu dystrybucyjnego (ASMX, SOAP 1.1 document/literal). Adres ustawia
    /// KomunikacjaSD.Service z ustawień komunikacji (kon_SDUrl).
    /// </summary>
    [WebServiceBinding(Name = "DistributionServiceSoap", Namespace = DistributionService.Ns)]
    public class DistributionService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Ns prefixes every SOAPAction and is the namespace of the request and response elements.
        /// Changing it changes what the server receives on every call.
        /// </summary>
        public const string Ns = "http://tempuri.org/";

        /// <summary>
        /// The SOAPAction is Ns plus the operation name. Invoke returns the response parts in
        /// order, so element 0 is the bool return value.
        /// </summary>
        [SoapDocumentMethod(Ns + "SprawdzStanUslugi", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool SprawdzStanUslugi(Naglowek naglowek)
        {
            return (bool)Invoke("SprawdzStanUslugi", new object[] { naglowek })[0];
        }

        [SoapDocumentMethod(Ns + "ZmienStanUslugi", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void ZmienStanUslugi(Naglowek naglowek, bool wlacz)
        {
            // There is no return value, so Invoke's result is discarded. A server fault still
            // surfaces as a SoapException thrown by Invoke.
            Invoke("ZmienStanUslugi", new object[] { naglowek, wlacz });
        }

        [SoapDocumentMethod(Ns + "PobierzCzas", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public DateTime PobierzCzas()
        {
            // This is the only call that sends no Naglowek; the request carries an empty argument
            // array.
            return (DateTime)Invoke("PobierzCzas", new object[0])[0];
        }

        /// <summary>
        /// Paczki od dataOd (null: wszystkie) danego typu (null: każdego); produkcyjne albo testowe.
        /// </summary>
        [SoapDocumentMethod(Ns + "PobierzListePaczek", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public DataTable PobierzListePaczek(Naglowek naglowek, object dataOd, object typ, bool produkcyjne)
        {
            // dataOd and typ are typed object so that null can be sent. Casting a null reply to
            // DataTable yields null, while a reply of another type throws InvalidCastException.
            return (DataTable)Invoke("PobierzListePaczek", new object[] { naglowek, dataOd, typ, produkcyjne })[0];
        }

        [SoapDocumentMethod(Ns + "PobierzListePaczekPelna", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public DataTable PobierzListePaczekPelna(Naglowek naglowek, object typ)
        {
            // Same shape as PobierzListePaczek, but without the date and the production flag.
            return (DataTable)Invoke("PobierzListePaczekPelna", new object[] { naglowek, typ })[0];
        }

        /// <summary>
        /// Liczba paczek typu z nagłówka nowszych niż dataOstOdbioru.
        /// </summary>
        [SoapDocumentMethod(Ns + "SprawdzDaneDoOdebrania", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public int SprawdzDaneDoOdebrania(Naglowek naglowek, object dataOstOdbioru, bool produkcyjne)
        {
            // Unboxing to int throws if the reply is null, unlike the casts to reference types in
            // the other methods.
            return (int)Invoke("SprawdzDaneDoOdebrania", new object[] { naglowek, dataOstOdbioru, produkcyjne })[0];
        }

        /// <summary>
        /// Najnowszy słownik typu z nagłówka (skompresowany); token potwierdza pobranie.
        /// </summary>
        [SoapDocumentMethod(Ns + "PobierzSlownik", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] PobierzSlownik(Naglowek naglowek, out Guid token, out long wersja)
        {
            // With out parameters, Invoke returns the return value first and then each out value
            // in declaration order. Index 0 is the base64-decoded bytes, 1 is token and 2 is
            // wersja. Both out values are unboxed, so their runtime types must match exactly.
            object[] wynik = Invoke("PobierzSlownik", new object[] { naglowek });
            token = (Guid)wynik[1];
            wersja = (long)wynik[2];
            return (byte[])wynik[0];
        }

        [SoapDocumentMethod(Ns + "WyslijSlownik", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool WyslijSlownik(Naglowek naglowek, [XmlElement(DataType = "base64Binary")] byte[] dane, long wersja, bool zastap)
        {
            // The byte array travels as base64 text inside the XML. wersja and zastap go as plain
            // elements, and the bool reply is element 0.
            return (bool)Invoke("WyslijSlownik", new object[] { naglowek, dane, wersja, zastap })[0];
        }

        [SoapDocumentMethod(Ns + "WyslijPaczke", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool WyslijPaczke(Naglowek naglowek, [XmlElement(DataType = "base64Binary")] byte[] dane, long wersja)
        {
            // Same pattern as WyslijSlownik without zastap: base64 payload plus version, bool
            // reply at element 0.
            return (bool)Invoke("WyslijPaczke", new object[] { naglowek, dane, wersja })[0];
        }

        [SoapDocumentMethod(Ns + "PobierzPaczkeWykonawcy", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] PobierzPaczkeWykonawcy(Naglowek naglowek, Guid idPaczki)
        {
            // The package chosen by idPaczki comes back base64-encoded and is decoded into the
            // returned array.
            return (byte[])Invoke("PobierzPaczkeWykonawcy", new object[] { naglowek, idPaczki })[0];
        }

        [SoapDocumentMethod(Ns + "UsunPaczkeWykonawcy", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool UsunPaczkeWykonawcy(Naglowek naglowek, Guid idPaczki)
        {
            return (bool)Invoke("UsunPaczkeWykonawcy", new object[] { naglowek, idPaczki })[0];
        }

        [SoapDocumentMethod(Ns + "ZmienStatusPaczki", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool ZmienStatusPaczki(Naglowek naglowek, Guid idPaczki, int status)
        {
            // status is sent as a plain int; the bool reply is element 0.
            return (bool)Invoke("ZmienStatusPaczki", new object[] { naglowek, idPaczki, status })[0];
        }

        [SoapDocumentMethod(Ns + "ZatwierdzPobranie", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public bool ZatwierdzPobranie(Guid token)
        {
            // Takes only the token, with no Naglowek. It is the counterpart to the token that
            // PobierzSlownik returns.
            return (bool)Invoke("ZatwierdzPobranie", new object[] { token })[0];
        }

        [SoapDocumentMethod(Ns + "UstawOkresDostepnyDoOtwarcia", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public void UstawOkresDostepnyDoOtwarcia(Naglowek naglowek, int rok, Guid okresID)
        {
            // Sends rok and okresID with the header and expects no reply value.
            Invoke("UstawOkresDostepnyDoOtwarcia", new object[] { naglowek, rok, okresID });
        }

        [SoapDocumentMethod(Ns + "PodajOkresDostepnyDoOtwarcia", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public OkresDostepnyDoOtwarcia PodajOkresDostepnyDoOtwarcia(Naglowek naglowek)
        {
            // XmlSerializer maps the reply element onto OkresDostepnyDoOtwarcia by property name.
            return (OkresDostepnyDoOtwarcia)Invoke("PodajOkresDostepnyDoOtwarcia", new object[] { naglowek })[0];
        }
    }

    /// <summary>
    /// Dane uwierzytelnienia i opis paczki przekazywane z każdym wywołaniem serwisu.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = DistributionService.Ns)]
    public class Naglowek
    {
        /// <summary>
        /// XmlSerializer writes public read-write properties, so these four auto-properties are
        /// what goes on the wire. A null string is left out of the element.
        /// </summary>
        public string Login { get; set; }
        public string Haslo { get; set; }
        public string Typ { get; set; }
        public string Opis { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = DistributionService.Ns)]
    public class OkresDostepnyDoOtwarcia
    {
        /// <summary>
        /// The property names are the element names XmlSerializer reads, so Okres_ID keeps its
        /// exact spelling.
        /// </summary>
        public int Rok { get; set; }
        public Guid Okres_ID { get; set; }
    }

    /// <summary>
    /// Base for all the async result classes below. It keeps the raw result array and exposes its
    /// first element through Wynik.
    /// </summary>
    public abstract class WynikCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        protected WynikCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        protected object Wynik()
        {
            // RaiseExceptionIfNecessary throws InvalidOperationException when the call was
            // cancelled, or TargetInvocationException wrapping the stored error. Result therefore
            // never yields a value from a failed call.
            RaiseExceptionIfNecessary();
            // Only element 0 is exposed. For PobierzSlownik this means the bytes are available but
            // token and wersja are not.
            return _results[0];
        }
    }

    /// <summary>
    /// Each subclass only fixes the cast of element 0. The internal constructors mean instances are
    /// created only inside this assembly.
    /// </summary>
    public class PobierzCzasCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzCzasCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public DateTime Result { get { return (DateTime)Wynik(); } }
    }

    public class PobierzListePaczekCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzListePaczekCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public DataTable Result { get { return (DataTable)Wynik(); } }
    }

    public class PobierzListePaczekPelnaCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzListePaczekPelnaCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public DataTable Result { get { return (DataTable)Wynik(); } }
    }

    public class PobierzPaczkeWykonawcyCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzPaczkeWykonawcyCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public byte[] Result { get { return (byte[])Wynik(); } }
    }

    public class PobierzSlownikCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PobierzSlownikCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public byte[] Result { get { return (byte[])Wynik(); } }
    }

    public class PodajOkresDostepnyDoOtwarciaCompletedEventArgs : WynikCompletedEventArgs
    {
        internal PodajOkresDostepnyDoOtwarciaCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public OkresDostepnyDoOtwarcia Result { get { return (OkresDostepnyDoOtwarcia)Wynik(); } }
    }

    public class SprawdzDaneDoOdebraniaCompletedEventArgs : WynikCompletedEventArgs
    {
        internal SprawdzDaneDoOdebraniaCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        /// <summary>
        /// Unboxing to int throws if element 0 is null, after any stored error has already been
        /// rethrown.
        /// </summary>
        public int Result { get { return (int)Wynik(); } }
    }

    public class SprawdzStanUslugiCompletedEventArgs : WynikCompletedEventArgs
    {
        internal SprawdzStanUslugiCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        /// <summary>
        /// Unboxing to bool has the same null behaviour as the int result above; the remaining bool
        /// results share it.
        /// </summary>
        public bool Result { get { return (bool)Wynik(); } }
    }

    public class UsunPaczkeWykonawcyCompletedEventArgs : WynikCompletedEventArgs
    {
        internal UsunPaczkeWykonawcyCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public bool Result { get { return (bool)Wynik(); } }
    }

    public class WyslijPaczkeCompletedEventArgs : WynikCompletedEventArgs
    {
        internal WyslijPaczkeCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public bool Result { get { return (bool)Wynik(); } }
    }

    public class WyslijSlownikCompletedEventArgs : WynikCompletedEventArgs
    {
        internal WyslijSlownikCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public bool Result { get { return (bool)Wynik(); } }
    }

    public class ZatwierdzPobranieCompletedEventArgs : WynikCompletedEventArgs
    {
        internal ZatwierdzPobranieCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public bool Result { get { return (bool)Wynik(); } }
    }

    public class ZmienStatusPaczkiCompletedEventArgs : WynikCompletedEventArgs
    {
        internal ZmienStatusPaczkiCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { }
        public bool Result { get { return (bool)Wynik(); } }
    }
}
