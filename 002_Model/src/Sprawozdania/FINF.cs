/*
 * Models the F-Inf report, which has a positions table and a details table. Each position row has
 * a Symbol, an amount Z and a JST remark, and the first details row holds an attached PDF. The
 * constructor adds both detail sources in a fixed order, so DDSL_POZYCJE and DDSL_SZCZEGOLY are
 * indexes into DetailDataSourceList. The PDF bytes are fetched only on demand: _uwzgledniajDane
 * records whether they are wanted, and PobierzDaneSzczegolow refills the details table with that
 * flag before writing to disk, serialization or XML export. A PDF comes in through ImportujPlikPDF
 * or the Szczegoly section of an XML import, while XML positions are matched to existing rows by
 * Symbol and aggregated by sw_ID.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Xml;
using DBFExport;
using DBWrapper;
using Model.Administracja;
using Model.Common;
using DBWrapper.Sprawozdania;
using Model.SprawozdaniaPozycje;
using Model.XMLExport;
using Velletec.Library.DbWrapper;
using Model.Common.Enumerations;
using PDFSignDll;

namespace Model.Sprawozdania {
    /// <summary>
    /// Report of type F-Inf with a positions table and a details table for the attached PDF.
    /// </summary>
    public class FINF : Sprawozdanie {
        /// <summary>
        /// Index of the positions source; it must match the order in which the constructor adds
        /// sources to DetailDataSourceList.
        /// </summary>
        public const int DDSL_POZYCJE = 0;
        /// <summary>
        /// Index of the details source, which is added second in the constructor.
        /// </summary>
        public const int DDSL_SZCZEGOLY = 1;
        /// <summary>
        /// Compared with the file length using 1024*1024 bytes per MB, so the limit corresponds to
        /// 52,428,800 bytes.
        /// </summary>
        public const int MaksWielkosciMB = 50; //< -- Maksymalny rozmiar pliku pdf (wielkość w mega bajtach) 
        #region variables

        /// <summary>
        /// Starts false. It becomes true once PDF bytes have been loaded or assigned, and
        /// PobierzDaneSzczegolow copies it into the uwzgledniajDane parameter.
        /// </summary>
        private bool _uwzgledniajDane; //< flaga sterująca ładowaniem danych

        private DataTable _agrJednostkiDataTable;

        private string _nazwaSprawozdania;
        #endregion

        #region constructors
        public FINF() : this(Guid.NewGuid()) { }
        public FINF(Guid id) : this(id, new SprawozdanieParameters()) { }
        public FINF(Guid id, SprawozdanieParameters sp) : base(id, sp)
        {
            // Resolves the report-type GUID for code "F-Inf" in the dictionary valid at
            // StanSlownikaNaDzien; the next line unboxes it as Guid, so the lookup must return a
            // value.
            TypSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "F-Inf");
            DodajKreatory((Guid)TypSpr);
            _sprParameters.Add(new SimpleParameter("spr_typ", "F-Inf"));
            _sprParameters.Add(new SimpleParameter("spr_czesc", "F-Infpoz"));

            //detail tables
            DetailDataSourceList.Add(new DetailDataSource(new DBFInformacjaDodatkowa(), _sprParameters));
            // The positions source is added first so it sits at DDSL_POZYCJE. New rows get Z = 0
            // and spr_ID = this report's ID, and ID may stay null on rows that have none yet.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.TableName = "InfDod-Pozycje";
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_InformacjaDodatkowa.Z].DefaultValue = 0;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_InformacjaDodatkowa.spr_ID].DefaultValue = ID;
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_InformacjaDodatkowa.ID].AllowDBNull = true;

            // Rows flagged Nowy = 1 that are still Unchanged get Z = 0, and writing the value
            // moves their RowState to Modified.
            foreach (DataRow dataRow in DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows) {
                if (Convert.ToInt32(dataRow["Nowy"]) == 1 && dataRow.RowState == DataRowState.Unchanged) {
                    dataRow[NameFactory.sb_InformacjaDodatkowa.Z] = 0;
                }
            }

            // parametry do pobierania danych szczegolow (plik PDF)
            _sprParameters.Add(new SimpleParameter("uwzgledniajDane", _uwzgledniajDane));
            // The uwzgledniajDane parameter was added while the field was still false, so the
            // details source starts with that value; PobierzDaneSzczegolow overwrites it before
            // each refill.
            DetailDataSourceList.Add(new DetailDataSource(new DBSzczegoly(), _sprParameters));
            DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.TableName = "InfDod-Szczegoly";
            DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Columns[NameFactory.sb_Szczegoly.spr_ID].DefaultValue = ID;
            DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Columns[NameFactory.sb_Szczegoly.ID].AllowDBNull = true;

            // Empty in this class, so no table events are attached.
            PodepnijZdarzeniaTabel();


        }

        #endregion

        #region properties
        /// <summary>
        ///  Zwraca informację o dostępności odmowy podpisu po stronie jst, warunkiem jest istnienie skonfigurowanej odmowy podpisów, dla RIO i MF odmowa jest zawsze dostępna
        /// </summary>
        public override bool CzyDostepnaOdmowaPodpisu
        {
            get { return CzyIstniejeKonfiguracjaOdmowyPodpisow || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.MF; }
        }


        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                // Looks up the verification-object GUID for "F-Inf" on every read, using the
                // dictionary state at StanSlownikaNaDzien.
                return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "F-Inf");
            }
        }

        public DataTable AgrJednostkiDataTable
        {
            get { return _agrJednostkiDataTable; }
            set { _agrJednostkiDataTable = value; }
        }

        /// <summary>
        /// Wybrana jednostka, której dane zostały użyte do agregacji
        /// </summary>
        public object AgrJednostkiID
        {
            get
            {
                return Row[NameFactory.sb_Sprawozdanie.AgrJednostki_slo_ID];
            }
            set
            {
                // Clears any earlier error for this property first, so only the outcome of the
                // latest assignment remains in ErrorList.
                ErrorList.ClearErrorForProperty("AgrJednostkiID");

                // The value is stored even when invalid; anything other than a Guid or DBNull,
                // null included, then records an error instead of throwing.
                Row[NameFactory.sb_Sprawozdanie.AgrJednostki_slo_ID] = value;
                if (!(value is Guid) && value != DBNull.Value)
                {
                    ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "AgrJednostkiID"));
                }
            }
        }
        /// <summary>
        /// Nazwa sprawozdania
        /// </summary>
        public string NazwaSprawozdania
        {
            get
            {
                return _nazwaSprawozdania;
            }
            set
            {
                _nazwaSprawozdania = value;
            }
        }

        ///<summary>
        /// Zwraca wielkość danych istniejących w bazie danych wyrażoną w bajtach
        /// </summary>
        public long WielkoscDanychWSzczegolach
        {
            get
            {
                // Size in bytes. It is 0 without a details row; otherwise it is the length of the
                // loaded PDF bytes or, when none are loaded, the value kept in the WielkoscDanych
                // column.
                if (DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Rows.Count == 0)
                    return 0;

                if (WielkoscDanychWSzczegolachRzeczywista == 0)
                    // mimo, że kolumna WielkoscDanych jest typu int, pobrany obiekt jest typu long. 
                    // Nawet jeżeli wartość mieści się w int, to i tak nie mogę rzutować objektu typu long na typ int stąd rzutowanie do inta, 
                    // a następnie dodatkowo na long
                    return (int)(DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Rows[0]["WielkoscDanych"]);
                else
                    return WielkoscDanychWSzczegolachRzeczywista;

            }
        }

        public long WielkoscDanychWSzczegolachRzeczywista
        {
            get
            {
                // Counts only bytes actually present in the Dane column of the first details row,
                // so it stays 0 until the PDF is loaded or imported.
                if (DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Rows.Count == 0)
                    return 0;

                if (DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Rows[0][NameFactory.sb_Szczegoly.Dane] == DBNull.Value)
                    return 0;

                return ((byte[])DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Rows[0][NameFactory.sb_Szczegoly.Dane]).Length;
            }
        }

        ///<summary>
        /// Szczegóły (tylko informacyjne) na sekcji załącznika
        /// </summary>
        public string WielkoscDanychWSzczegolachMB
        {
            get
            {
                // Example: 5,242,880 bytes gives 5 MB, formatted with two decimals and the current
                // culture's separator.
                return string.Format(@"{0:F2} MB", WielkoscDanychWSzczegolach / 1024.0f / 1024.0f);
            }
        }
        public bool WielkoscDanychVisible
        {
            get
            {
                return true;
            }
        }

        public bool MoznaPobracPlikSzczegolow
        {
            // True when either the loaded bytes or the stored WielkoscDanych value is positive.
            get { return WielkoscDanychWSzczegolach > 0; }
        }

        /// <summary>
        /// Czy konfiguracja wymusza wyłączając agregację? Odpowiednik pola Licencja.KonfiguracjaWymuszaWylacznaAgregacje. 
        /// Wykorzystywane w klasach dziedziczących
        /// </summary>
        public override bool CzyKonfiuguracjaWymuszaWylacznaAgregacje
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Domyślna implementacja realizująca przypisywanie daty likwidacji jednostki. Klasa musi być JednostkaEwidencji
        /// </summary>
        /// <param name="data">Data likwidacji do przypisania</param>
        protected override void UstawDateLikwidacjiJednostki(DateTime data)
        {
            DataLikwidacjiJednostki = data;
        }

        /// <summary>
        /// Metoda przeznaczona do importu pliku z dysku
        /// </summary>
        /// <param name="path">Ścieżka pliku do zaimportowania</param>
        public bool ImportujPlikPDF(string path)
        {
            Byte[] opdf;
            // Reads the whole file into memory before any check; a missing or unreadable path
            // throws from ReadAllBytes rather than returning false.
            opdf = System.IO.File.ReadAllBytes(path);
            // A 60 MB file (62,914,560 bytes) gives 60 > 50 and is rejected with an error dialog.
            // The comparison is strict, so exactly 50 MB passes.
            if ((float)opdf.Length / 1024.0f / 1024.0f > MaksWielkosciMB)
            {
                String errorMessage = "Wielkość pliku nie może przekraczać " + MaksWielkosciMB + " MB";
                onDomainDialog(errorMessage, DomainDialog.MessageType.error);
                return false;
            }

            PDFSign ps;
            ps = new PDFSign(@"PDFSIGN_LICENSE_KEY");
            //Zaladowanie strony pliku PDF
            try
            {
                // Loading the bytes into PDFSign and reading the signature count serves only as a
                // validity test; any exception from either step rejects the file.
                ps.LoadPDFDocument(opdf);
                Int32 cDs = ps.DocumentProperties.DigitalSignatures.Count;
            }
            catch (Exception ex)
            {
                String errorMessage = "Wskazany plik nie jest poprawnym plikem PDF.";
                onDomainDialog(errorMessage, DomainDialog.MessageType.error);
                return false;
            }

            // Requires that the details table already has a row, because the bytes are assigned to
            // row 0 in memory.
            DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Rows[0][NameFactory.sb_Szczegoly.Dane] = opdf;
            // Marks the PDF as present, so ZapiszNaDyskPlikPDF and WykonajPrzedZserializowaniem
            // skip the refill that would clear the table and drop these bytes.
            _uwzgledniajDane = true;
            onPropertyChanged();
            return true;
        }

        /// <summary>
        /// Metoda przeznaczona do zapisu na dysku z bazy danych
        /// </summary>
        /// <param name="path">Ścieżka pliku do zapisania</param>
        public void ZapiszNaDyskPlikPDF(string path)
        {
            // Fetches the PDF from the database only on first use; once the flag is set, whatever
            // bytes are already in row 0 are written.
            if (!_uwzgledniajDane)
            {
                _uwzgledniajDane = true;
                PobierzDaneSzczegolow();
            }

            // When Dane is DBNull no file is created. Row 0 must exist in either case.
            if (DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Rows[0][NameFactory.sb_Szczegoly.Dane] != System.DBNull.Value)
                System.IO.File.WriteAllBytes(path, (byte[])(DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Rows[0][NameFactory.sb_Szczegoly.Dane]));

        }

        /// <summary>
        /// Pobiera dane szczegółów
        /// </summary>
        public void PobierzDaneSzczegolow()
        {
            // The flag goes into the shared parameter list first because RefillExtendedTable
            // receives that list. Rows are then cleared so the refill replaces the old row instead
            // of adding to it.
            _sprParameters["uwzgledniajDane"].Value = _uwzgledniajDane;
            DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Rows.Clear();
            DetailDataSourceList[DDSL_SZCZEGOLY].DetailDbWrapper.RefillExtendedTable(_sprParameters, DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable);
        }

        public override bool CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML()
        {
            return true;
        }
        public override void WykonajPrzedZserializowaniem()
        {
            base.WykonajPrzedZserializowaniem();
            // Makes sure the PDF bytes are in the table before serialization, since they are not
            // fetched by default.
            if (!_uwzgledniajDane)
            {
                _uwzgledniajDane = true;
                PobierzDaneSzczegolow();
            }
        }


        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            switch (tableIndex)
            {
                // Position rows are grouped by sw_ID, with Z as the aggregated column returned by
                // the next method; other tables give no grouping columns.
                case DDSL_POZYCJE:
                    return
                        new ArrayList(new[]
                        {
                            NameFactory.sb_InformacjaDodatkowa.sw_ID,
                        });

                default:
                    return new ArrayList();
            }
        }

        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            switch (tableIndex)
            {
                case DDSL_POZYCJE:
                    return
                        new ArrayList(new[]
                        {
                            NameFactory.sb_InformacjaDodatkowa.Z
                        });
                default:
                    return new ArrayList();
            }
        }



        protected override object AgrSprawozdaniaJODoAgregacji(DBWrapper.Sprawozdania.DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania typ)
        {
            // TypSpr, JstId and OkresId are unboxed to Guid, so all three must be set; the
            // selected AgrJednostkiID is passed as is, DBNull included.
            return new DBSprawozdanie().SprawozdaniaJODoAgregacji(typ, (Guid)TypSpr, (Guid)JstId, (Guid)OkresId, this.AgrJednostkiID);
        }

        ///<summary>
        /// Podaje nazwy kolumn wchodzących w klucz logiczny repozytorium, któremu podlegają przeliczane pozycje.
        /// Następuje zamknięcie klucza – jeżeli klucz nie zostanie zaimplementowany dla danej pozycji zwrócona zostanie lista pusta,
        /// w takim wypadku za klucz logiczny wykorzystane zostaną wszystkie kolumny w tabeli.
        /// </summary>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            ArrayList Klucze = new ArrayList();

            switch (tableIndex)
            {
                case DDSL_POZYCJE:
                    // Positions are keyed by Symbol alone; other tables return an empty list,
                    // which the summary says makes every column part of the key.
                    Klucze.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;

                default:
                    Klucze = new ArrayList();
                    break;
            }

            return Klucze;
        }

        public override void PodepnijZdarzeniaTabel()
        {


        }


        /// <summary>
        /// Zeruje wartości pozycji sprawozdania
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            // Automatic row recalculation is off while zeroing and turned on again afterwards.
            // Deleted rows are skipped because accessing their values throws.
            this.AutoPrzeliczenieWierszy = false;

            foreach (DataRow dataRow in DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted)
                    dataRow[NameFactory.sb_InformacjaDodatkowa.Z] = 0;

            }

            this.AutoPrzeliczenieWierszy = true;
        }


        public override void UsunZdarzeniaTabel()
        {

        }



        #endregion

        #region overrided members

        protected override void StworzRelacje()
        {


            try
            {
                base.StworzRelacje();

                // The tables must belong to SprDataSet before the relations below are added, since
                // a DataRelation links columns of tables in the same DataSet.
                SprDataSet.Tables.Add(_sourceDataTable);
                foreach (DetailDataSource ds in DetailDataSourceList)
                {
                    SprDataSet.Tables.Add(ds.DetailDataTable);
                }

                // Both detail tables become children of the report row through spr_ID, which
                // matches the spr_ID defaults set in the constructor.
                SprDataSet.Relations.Add(
                      _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                      DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_InformacjaDodatkowa.spr_ID]
                      );
                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[DDSL_SZCZEGOLY].DetailDataTable.Columns[NameFactory.sb_Szczegoly.spr_ID]
                );

            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Clears errors, runs the base field checks, then runs the status checks without dialogs.
        /// Any collected error raises onErrorListChanged and one message to the user, and the
        /// result is false.
        /// </summary>
        public override bool WeryfikujDane()
        {
            //czyszczenie kolekcji danych błędów
            ErrorList.Clear();

            //weryfikowanie jednodolnosci pol klasy wraz z polami klas pochodnych
            base.WeryfikujDane();

            //walidacja statusow repozytorium
            WeryfikujStatusy(false);

            // jak istnieją błędy to wyświetlamy komunikat
            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }

        public override bool WeryfikujStatusy()
        {
            // The parameterless form checks statuses with dialogs enabled.
            return WeryfikujStatusy(true);
        }
        /// <summary>
        /// Weryfikacja statusów
        /// </summary>
        /// <param name="showDialog">czy generować dialogi o braku uprawnień</param>
        public override bool WeryfikujStatusy(bool showDialog)
        {
            // WeakValidation bypasses every status check.
            if (WeakValidation)
            {
                return true;
            }


            // A failure in the base checks returns false at once; whether the base shows dialogs
            // depends on showDialog.
            if (!base.WeryfikujStatusy(showDialog))
            {
                return false;
            }

            int errorCountBefore = ErrorList.Count;

            if (ErrorList.Count > errorCountBefore)
            {
                if (showDialog)
                {
                    onDomainDialog("...", DomainDialog.MessageType.error);
                }
                return false;
            }


            return true;
        }


        public static new void Usun(Guid id)
        {
            // The change notification is prepared before deleting; ModifiedObject is a new FINF
            // instance built for the same id.
            DomainObjectChangedEventArgs doc = new DomainObjectChangedEventArgs();
            doc.ModifiedObject = new FINF(id);
            doc.ID = id;
            doc.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            DBFInformacjaDodatkowa dbInfo = new DBFInformacjaDodatkowa();
            DBSzczegoly dbSzczgoly = new DBSzczegoly();
            // Deletes the report together with the rows handled by both detail wrappers, then
            // notifies listeners through the static event.
            new DBSprawozdanie().Usun(id, new AbstractMSSQLWrapper[] { dbInfo, dbSzczgoly });

            OnDatabaseChangedStatic(doc);
        }

        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // Writes an F-Inf element with the signature id and header, then the WyciagDanych and
            // Szczegoly sections, each only when its table has rows.
            xml.WriteStartElement("F-Inf");
            AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);

            //WyciagDanych
            if (DetailDataSourceList[0].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("WyciagDanych");
                foreach (DataRow dataRow in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    // Only positions with a nonzero decimal Z or a non-empty remark are written,
                    // so a table of all-zero rows still yields an empty WyciagDanych element.
                    if (ObjectIsDecimalAndNotZero(dataRow[NameFactory.sb_InformacjaDodatkowa.Z])
                        || ObjectIsStringAndNotEmpty(dataRow[NameFactory.sb_InformacjaDodatkowa.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);

                        EksportXMLElementuTypuDecimal(ref xml, dataRow[NameFactory.sb_InformacjaDodatkowa.Z], "Z");

                        EksportXMLElementuTypuString(ref xml, dataRow[NameFactory.sb_InformacjaDodatkowa.UwagaJST], "Uwagi", false);

                        xml.WriteEndElement();

                    }
                }


                xml.WriteEndElement();

            }


            //Szczegoly
            if (DetailDataSourceList[1].DetailDataTable.Rows.Count > 0)
            {
                // Remembers the flag, forces the PDF to be fetched from the database for the
                // export, and restores the flag afterwards; the fetched bytes stay in the table.
                Boolean _uwzgledniajDaneWczesniej = _uwzgledniajDane;
                _uwzgledniajDane = true;
                PobierzDaneSzczegolow();

                xml.WriteStartElement("Szczegoly");

                foreach (DataRow dataRow in DetailDataSourceList[1].DetailDataTable.Rows)
                {


                    // Rows whose Dane is DBNull produce no DokumentPDF element; the element's
                    // content is read from row 0.
                    if (dataRow[NameFactory.sb_Szczegoly.Dane] != DBNull.Value)
                        EksportXMLElementuTypuByteArray(ref xml, DetailDataSourceList[1].DetailDataTable.Rows[0][NameFactory.sb_Szczegoly.Dane], "DokumentPDF");
                }

                xml.WriteEndElement();
                _uwzgledniajDane = _uwzgledniajDaneWczesniej;
            }

            xml.WriteEndElement();

            return xml;
        }



        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // Each child of WyciagDanych is matched to an existing position by the text of its
            // first child element, taken as the Symbol.
            if (xml["WyciagDanych"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import pozycji wyciągu danych.");
                foreach (XmlNode fnode in xml["WyciagDanych"].ChildNodes)
                {
                    if (fnode.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", fnode.FirstChild.FirstChild.Value));
                        }


                        // Single quotes are doubled for the DataTable.Select filter, so symbol O'B
                        // becomes Symbol='O''B'. A null text becomes an empty symbol, and only the
                        // first match is used.
                        DataRow row = DetailDataSourceList[0].DetailDataTable.Select("" + NameFactory.ad_SprawozdanieWiersz.Symbol + "='" + (fnode.FirstChild.FirstChild.Value ?? string.Empty).Replace("'", "''") + "'").FirstOrDefault();

                        // Nodes whose symbol matches no row are logged as errors and skipped, and
                        // the import goes on with the next node.
                        if (row != null)
                        {

                            foreach (XmlNode sfnode in fnode.ChildNodes)
                            {
                                if (sfnode.FirstChild != null)
                                {
                                    switch (sfnode.Name)
                                    {
                                        case "Z":
                                            // XmlConvert parses without regard to culture, so
                                            // "12.50" sets Z to 12.50 in any locale; a malformed
                                            // value throws.
                                            row[NameFactory.sb_InformacjaDodatkowa.Z] = XmlConvert.ToDecimal(sfnode.FirstChild.Value);
                                            break;

                                        case "Uwagi":
                                            if (sfnode.HasChildNodes)
                                            {
                                                row[NameFactory.sb_InformacjaDodatkowa.UwagaJST] = sfnode.FirstChild.Value.ToString();
                                            }
                                            break;

                                        // Other child names, Symbol included, are ignored here.
                                        default: break;
                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", fnode.FirstChild.FirstChild.Value));
                            }
                        }
                        else
                        {
                            logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", fnode.FirstChild.FirstChild.Value));
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Pozycje zaimportowane.");
            }

            if (xml["Szczegoly"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import szczegółów.");
                foreach (XmlNode fnode in xml["Szczegoly"].ChildNodes)
                {
                    if (fnode.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            logger.LogEvent(LogEventType.info, "Import dokumentu PDF.");
                        }

                        // Each non-empty child of Szczegoly is Base64-decoded into row 0, so with
                        // several children the last one wins; the details table must already have
                        // a row.
                        DataRow row = DetailDataSourceList[1].DetailDataTable.Rows[0];
                        string val = fnode.FirstChild.Value;
                        row[NameFactory.sb_Szczegoly.Dane] = Convert.FromBase64String(val);

                        if (rozszerzoneRaportowanie)
                        {
                            logger.LogEvent(LogEventType.success, "Dokument PDF zaimportowany.");
                        }

                        // Marks the bytes as present so a later refill does not overwrite them.
                        _uwzgledniajDane = true;
                        onPropertyChanged();
                    }
                }

                logger.LogEvent(LogEventType.success, "Szczegóły zaimportowane");
            }
        }
        #endregion
    }
}
