using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Model.Komunikacja
{
    /// <summary>
    /// Wiadomość z jednym sprawozdaniem dysponenta do systemu TREZOR: w skrzynce treść to XML tej
    /// klasy (XmlSerializer), dane to dokument sprawozdania.
    /// </summary>
    public class PaczkaKomunikacyjnaTrezor
    {
        public string Nazwa { get; set; }

        public string Opis { get; set; }

        /// <summary>
        /// Kod dokumentu w systemie TREZOR (nagłówek wysyłki).
        /// </summary>
        public string KodDokumentu { get; set; }

        public byte[] DokumentDane { get; set; }

        public Guid SprawozdanieId { get; set; }

        public object DysponentId { get; set; }

        public string DysponentNazwa { get; set; }

        public string DysponentSymbol { get; set; }

        /// <summary>
        /// Pełna nazwa klasy sprawozdania (do odtworzenia go po wysłaniu).
        /// </summary>
        public string TypSprawozdania { get; set; }

        public PaczkaKomunikacyjnaTrezor() { }

        public PaczkaKomunikacyjnaTrezor(string nazwa, string opis, string kodDokumentu, byte[] dokumentDane)
        {
            Nazwa = nazwa;
            Opis = opis;
            KodDokumentu = kodDokumentu;
            DokumentDane = dokumentDane;
        }

        public string GetObjectXml()
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            StringBuilder output = new StringBuilder();
            using (XmlWriter xml = XmlWriter.Create(output, new XmlWriterSettings() { OmitXmlDeclaration = true }))
                serializer.Serialize(xml, this);
            return output.ToString();
        }
    }
}
