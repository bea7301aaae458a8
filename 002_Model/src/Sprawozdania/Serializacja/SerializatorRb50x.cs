/*
 * Writes and reads an Rb50x report as XML, extending the dysponent serializer with the task kind
 * ID carried in CzescBudzetu and the optional paragraph-groups flag. Writing emits a Sprawozdanie
 * element holding the serialized fields, then the exported XML, then the signatures. Reading walks
 * the reader through that same sequence and leaves it past the parts it consumed.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using DBWrapper;
using Model.Common;
using Model.DaneSprawozdania;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using DBWrapper.Slowniki;


namespace Model.Sprawozdania.Serializacja
{
    /// <summary>
    /// XmlSerializer turns public field names into element names, so renaming a field changes the
    /// file format.
    /// </summary>
    public class SerializatorRb50x : SerializatorSprawozdanieDysponent
    {
        /// <summary>
        /// Wskazuje czy dostępne są grupy paragrafów dla danej Rb-50X
        /// </summary>
        [XmlIgnore]
        public bool DostepneGrupyParagrafowSpecified;

        /// <summary>
        /// Wskazuje czy dostępne są grupy paragrafów dla danej Rb-50X
        /// </summary>
        public bool DostepneGrupyParagrafow;

        /// <summary>
        /// Reprezentuje część zadania budżetowego z tabel słownikowych
        /// </summary>
        public string CzescBudzetu;

        public SerializatorRb50x() : base()
        {
        }

        /// <summary>
        /// Tworzy xml z obiektu
        /// </summary>
        /// <param name="rb">Referencja do obiektu domenowego</param>
        new public static void ZapiszXmlZObiektu(Sprawozdanie spr, System.Xml.XmlWriter xml)
        {
            // The order matters because ZaladujObiektZXmla reads the parts back in the same
            // sequence; unlike the base writer, no OdmowyPodpisu part is written.
            ZapiszXmlZObiektuDoPodpisania(spr, xml);
            ZapiszWyeksportowanyXml(spr, xml);
            spr.EksportXMLPodpisy(xml);
        }

        new public static void ZapiszXmlZObiektuDoPodpisania(Sprawozdanie spr, System.Xml.XmlWriter xml)
        {
            SerializatorRb50x s = new SerializatorRb50x();
            xml.WriteStartElement("Sprawozdanie");
            xml.WriteAttributeString("Id", spr.PobierzIDForXml());
            // Resolves to the dysponent serializer's three-argument overload, which fills the
            // common fields, the detail tables and DysponentDotacji before the Rb-50 fields are
            // added.
            ZapiszXmlZObiektu(spr, xml, s);

            s.CzescBudzetu = ((Rb50x)spr).RodzajZadaniaID.ToString();

            // The casts require spr to be both an Rb50x and a SprawozdanieGrupyParagrafow; a null
            // or DBNull flag leaves Specified false, so XmlSerializer omits the element.
            if (((SprawozdanieGrupyParagrafow)spr).DostepneGrupyParagrafow != System.DBNull.Value && ((SprawozdanieGrupyParagrafow)spr).DostepneGrupyParagrafow != null)
            {
                s.DostepneGrupyParagrafow = (bool)((SprawozdanieGrupyParagrafow)spr).DostepneGrupyParagrafow;
                s.DostepneGrupyParagrafowSpecified = true;
            }
            else
            {
                s.DostepneGrupyParagrafowSpecified = false;
            }

            // s is written as a child element named after the type, nested inside Sprawozdanie.
            XmlSerializer serializer = new XmlSerializer(typeof(SerializatorRb50x));
            serializer.Serialize(xml, s);
            xml.WriteEndElement();
        }

        /// <summary>
        /// Tworzy obiekt domenowy z xmla
        /// </summary>
        /// <param name="spr">Referencja do obiektu</param>
        /// <param name="xml">Referencja do XmlReader</param>
        new public static void ZaladujObiektZXmla(Sprawozdanie spr, System.Xml.XmlReader xml)
        {
            // Steps from the Sprawozdanie start tag onto the serializer's element so Deserialize
            // can consume it.
            if (xml.Name == "Sprawozdanie")
            {
                xml.Read();
            }
            XmlSerializer serializer = new XmlSerializer(typeof(SerializatorRb50x));
            SerializatorRb50x s = (SerializatorRb50x)serializer.Deserialize(xml);
            // Resolves to the dysponent overload, which maps the common fields and restores
            // DysponentDotacjiID.
            ZaladujObiektZXmla(spr, xml, s);

            // czesc budzetu

            if (s.CzescBudzetu != string.Empty)
            {
                ((Rb50x)spr).RodzajZadaniaID = new Guid(s.CzescBudzetu);
            }

            // XmlSerializer sets Specified only when the element was present, so a file without it
            // leaves the report's flag as it was.
            if (s.DostepneGrupyParagrafowSpecified)
            {
                ((SprawozdanieGrupyParagrafow)spr).DostepneGrupyParagrafow = s.DostepneGrupyParagrafow;
            }

            if (xml.Name == "Sprawozdanie")
            {
                // zaczyta węzeł zamknięcia Sprawozdanie
                xml.Read();
            }
            // Exported XML and signatures are both optional but must come in this order; no
            // OdmowyPodpisu element is handled here.
            if (xml.Name == "WyeksportowanyXml")
            {
                spr.XmlHelper.WczytajWyeksportowanyXml(xml, spr);
            }
            if (xml.Name == "Podpisy")
            {
                spr.XmlHelper.WczytajPodpisy(xml, spr);
            }
        }

    }
}
