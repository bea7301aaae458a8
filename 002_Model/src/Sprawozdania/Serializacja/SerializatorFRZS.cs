/*
 * Writes an FRZS Sprawozdanie to package XML and restores it from that XML, with the same flow as
 * the other report serializers. ZapiszXmlZObiektuDoPodpisania wraps an Id-attributed Sprawozdanie
 * element around the XmlSerializer payload. ZapiszXmlZObiektu then appends the exported XML,
 * optional signature refusals and signatures. Loading runs in the mirror order and fills
 * AgrJednostkiID only when the payload carries a non-empty value.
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
    public class SerializatorFRZS : SerializatorSprawozdanie
    {
        public String AgrJednostki;

        public SerializatorFRZS() { }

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

        public static void ZapiszXmlZObiektuDoPodpisania(Sprawozdanie spr, XmlWriter xml)
        {
            SerializatorFRZS s = new SerializatorFRZS();
            xml.WriteStartElement("Sprawozdanie");
            xml.WriteAttributeString("Id", spr.PobierzIDForXml());
            SerializatorSprawozdanie.ZapiszXmlZObiektu(spr, xml, s);

            // The cast throws InvalidCastException unless spr is an FRZS, so callers must pass
            // that subtype; the same applies to the cast on load.
            if (((FRZS)spr).AgrJednostkiID != DBNull.Value)
            {
                s.AgrJednostki = ((FRZS)spr).AgrJednostkiID.ToString();
            }

            XmlSerializer se = new XmlSerializer(typeof(SerializatorFRZS));
            se.Serialize(xml, s);

            xml.WriteEndElement();
            
        }

        /// <summary>
        /// Tworzy na podstawie danych z XML instancji SerializatorFRZS, a następnie uzupełnia pola klasy Sprawozdanie
        /// </summary>
        public static void ZaladujObiektZXmla(Sprawozdanie spr, XmlReader xml)
        {
            if (xml.Name == "Sprawozdanie")
            {
                xml.Read();
            }

            // Deserialize consumes the whole SerializatorFRZS element and leaves the reader on the
            // node after it.
            XmlSerializer se = new XmlSerializer(typeof(SerializatorFRZS));
            SerializatorFRZS s = (SerializatorFRZS)se.Deserialize(xml);
            SerializatorSprawozdanie.ZaladujObiektZXmla(spr, xml, s);

            if (s.AgrJednostki != null && s.AgrJednostki != string.Empty)
            {
                ((FRZS)spr).AgrJednostkiID = new Guid(s.AgrJednostki);
            }

            // This steps over the closing Sprawozdanie tag. Without it, the reader stays on that
            // tag and none of the sibling name checks below match.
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
                // The reader moves one node into OdmowyPodpisu before the helper runs and one node
                // on afterwards, before the Podpisy check.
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
