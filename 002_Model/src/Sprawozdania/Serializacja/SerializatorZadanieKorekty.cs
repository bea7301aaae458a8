using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Model.Common;
using Model.DaneSprawozdania;

namespace Model.Sprawozdania.Serializacja
{
    /// <summary>
    /// Serializes a correction request: the report ID, the notes and a flat table of the positions
    /// to correct.
    /// </summary>
    public class SerializatorZadanieKorekty
    {
        /// <summary>
        /// Id sprawozdania skojarzonego z korektą
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Spr_Id;
        /// <summary>
        /// Uwagi - trzymane tylko dla pierwszego wpisu w tabeli złączeniowej Zadanie_Korekty
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Uwagi;
        /// <summary>
        /// Zawiera pozycje z sprawozdania, które powinny być skorektowane
        /// </summary>
        public XmlDocument Tabela;

        public SerializatorZadanieKorekty()
            : base()
        {
        }

        /// <summary>
        /// Tworzy xml z obiektu
        /// </summary>
        /// <param name="rb">Referencja do obiektu domenowego</param>
        public static void ZapiszXmlZObiektu(ZadanieKorekty zk, XmlWriter xml)
        {
            SerializatorZadanieKorekty s = new SerializatorZadanieKorekty();
            // Unlike the report serializers, this writes no wrapper element of its own.
            ZapiszXmlZObiektu(zk, xml, s);
            XmlSerializer serializer = new XmlSerializer(typeof(SerializatorZadanieKorekty));
            serializer.Serialize(xml, s);
        }

        /// <summary>
        /// Tworzy xmla z referencji reprezentującej sprawozdanie
        /// </summary>
        /// <param name="rb">Referencja obiektu dziedziczącego po </param>
        /// <param name="xml">Referencja do xml writera</param>
        /// <param name="s">Referencja do obiektu serializatora sprawozdania</param>
        protected static void ZapiszXmlZObiektu(ZadanieKorekty zk, XmlWriter xml, SerializatorZadanieKorekty s)
        {
            s.Spr_Id = zk.Spr_Id.ToString();

            // A DBNull note leaves Uwagi null, so no value is written for it.
            if (zk.Uwagi != System.DBNull.Value)
            {
                s.Uwagi = (string)zk.Uwagi;
            }

            //Tabela powinna być Tabelą wariantującą
            MemoryStream ms = new MemoryStream();
            // The positions table is serialized into a stream and then loaded as an XmlDocument
            // embedded in the serialized object.
            XmlWriter w = new XmlTextWriter(ms, Encoding.UTF8);
            DataTableSerializer dts = new DataTableSerializer(zk.UwagiPozycja);
            dts.TagTableName = zk.UwagiPozycja.TableName;
            dts.FlatSerialize(w);
            w.Flush();
            ms.Position = 0;
            s.Tabela = new XmlDocument();
            s.Tabela.Load(ms);

        }

        /// <summary>
        /// Tworzy obiekt domenowy z xmla
        /// </summary>
        /// <param name="spr">Referencja do obiektu</param>
        /// <param name="xml">Referencja do XmlReadera</param>
        public static void ZaladujObiektZXmla(ZadanieKorekty zk, XmlReader xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SerializatorZadanieKorekty));
            SerializatorZadanieKorekty s = (SerializatorZadanieKorekty)serializer.Deserialize(xml);
            ZaladujObiektZXmla(zk, xml, s);
            
        }

        /// <summary>
        /// Odwzorowuje na referencję na podstawie serializatora
        /// </summary>
        /// <param name="rb">Referencja obiektu dziedziczącego po </param>
        /// <param name="xml">Referencja do xml readera</param>
        /// <param name="s">Referencja do obiektu serializatora sprawozdania</param>
        protected static void ZaladujObiektZXmla(ZadanieKorekty zk, XmlReader xml, SerializatorZadanieKorekty s)
        {
            // Throws if Spr_Id is missing, because new Guid does not accept null.
            zk.Spr_Id = new Guid(s.Spr_Id);

            if (s.Uwagi != null)
            {
                zk.Uwagi = s.Uwagi;
            }

            // przepisuje dane
            MemoryStream ms = new MemoryStream();
            s.Tabela.Save(ms);
            ms.Position = 0;
            XmlReader r = new XmlTextReader(ms);
            DataTableSerializer ds = new DataTableSerializer();
            // Clears the existing rows so the table holds only the rows from the file.
            zk.UwagiPozycja.Clear();
            ds.FlatDeserialize(r, zk.UwagiPozycja);

        }

    }
}
