using System; 
using System.Xml;
using DBWrapper.Administracja;
using Model.Administracja;
using System.Xml.Serialization;
namespace Model.Common
{
    public class SerializatorJednostkaInformacje
    {
        /// <summary>
        /// Being a Guid, it always has a value, so the element is always written.
        /// </summary>
        [XmlElement(IsNullable=false )]
        public Guid JednostkaConstId; 

        [XmlElement(IsNullable=true)]
        public string Adresat;
        [XmlElement(IsNullable=true)]
        public string Adres;
        [XmlElement(IsNullable = true)]
        public string KodPocztowy; 
        [XmlElement(IsNullable=true)]
        public string Miejscowosc;
        [XmlElement(IsNullable=true)]
        public string Telefon;
        [XmlElement(IsNullable=true)]
        public string Fax;
        [XmlElement(IsNullable=true)]
        public string Email;
        [XmlElement(IsNullable=true)]
        public string Nip;
        [XmlElement(IsNullable=true)]
        public string Regon;
        [XmlElement(IsNullable=true)]
        public string OsobaKontaktowa;
        [XmlElement(IsNullable=true)]
        public string TelefonDoKontaktu;
        [XmlElement(IsNullable=true)]
        public string PrzewodniczacyRady;
        [XmlElement(IsNullable=true)]
        public string PrzewodniczacyZarzadu;
        [XmlElement(IsNullable=true)]
        public string Skarbnik;
        [XmlElement(IsNullable=true)]
        public string Kierownik;
        /// <summary>
        /// Neither mapping method below sets or reads this field.
        /// </summary>
        public XmlDocument Tabela;

        /// <summary>
        /// The protected overload does the field copying, then XmlSerializer writes the whole
        /// instance to the caller's writer. The writer is neither closed nor flushed here, and a
        /// new serializer is built on every call.
        /// </summary>
        public static void ZapiszXmlZObiektu(JednostkaInformacje jednostka, XmlWriter xml)
        {
            SerializatorJednostkaInformacje s = new SerializatorJednostkaInformacje();
            ZapiszXmlZObiektu(jednostka, xml, s);

            XmlSerializer serializer = new XmlSerializer(typeof(SerializatorJednostkaInformacje));
            serializer.Serialize(xml, s);

        }

        /// <summary>
        /// Empty or null source strings are skipped, so they stay null here and, because of
        /// IsNullable=true, serialize as nil elements. For example, Fax "" becomes &lt;Fax
        /// xsi:nil="true" /&gt;.
        /// </summary>
        protected static void ZapiszXmlZObiektu(JednostkaInformacje jednostka, XmlWriter xml, SerializatorJednostkaInformacje s)
        {
            s.JednostkaConstId = jednostka.JednostkaConstId; 

            if (!string.IsNullOrEmpty(jednostka.Adresat)) 
                s.Adresat = jednostka.Adresat;

            if (!string.IsNullOrEmpty(jednostka.Adres))
                s.Adres = jednostka.Adres; 
            if (!string.IsNullOrEmpty(jednostka.KodPocztowy))
              s.KodPocztowy = jednostka.KodPocztowy;
            if (!string.IsNullOrEmpty(jednostka.Miejscowosc))
              s.Miejscowosc = jednostka.Miejscowosc;
            if (!string.IsNullOrEmpty(jednostka.Telefon))
              s.Telefon = jednostka.Telefon;
            if (!string.IsNullOrEmpty(jednostka.Fax))
              s.Fax = jednostka.Fax; 
            if (!string.IsNullOrEmpty(jednostka.Email))
                s.Email = jednostka.Email; 
            if (!string.IsNullOrEmpty(jednostka.Nip))
                s.Nip = jednostka.Nip; 
            if (!string.IsNullOrEmpty(jednostka.Regon))
                s.Regon = jednostka.Regon; 
            if (!string.IsNullOrEmpty(jednostka.OsobaKontaktowa))
                s.OsobaKontaktowa = jednostka.OsobaKontaktowa;
            if (!string.IsNullOrEmpty(jednostka.TelefonDoKontaktu))
               s.TelefonDoKontaktu = jednostka.TelefonDoKontaktu;
            if (!string.IsNullOrEmpty(jednostka.PrzewodniczacyRady))
                 s.PrzewodniczacyRady = jednostka.PrzewodniczacyRady;
            if (!string.IsNullOrEmpty(jednostka.PrzewodniczacyZarzadu))
                s.PrzewodniczacyZarzadu = jednostka.PrzewodniczacyZarzadu;
            if (!string.IsNullOrEmpty(jednostka.Skarbnik))
                s.Skarbnik = jednostka.Skarbnik;
            if (!string.IsNullOrEmpty(jednostka.Kierownik))
                s.Kierownik = jednostka.Kierownik;

        }

        /// <summary>
        /// The passed jednostka is changed in place, not replaced. Deserialize reads the element
        /// from the reader first, then the protected overload copies the values across.
        /// </summary>
        public static void ZaladujObiektZXmla(JednostkaInformacje jednostka, XmlReader xml)
        {

            XmlSerializer serializer = new XmlSerializer(typeof(SerializatorJednostkaInformacje));
            SerializatorJednostkaInformacje result =
                (SerializatorJednostkaInformacje)serializer.Deserialize(xml);

            ZaladujObiektZXmla(jednostka, xml, result); 
        }

        /// <summary>
        /// The const ID is always overwritten, but text fields only when non-empty. For example, a
        /// target whose Email is "x" keeps "x" if the XML Email is nil or empty.
        /// </summary>
        protected static void ZaladujObiektZXmla(JednostkaInformacje jednostka, XmlReader xml, SerializatorJednostkaInformacje s)
        {

            
            jednostka.JednostkaConstId = s.JednostkaConstId;

            if (!string.IsNullOrEmpty(s.Adresat))
                jednostka.Adresat = s.Adresat;
            if (!string.IsNullOrEmpty(s.Adres))
                jednostka.Adres = s.Adres;
            if (!string.IsNullOrEmpty(s.KodPocztowy))
                jednostka.KodPocztowy = s.KodPocztowy;
            if (!string.IsNullOrEmpty(s.Miejscowosc))
                jednostka.Miejscowosc = s.Miejscowosc;
            if (!string.IsNullOrEmpty(s.Telefon))
                jednostka.Telefon = s.Telefon;
            if (!string.IsNullOrEmpty(s.Fax))
                jednostka.Fax = s.Fax;
            if (!string.IsNullOrEmpty(s.Email))
                jednostka.Email = s.Email;

            if (!string.IsNullOrEmpty(s.Nip))
                jednostka.Nip = s.Nip;
            if (!string.IsNullOrEmpty(s.Regon))
                jednostka.Regon = s.Regon;



            if (!string.IsNullOrEmpty(s.OsobaKontaktowa))
                jednostka.OsobaKontaktowa = s.OsobaKontaktowa;

            if (!string.IsNullOrEmpty(s.TelefonDoKontaktu))
                jednostka.TelefonDoKontaktu = s.TelefonDoKontaktu;
            if (!string.IsNullOrEmpty(s.PrzewodniczacyRady))
                jednostka.PrzewodniczacyRady = s.PrzewodniczacyRady;
            if (!string.IsNullOrEmpty(s.PrzewodniczacyZarzadu))
                jednostka.PrzewodniczacyZarzadu = s.PrzewodniczacyZarzadu;
            if (!string.IsNullOrEmpty(s.Skarbnik))
                jednostka.Skarbnik = s.Skarbnik;
            if (!string.IsNullOrEmpty(s.Kierownik))
                jednostka.Kierownik = s.Kierownik;
        }

    }
}
