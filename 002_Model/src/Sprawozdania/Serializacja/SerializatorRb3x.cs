/*
 * Serializes an Rb3x Sprawozdanie to package XML and back. Beyond the base fields, it carries the
 * SymbolID, DzialID and RozdzialID values, but only when the Sprawozdanie's
 * CzyObslugaDzialRozdzialSymbol flag is set. The output has the Sprawozdanie element followed by
 * the exported XML and signatures, with no refusal part, and loading reads those three parts in
 * that order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Model.Administracja;
using Model.Common;
using Model.Helpers;
namespace Model.Sprawozdania.Serializacja
{
    public class SerializatorRb3x : SerializatorSprawozdanie
    {
        /// <summary>
        /// These three strings are filled only when CzyObslugaDzialRozdzialSymbol is true;
        /// otherwise they stay null and are omitted.
        /// </summary>
        public string SymbolJednostkiPozabud;
        public string Dzial;
        public string Rozdzial;
        public XmlDocumentList Pozycje3;

        public SerializatorRb3x() { }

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
            SerializatorRb3x s = new SerializatorRb3x();
            xml.WriteStartElement("Sprawozdanie");
            xml.WriteAttributeString("Id", spr.PobierzIDForXml());
            SerializatorSprawozdanie.ZapiszXmlZObiektu(spr, xml, s);

            // A DBNull id gives an empty string through ToString. It is written as an empty
            // element and skipped by the IsNullOrEmpty checks on load. A null id would throw
            // NullReferenceException here.
            if (((Rb3x)spr).CzyObslugaDzialRozdzialSymbol)
            {
                s.SymbolJednostkiPozabud = ((Rb3x)spr).SymbolID.ToString();
                s.Dzial = ((Rb3x)spr).DzialID.ToString();
                s.Rozdzial = ((Rb3x)spr).RozdzialID.ToString();
            }

            // The payload is serialized after the base call and the optional ids are set, so it
            // carries both.
            XmlSerializer se = new XmlSerializer(typeof(SerializatorRb3x));
            se.Serialize(xml, s);

            xml.WriteEndElement();
        }

        /// <summary>
        /// Tworzy na podstawie danych z XML instancji SerializatorRb3x, a następnie uzupełnia pola klasy Sprawozdanie
        /// </summary>
        public static void ZaladujObiektZXmla(Sprawozdanie spr, XmlReader xml)
        {
            // Deserialize below expects the SerializatorRb3x element, so the reader is first moved
            // off a Sprawozdanie start tag if it is on one.
            if (xml.Name == "Sprawozdanie")
            {
                xml.Read();
            }

            XmlSerializer se = new XmlSerializer(typeof(SerializatorRb3x));
            SerializatorRb3x s = (SerializatorRb3x)se.Deserialize(xml);
            SerializatorSprawozdanie.ZaladujObiektZXmla(spr, xml, s);
            // Reading depends on the receiving report's own flag, not on what the package holds.
            // If the flag is set but the fields are absent, the ids are left unset.
            if (((Rb3x)spr).CzyObslugaDzialRozdzialSymbol)
            {
                if (!string.IsNullOrEmpty(s.SymbolJednostkiPozabud)) ((Rb3x)spr).SymbolID = new Guid(s.SymbolJednostkiPozabud);
                if (!string.IsNullOrEmpty(s.Dzial)) ((Rb3x)spr).DzialID = new Guid(s.Dzial);
                if (!string.IsNullOrEmpty(s.Rozdzial)) ((Rb3x)spr).RozdzialID = new Guid(s.Rozdzial);
            }
            // After Deserialize, the reader may stand on the closing Sprawozdanie tag, which is
            // stepped over so the sibling checks can match.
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
