/*
 * Serializes an FZZF Sprawozdanie into a package stream and deserializes it back. The write side
 * produces, in order, the Sprawozdanie element holding the SerializatorFZZF payload, the exported
 * XML, signature refusals when CzyDostepnaOdmowaPodpisu is true, and signatures. The read side
 * accepts the same order and skips any optional part whose element name does not match at the
 * point it is checked. AgrJednostkiID is the only subtype value carried beyond the base fields.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Model.Administracja;
using Model.Common;
using Model.Helpers;
using Model.Sprawozdania;

namespace Model.Sprawozdania.Serializacja
{
    public class SerializatorFZZF : SerializatorSprawozdanie
    {
        public String AgrJednostki;

        public SerializatorFZZF() { }

        /// <summary>
        /// Serializuje obiekt do XmlWritera, używane do eksportu
        /// </summary>
        public static void ZapiszXmlZObiektu(Sprawozdanie spr, XmlWriter xml)
        {
            ZapiszXmlZObiektuDoPodpisania(spr, xml);
            SerializatorSprawozdanie.ZapiszWyeksportowanyXml(spr, xml);
            // Refusals are written only when the Sprawozdanie allows them. On load the
            // OdmowyPodpisu part is optional and is detected by its element name.
            if (spr.CzyDostepnaOdmowaPodpisu)
            {
                SerializatorSprawozdanie.ZapiszXmlZObiektuOdmowy(spr, xml);
            }
            spr.EksportXMLPodpisy(xml);
        }

        public static void ZapiszXmlZObiektuDoPodpisania(Sprawozdanie spr, XmlWriter xml)
        {
            SerializatorFZZF s = new SerializatorFZZF();
            xml.WriteStartElement("Sprawozdanie");
            xml.WriteAttributeString("Id", spr.PobierzIDForXml());
            SerializatorSprawozdanie.ZapiszXmlZObiektu(spr, xml, s);

            // A DBNull id leaves AgrJednostki null, and the element is then left out of the
            // payload.
            if (((FZZF)spr).AgrJednostkiID != DBNull.Value)
            {
                s.AgrJednostki = ((FZZF)spr).AgrJednostkiID.ToString();
            }

            XmlSerializer se = new XmlSerializer(typeof(SerializatorFZZF));
            se.Serialize(xml, s);

            xml.WriteEndElement();
        }

        /// <summary>
        /// Tworzy na podstawie danych z XML instancji SerializatorFZZF, a następnie uzupełnia pola klasy Sprawozdanie
        /// </summary>
        public static void ZaladujObiektZXmla(Sprawozdanie spr, XmlReader xml)
        {
            // Callers may pass the reader either on the Sprawozdanie start tag or already inside
            // it; the start tag is stepped over only when present.
            if (xml.Name == "Sprawozdanie")
            {
                xml.Read();
            }

            XmlSerializer se = new XmlSerializer(typeof(SerializatorFZZF));
            SerializatorFZZF s = (SerializatorFZZF)se.Deserialize(xml);
            SerializatorSprawozdanie.ZaladujObiektZXmla(spr, xml, s);

            // A non-empty value must be Guid text, because new Guid throws on anything else.
            if (s.AgrJednostki != null && s.AgrJednostki != string.Empty)
            {
                ((FZZF)spr).AgrJednostkiID = new Guid(s.AgrJednostki);
            }

            if (xml.Name == "Sprawozdanie")
            {
                xml.Read();
            }
            if (xml.Name == "WyeksportowanyXml")
            {
                spr.XmlHelper.WczytajWyeksportowanyXml(xml, spr);
            }
            if (xml.Name == "OdmowyPodpisu")
            {
                xml.Read();
                spr.XmlHelper.WczytajOdmowyPodpisow(xml, spr);
                xml.Read();
            }
            if (xml.Name == "Podpisy")
            {
                spr.XmlHelper.WczytajPodpisy(xml, spr);
            }
        }
    }
}
