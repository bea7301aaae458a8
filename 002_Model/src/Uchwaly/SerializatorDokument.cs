/*
 * Writes a planning document to XML and reads it back. The writer emits a SerializatorDokument
 * element holding the header row, the layout when there is one, and each attachment's own XML.
 * When the document has exported XML and at least one signature, that XML and the signatures
 * follow the element. The reader loads the SerializatorDokument subtree, copies the header columns
 * onto the document row, and reads any signed XML and signatures that follow. It then restores the
 * layout and creates each attachment whose element name matches a code in the attachment
 * dictionary.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text;
using System.Xml;
using Model.Administracja;
using Model.Common;

namespace Model.Uchwaly
{
    /// <summary>
    /// Zapis dokumentu planistycznego w paczce komunikacyjnej: element SerializatorDokument z
    /// wierszem nagłówka (Naglowek), układem dokumentu (UkladDokumentu, gdy dokument go ma) i
    /// zapisami załączników (ZalacznikiDane, po jednym elemencie o nazwie kodu załącznika); za nim,
    /// gdy dokument jest podpisany, jego podpisany XML (WyeksportowanyXml) i podpisy (Podpisy).
    /// </summary>
    public class SerializatorDokument
    {
        /// <summary>
        /// These element names are shared by the writer and the reader, which matches them by exact
        /// name.
        /// </summary>
        public const string TagSerializator = "SerializatorDokument";
        public const string TagNaglowek = "Naglowek";
        public const string TagZalacznikiDane = "ZalacznikiDane";
        public const string TagUklad = "UkladDokumentu";
        public const string TagWyeksportowanyXml = "WyeksportowanyXml";

        /// <summary>
        /// Kolumny wyliczane przez zapytanie albo przechowujące zapis całego dokumentu.
        /// </summary>
        private static readonly string[] _kolumnyPominiete = { "LiczbaPodpisow", NameFactory.uch_Plan.WyeksportowanyXml };

        public void ZapiszXmlZObiektu(Dokument dokument, XmlWriter xml)
        {
            ZapiszSerializator(dokument, xml);
            // Signed XML is written only when it exists and the document has signatures, so an
            // unsigned document ends after its SerializatorDokument element.
            if (dokument.WyeksportowanyXml == null || dokument.PodajLiczbePodpisow() == 0)
                return;
            xml.WriteStartElement(TagWyeksportowanyXml);
            // WriteRaw inserts the stored bytes, decoded as UTF-8, without escaping them.
            xml.WriteRaw(Encoding.UTF8.GetString(dokument.WyeksportowanyXml));
            xml.WriteEndElement();
            dokument.EksportXMLPodpisy(xml);
        }

        private void ZapiszSerializator(Dokument dokument, XmlWriter xml)
        {
            xml.WriteStartElement(TagSerializator);

            xml.WriteStartElement(TagNaglowek);
            // The header is serialized from a one-row clone of the document's table, so no other
            // rows of that table are written.
            DataTable naglowek = dokument.Row.Table.Clone();
            naglowek.ImportRow(dokument.Row);
            DataTableSerializer dts = new DataTableSerializer(naglowek);
            // The ignored columns keep computed values and the stored signed XML out of the
            // header.
            foreach (string kolumna in _kolumnyPominiete)
                dts.AddIgnoredColumn(kolumna);
            dts.TagTableName = "Dokument";
            dts.FlatSerialize(xml);
            xml.WriteEndElement();

            if (dokument.UkladDokumentu != null)
            {
                xml.WriteStartElement(TagUklad);
                dokument.UkladDokumentu.PobierzXml(xml);
                xml.WriteEndElement();
            }

            xml.WriteStartElement(TagZalacznikiDane);
            foreach (Zalacznik zalacznik in dokument.KolekcjaZalacznikow)
                zalacznik.PobierzXml(xml);
            xml.WriteEndElement();

            xml.WriteEndElement();
        }

        /// <summary>
        /// Zapis podpisywany: ten sam zapis w elemencie Dokument.
        /// </summary>
        public void ZapiszXmlZObiektuDoPodpisania(Dokument dokument, XmlWriter xml)
        {
            // Wrapping the content in Dokument gives the signed form a single root element. The
            // reader finds SerializatorDokument below that root by a descendant search.
            xml.WriteStartElement("Dokument");
            ZapiszSerializator(dokument, xml);
            xml.WriteEndElement();
        }

        /// <summary>
        /// Odtwarza nagłówek dokumentu (z jego ID), podpisany XML i podpisy, gdy idą za zapisem, jego
        /// układ (zapisany w bazie albo, gdy go w niej nie ma, nowy z paczki), a potem załączniki, które
        /// czytają ID, datę i układ dokumentu. Elementy załączników o nieznanych kodach są pomijane.
        /// </summary>
        public static void ZaladujObiektZXmla(Dokument dokument, XmlReader xml)
        {
            xml.MoveToContent();
            XmlDocument zapis = new XmlDocument();
            // With XmlResolver set to null, loading does not resolve external resources.
            zapis.XmlResolver = null;
            // ReadSubtree limits loading to the current element; the later xml.Read moves the
            // outer reader on to look for signed XML after it.
            zapis.Load(xml.ReadSubtree());
            XmlElement serializator = zapis.DocumentElement;
            // When the root is not SerializatorDokument, as in the signed form wrapped in
            // Dokument, the first descendant with that name is used.
            if (serializator.Name != TagSerializator)
                serializator = (XmlElement)serializator.SelectSingleNode("descendant::" + TagSerializator);
            if (serializator == null)
                throw new ImportException("Brak zapisu dokumentu planistycznego.");

            XmlNode naglowek = serializator.SelectSingleNode(TagNaglowek + "/" + DataTableSerializer.TagTabela);
            if (naglowek != null)
            {
                DataTable tabela = dokument.Row.Table.Clone();
                new DataTableSerializer().FlatDeserialize(new XmlNodeReader(naglowek), tabela);
                if (tabela.Rows.Count > 0)
                {
                    // Only writable columns that are not ignored are copied, so read-only columns
                    // and the stored signed XML on the target row stay as they are.
                    foreach (DataColumn kolumna in tabela.Columns)
                        if (!kolumna.ReadOnly && Array.IndexOf(_kolumnyPominiete, kolumna.ColumnName) < 0)
                            dokument.Row[kolumna.ColumnName] = tabela.Rows[0][kolumna];
                    // The ID and the dictionary date are taken from the imported header before the
                    // attachments are read.
                    dokument.ID = (Guid)dokument.Row[NameFactory.uch_Plan.ID];
                    if (dokument.DataWejscia != DBNull.Value)
                        dokument.StanSlownikaNaDzien = Convert.ToDateTime(dokument.DataWejscia);
                }
            }

            xml.Read();
            // Signed XML and signatures are optional and are read only when the outer reader
            // stands on their element.
            if (xml.Name == TagWyeksportowanyXml)
                dokument.WczytajWyeksportowanyXml(xml, dokument);
            if (xml.Name == "Podpisy")
                dokument.WczytajPodpisy(xml);

            XmlNode uklad = serializator.SelectSingleNode(TagUklad);
            if (uklad != null)
                dokument.UkladDokumentu = WczytajUklad(dokument, uklad);

            XmlNode zalaczniki = serializator.SelectSingleNode(TagZalacznikiDane);
            if (zalaczniki == null)
                return;
            foreach (XmlNode wezel in zalaczniki.ChildNodes)
            {
                if (wezel.NodeType != XmlNodeType.Element)
                    continue;
                // Element names are looked up as codes in the attachment dictionary for the
                // document's date. Unknown names are skipped, and so are types for which no
                // attachment can be made.
                PozycjaSlownika typ = SlownikHelper.GetInstance(dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, wezel.Name);
                if (typ == null)
                    continue;
                Zalacznik zalacznik = NowyZalacznik(dokument, typ.ID);
                if (zalacznik == null)
                    continue;
                // Any attachment already held for that type is replaced before the new one reads
                // its element.
                dokument.KolekcjaZalacznikow[typ.ID] = zalacznik;
                zalacznik.WczytajZXml(new XmlNodeReader(wezel));
            }
        }

        /// <summary>
        /// Załącznik do wczytania z zapisu: bez danych z bazy (konstruktor z dontLoadFromDataBase),
        /// gdy jego klasa go ma, inaczej jak z fabryki.
        /// </summary>
        private static Zalacznik NowyZalacznik(Dokument dokument, Guid typ)
        {
            // An empty class name, or a name not found in this assembly, falls back to
            // Zalacznik.MakeConcrete.
            string nazwa = Zalacznik.PodajNazweKlasy(typ);
            Type klasa = nazwa.Length == 0 ? null : typeof(Zalacznik).Assembly.GetType(nazwa);
            ConstructorInfo bezDanych = klasa == null ? null : klasa.GetConstructor(new[] { typeof(Dokument), typeof(bool) });
            // The true argument goes to the constructor taking dontLoadFromDataBase, so the
            // attachment is filled from the XML rather than from stored data.
            return bezDanych != null ? (Zalacznik)bezDanych.Invoke(new object[] { dokument, true }) : Zalacznik.MakeConcrete(dokument, typ);
        }

        private static UkladDokumentowPlanistycznych WczytajUklad(Dokument dokument, XmlNode wezel)
        {
            UkladDokumentowPlanistycznych uklad = new UkladDokumentowPlanistycznych();
            uklad.WczytajIDZXml(new XmlNodeReader(wezel));
            // A layout whose ID already exists in the database is loaded from there, and the XML
            // content is not used.
            if (new DBWrapper.Uchwaly.DBUkladDokumentowPlanistycznych().GetItem(uklad.ID).Rows.Count > 0)
                return new UkladDokumentowPlanistycznych(uklad.ID, true);
            // Otherwise a layout is built for the document's unit, budget year and type, with the
            // system level from PoziomSystemu; if that element is missing, reading InnerText
            // throws.
            Guid poziom = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, wezel["PoziomSystemu"].InnerText);
            uklad = new UkladDokumentowPlanistycznych((Guid)dokument.jstConstId, dokument.RokBudzetowy, poziom, dokument.Typ);
            // Only a layout reported as new is filled from the XML; any other layout is returned
            // as constructed.
            if (uklad.IsNew)
                uklad.WczytajZXml(new XmlNodeReader(wezel));
            return uklad;
        }
    }
}
