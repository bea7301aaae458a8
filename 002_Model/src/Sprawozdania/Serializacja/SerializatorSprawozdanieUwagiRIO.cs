/*
 * Converts an UwagiRIO to an XmlSerializer payload and back. Scalar values map to fields, and
 * optional ones use Specified flags or nullable elements. The UwagiPozycja DataTable is flattened
 * into the Tabela document through DataTableSerializer and a UTF-8 memory stream. On load, values
 * that were absent leave the matching UwagiRIO properties as they were, while the UwagiPozycja
 * rows are always replaced.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Model.Common;
using Model.Sprawozdania;

namespace Model.Sprawozdania.Serializacja
{
    /// <summary>
    /// Służy do serializowania obiektu UwagiRIO
    /// </summary>
    public class SerializatorSprawozdanieUwagiRIO 
    {
        /// <summary>
        /// Nullable elements are written even when the value is null, marked nil, so the element
        /// name is still present in the output.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Spr_Id;

        [XmlElement(IsNullable = true)]
        public string Uwagi;

        /// <summary>
        /// The date data type writes only the calendar date. The time of day is dropped, and a
        /// loaded value comes back at midnight.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime DataWyslaniaJST;
        /// <summary>
        /// Set only when the source date is not DBNull. When false, XmlSerializer omits
        /// DataWyslaniaJST, and on load it becomes true only if the element was present.
        /// </summary>
        [XmlIgnore]
        public Boolean DataWyslaniaJSTSpecified;

        public Boolean PodpisaneElektronicznie;
        public Boolean PodpisWiazacyPrawnie;
        [XmlIgnore]
        public Boolean PodpisWiazacyPrawnieSpecified;

        public XmlDocument Tabela;

        public SerializatorSprawozdanieUwagiRIO() { }


        #region Serializacja
        public static void ZapiszXmlZObiektu(UwagiRIO ur, XmlWriter xml)
        {
            SerializatorSprawozdanieUwagiRIO s = new SerializatorSprawozdanieUwagiRIO();
            ZapiszXmlZObiektu(ur, xml, s);
            XmlSerializer se = new XmlSerializer(typeof(SerializatorSprawozdanieUwagiRIO));
            se.Serialize(xml, s);
        }

        protected static void ZapiszXmlZObiektu(UwagiRIO ur, XmlWriter xml, SerializatorSprawozdanieUwagiRIO s)
        {
            s.Spr_Id = ur.Spr_Id.ToString();
            
            if (ur.Uwagi != DBNull.Value)
            {
                s.Uwagi = (string)ur.Uwagi;
            }

            // Written on every call. The cast requires PodpisaneElektronicznie to hold a Boolean,
            // so DBNull or null throws InvalidCastException or NullReferenceException.
            s.PodpisaneElektronicznie = (Boolean)ur.PodpisaneElektronicznie;


            if (ur.PodpisWiazacyPrawnie != DBNull.Value && ur.PodpisWiazacyPrawnie != null)
            {
                s.PodpisWiazacyPrawnie = (Boolean)ur.PodpisWiazacyPrawnie;
                s.PodpisWiazacyPrawnieSpecified = true;
            }
            else
            {
                s.PodpisWiazacyPrawnieSpecified = false;
            }

            if (ur.DataWyslaniaJST != DBNull.Value)
            {
                s.DataWyslaniaJSTSpecified = true;
               s.DataWyslaniaJST = (DateTime)ur.DataWyslaniaJST;
            }

            MemoryStream uwagiPozycja = new MemoryStream();
            XmlWriter uwagiPozycjaXW = new XmlTextWriter(uwagiPozycja, Encoding.UTF8);

            DataTableSerializer uwagiPozycjaDTS =
                new DataTableSerializer(ur.UwagiPozycja) { TagTableName = ur.UwagiPozycja.TableName };
            uwagiPozycjaDTS.FlatSerialize(uwagiPozycjaXW);
            // Flushing and rewinding before Load are both needed, otherwise the document is read
            // from an incomplete or exhausted stream.
            uwagiPozycjaXW.Flush();

            uwagiPozycja.Position = 0;
            s.Tabela = new XmlDocument();
            s.Tabela.Load(uwagiPozycja);
        }
        #endregion


        #region Deserializacja
        public static void ZaladujObiektZXmla(UwagiRIO ur, XmlReader xml)
        {
            XmlSerializer se = new XmlSerializer(typeof(SerializatorSprawozdanieUwagiRIO));
            SerializatorSprawozdanieUwagiRIO s = (SerializatorSprawozdanieUwagiRIO)se.Deserialize(xml);
            ZaladujObiektZXmla(ur, xml, s);
        }

        protected static void ZaladujObiektZXmla(UwagiRIO ur, XmlReader xml, SerializatorSprawozdanieUwagiRIO s)
        {
            ur.Spr_Id = new Guid(s.Spr_Id);
            // A missing or nil Uwagi element deserializes as null, so the UwagiRIO keeps its
            // previous Uwagi instead of being cleared.
            if (s.Uwagi != null)
            {
                ur.Uwagi = s.Uwagi;
            }
            if (s.DataWyslaniaJSTSpecified)
            {
                ur.DataWyslaniaJST = s.DataWyslaniaJST;
            }

            // Unlike the optional fields, this flag is always assigned; an absent element sets it
            // to false.
            ur.PodpisaneElektronicznie = s.PodpisaneElektronicznie;

            if (s.PodpisWiazacyPrawnieSpecified)
            {
                ur.PodpisWiazacyPrawnie = s.PodpisWiazacyPrawnie;
            }


            MemoryStream uwagiPozycja = new MemoryStream();
            s.Tabela.Save(uwagiPozycja);
            uwagiPozycja.Position = 0;
            XmlReader r = new XmlTextReader(uwagiPozycja);

            DataTableSerializer lpDTS = new DataTableSerializer();
            // Clear keeps the table's columns and drops its rows, so the flattened rows replace
            // the old ones rather than adding to them.
            ur.UwagiPozycja.Clear();
            lpDTS.FlatDeserialize(r, ur.UwagiPozycja);
        }
        #endregion
    }
}
