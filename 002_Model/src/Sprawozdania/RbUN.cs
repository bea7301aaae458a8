/*
 * Defines one report type whose single detail table holds sixteen decimal amount columns and a
 * remark per row. The constructor builds that table, sets zero defaults, zeroes loaded rows
 * flagged as new and only then attaches the table's change handlers. Each row or column change
 * detaches the handlers, recomputes the derived sums on every row, may start online verification
 * and reattaches them, so the writes made by the recalculation do not fire the handlers again. The
 * rest covers validation, deletion, the key and aggregation column lists, the dataset relation,
 * and XML export and import of the "Naleznosci" section matched by row symbol.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Xml;
using DBWrapper;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Report whose rows keep KFP, KO, ZO and N as sums of the other amount columns, recomputed
    /// after every edit of the detail table.
    /// </summary>
    public class RbUN : Sprawozdanie
    {
        /// <summary>
        /// Looks up the dictionary item coded "RbUN" among objects subject to verification, using
        /// the dictionary state as of StanSlownikaNaDzien.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get { return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "RbUN"); }
        }

        /// <summary>
        /// Index of the only detail data source; the key, grouping and aggregation overrides return
        /// columns only for this index and an empty list for any other.
        /// </summary>
        public const int DDSL_POZYCJE = 0;

        /// <summary>
        /// Delegates with a fresh Guid, so every object built this way gets its own ID.
        /// </summary>
        public RbUN()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Uses default report parameters for an existing ID.
        /// </summary>
        public RbUN(Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }

        /// <summary>
        /// The steps below run in order: resolve the report type, register creators, build the
        /// detail table, set defaults, zero new rows, and attach handlers last.
        /// </summary>
        public RbUN(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // Only fills the type when the base constructor left it as DBNull; this lookup uses
            // the current dictionary state, unlike the property above.
            if (TypSpr == DBNull.Value)
            {
                TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-UN");
            }

            // The cast requires TypSpr to hold a Guid here, which the branch above ensures when it
            // was DBNull.
            DodajKreatory((Guid)TypSpr);

            // This is the only entry added, so every DetailDataSourceList[0] in this class refers
            // to it.
            DetailDataSourceList.Add(new DetailDataSource(new DBRbUN(), _sprParameters));
            DetailDataSourceList[0].DetailDataTable.TableName = "Rb-UN_Pozycje";
            // Symbol and description come from the row definition and are protected from editing.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
       
            // DefaultValue applies only to rows created from now on, so new rows start at 0
            // instead of DBNull in each amount column.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.N].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KO].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KFP].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KG1].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KG2].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KG3].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KG4].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KBC].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KBK].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KIF].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KPN].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KGD].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.KIN].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.ZO].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.ZSE].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.ZPZ].DefaultValue = 0;

            // Rows already loaded do not receive DefaultValue, so rows marked Nowy = 1 that are
            // still Unchanged get every amount set to 0 explicitly; the Nowy column must convert
            // to an integer on every row.
            foreach (DataRow row in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(row["Nowy"]) == 1)
                {
                    if (row.RowState == DataRowState.Unchanged)
                    {
                        row[NameFactory.sb_RbUN.N] = 0;
                        row[NameFactory.sb_RbUN.KO] = 0;
                        row[NameFactory.sb_RbUN.KFP] = 0;
                        row[NameFactory.sb_RbUN.KG1] = 0;
                        row[NameFactory.sb_RbUN.KG2] = 0;
                        row[NameFactory.sb_RbUN.KG3] = 0;
                        row[NameFactory.sb_RbUN.KG4] = 0;
                        row[NameFactory.sb_RbUN.KBC] = 0;
                        row[NameFactory.sb_RbUN.KBK] = 0;
                        row[NameFactory.sb_RbUN.KIF] = 0;
                        row[NameFactory.sb_RbUN.KPN] = 0;
                        row[NameFactory.sb_RbUN.KGD] = 0;
                        row[NameFactory.sb_RbUN.KIN] = 0;
                        row[NameFactory.sb_RbUN.ZO] = 0;
                        row[NameFactory.sb_RbUN.ZSE] = 0;
                        row[NameFactory.sb_RbUN.ZPZ] = 0;
                    }
                }
            }

            // Attached after the zeroing above, so those writes do not trigger recalculation or
            // verification.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Paired with UsunZdarzeniaTabel; both handlers must be added and removed together to keep
        /// the subscription count balanced.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged += _detailDataTable_RowChanged;
            DetailDataSourceList[0].DetailDataTable.ColumnChanged += _detailDataTable_Column_Changed;
        }

        /// <summary>
        /// Called at the start of each handler so the values written during recalculation do not
        /// re-enter the handlers.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged -= _detailDataTable_RowChanged;
            DetailDataSourceList[0].DetailDataTable.ColumnChanged -= _detailDataTable_Column_Changed;
        }

        /// <summary>
        /// Handles row additions and changes; other actions such as delete only detach and reattach
        /// the handlers.
        /// </summary>
        private void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // Normalises the changed row's fields before the sums are computed from them.
                setDecimalFieldValueToDefault(e.Row);

                _przeliczPolaWyliczeniowe();

                // Verification starts only when online verification is on; the inner action check
                // repeats the outer one and is always true here.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }

            // Reattached after every path through the method, including actions that were not
            // handled.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Runs on every column change, so typing in any cell recomputes the sums of all rows.
        /// </summary>
        private void _detailDataTable_Column_Changed(object sender, DataColumnChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            setDecimalFieldValueToDefault(e.Row);

            _przeliczPolaWyliczeniowe();
            PodepnijZdarzeniaTabel();
        }

        private void _przeliczPolaWyliczeniowe()
        {
            // Read-only documents keep their stored sums untouched.
            if (DokumentReadOnly)
                return;

            // Order matters: KFP feeds KO, and KO and ZO feed N. Example: KG1..KG4 = 1, 2, 3, 4
            // gives KFP 10; with KBC 5 and KBK, KIF, KPN, KGD, KIN at 0, KO = 15; ZSE 7 and ZPZ 3
            // give ZO 10; N = 25.
            foreach (DataRow wiersz in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                wiersz[NameFactory.sb_RbUN.KFP] = _convertToDecimal(wiersz[NameFactory.sb_RbUN.KG1]) +
                                                  _convertToDecimal(wiersz[NameFactory.sb_RbUN.KG2]) +
                                                  _convertToDecimal(wiersz[NameFactory.sb_RbUN.KG3]) +
                                                  _convertToDecimal(wiersz[NameFactory.sb_RbUN.KG4]);
                wiersz[NameFactory.sb_RbUN.KO] = _convertToDecimal(wiersz[NameFactory.sb_RbUN.KFP]) +
                                                 _convertToDecimal(wiersz[NameFactory.sb_RbUN.KBC]) +
                                                 _convertToDecimal(wiersz[NameFactory.sb_RbUN.KBK]) +
                                                 _convertToDecimal(wiersz[NameFactory.sb_RbUN.KIF]) +
                                                 _convertToDecimal(wiersz[NameFactory.sb_RbUN.KPN]) +
                                                 _convertToDecimal(wiersz[NameFactory.sb_RbUN.KGD]) +
                                                 _convertToDecimal(wiersz[NameFactory.sb_RbUN.KIN]);
                wiersz[NameFactory.sb_RbUN.ZO] = _convertToDecimal(wiersz[NameFactory.sb_RbUN.ZSE]) +
                                                 _convertToDecimal(wiersz[NameFactory.sb_RbUN.ZPZ]);
                wiersz[NameFactory.sb_RbUN.N] = _convertToDecimal(wiersz[NameFactory.sb_RbUN.KO]) +
                                                 _convertToDecimal(wiersz[NameFactory.sb_RbUN.ZO]);
            }
        }

        /// <summary>
        /// Each assignment fires the attached handlers, which recompute the sums on editable
        /// documents; once all inputs are 0, KFP, KO, ZO and N also end at 0.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            foreach (DataRow wiersz in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                wiersz[NameFactory.sb_RbUN.KBC] = 0;
                wiersz[NameFactory.sb_RbUN.KBK] = 0;
                wiersz[NameFactory.sb_RbUN.KFP] = 0;
                wiersz[NameFactory.sb_RbUN.KG1] = 0;
                wiersz[NameFactory.sb_RbUN.KG2] = 0;
                wiersz[NameFactory.sb_RbUN.KG3] = 0;
                wiersz[NameFactory.sb_RbUN.KO] = 0;
                wiersz[NameFactory.sb_RbUN.N] = 0;
                wiersz[NameFactory.sb_RbUN.ZO] = 0;
                wiersz[NameFactory.sb_RbUN.KG4] = 0;
                wiersz[NameFactory.sb_RbUN.KIF] = 0;
                wiersz[NameFactory.sb_RbUN.KPN] = 0;
                wiersz[NameFactory.sb_RbUN.KGD] = 0;
                wiersz[NameFactory.sb_RbUN.KIN] = 0;
                wiersz[NameFactory.sb_RbUN.ZSE] = 0;
                wiersz[NameFactory.sb_RbUN.ZPZ] = 0;
            }
        }

        /// <summary>
        /// Rows of the detail table are identified by the pair Kod and Symbol.
        /// </summary>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(Int32 tableIndex)
        {
            ArrayList list = new ArrayList();
            if (tableIndex == DDSL_POZYCJE)
            {
                list.Add(NameFactory.ad_SprawozdanieWiersz.Kod);
                list.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
            }
            else
            {
                list = new ArrayList();
            }
            return list;
        }

        /// <summary>
        /// Aggregation groups rows by the row-definition ID column so rows with the same definition
        /// are merged.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(Int32 tableIndex)
        {
            ArrayList list;
            if (tableIndex == DDSL_POZYCJE)
            {
                list = new ArrayList(new[] { "RbUN_sw_ID" });
            }
            else
            {
                list = new ArrayList();
            }
            return list;
        }

        /// <summary>
        /// All sixteen amount columns are aggregated; the remark column is not, so it does not take
        /// part in aggregation.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(Int32 tableIndex)
        {
            ArrayList list;
            if (tableIndex == DDSL_POZYCJE)
            {
                list = new ArrayList(new[]
                                       {
                                           "RbUN_N", "RbUN_KO", "RbUN_KFP", "RbUN_KG1", "RbUN_KG2", "RbUN_KG3", "RbUN_KG4", "RbUN_KBC",
                                           "RbUN_KBK", "RbUN_KIF", "RbUN_KPN", "RbUN_KGD", "RbUN_KIN", "RbUN_ZO", "RbUN_ZSE", "RbUN_ZPZ"
                                       });
            }
            else
            {
                list = new ArrayList();
            }

            return list;
        }

        /// <summary>
        /// Adds the header table and the detail table to SprDataSet and links the header ID to the
        /// detail spr_ID, so each detail row belongs to one report header.
        /// </summary>
        protected override void StworzRelacje()
        {
            try
            {
                base.StworzRelacje();

                // DataSet.Tables.Add throws when a table already belongs to a DataSet, so this
                // should run once for these tables.
                SprDataSet.Tables.Add(_sourceDataTable);
                SprDataSet.Tables.Add(DetailDataSourceList[0].DetailDataTable);

                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbUN.spr_ID]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Clears the error list first so errors from earlier runs do not count, then collects base
        /// and status errors without showing the status dialog.
        /// </summary>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            base.WeryfikujDane();

            WeryfikujStatusy(false);

            // Any collected error raises the error-list event and shows the message, and the save
            // is refused.
            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The public entry point without arguments always asks for the dialog to be shown.
        /// </summary>
        public override bool WeryfikujStatusy()
        {
            return WeryfikujStatusy(true);
        }

        /// <summary>
        /// Weryfikuje spełnienie warunków dla danego statusu sprawozdania 
        /// </summary>
        /// <returns></returns>
        public override bool WeryfikujStatusy(bool showDialog)
        {
            // With weak validation the status checks are skipped and the result is true.
            if (WeakValidation) { return true; }

            // A failure in the base status checks ends the method at once with false.
            bool valid = base.WeryfikujStatusy(showDialog);

            if (!valid) { return false; }

            Int32 checkErrorsCount = ErrorList.Count;

            if (ErrorList.Count > checkErrorsCount)
            {
                if (showDialog)
                {
                    onDomainDialog("...", DomainDialog.MessageType.error);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the change notification before deleting; the deletion goes through the report
        /// wrapper, which receives the RbUN wrapper as a dependent one.
        /// </summary>
        public static void Usun(Guid id)
        {
            var args = new DomainObjectChangedEventArgs();
            args.ModifiedObject = new RbUN(id);
            args.ID = id;
            args.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            var ws1 = new DBRbUN();
            var ws2 = new DBSprawozdanie();
            ws2.Usun(id, new AbstractMSSQLWrapper[] { ws1 });

            // Raised only after the delete call returns, so listeners are not told of a deletion
            // that threw.
            OnDatabaseChangedStatic(args);

        }

        /// <summary>
        /// Writes the Rb-UN element, the signature ID and the header, then one Pozycja per row that
        /// carries data.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("Rb-UN");
            AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);
            // The Naleznosci section is written only when the detail table has at least one row;
            // it may still come out empty if every row is skipped below.
            if (DetailDataSourceList[0].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Naleznosci"); //sekcja

                foreach (DataRow wiersz in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    // A row is exported when any amount is a non-zero decimal or the remark is a
                    // non-empty string; a row with all zeros and no remark is left out.
                    if (ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.N]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KO]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KFP]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KG1]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KG2]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KG3]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KG4]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KBC]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KBK]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KIF]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KPN]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KGD]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.KIN]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.ZO]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.ZSE]) ||
                        ObjectIsDecimalAndNotZero(wiersz[NameFactory.sb_RbUN.ZPZ]) ||
                        ObjectIsStringAndNotEmpty(wiersz[NameFactory.sb_RbUN.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja"); //wiersz
                        // The element names written here match the case labels read back by
                        // ImportXMLSprawozdania.
                        EksportXMLElementuTypuString(ref xml, wiersz[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.N], "N");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KO], "KO");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KFP], "KFP");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KG1], "KG1");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KG2], "KG2");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KG3], "KG3");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KG4], "KG4");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KBC], "KBC");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KBK], "KBK");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KIF], "KIF");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KPN], "KPN");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KGD], "KGD");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.KIN], "KIN");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.ZO], "ZO");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.ZSE], "ZSE");
                        EksportXMLElementuTypuDecimal(ref xml, wiersz[NameFactory.sb_RbUN.ZPZ], "ZPZ");
                        EksportXMLElementuTypuString(ref xml, wiersz[NameFactory.sb_RbUN.UwagaJST], "Uwagi", false);
                        // Closes Pozycja; the next two WriteEndElement calls close Naleznosci and
                        // then Rb-UN, keeping the nesting balanced.
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            xml.WriteEndElement();

            return xml;
        }

        /// <summary>
        /// Reads the Naleznosci section into the existing rows; rows are only updated, never added,
        /// and a missing section leaves the data unchanged.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, Boolean rozszerzoneRaportowanie, Boolean trybDodawania = false)
        {
            //NALEZNOSCI
            if (xml["Naleznosci"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji należności");
                foreach (XmlNode pozycja in xml["Naleznosci"].ChildNodes)
                {
                    // Positions with no child nodes are skipped without logging.
                    if (pozycja.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", ""));
                        }
                        // Quotes in the symbol are doubled for the DataTable filter, so O'K
                        // becomes 'O''K'; a missing or empty Symbol matches the row whose
                        // sw_Symbol is null, and only the first match is used.
                        DataRow row = DetailDataSourceList[0].DetailDataTable.Select(pozycja["Symbol"] != null && pozycja["Symbol"].InnerText != string.Empty
                            ? string.Format("sw_Symbol = '{0}'", pozycja["Symbol"].InnerText.Replace("'", "''"))
                            : "sw_Symbol is null").FirstOrDefault();
                        // A position whose symbol matches no row is logged as an error and its
                        // fields are dropped.
                        if (row != null)
                        {
                            foreach (XmlNode pole in pozycja.ChildNodes)
                            {
                                if (pole.FirstChild != null)
                                {
                                    // Unknown element names are ignored. XmlConvert.ToDecimal
                                    // expects the XML number format, such as 1234.50, and throws
                                    // FormatException on text like 1 234,50.
                                    switch (pole.Name)
                                    {
                                        // While the handlers are attached and the document is
                                        // editable, each assignment recomputes the sums, so
                                        // imported KFP, KO, ZO and N are replaced by sums of the
                                        // imported inputs.
                                        case "N":
                                            row[NameFactory.sb_RbUN.N] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KO":
                                            row[NameFactory.sb_RbUN.KO] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KFP":
                                            row[NameFactory.sb_RbUN.KFP] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KG1":
                                            row[NameFactory.sb_RbUN.KG1] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KG2":
                                            row[NameFactory.sb_RbUN.KG2] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KG3":
                                            row[NameFactory.sb_RbUN.KG3] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KG4":
                                            row[NameFactory.sb_RbUN.KG4] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KBC":
                                            row[NameFactory.sb_RbUN.KBC] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KBK":
                                            row[NameFactory.sb_RbUN.KBK] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KIF":
                                            row[NameFactory.sb_RbUN.KIF] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KPN":
                                            row[NameFactory.sb_RbUN.KPN] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KGD":
                                            row[NameFactory.sb_RbUN.KGD] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "KIN":
                                            row[NameFactory.sb_RbUN.KIN] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "ZO":
                                            row[NameFactory.sb_RbUN.ZO] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "ZSE":
                                            row[NameFactory.sb_RbUN.ZSE] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "ZPZ":
                                            row[NameFactory.sb_RbUN.ZPZ] = XmlConvert.ToDecimal(pole.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (pole.HasChildNodes)
                                            {
                                                // The remark is taken from the first child's value
                                                // only.
                                                row[NameFactory.sb_RbUN.UwagaJST] = pole.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", ""));
                            }
                        }
                        else
                        {
                            logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", ""));
                        }
                    }
                }
                // Logged once the section has been read, whether or not every position matched a
                // row.
                logger.LogEvent(LogEventType.success, "Sekcja należności zaimportowana.");
            }
        }
    }
}
