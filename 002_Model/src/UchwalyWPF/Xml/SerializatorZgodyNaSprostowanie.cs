/*
 * Carries a ZgodaNaSprostowanie through XmlSerializer as two string fields. Writing copies the
 * domain values into a fresh instance and serializes it. Reading deserializes an instance and
 * copies its values back. The protected overloads do only the copy step between the object and the
 * serializer instance.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace Model.UchwalyWPF.Xml
{
    public class SerializatorZgodyNaSprostowanie
    {
        /// <summary>
        /// IsNullable makes a null field appear as an xsi:nil element instead of being left out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Pl_Id;
        [XmlElement(IsNullable = true)]
        public string Uwagi;
        public SerializatorZgodyNaSprostowanie() {}
        public static void ZapiszXmlZObiektu(ZgodaNaSprostowanie zs, XmlWriter xml)
        {
            SerializatorZgodyNaSprostowanie serializator = new SerializatorZgodyNaSprostowanie();
            ZapiszXmlZObiektu(zs, xml, serializator);
            XmlSerializer Ser = new XmlSerializer(typeof(SerializatorZgodyNaSprostowanie));
            Ser.Serialize(xml, serializator);
        }

        protected static void ZapiszXmlZObiektu(ZgodaNaSprostowanie zs, XmlWriter xml, SerializatorZgodyNaSprostowanie s)
        {
            s.Pl_Id = zs.Pl_Id.ToString();
            // A DBNull value leaves Uwagi null, so it is written as nil. Any other value must be a
            // string, or the cast throws.
            if (zs.Uwagi != DBNull.Value)
            {
                s.Uwagi = (string)zs.Uwagi;
            }
        }

        public static void ZaladujObiektZXmla(ZgodaNaSprostowanie zs, XmlReader xml)
        {
            XmlSerializer ser = new XmlSerializer(typeof(SerializatorZgodyNaSprostowanie));
            SerializatorZgodyNaSprostowanie serializator = (SerializatorZgodyNaSprostowanie)ser.Deserialize(xml);

            ZaladujObiektZXmla(zs, xml, serializator);
        }

        protected static void ZaladujObiektZXmla(ZgodaNaSprostowanie zs, XmlReader xml, SerializatorZgodyNaSprostowanie s)
        {
            // Pl_Id was written with Guid.ToString, so it parses back to the same Guid. A missing
            // or nil value makes the Guid constructor throw.
            zs.Pl_Id = new Guid(s.Pl_Id);
            // A nil Uwagi leaves the object's current value in place instead of resetting it.
            if (s.Uwagi != null)
            {
                zs.Uwagi = s.Uwagi;
            }
        }
    }
}
