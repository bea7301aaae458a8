/*
 * Turns a RokBazowy into XML and back through a small transfer object. Saving copies ID as a
 * string and Rok into a new SerializatorRokBazowy and lets XmlSerializer write it; loading
 * deserializes one and copies its fields back into the given object.
 */
using System;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Model.Common;
using Model.Administracja;

namespace Model.UchwalyWPF.Xml
{
	public class SerializatorRokBazowy
	{

		/// <summary>
		/// IsNullable = true writes a null ID as an element marked xsi:nil rather than leaving it
		/// out.
		/// </summary>
		[System.Xml.Serialization.XmlElement(IsNullable = true)]
		public String ID;
		
		
		public int Rok;


		public SerializatorRokBazowy()
		{
		}
        



		public static void ZapiszXmlZObiektu(RokBazowy rbz, System.Xml.XmlWriter xml)
		{
			SerializatorRokBazowy s = new SerializatorRokBazowy();
			ZapiszXmlZObiektu(rbz, xml, s);
			System.Xml.Serialization.XmlSerializer serializer = new
				System.Xml.Serialization.XmlSerializer(typeof(SerializatorRokBazowy));
			serializer.Serialize(xml, s);
		}


		protected static void ZapiszXmlZObiektu(RokBazowy rbz, System.Xml.XmlWriter xml, SerializatorRokBazowy s)
		{
			s.ID = rbz.ID.ToString();
			s.Rok = rbz.Rok;
		}



		public static void ZaladujObiektZXmla(RokBazowy rbz, System.Xml.XmlReader xml)
		{
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SerializatorRokBazowy));
			SerializatorRokBazowy s = (SerializatorRokBazowy)serializer.Deserialize(xml);
			ZaladujObiektZXmla(rbz, xml, s);
		}


		protected static void ZaladujObiektZXmla(RokBazowy rbz, System.Xml.XmlReader xml, SerializatorRokBazowy s)
		{
			// new Guid throws ArgumentNullException for a null ID and FormatException for
			// malformed text.
			rbz.ID = new Guid(s.ID);
			rbz.Rok = s.Rok;
		}




    }
}
