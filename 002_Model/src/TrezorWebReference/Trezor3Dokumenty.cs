/*
 * SOAP client for the TREZOR document service, with the message, header and response types its
 * serializer needs. A caller fills naglowekValue with the system ID, login, password and document
 * code. It then calls przeslijDokument to send a document and sprawdzStatus with the returned
 * reference number to query it. Each call serializes the request object as the whole body and
 * reads back the matching response element. The CompletedEventArgs classes carry the results of
 * asynchronous calls.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Model.TrezorWebReference
{
    /// <summary>
    /// Klient usługi dokumentów systemu TREZOR (SOAP 1.1 document/literal, komunikaty przekazywane
    /// w całości, dane logowania w nagłówku SOAP). Adres: kon_TrezorUrl z ustawień komunikacji.
    /// </summary>
    [WebServiceBinding(Name = "Trezor3DokumentySoapBinding", Namespace = Trezor3Dokumenty.Ns)]
    public class Trezor3Dokumenty : SoapHttpClientProtocol
    {
        /// <summary>
        /// Shared by every request, response and header element, and used as the prefix of each
        /// SOAPAction.
        /// </summary>
        public const string Ns = "urn:trezor3dokumenty";

        /// <summary>
        /// The SoapHeader attributes below send this object as a header with each call.
        /// </summary>
        public naglowek naglowekValue { get; set; }

        [SoapHeader("naglowekValue")]
        [SoapDocumentMethod(Ns + "/przeslijDokument", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("przeslijDokumentResponse", Namespace = Ns)]
        public przeslijDokumentResponse przeslijDokument([XmlElement(Namespace = Ns)] przeslijDokument przeslijDokument)
        {
            // Invoke returns the output values, and index 0 is the response element.
            return (przeslijDokumentResponse)Invoke("przeslijDokument", new object[] { przeslijDokument })[0];
        }

        [SoapHeader("naglowekValue")]
        [SoapDocumentMethod(Ns + "/sprawdzStatus", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("sprawdzStatusResponse", Namespace = Ns)]
        public sprawdzStatusResponse sprawdzStatus([XmlElement(Namespace = Ns)] sprawdzStatus sprawdzStatus)
        {
            return (sprawdzStatusResponse)Invoke("sprawdzStatus", new object[] { sprawdzStatus })[0];
        }
    }

    [XmlType(AnonymousType = true, Namespace = Trezor3Dokumenty.Ns)]
    [XmlRoot(Namespace = Trezor3Dokumenty.Ns, IsNullable = false)]
    public class naglowek : SoapHeader
    {
        public string identyfikatorSystemu { get; set; }
        public string login { get; set; }
        public string haslo { get; set; }
        public string kodDokumentu { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Trezor3Dokumenty.Ns)]
    public class przeslijDokument
    {
        /// <summary>
        /// The bytes are written as base64 text inside the dokument element.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] dokument { get; set; }
    }

    /// <summary>
    /// status "Blad": Item to przeslijDokumentResponseBlad; inaczej numer referencyjny dokumentu.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Trezor3Dokumenty.Ns)]
    public class przeslijDokumentResponse
    {
        public string status { get; set; }

        /// <summary>
        /// The element name decides the type: "blad" becomes przeslijDokumentResponseBlad and
        /// "numerReferencyjny" becomes a string, so callers check the type or the status before
        /// casting.
        /// </summary>
        [XmlElement("blad", typeof(przeslijDokumentResponseBlad))]
        [XmlElement("numerReferencyjny", typeof(string))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Trezor3Dokumenty.Ns)]
    public class przeslijDokumentResponseBlad
    {
        public string kodBledu { get; set; }
        public string opisBledu { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Trezor3Dokumenty.Ns)]
    public class sprawdzStatus
    {
        public string numerReferencyjny { get; set; }
    }

    /// <summary>
    /// status "Blad": Items[0] to sprawdzStatusResponseBlad; inaczej numer referencyjny
    /// i status dokumentu.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Trezor3Dokumenty.Ns)]
    public class sprawdzStatusResponse
    {
        public string status { get; set; }

        /// <summary>
        /// Each item's element name is recorded at the same index in ItemsElementName. A reply
        /// carrying a reference number and a document status gives two items, named
        /// numerReferencyjny and statusDokumentu.
        /// </summary>
        [XmlElement("blad", typeof(sprawdzStatusResponseBlad))]
        [XmlElement("numerReferencyjny", typeof(string))]
        [XmlElement("statusDokumentu", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        /// <summary>
        /// The serializer fills this from XmlChoiceIdentifier rather than as an element of its own,
        /// and it must stay parallel to Items.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
    }

    /// <summary>
    /// The member names must match the element names listed on Items, because the serializer maps
    /// between them by name.
    /// </summary>
    [Serializable]
    [XmlType(IncludeInSchema = false, Namespace = Trezor3Dokumenty.Ns)]
    public enum ItemsChoiceType
    {
        blad,
        numerReferencyjny,
        statusDokumentu
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Trezor3Dokumenty.Ns)]
    public class sprawdzStatusResponseBlad
    {
        public string kodBledu { get; set; }
        public string opisBledu { get; set; }
    }

    public class pobierzDokumentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        /// <summary>
        /// Only this assembly can create these arguments.
        /// </summary>
        internal pobierzDokumentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        /// <summary>
        /// RaiseExceptionIfNecessary throws when the call failed or was cancelled, so index 0 is
        /// read only after a successful call.
        /// </summary>
        public byte[] Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (byte[])_results[0];
            }
        }
    }

    public class przeslijDokumentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal przeslijDokumentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public przeslijDokumentResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                // Same rule: the response is returned only when the call neither failed nor was
                // cancelled.
                return (przeslijDokumentResponse)_results[0];
            }
        }
    }

    public class sprawdzStatusCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal sprawdzStatusCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public sprawdzStatusResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                // Casts the first result to the status response after the same failure and
                // cancellation check.
                return (sprawdzStatusResponse)_results[0];
            }
        }
    }
}
