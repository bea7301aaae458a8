/*
 * Keeps the explanatory-notes attachment of a planning document as one row per document, holding
 * RTF text and plain text, loaded or created in the constructor and registered on the Dokument. It
 * compares text against a pattern and can repair it, limits the formatted text size under a JST
 * licence, and can copy text from the previous document. The RTF text moves in and out through an
 * XmlWriter/XmlReader pair, through the XmlZalaczniki classes, and through PobierzXml/WczytajZXml,
 * which use an element named after the type's dictionary code.
 */
using Model.Administracja;
using Model.Uchwaly.Xml.DokumentPlanistyczny;
using Velletec.Library.DbWrapper;
using System;
using System.Xml;
using Error = Model.Common.Error;
using ErrorTypes = Model.Common.ErrorTypes;
using Utils = Model.Common.Utils;

namespace Model.Uchwaly
{
    /// <summary>
    /// Obiekt reprezentuje plik objasnieni zwiazany ze sprawozdaniem finansowym
    /// </summary>
    public class Objasnienia : Zalacznik
    {
        /// <summary>
        /// Limit in megabytes, compared with SformatowanyTekstWielkosc, and applied only when the
        /// licence unit type is JST.
        /// </summary>
        private const int MaksWielkosciMB = 10;

        public Objasnienia(Dokument dokument) :
            base(dokument, false)
        {
            // Must be set before PobierzDane, which reads through dbWrapper.
            dbWrapper = new DBWrapper.Uchwaly.DBObjasnienie();

            PobierzDane();
            // Registering on the document lets other code reach this attachment, for example when
            // it serves as the previous document's Objasnienia.
            dokument.Objasnienia = this;
            _narastajaco = false;
        }

        #region Właściwości

        /// <summary>
        /// Pole tekstowe, zawiera text sformatowany
        /// </summary>
        public string SformatowanyTekst
        {
            get
            {
                return Utils.ConvertDBNullToStr(Row[NameFactory.uch_Objasnienie.Zawartosc]);
            }
            set
            {
                Row[NameFactory.uch_Objasnienie.Zawartosc] = value;
            }
        }

        /// <summary>
        /// Pole tekstowe, zawiera text bez formatowania
        /// </summary>
        public string CzystyTekst
        {
            get
            {
                // Unlike SformatowanyTekst, a DBNull value here throws InvalidCastException
                // instead of becoming a string.
                return (string)Row[NameFactory.uch_Objasnienie.CzystaZawartosc];
            }
            set
            {
                Row[NameFactory.uch_Objasnienie.CzystaZawartosc] = value;
            }
        }

        public double SformatowanyTekstWielkosc
        {
            get
            {
                // Counts characters, not bytes, divided by 1024 twice: 2,097,152 characters gives
                // 2.0. DBNull gives "" and so 0.
                return ((long)Row[NameFactory.uch_Objasnienie.Zawartosc].ToString().Length) / 1024f / 1024f;
            }
        }

        #endregion Właściwości

        #region Metody
        /// <summary>
        /// If the text differs from the pattern, the method logs an error. When naprawiaj is set,
        /// it copies the pattern text if autonaprawa is already true or the user answers Yes, and
        /// sets autonaprawa through ref so later attachments are repaired without asking.
        /// </summary>
        public override bool PorownajDane(Zalacznik wzorz, Common.Logger logger, bool naprawiaj, ref bool autonaprawa)
        {
            string nazwa = "'Objaśnienia'";

            if (this.SformatowanyTekst != ((Objasnienia)wzorz).SformatowanyTekst)
            {
                string info = "Wykryto różnice w danych w załaczniku " + nazwa + ": ";
                logger?.LogEvent(Common.LogEventType.error, info);

                if (naprawiaj)
                {
                    if (autonaprawa || (onDomainDialog(info + Environment.NewLine + "Czy naprawić dane w tym załączniku ?", Common.DomainDialog.MessageType.question) == Common.DomainDialog.Result.Yes))
                    {
                        autonaprawa = true;
                        this.SformatowanyTekst = ((Objasnienia)wzorz).SformatowanyTekst;
                        logger?.LogEvent(Common.LogEventType.info, "Poprawiono dane w załączniku " + nazwa);
                    }
                }

                // Returns false only when the text differed and no repair took place, including
                // every difference when naprawiaj is false and autonaprawa starts false.
                if (!autonaprawa)
                {
                    return false;
                }
            }


            // Saves whenever autonaprawa is true, even when this attachment matched and an earlier
            // attachment set the flag.
            if (autonaprawa)
            {
                ZapiszDane();
                logger?.LogEvent(Common.LogEventType.info, "Zapisano poprawiony załącznik " + nazwa);
            }



            return true;
        }

