/*
 * Converts a Sprawozdanie to and from XML through a flat carrier object. The write path copies the
 * report's header fields and each detail DataTable into an instance, with every table as its own
 * XmlDocument, and XmlSerializer writes that instance inside a Sprawozdanie element. The read path
 * deserializes the carrier and copies it back into the report. Derived serializers reuse the
 * protected three-argument methods and add their own fields. A full document is the Sprawozdanie
 * element, then WyeksportowanyXml for a signed report, then OdmowyPodpisu when refusal is
 * available, then the signature output read back as Podpisy.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Xml.Serialization;
using System.Collections;
using System.Data;
using Model.Sprawozdania;
using Model.Administracja;
using DBWrapper;
using Model.Common;
using DBWrapper.Sprawozdania;
using System.Collections.Generic;
using DBWrapper.DaneSprawozdania;

namespace Model.Sprawozdania.Serializacja
{
    /// <summary>
    /// Serializuje klasę Sprawozdanie do pliku XML oraz z powrotem
    /// </summary>
    public class SerializatorSprawozdanie
    {
        /// <summary>
        /// Wskazuje czy dostępne są grupy paragrafów dla danej Rb-50X
        /// </summary>
        [XmlIgnore]
        public bool DostepneGrupyParagrafowSpecified;

        /// <summary>
        /// Wskazuje czy dostępne są grupy paragrafów dla danej Rb-50X
        /// </summary>
        public bool DostepneGrupyParagrafow;

		/// <summary>
		/// Tables travel by position: Tabele[i] is written from and read into
		/// DetailDataSourceList[i], so both sides must keep the same table order.
		/// </summary>
		public XmlDocumentList Tabele;
		/// <summary>
		/// Filled from the unit record when writing; when reading, its JST_ID and JST_CONSTID
		/// replace the report's unit IDs if present.
		/// </summary>
		public Model.Common.SerializatorDaneJST dane_JST = null;
		[XmlElement(IsNullable=true)]
		public String ID;
		[XmlElement(IsNullable=true)]
		public String ConstID;
		public String TypSprawozdania;
		public int Wersja;
		public String Okres;
		/// <summary>
		/// The period's year, kind and entry, by which a database that does not know the sender's period (a JST
		/// receiving a report of its JO's own period) finds its own.
		/// </summary>
		public SerializatorOkres OkresSprawozdawczy;
		/// <summary>
		/// The date DataType writes only the date part, so a time of day is lost on a round trip.
		/// </summary>
		[XmlElement(DataType = "date")]
		public DateTime DataSprawozdania;
        [XmlElement(DataType = "date")]
        public DateTime DataWyslaniaJST;
        /// <summary>
        /// Sprawdza, czy <see cref="DataWyslaniaJST"/> jest wyspecyfikowany w pliku XML
        /// </summary>
        [XmlIgnore]
        public bool DataWyslaniaJSTSpecified;
        [XmlElement(IsNullable=true)]
		public String UwagaJST;
		[XmlElement(IsNullable=true)]
		public String UwagaRIO;
        public bool PodpisaneElektronicznie;
        /// <summary>
        /// <see cref="Model.Sprawozdania.Sprawozdanie.PodpisWiazacyPrawnie"/>
        /// </summary>
        public bool PodpisWiazacyPrawnie;
        /// <summary>
        /// Sprawdza czy <see cref="PodpisWiazacyPrawnie"/> jest wyspecyfikowany w XML
        /// </summary>
        [XmlIgnore]
        public bool PodpisWiazacyPrawnieSpecified;
        /// <summary>
        /// Emitted only when DataLikwidacjiJednostkiSpecified is true, which the write path sets
        /// when the report has a date.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime DataLikwidacjiJednostki;
        [XmlIgnore]
        public bool DataLikwidacjiJednostkiSpecified;

		public SerializatorSprawozdanie() : base()
		{
			// Both are created up front because the write path adds to Tabele and fills dane_JST
			// without null checks.
			Tabele = new XmlDocumentList();
			dane_JST = new Model.Common.SerializatorDaneJST();
		}

        /// <summary>
        /// Tworzy xml z obiektu
        /// </summary>
        /// <param name="rb">Referencja do obiektu domenowego</param>
        public static void ZapiszXmlZObiektu(Sprawozdanie spr, XmlWriter xml)
		{
            // The parts follow the order ZaladujObiektZXmla expects; reordering them breaks
            // reading.
            ZapiszXmlZObiektuDoPodpisania(spr, xml);
            ZapiszWyeksportowanyXml(spr, xml);
            if (spr.CzyDostepnaOdmowaPodpisu == true)
            {
                ZapiszXmlZObiektuOdmowy(spr, xml);
            }
            spr.EksportXMLPodpisy(xml);
		}

        public static void ZapiszXmlZObiektuDoPodpisania(Sprawozdanie spr, XmlWriter xml)
        {
            SerializatorSprawozdanie s = new SerializatorSprawozdanie();
			xml.WriteStartElement("Sprawozdanie");
            // The Id attribute comes from PobierzIDForXml, apart from the ID element serialized
            // inside.
            xml.WriteAttributeString("Id", spr.PobierzIDForXml());
			ZapiszXmlZObiektu(spr, xml, s);


            // The is check lets report types without paragraph groups through; for them, and for a
            // null or DBNull value, Specified stays false and the element is omitted.
            if (spr is SprawozdanieGrupyParagrafow && ((SprawozdanieGrupyParagrafow)spr).DostepneGrupyParagrafow != System.DBNull.Value && ((SprawozdanieGrupyParagrafow)spr).DostepneGrupyParagrafow != null)
            {
                s.DostepneGrupyParagrafow = (bool)((SprawozdanieGrupyParagrafow)spr).DostepneGrupyParagrafow;
                s.DostepneGrupyParagrafowSpecified = true;
            }
            else
            {
                s.DostepneGrupyParagrafowSpecified = false;
            }

			XmlSerializer serializer = new XmlSerializer(typeof(SerializatorSprawozdanie));
			serializer.Serialize(xml, s);
			xml.WriteEndElement();
        }

        public static void ZapiszWyeksportowanyXml(Sprawozdanie spr, XmlWriter xml)
        {
            // Exported XML is written only when the report has at least one signature.
            if (spr.PodajLiczbePodpisow() > 0)
            {
                xml.WriteStartElement("WyeksportowanyXml");
                // WriteRaw inserts the decoded bytes unescaped, so WyeksportowanyXml must hold
                // well-formed XML encoded as UTF-8.
                xml.WriteRaw(Encoding.UTF8.GetString(spr.WyeksportowanyXml));
                xml.WriteEndElement();
            }
        }

        /// <summary>
        /// Tworzy xmla z referencji reprezentującej sprawozdanie
        /// </summary>
        /// <param name="spr">Referencja obiektu dziedziczącego po Sprawozdania</param>
        /// <param name="xml">Referencja do xml writera</param>
        /// <param name="s">Referencja do obiektu serializatora sprawozdania</param>
        protected static void ZapiszXmlZObiektu(Sprawozdanie spr, XmlWriter xml, SerializatorSprawozdanie s)
        {
            // JstId must hold a Guid; the unit's data is fetched here and embedded in the file
            // alongside the report.
            s.dane_JST.PobierzZJST(new Jednostka((Guid)spr.JstId));
            
            s.ID = spr.ID.ToString();
            s.ConstID = spr.ConstId.ToString();
            s.TypSprawozdania = spr.TypSpr.ToString();
            s.Wersja = (int)spr.Wersja;
            s.Okres = spr.OkresId.ToString();
            // The report's Okres must be loaded and its Rok non-null, since Rok is unboxed to int.
            s.OkresSprawozdawczy = new SerializatorOkres { ID = s.Okres, TypOkresu_slo_ID = spr.Okres.TypOkresu.ToString(), oks_Rok = (int)spr.Okres.Rok,
                Okres_slo_ID = spr.Okres.OkresSpr.ToString() };
            // DataSprawozdania must hold a DateTime; DBNull here throws InvalidCastException.
            s.DataSprawozdania = (DateTime)spr.DataSprawozdania;
            // A DBNull or null value leaves the carrier's default false.
            if (spr.PodpisaneElektronicznie is bool)
            {
                s.PodpisaneElektronicznie = (bool)spr.PodpisaneElektronicznie;
            }

            // When the remark is DBNull the field stays null and, because of IsNullable, is
            // written as a nil element.
            if (spr.UwagaJst != System.DBNull.Value)
            {
                s.UwagaJST = (string)spr.UwagaJst;
            }
            if (spr.DataLikwidacjiJednostki != System.DBNull.Value)
            {
                s.DataLikwidacjiJednostkiSpecified = true;
                s.DataLikwidacjiJednostki = (DateTime)spr.DataLikwidacjiJednostki;
            }

            // One XmlDocument per detail table is added in list order, which the reader depends
            // on.
            for (int i = 0; i < spr.DetailDataSourceList.Count; i++)
            {
                s.Tabele.Add(new XmlDocument());
                MemoryStream ms = new MemoryStream();

                // Each table is written flat into memory and reloaded as an XmlDocument so
                // XmlSerializer can embed it as a node.
                XmlWriter w = new XmlTextWriter(ms, Encoding.UTF8);
                DataTableSerializer dts = new DataTableSerializer(spr.DetailDataSourceList[i].DetailDataTable);
                // Nowy and the error column are left out of the file; on reading, Nowy is refilled
                // with 1 whenever the table has that column.
                if (spr.DetailDataSourceList[i].DetailDataTable.Columns.Contains("Nowy"))
                {
                    dts.AddIgnoredColumn("Nowy");
                }
				if (spr.DetailDataSourceList[i].DetailDataTable.Columns.Contains(BestiaTableWrapper.ERROR_COLUMN_NAME))
				{
					dts.AddIgnoredColumn(BestiaTableWrapper.ERROR_COLUMN_NAME);
				}
                // Od teraz nie będą serializować się kolumny z UwagamiRio na poziomie pozycji.
                foreach (DataColumn dc in spr.DetailDataSourceList[i].DetailDataTable.Columns)
                {
                    if (dc.ColumnName.EndsWith("_UwagaRIO"))
                    {
                        dts.AddIgnoredColumn(dc.ColumnName);
                        break; // wystarczy sprawdzić pierwszą
                    }
                }
                dts.TagTableName = spr.DetailDataSourceList[i].DetailDataTable.TableName;
                dts.FlatSerialize(w);
                // Flush before rewinding, or bytes still buffered in the writer would be missing
                // from the stream Load reads.
                w.Flush();
                ms.Position = 0;
                s.Tabele[i].Load(ms);
            }
        }

        public static void ZapiszXmlZObiektuOdmowy(Sprawozdanie spr,XmlWriter xml)
        {
            xml.WriteStartElement("OdmowyPodpisu");
            // Refusals are read from the database by report ID rather than taken from the object,
            // and are wrapped in OdmowyPodpisu, which the reader steps into and out of.
            SerializatorOdmowyPodpisow.ZapiszXmlZObiektu(new DBSprawozdanie().PodajOdmowyPodpisow(spr.ID), xml);
            xml.WriteEndElement();
        }
        
        /// <summary>
        /// Tworzy obiekt domenowy z xmla
        /// </summary>
        /// <param name="spr">Referencja do obiektu</param>
        /// <param name="xml">Referencja do XmlReadera</param>
        public static void ZaladujObiektZXmla(Sprawozdanie spr, XmlReader xml)
        {
            // Callers may pass the reader on the Sprawozdanie start tag or already inside it;
            // either way Deserialize starts on the carrier element.
            if (xml.Name == "Sprawozdanie")
            {
                xml.Read();
            }
            XmlSerializer serializer = new XmlSerializer(typeof(SerializatorSprawozdanie));
            SerializatorSprawozdanie s = (SerializatorSprawozdanie)serializer.Deserialize(xml);
            ZaladujObiektZXmla(spr, xml, s);

            // No is check here, so spr must be a SprawozdanieGrupyParagrafow whenever the flag is
            // present in the file.
            if (s.DostepneGrupyParagrafowSpecified)
            {
                ((SprawozdanieGrupyParagrafow)spr).DostepneGrupyParagrafow = s.DostepneGrupyParagrafow;
            }

            if (xml.Name == "Sprawozdanie")
			{
                // zaczyta węzeł zamknięcia Sprawozdanie
                xml.Read();
			}
            if (xml.Name == "WyeksportowanyXml")
            {
                spr.XmlHelper.WczytajWyeksportowanyXml(xml,spr);
            }
            if (xml.Name == "OdmowyPodpisu")
            {
                // The first Read steps past the OdmowyPodpisu start tag and the one after the list
                // steps past its end tag, so Podpisy can be found next.
                xml.Read();
                spr.XmlHelper.WczytajOdmowyPodpisow(xml, spr);
                xml.Read();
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
		protected static void ZaladujObiektZXmla(Sprawozdanie spr, XmlReader xml, SerializatorSprawozdanie s)
		{
            spr.OkresId = new Guid(s.Okres);
            // When the sender's period GUID is unknown locally, the period is looked up by year,
            // kind and entry; ?? keeps the sender's GUID if that lookup also finds nothing.
            if (s.OkresSprawozdawczy != null && !new DBOkres().CzyOkresIstniejeGuid((Guid)spr.OkresId))
                spr.OkresId = new DBOkres().PodajGuidOkresu(s.OkresSprawozdawczy.oks_Rok, new Guid(s.OkresSprawozdawczy.TypOkresu_slo_ID),
                    new Guid(s.OkresSprawozdawczy.Okres_slo_ID)) ?? spr.OkresId;
            // The dictionary state date is the last day of the period, with today as the fallback.
            if (spr.OkresId != System.DBNull.Value)
            {
                spr.StanSlownikaNaDzien = Model.Sprawozdania.Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego((Guid)spr.OkresId);
            }
            else
            {
                spr.StanSlownikaNaDzien = DateTime.Today;
            }

			// The unit IDs from the file replace the report's only when present; otherwise the
			// existing values stay.
			if (s.dane_JST.JST_CONSTID != null && s.dane_JST.JST_CONSTID != string.Empty)
			{
                spr.JstConstId = new Guid(s.dane_JST.JST_CONSTID.ToString());
			}

            if (s.dane_JST.JST_ID != null && s.dane_JST.JST_ID != string.Empty)
            {
                spr.JstId = new Guid(s.dane_JST.JST_ID.ToString());
            }

            // These parse with new Guid and throw on a null or malformed string, leaving spr
            // partly updated because the fields above are already set.
            spr.ID = new Guid(s.ID);
            spr.ConstId = new Guid(s.ConstID);
            spr.TypSpr = new Guid(s.TypSprawozdania);
            spr.Wersja = s.Wersja;
            spr.DataSprawozdania = s.DataSprawozdania;
            spr.PodpisaneElektronicznie = s.PodpisaneElektronicznie;
            // Optional fields are applied only when present in the file, so a missing element
            // keeps the report's current value.
            if (s.DataWyslaniaJSTSpecified)
            {
                spr.DataWyslaniaJST = s.DataWyslaniaJST;
            }


            if (s.UwagaJST != null)
            {
                spr.UwagaJst = s.UwagaJST;
            }
            if (s.UwagaRIO != null)
            {
                spr.UwagaRio = s.UwagaRIO;
            }
            if (s.PodpisWiazacyPrawnieSpecified)
            {
                spr.PodpisWiazacyPrawnie = s.PodpisWiazacyPrawnie;
            }
            if (s.DataLikwidacjiJednostkiSpecified)
            {
                spr.DataLikwidacjiJednostki = s.DataLikwidacjiJednostki;
            }

            // dane z detaili
            for (int i = 0; i < spr.DetailDataSourceList.Count; i++)
            {
                // All detail tables are emptied first, so a table the file does not cover ends up
                // empty instead of keeping old rows.
                spr.DetailDataSourceList[i].DetailDataTable.Clear();
            }
            // Tabele[i] is loaded into DetailDataSourceList[i], so the file must not carry more
            // tables than the report has.
            for (int i = 0; i < s.Tabele.Count; i++)
            {
                // odczytuję tabelę wariantującą

                MemoryStream ms = new MemoryStream();
                // The XmlDocument is saved to memory and read back through a reader because
                // FlatDeserialize takes an XmlReader.
                s.Tabele[i].Save(ms);
                ms.Position = 0;
                XmlReader r = new XmlTextReader(ms);
                DataTableSerializer ds = new DataTableSerializer();
                spr.DetailDataSourceList[i].DetailDataTable.Clear();
                ds.FlatDeserialize(r, spr.DetailDataSourceList[i].DetailDataTable);
                // jeżeli jest kolumna Nowy, trzeba ustawić edycje na pozycje nie spoczątkowe
                if (spr.DetailDataSourceList[i].DetailDataTable.Columns.Contains("Nowy"))
                {
                    // AcceptChanges first marks the loaded rows Unchanged, so setting Nowy
                    // afterwards leaves each row Modified rather than Added.
                    spr.DetailDataSourceList[i].DetailDataTable.AcceptChanges();
                    // Assigning to a read-only column throws ReadOnlyException, so the flag is
                    // lifted before the rows are updated.
                    spr.DetailDataSourceList[i].DetailDataTable.Columns["Nowy"].ReadOnly = false;
                    foreach (DataRow dr in spr.DetailDataSourceList[i].DetailDataTable.Rows)
                    {
                        dr["Nowy"] = 1;
                    }
                }

            }

		}
    }

    /// <summary>
    /// Lista <see cref="XmlDocument"/>
    /// </summary>
    public class XmlDocumentList : System.Collections.CollectionBase
    {
        /// <summary>
        /// XmlSerializer needs an integer indexer and a public Add to write and rebuild a
        /// collection type, so these two members govern how Tabele travels in the file.
        /// </summary>
        public XmlDocument this[int index]
        {
            get { return (XmlDocument)List[index]; }
            set { List[index] = value; }
        }

        public int Add(XmlDocument value)
        {
            return (List.Add(value));
        }

        public int IndexOf(XmlDocument value)
        {
            return (List.IndexOf(value));
        }
        public void Insert(int index, XmlDocument value)
        {
            List.Insert(index, value);
        }
        public void Remove(XmlDocument value)
        {
            List.Remove(value);
        }
        public bool Contains(XmlDocument value)
        {
            return (List.Contains(value));
        }
    }
}
