/*
 * Serializes an Rb28s Sprawozdanie for a package and reads it back, carrying the optional
 * DostepneGrupyParagrafow flag on top of the base fields. The write side emits the Sprawozdanie
 * element, the exported XML and the signatures. There is no signature-refusal part, and the reader
 * does not look for one. The reader also accepts packages whose payload element is the base
 * SerializatorSprawozdanie; those are loaded without the flag.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Model.Administracja;
using Model.Common;
using Model.Helpers;

namespace Model.Sprawozdania.Serializacja
{
    public class SerializatorRb28s : SerializatorSprawozdanie
    {
        /// <summary>
        /// XmlSerializer reads this Specified field: false suppresses the DostepneGrupyParagrafow
        /// element on write, and on read it is set true only when the element was present.
        /// XmlIgnore keeps the Specified field itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public Boolean DostepneGrupyParagrafowSpecified;
        public Boolean DostepneGrupyParagrafow;
        public SerializatorRb28s() { }


        /// <summary>
        /// Serializuje obiekt do XmlWritera, używane do eksportu
        /// </summary>
        public static void ZapiszXmlZObiektu(Sprawozdanie spr, XmlWriter xml)
        {
            ZapiszXmlZObiektuDoPodpisania(spr, xml);
            SerializatorSprawozdanie.ZapiszWyeksportowanyXml(spr, xml);
            spr.EksportXMLPodpisy(xml);
        }

        public static void ZapiszXmlZObiektuDoPodpisania(Sprawozdanie spr, XmlWriter xml)
        {
            SerializatorRb28s s = new SerializatorRb28s();
            xml.WriteStartElement("Sprawozdanie");
            xml.WriteAttributeString("Id", spr.PobierzIDForXml());
            SerializatorSprawozdanie.ZapiszXmlZObiektu(spr, xml, s);
            
            // The property is an object that may be DBNull or null. In both cases Specified stays
            // false and the element is omitted; any other value must be a Boolean for the cast.
            if (((Rb28s)spr).DostepneGrupyParagrafow != DBNull.Value && ((Rb28s)spr).DostepneGrupyParagrafow != null)
            {
                s.DostepneGrupyParagrafow = (Boolean)((Rb28s)spr).DostepneGrupyParagrafow;
                s.DostepneGrupyParagrafowSpecified = true;
            }
            else
            {
                s.DostepneGrupyParagrafowSpecified = false;
            }

            XmlSerializer se = new XmlSerializer(typeof(SerializatorRb28s));
            se.Serialize(xml, s);

            xml.WriteEndElement();
        }

        /// <summary>
        /// Tworzy na podstawie danych z XML instancji SerializatorRb28s, a następnie uzupełnia pola klasy Sprawozdanie
        /// </summary>
        public static void ZaladujObiektZXmla(Sprawozdanie spr, XmlReader xml)
        {
            if (xml.Name == "Sprawozdanie")
            {
                xml.Read();
            }

            //Ze względu na wsteczna kompatybilnosc dodane zostaly pola przerywajace. Jezeli rozpoczynamy odczyt poprzedniego pakietu podpowiadamy mu typu aby odczytal wszystko 
            //bezpiecznie.
            if (xml.Name == "SerializatorSprawozdanie")
            {
                // The element name is the type name because XmlSerializer uses it as the root
                // name, so a base-type payload must be read with the base-type serializer or
                // Deserialize throws.
                XmlSerializer se = new XmlSerializer(typeof(SerializatorSprawozdanie));
                SerializatorSprawozdanie s = (SerializatorSprawozdanie)se.Deserialize(xml);
                SerializatorSprawozdanie.ZaladujObiektZXmla(spr, xml, s);
            }
            else
            {
                XmlSerializer se = new XmlSerializer(typeof(SerializatorRb28s));
                SerializatorRb28s s = (SerializatorRb28s)se.Deserialize(xml);
                SerializatorSprawozdanie.ZaladujObiektZXmla(spr, xml, s);
                // When the element was absent, the Sprawozdanie keeps its current
                // DostepneGrupyParagrafow value instead of receiving false.
                if (s.DostepneGrupyParagrafowSpecified)
                {
                    ((Rb28s)spr).DostepneGrupyParagrafow = s.DostepneGrupyParagrafow;
                }
            }
            // This skips the closing Sprawozdanie tag so the reader can reach WyeksportowanyXml
            // and Podpisy, which are checked once each in that order.
            if (xml.Name == "Sprawozdanie")
            {
                xml.Read();
            }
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
