using System;
using System.Xml.Serialization;

namespace Model.Uchwaly.Xml
{
    /// <summary>
	/// Serializator komponentu klasy RokBudzetowy oraz dane o obiektach RB dla których komponent wstawiony
	/// </summary>
	public class SerializatorRokBudzetowy
    {
        /// <summary>
        /// With IsNullable, a null ID is written as an element marked xsi:nil instead of being left
        /// out.
        /// </summary>
        [XmlElement(IsNullable=true)]
        public string ID;
        public int Rok;

        public SerializatorRokBudzetowy()
        {
        }

        /// <summary>
		/// Zapis stanu obeiku do strumienioa XML
		/// </summary>
		/// <param name="rb">Serializowany obiekt</param>
		/// <param name="xml">Stream XML</param>
		public static void ZapiszXmlZObiektu(RokBudzetowy rb, System.Xml.XmlWriter xml)
        {
            SerializatorRokBudzetowy serializer = new SerializatorRokBudzetowy();
            // Fields are copied before serialising. The protected overload does not use the
            // writer.
            ZapiszXmlZObiektu(rb, xml, serializer);

            XmlSerializer xs = new XmlSerializer(typeof(SerializatorRokBudzetowy));
            xs.Serialize(xml, serializer);
        }
        
        /// <summary>
		/// Zapis stanu obiektu do strumienia XML
		/// </summary>
		/// <param name="rb">Serializowany obiekt</param>
		/// <param name="s">Serializator obiektu</param>
		/// <param name="xml">Strumien XML</param>
		protected static void ZapiszXmlZObiektu(RokBudzetowy rb, System.Xml.XmlWriter xml, SerializatorRokBudzetowy s)
        {
            s.ID = rb.ID.ToString();
            s.Rok = rb.Rok;
        }

        /// <summary>
		/// Załadowanie informacji serializowanych do komponentu z XML
		/// </summary>
		/// <param name="rb">Serializowany obiekt RB</param>
		/// <param name="xml">Stream XML</param>
		public static void ZaladujObiektZXmla(RokBudzetowy rb, System.Xml.XmlReader xml)
        {
            XmlSerializer xs = new XmlSerializer(typeof(SerializatorRokBudzetowy));
            // The Deserialize call reads the element where the reader is positioned and moves the
            // reader past it.
            SerializatorRokBudzetowy serializer = (SerializatorRokBudzetowy)xs.Deserialize(xml);
            ZaladujObiektZXmla(rb, xml, serializer);
        }

        /// <summary>
		/// Załadowanie informacji serializowanych do komponentu z XML
		/// </summary>
		/// <param name="rb">Przwkształcony obiekt RB</param>
		/// <param name="s">serializator obiektu RB</param>
		/// <param name="xml">Strumien XML</param>
		protected static void ZaladujObiektZXmla(RokBudzetowy rb, System.Xml.XmlReader xml, SerializatorRokBudzetowy s)
        {
			// new Guid throws when the ID is null or empty, so a nil ID from the XML fails here.
			rb.ID = new Guid(s.ID);
            rb.Rok = s.Rok;
        }

    }
}
