/*
 * Writes a BilansJednostkowy Sprawozdanie into a package XML stream and reads it back.
 * ZapiszXmlZObiektu writes four parts in order: the Sprawozdanie element from
 * ZapiszXmlZObiektuDoPodpisania, the exported XML, the signature refusals (only when
 * CzyDostepnaOdmowaPodpisu is set) and the signatures. ZaladujObiektZXmla walks the reader through
 * the same sequence and tests each element name once, so the parts must arrive in that order. The
 * AgrJednostkiID value travels as the AgrJednostki text field of the XmlSerializer payload.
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
    public class SerializatorBilansJednostkowy: SerializatorSprawozdanie
    {
        /// <summary>
        /// Holds AgrJednostkiID as text. It stays null when the id is DBNull, so XmlSerializer
        /// omits the element and the load side reads null.
        /// </summary>
        public String AgrJednostki;

        public SerializatorBilansJednostkowy() { }

        /// <summary>
        /// Serializuje obiekt do XmlWritera, używane do eksportu
        /// </summary>
        public static void ZapiszXmlZObiektu(Sprawozdanie spr, XmlWriter xml)
        {
            ZapiszXmlZObiektuDoPodpisania(spr, xml);
            SerializatorSprawozdanie.ZapiszWyeksportowanyXml(spr, xml);
            if (spr.CzyDostepnaOdmowaPodpisu)
            {
                SerializatorSprawozdanie.ZapiszXmlZObiektuOdmowy(spr, xml);
            }
            spr.EksportXMLPodpisy(xml);
        }

        /// <summary>
        /// Writes only the Sprawozdanie element. The exported XML and signature parts are added
        /// afterwards by ZapiszXmlZObiektu.
        /// </summary>
        public static void ZapiszXmlZObiektuDoPodpisania(Sprawozdanie spr, XmlWriter xml)
        {
            SerializatorBilansJednostkowy s = new SerializatorBilansJednostkowy();
            xml.WriteStartElement("Sprawozdanie");
            xml.WriteAttributeString("Id", spr.PobierzIDForXml());
            SerializatorSprawozdanie.ZapiszXmlZObiektu(spr, xml, s);

            // The property is compared by reference with DBNull.Value. Any other value is written
            // through ToString and must parse back with new Guid on load, which throws
            // FormatException if it cannot.
            if (((BilansJednostkowy)spr).AgrJednostkiID != DBNull.Value)
            {
                s.AgrJednostki = ((BilansJednostkowy)spr).AgrJednostkiID.ToString();
            }

            // s is serialized only after the base call and the id field have been filled.
            // XmlSerializer names the element after the type and writes it inside the still-open
            // Sprawozdanie element.
            XmlSerializer se = new XmlSerializer(typeof(SerializatorBilansJednostkowy));
            se.Serialize(xml, s);

            xml.WriteEndElement();
        }

        /// <summary>
        /// Tworzy na podstawie danych z XML instancji SerializatorBilansJednostkowy, a następnie uzupełnia pola klasy Sprawozdanie
        /// </summary>
        public static void ZaladujObiektZXmla(Sprawozdanie spr, XmlReader xml)
        {
            if (xml.Name == "Sprawozdanie")
            {
                xml.Read();
            }

            XmlSerializer se = new XmlSerializer(typeof(SerializatorBilansJednostkowy));
            SerializatorBilansJednostkowy s = (SerializatorBilansJednostkowy)se.Deserialize(xml);
            SerializatorSprawozdanie.ZaladujObiektZXmla(spr, xml, s);

            // An absent element gives null and an empty one gives an empty string; in both cases
            // AgrJednostkiID keeps its current value.
            if (s.AgrJednostki != null && s.AgrJednostki != string.Empty)
            {
                ((BilansJednostkowy)spr).AgrJednostkiID = new Guid(s.AgrJednostki);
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
