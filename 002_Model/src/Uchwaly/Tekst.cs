/*
 * Holds the formatted RTF text of a planning document as one row of uch_Tekst, linked to the
 * document by pl_ID. The constructor loads that row, or prepares a new one, and registers itself
 * on the document. The text travels in three XML forms. Eksportuj and Importuj use an RTF child,
 * and Importuj also accepts Tresc. PobierzXml and WczytajZXml write and read Tresc together with
 * the row ID. ImportXML takes the text from a parsed attachment object.
 */
using System;
using System.Xml;
using Model.Common;

namespace Model.Uchwaly
{
    /// <summary>
    /// Treść dokumentu (tekst sformatowany, RTF) w tabeli uch_Tekst, jeden wiersz na dokument.
    /// </summary>
    public class Tekst : Zalacznik
    {
        public Tekst(Dokument dokument)
            : base(dokument, false)
        {
            // The wrapper is set before PobierzDane because that method reads through it.
            dbWrapper = new DBWrapper.Uchwaly.DBTekst();
            PobierzDane();
            dokument.Tekst = this;
        }

        public string SformatowanyTekst
        {
            get { return Utils.ConvertDBNullToStr(Row[NameFactory.uch_Tekst.Zawartosc]); }
            set { Row[NameFactory.uch_Tekst.Zawartosc] = value; }
        }

        /// <summary>
        /// Dokument bez treści dostaje nowy, niezapisany wiersz.
        /// </summary>
        public override void PobierzDane()
        {
            _sourceDataTable = dbWrapper.GetExtendedItem(this.Dokument.ID);
            // When nothing is stored, NewRow builds a row with a fresh ID and the document link,
            // but does not add it to _sourceDataTable.
            if (_sourceDataTable.Rows.Count == 0)
            {
                Row = _sourceDataTable.NewRow();
                Row[NameFactory.uch_Tekst.ID] = Guid.NewGuid();
                Row[NameFactory.uch_Tekst.pl_ID] = this.Dokument.ID;
            }
            else
            {
                Row = _sourceDataTable.Rows[0];
            }
            ID = (Guid)Row[NameFactory.uch_Tekst.ID];
        }

        public override void KasujDane()
        {
            // Clearing sets the content to an empty string and leaves the row in place.
            SformatowanyTekst = string.Empty;
        }

        public override void OdrzucZmiany()
        {
            // A new text has no stored state to return to, so it is cleared instead of rejected.
            if (CzyNowy)
                KasujDane();
            else
                _sourceDataTable.RejectChanges();
        }

        public override void Eksportuj(XmlWriter xml)
        {
            xml.WriteStartElement(Kod);
            xml.WriteElementString("RTF", SformatowanyTekst);
            xml.WriteEndElement();
        }

        public override void Importuj(XmlReader xml, Logger logger)
        {
            // This expects the element named by Kod followed directly by its text child; any other
            // layout leaves the text unchanged.
            xml.Read();
            if (xml.Name == Kod)
            {
                xml.Read();
                // ToUpper makes the RTF name match in any case, for example rtf or Rtf, while
                // Tresc must match exactly.
                if (xml.Name.ToUpper() == "RTF" || xml.Name == "Tresc")
                    SformatowanyTekst = xml.ReadString();
            }
        }

        public override void PobierzXml(XmlWriter xml)
        {
            xml.WriteStartElement(Kod);
            // Once the document has signatures the text is left out and only the ID is written.
            if (this.Dokument.ListaPodpisow.Count == 0)
                xml.WriteElementString("Tresc", SformatowanyTekst);
            xml.WriteElementString("ID", this.ID.ToString());
            xml.WriteEndElement();
        }

        public override void WczytajZXml(XmlReader xml)
        {
            // The document link is set before reading, so the row points at this document even
            // when the XML holds no ID.
            Row[NameFactory.uch_Tekst.pl_ID] = this.Dokument.ID;
            while (xml.Read())
            {
                if (xml.NodeType == XmlNodeType.Element)
                {
                    if (xml.Name == "Tresc")
                        SformatowanyTekst = xml.ReadString();
                    if (xml.Name == "ID")
                    {
                        // An ID from the XML replaces both the property and the row key.
                        ID = new Guid(xml.ReadString());
                        Row[NameFactory.uch_Tekst.ID] = ID;
                    }
                }
            }
        }

        public override void ImportXML(Xml.DokumentPlanistyczny.XmlZalaczniki wlasciciel, Logger logger)
        {
            SformatowanyTekst = wlasciciel.Tekst.RTF.myValue;
        }

        protected override void UstawTyp()
        {
            Typ = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Tekst");
        }
    }
}