        /// <summary>
        /// Przeciążenie, usuwa informację przechowywane w obiekcie danych
        /// </summary>
        public override void KasujDane()
        {
            //czyszczenie danych
            SformatowanyTekst = "";
            CzystyTekst = "";
        }

        /// <summary>
        /// Procedura pobiera z modułu bazodanowego informacje z tablicy schematu
        /// </summary>
        public override void PobierzDane()
        {
            SimpleParameterCollection param = new SimpleParameterCollection();
            param.Add(new SimpleParameter("dokumentID", this.Dokument.ID));
            try
            {
                _sourceDataTable = dbWrapper.GetExtendedItem(this.Dokument.ID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // With no stored row, a new row is made from the table schema, linked to the document
            // and given a fresh ID. NewRow does not add it to the table's Rows.
            if (_sourceDataTable.Rows.Count == 0)
            {
                Row = _sourceDataTable.NewRow();
                Row[NameFactory.uch_Objasnienie.pl_ID] = this.Dokument.ID;
                Row[NameFactory.uch_Objasnienie.ID] = Guid.NewGuid();
            }
            else
            {
                Row = _sourceDataTable.Rows[0];
            }
        }

        /// <summary>
        /// Procedura odrzuca zmiany w pobranych danych
        /// </summary>
        public override void OdrzucZmiany()
        {
            // A new object only has its texts cleared. For a loaded one, RejectChanges restores
            // every row of the source table to its loaded values.
            if (CzyNowy)
            {
                KasujDane();
            }
            else
            {
                _sourceDataTable.RejectChanges();
            }
        }

        /// <summary>
        /// Ukontkretnienie metody weryfikacji danych.
        /// 
        /// </summary>
        /// <returns></returns>
        public override Boolean WeryfikujDane()
        {
            // Documents saved without verification skip the size limit entirely.
            if (Dokument.ZapisBezWeryfikacji)
                return true;

            String msg = string.Empty;
            //ograniczena do 10 MB dla JST
            if ((Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.JST) && (SformatowanyTekstWielkosc > MaksWielkosciMB))
            {
                // The overshoot is printed with two decimals: a 12.5 MB text gives "2.50 MB".
                msg = "Wielkość załącznika przekracza jego maksymalny rozmiar o " + (SformatowanyTekstWielkosc - MaksWielkosciMB).ToString("F2") + " MB.\n Zapis nie jest możliwy.";
                onDomainDialog(msg, Common.DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Metoda służy do wstępnego załadowania danych z poprzedniego dokumentu.
        /// Inicjalizacja wymaga dodatkowego potwierdzenia przez użytkownika.
        /// </summary>
        /// <param name="cicho">Parametr oznaczający, czy inicjalizacja ma mieć charakter cichy, tj. bez pytania użytkownika o zaakceptowanie inicjalizacji.</param>
        public void InicjujDlaFormatki(Boolean cicho = false)
        {
            // Acts only when the attachment is editable and its formatted text is empty, so
            // existing content is never overwritten.
            if (!this.ReadOnly && this.SformatowanyTekst == String.Empty)
            {
                // Only documents in the WPF parent category that change an earlier document have a
                // previous document to copy from.
                if (this.Dokument.CzyNadkategoriaWPF && this.Dokument.CzyDokumentZmieniajacy)
                {
                    this.Dokument.ZaladujPoprzedniDokument(false);
                    if (this.Dokument.PoprzedniDokument != null)
                    {
                        this.Dokument.PoprzedniDokument.ZaladujWszystkieZalaczniki();
                        // With cicho true, the previous document and its attachments are loaded
                        // but no text is copied. Text is copied only after the user answers Yes.
                        if (!cicho)
                        {
                            if (this.Dokument.PoprzedniDokument.Objasnienia != null)
                            {
                                var rezultat = onDomainDialog("Zainicjować załącznik treścią z poprzedniego dokumentu ?", Common.DomainDialog.MessageType.question);
                                if (rezultat == Common.DomainDialog.Result.Yes)
                                {
                                    this.SformatowanyTekst = ((Objasnienia)this.Dokument.PoprzedniDokument.Objasnienia).SformatowanyTekst;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the silent variant, so no question is shown after an XML import.
        /// </summary>
        public override void WykonajPoImporcieZXml()
        {
            InicjujDlaFormatki(true);
        }

        public override void Eksportuj(XmlWriter xml)
        {
            xml.WriteStartElement("Objasnienia");
            xml.WriteElementString("RTF", SformatowanyTekst);
            xml.WriteEndElement();
        }

        public override void Importuj(XmlReader xml, Common.Logger logger)
        {
            // Expects the next node to be the Objasnienia element and the one after it to be the
            // text element.
            xml.Read();
            if (xml.Name == "Objasnienia")
            {
                xml.Read();
                // ToUpper lets "rtf" in any letter case match, while "Tresc" must match exactly.
                if (xml.Name.ToUpper() == "RTF" || xml.Name == "Tresc")
                    SformatowanyTekst = xml.ReadString();
            }
        }

        public override void EksportXML(XmlZalaczniki wlasciciel)
        {
            // Creates a text object from the owner, puts the RTF into it, and attaches it back to
            // the owner.
            XmlTekst tekst = wlasciciel.Tekst_StworzNowyObiekt();
            tekst.RTF_Dodaj(new Common.Altova.SchemaString(SformatowanyTekst));
            wlasciciel.Tekst_Dodaj(tekst);
        }

        public override void ImportXML(XmlZalaczniki xml, Common.Logger logger)
        {
            // Only the RTF value is read; the plain text is left as it was.
            SformatowanyTekst = xml.Tekst.RTF.myValue;
        }

        protected override void UstawTyp()
        {
            Typ = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Objasnienia");
        }

        public override void PobierzXml(XmlWriter xml)
        {
            // The element name is the dictionary code of this attachment's Typ, read as of
            // StanSlownikaNaDzien.
            xml.WriteStartElement(Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(Typ).Kod.ToString());

            // The text is written only when the document has no signatures, while the ID is always
            // written.
            if (this.Dokument.ListaPodpisow.Count == 0)
            {
                xml.WriteElementString("Tresc", SformatowanyTekst);
            }

            xml.WriteElementString("ID", this.ID.ToString());

            xml.WriteEndElement();
        }

        public override void WczytajZXml(XmlReader xml)
        {
            // Links the row to the current document before reading, whatever the XML contains.
            Row[NameFactory.uch_Objasnienie.pl_ID] = this.Dokument.ID;
            // Reads to the end of the input, so a Tresc or ID element anywhere in the rest of the
            // stream is taken, and a later one wins.
            while (xml.Read())
            {
                if (xml.NodeType == XmlNodeType.Element)
                {
                    if (xml.Name == "Tresc")
                        this.SformatowanyTekst = xml.ReadString();
                    if (xml.Name == "ID")
                        ID = new Guid(xml.ReadString());
                }
            }
        }
        #endregion Metody
    }
}
