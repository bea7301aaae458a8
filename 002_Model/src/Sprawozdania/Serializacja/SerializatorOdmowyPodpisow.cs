/*
 * Wraps a signature-refusal DataTable in an XmlSerializer payload by turning it into an
 * XmlDocument. Writing flattens the table through DataTableSerializer into a UTF-8 memory stream,
 * loads that stream into Tabela, then serializes the wrapper. Reading deserializes the wrapper,
 * saves Tabela back to a stream and flattens it into the caller's table after clearing its rows.
 */
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Model.Common;
using Model.Sprawozdania;

namespace Model.Sprawozdania.Serializacja
{
    /// <summary>
    /// Służy do serializowania tabeli odmów podpisu
    /// </summary>
    public class SerializatorOdmowyPodpisow
    {
        /// <summary>
        /// Holds the flattened table. XmlSerializer embeds this document's element as the content
        /// of the Tabela element.
        /// </summary>
        public XmlDocument Tabela;

        #region Serializacja
        public static void ZapiszXmlZObiektu(DataTable odmowyDT, XmlWriter xml)
        {
            SerializatorOdmowyPodpisow s = new SerializatorOdmowyPodpisow();
            ZapiszXmlZObiektu(odmowyDT, xml, s);
            XmlSerializer se = new XmlSerializer(typeof(SerializatorOdmowyPodpisow));
            se.Serialize(xml, s);
        }

        protected static void ZapiszXmlZObiektu(DataTable odmowyDT, XmlWriter xml, SerializatorOdmowyPodpisow s)
        {
            MemoryStream odmowy = new MemoryStream();
            XmlWriter odmowyXW = new XmlTextWriter(odmowy, Encoding.UTF8);

            DataTableSerializer odmowyDTS =
                new DataTableSerializer(odmowyDT) { TagTableName = odmowyDT.TableName };
            odmowyDTS.FlatSerialize(odmowyXW);
            // Flush pushes buffered output into the stream; without it, Load could see an
            // incomplete document.
            odmowyXW.Flush();

            // The stream must be rewound after writing, otherwise Load starts at the end and finds
            // no root element.
            odmowy.Position = 0;
            s.Tabela = new XmlDocument();
            s.Tabela.Load(odmowy);
        }
        #endregion


        #region Deserializacja
        public static void ZaladujObiektZXmla(DataTable odmowyDT, XmlReader xml)
        {
            XmlSerializer se = new XmlSerializer(typeof(SerializatorOdmowyPodpisow));
            SerializatorOdmowyPodpisow s = (SerializatorOdmowyPodpisow)se.Deserialize(xml);
            ZaladujObiektZXmla(odmowyDT, xml, s);
        }

        protected static void ZaladujObiektZXmla(DataTable odmowyDT, XmlReader xml, SerializatorOdmowyPodpisow s)
        {
            MemoryStream odmowy = new MemoryStream();
            s.Tabela.Save(odmowy);
            odmowy.Position = 0;
            XmlReader r = new XmlTextReader(odmowy);

            DataTableSerializer odmowyDTS = new DataTableSerializer();
            // Clear removes existing rows so the loaded rows replace them instead of being
            // appended; the table's columns stay as they are.
            odmowyDT.Clear();
            odmowyDTS.FlatDeserialize(r, odmowyDT);
        }
        #endregion
    }
}
