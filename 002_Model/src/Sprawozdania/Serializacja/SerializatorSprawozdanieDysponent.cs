using System;
using System.Xml.Serialization;
using System.Xml;
using Model.Sprawozdania;
using Model.Common;

namespace Model.Sprawozdania.Serializacja
{
    /// <summary>
    /// Serializuje klasę <see cref="SprawozdanieDysponent"/> do pliku XML
    /// </summary>
    public class SerializatorSprawozdanieDysponent : SerializatorSprawozdanie
    {
        /// <summary>
        /// ID dysponenta dotacji związanym ze sprawozdaniem
        /// </summary>
        public string DysponentDotacji;

        /// <summary>
        /// Adds the grant dispenser ID to the base report fields.
        /// </summary>
        public SerializatorSprawozdanieDysponent()
            : base()
        {
        }
       
        /// <summary>
        /// Tworzy xml z obiektu
        /// </summary>
        /// <param name="rb">Referencja do obiektu domenowego</param>
        new public static void ZapiszXmlZObiektu(Sprawozdanie spr, XmlWriter xml)
        {
            // There is no refusal section here, unlike the base class, so the loader below does
            // not look for one.
            ZapiszXmlZObiektuDoPodpisania(spr, xml);
            ZapiszWyeksportowanyXml(spr, xml);
            spr.EksportXMLPodpisy(xml);
        }

        new public static void ZapiszXmlZObiektuDoPodpisania(Sprawozdanie spr, XmlWriter xml)
        {
            SerializatorSprawozdanieDysponent s = new SerializatorSprawozdanieDysponent();
			xml.WriteStartElement("Sprawozdanie");
            xml.WriteAttributeString("Id", spr.PobierzIDForXml());
			ZapiszXmlZObiektu(spr, xml, s);
			XmlSerializer serializer = new XmlSerializer(typeof(SerializatorSprawozdanieDysponent));
			serializer.Serialize(xml, s);
			xml.WriteEndElement();
        }

        /// <summary>
        /// Tworzy xmla z referencji reprezentującej sprawozdanie
        /// </summary>
        /// <param name="spr">Referencja obiektu dziedziczącego po Sprawozdania</param>
        /// <param name="xml">Referencja do xml writera</param>
        /// <param name="s">Referencja do obiektu serializatora sprawozdania</param>
		new public static void ZapiszXmlZObiektu(Sprawozdanie spr, XmlWriter xml, SerializatorSprawozdanieDysponent s)
        {
            // The base fills the shared fields first. The dispenser ID is then added before the
            // caller serializes s.
            SerializatorSprawozdanie.ZapiszXmlZObiektu(spr, xml, s);
			// Written as Guid text. When loading, new Guid throws if this value is missing or
			// malformed.
			s.DysponentDotacji = ((SprawozdanieDysponent)spr).DysponentDotacjiID.ToString();
        }

        /// <summary>
        /// Tworzy obiekt domenowy z xmla
        /// </summary>
        /// <param name="spr">Referencja do obiektu</param>
        /// <param name="xml">Referencja do XmlReadera</param>
        new public static void ZaladujObiektZXmla(Sprawozdanie spr, XmlReader xml)
        {
            // Skips the opening wrapper, as in the base loader, before deserializing this
            // serializer's own element.
            if (xml.Name == "Sprawozdanie")
            {
                xml.Read();
            }
            XmlSerializer serializer = new XmlSerializer(typeof(SerializatorSprawozdanieDysponent));
            SerializatorSprawozdanieDysponent s = (SerializatorSprawozdanieDysponent)serializer.Deserialize(xml);
			ZaladujObiektZXmla(spr, xml, s);

            if (xml.Name == "Sprawozdanie")
            {
                // zaczyta węzeł zamknięcia Sprawozdanie
                xml.Read();
            }
            if (xml.Name == "WyeksportowanyXml")
            {
                spr.XmlHelper.WczytajWyeksportowanyXml(xml,spr);
            }
            if (xml.Name == "Podpisy")
            {
                spr.XmlHelper.WczytajPodpisy(xml,spr);
            }
        }

        /// <summary>
        /// Odwzorowuje na referencję na podstawie serializatora
        /// </summary>
        /// <param name="spr">Referencja obiektu dziedziczącego po Sprawozdania</param>
        /// <param name="xml">Referencja do xml readera</param>
        /// <param name="s">Referencja do obiektu serializatora sprawozdania</param>
        new public static void ZaladujObiektZXmla(Sprawozdanie spr, XmlReader xml, SerializatorSprawozdanieDysponent s)
        {
            SerializatorSprawozdanie.ZaladujObiektZXmla(spr, xml, s);
			((SprawozdanieDysponent)spr).DysponentDotacjiID = new Guid(s.DysponentDotacji);
        }

    }
}
