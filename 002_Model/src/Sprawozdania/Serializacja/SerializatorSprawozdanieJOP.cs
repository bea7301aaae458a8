/*
 * Serializes a SprawozdanieJOP to package XML and restores it, carrying the optional SymbolJOPID
 * as text on top of the base fields. The write path emits the Sprawozdanie element, the exported
 * XML and the signatures. The read path consumes them in that order. It also accepts packages
 * written with the base SerializatorSprawozdanie payload, which carry no SymbolJOP and leave
 * SymbolJOPID untouched.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Model.Administracja;
using Model.Common;
using Model.Helpers;

namespace Model.Sprawozdania.Serializacja
{
    public class SerializatorSprawozdanieJOP : SerializatorSprawozdanie
    {
        /// <summary>
        /// XmlSerializer's Specified pattern: false leaves SymbolJOP out of the XML, and on read it
        /// becomes true only if the SymbolJOP element was present. XmlIgnore stops the flag from
        /// being written as an element.
        /// </summary>
        [XmlIgnore]
        public Boolean SymbolJOPSpecified;
        public string SymbolJOP;
        public SerializatorSprawozdanieJOP() { }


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
            SerializatorSprawozdanieJOP s = new SerializatorSprawozdanieJOP();
            xml.WriteStartElement("Sprawozdanie");
            xml.WriteAttributeString("Id", spr.PobierzIDForXml());
            SerializatorSprawozdanie.ZapiszXmlZObiektu(spr, xml, s);

            // Both DBNull and null mark the symbol as not specified. Any other value is written
            // through ToString and must be Guid text for the reader.
            if (((SprawozdanieJOP)spr).SymbolJOPID != DBNull.Value && ((SprawozdanieJOP)spr).SymbolJOPID != null)
            {
                s.SymbolJOP = ((SprawozdanieJOP)spr).SymbolJOPID.ToString();
                s.SymbolJOPSpecified = true;
            }
            else
            {
                s.SymbolJOPSpecified = false;
            }

            XmlSerializer se = new XmlSerializer(typeof(SerializatorSprawozdanieJOP));
            se.Serialize(xml, s);

            xml.WriteEndElement();
        }

        /// <summary>
        /// Tworzy na podstawie danych z XML instancji SerializatorSprawozdanieJOP, a następnie uzupełnia pola klasy Sprawozdanie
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
                // Base-type payloads have the root element SerializatorSprawozdanie, so they need
                // a serializer of that type; reading one with the JOP serializer would throw.
                XmlSerializer se = new XmlSerializer(typeof(SerializatorSprawozdanie));
                SerializatorSprawozdanie s = (SerializatorSprawozdanie)se.Deserialize(xml);
                SerializatorSprawozdanie.ZaladujObiektZXmla(spr, xml, s);
            }
            else
            {
                XmlSerializer se = new XmlSerializer(typeof(SerializatorSprawozdanieJOP));
                SerializatorSprawozdanieJOP s = (SerializatorSprawozdanieJOP)se.Deserialize(xml);
                SerializatorSprawozdanie.ZaladujObiektZXmla(spr, xml, s);

                // Only a present element sets SymbolJOPID. The text is parsed with new Guid, which
                // throws on a value that is not Guid text, including an empty element.
                if (s.SymbolJOPSpecified)
                {
                    ((SprawozdanieJOP)spr).SymbolJOPID = new Guid(s.SymbolJOP);
                }
            }
            // This step past the closing Sprawozdanie tag is needed in both branches before the
            // optional parts can be recognised by name.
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
