/*
 * Copies an Okres to and from XML through a flat XmlSerializer payload. The period type and period
 * ids travel as Guid text, and the year travels as an Int32. On load, every id field is parsed
 * with new Guid.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Model;
using Model.Common;
using Model.Administracja;
using Model.Helpers;

namespace Model.Sprawozdania.Serializacja
{
    /// <summary>
    /// Służy do serializowania obiektu Okres
    /// </summary>
    public class SerializatorOkres
    {
        #region Pola serializujące
	    /// <summary>
	    /// A null ID is written as an element marked nil instead of being omitted.
	    /// </summary>
	    [XmlElement(IsNullable = true)]
        public string ID;
	    public string TypOkresu_slo_ID;
        public Int32 oks_Rok;
	    public string Okres_slo_ID;
        #endregion

        public SerializatorOkres() { }


        #region Serializacja
        public static void ZapiszXmlZObiektu(Okres o, XmlWriter xml)
        {
            SerializatorOkres s = new SerializatorOkres();
            ZapiszXmlZObiektu(o, xml, s);
            XmlSerializer se = new XmlSerializer(typeof(SerializatorOkres));
            se.Serialize(xml, s);
        }

        protected static void ZapiszXmlZObiektu(Okres o, XmlWriter xml, SerializatorOkres s)
        {
            s.ID = o.ID.ToString();
            s.TypOkresu_slo_ID = o.TypOkresu.ToString();
            // The explicit cast means Rok must hold a value convertible to Int32.
            s.oks_Rok = (Int32)o.Rok;
            s.Okres_slo_ID = o.OkresSpr.ToString();
        }
        #endregion


        #region Deserializacja
        public static void ZaladujObiektZXmla(Okres o, XmlReader xml)
        {
            XmlSerializer se = new XmlSerializer(typeof(SerializatorOkres));
            SerializatorOkres s = (SerializatorOkres)se.Deserialize(xml);
            ZaladujObiektZXmla(o, xml, s);
        }

        /// <summary>
        /// Each string must be parseable Guid text, otherwise the Guid constructor throws and the
        /// Okres is left partly filled.
        /// </summary>
        protected static void ZaladujObiektZXmla(Okres o, XmlReader xml, SerializatorOkres s)
        {
            o.ID = new Guid(s.ID);
            o.TypOkresu = new Guid(s.TypOkresu_slo_ID);
            o.Rok = s.oks_Rok;
            o.OkresSpr = new Guid(s.Okres_slo_ID);
        }
        #endregion
    }
}
