/*
 * Maps the XML reply of the entity search onto objects: the root element holds repeated dane
 * elements, and each one is read into a Dane whose public fields take the values of the child
 * elements with the same names.
 */
namespace Model.Administracja.ApiRegon.Struktury
{
    using System.Xml.Serialization;

    /// <summary>
    /// Odpowiedź DaneSzukajPodmioty usługi BIR 1.1: podmioty znalezione wg kryteriów.
    /// </summary>
    [XmlRoot("root", Namespace = "", IsNullable = false)]
    public class SzukajPodmiotyResponse
    {
        [XmlElement("dane")]
        public Dane[] dane;

        public class Dane
        {
            /// <summary>
            /// Every field is a string, so dates and codes arrive unparsed;
            /// DataZakonczeniaDzialalnosci, for example, stays text.
            /// </summary>
            public string Regon;
            public string Nip;
            public string StatusNip;
            public string Nazwa;
            public string Wojewodztwo;
            public string Powiat;
            public string Gmina;
            public string Miejscowosc;
            public string KodPocztowy;
            public string Ulica;
            public string NrNieruchomosci;
            public string NrLokalu;
            public string Typ;
            public string SilosID;
            public string DataZakonczeniaDzialalnosci;
            public string MiejscowoscPoczty;
            public string ErrorCode;
            public string ErrorMessagePl;
        }
    }
}
