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
    public class RbST: Sprawozdanie
    {
        /// <summary>
        /// Index of the Stan detail source in DetailDataSourceList; the methods below use the
        /// literal 0 for the same table.
        /// </summary>
        public const int DDSL_STAN = 0;
        /// <summary>
        /// Index of the Informacje detail source in DetailDataSourceList; the methods below use the
        /// literal 1 for the same table.
        /// </summary>
        public const int DDSL_INFORMACJE = 1;

        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                // The dictionary is read as of StanSlownikaNaDzien, so the verification object
                // type is resolved against the dictionary state for that date rather than the
                // current one.
                return SlownikHelper.GetInstance(this.StanSlownikaNaDzien).
                    PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rbST");
            }
        }
        
        public override bool CzyKonfiuguracjaWymuszaWylacznaAgregacje
        {
          // Always false, so configuration never forces this report into exclusive aggregation.
          get { return false; }
        }
        
        public RbST():this(Guid.NewGuid())
        {
        }

        public RbST(Guid id):
            this(id,new SprawozdanieParameters())
        {}

        public RbST(Guid id, SprawozdanieParameters sp):
            base(id,sp)
        {
            // A report built without a known type gets the "Rb-ST" entry from the current reports
            // dictionary; the cast on the next line needs TypSpr to be a Guid by then.
            if(this.TypSpr == System.DBNull.Value)
            {
                this.TypSpr = SlownikHelper.GetInstance().
                    PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania,"Rb-ST");
            }
            
            DodajKreatory((Guid)this.TypSpr);
            // The Stan source is created before "spr_czesc" is added to the shared parameters, so
            // only the second source is created with that extra parameter present.
            this.DetailDataSourceList.
                Add(new DetailDataSource(new DBRbSTa(),this._sprParameters));
            this.DetailDataSourceList[0].DetailDataTable.TableName=
                "Rb-STa_Pozycje";
            // Symbol and description identify the fixed report rows, so users may only edit the
            // values.
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly=true;
            this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // New rows get K = 0 instead of DBNull, so sums and export see a number.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbSTa.K].DefaultValue = 0;
            foreach (DataRow drSTa in this.DetailDataSourceList[0].DetailDataTable.Rows)
            {
                // Rows flagged Nowy that came from the database unchanged get an explicit 0 in K;
                // this marks them Modified, so they are written back on save.
                if ((Convert.ToInt32(drSTa["Nowy"]) == 1) && (drSTa.RowState == DataRowState.Unchanged))
                {
                    drSTa[NameFactory.sb_RbSTa.K] = 0;
                }
            }
            // Tells the shared parameter set which part the second data source loads.
            this._sprParameters.Add(new SimpleParameter("spr_czesc","Rb-STb"));
            this.DetailDataSourceList.Add(new DetailDataSource(new DBRbSTb(),this._sprParameters));
            this.DetailDataSourceList[1].DetailDataTable.TableName=
                "Rb-STb_Pozycje";
            this.DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly=true;
            this.DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_RbSTb.K].DefaultValue = 0;
            foreach (DataRow drSTb in this.DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if ((Convert.ToInt32(drSTb["Nowy"]) == 1) && (drSTb.RowState == DataRowState.Unchanged))
                {
                    drSTb[NameFactory.sb_RbSTb.K] = 0;
                }
            }
            // Handlers are attached only after the zeroing loops, so those writes do not trigger
            // recalculation or verification.
            this.PodepnijZdarzeniaTabel();
        }
        
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            // Looks up the Rb-28s report for the same JST, period and unit/consolidated flag; a
            // non-Guid result means none exists and nothing is registered.
            object objRb28sId = PodajIDSprawozdania((Guid)JstConstId, "Rb-28s", this.Okres, Jednostkowe);
            if (objRb28sId is Guid)
            {
                Rb28s rb28s = new Rb28s((Guid)objRb28sId);
                foreach (DetailDataSource dds in rb28s.DetailDataSourceList)
                {
                    // Each Rb-28s table is registered under its own table name, so verification
                    // rules for this report can refer to Rb-28s data.
                    this._weryfikator.RejestrujTabele(dds.DetailDataTable,dds.DetailDataTable.TableName);
                }
            }
        }
        
        public override void PodepnijZdarzeniaTabel()
        {
            this.DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            this.DetailDataSourceList[1].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
        }
       
        public override void UsunZdarzeniaTabel()
        {
            // Removal works with a new delegate instance because delegates compare equal by target
            // and method.
            this.DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            this.DetailDataSourceList[1].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
        }
        
        private void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Handlers are detached first because setDecimalFieldValueToDefault and the III
            // recalculation write to rows, which would otherwise raise RowChanged again and
            // recurse.
            this.UsunZdarzeniaTabel();
            if((e.Action == DataRowAction.Add) || (e.Action == DataRowAction.Change))
            {
                // Only Add and Change actions are processed; deletes, commits and rollbacks just
                // re-attach the handlers.
                this.setDecimalFieldValueToDefault(e.Row);
                this._przeliczPolaWyliczenioweDlaStanu();
                if (this.Weryfikator.WeryfikacjaOnline)
                {
                    if((e.Action == System.Data.DataRowAction.Change)
                        || (e.Action == System.Data.DataRowAction.Add))
                    {
                        this.Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            // Re-attaching here restores both handlers, since UsunZdarzeniaTabel removed the ones
            // for both tables.
            this.PodepnijZdarzeniaTabel();
        }
        
        private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Same flow as the Stan handler, except the Informacje table has no computed rows to
            // recalculate.
            this.UsunZdarzeniaTabel();
            if ((e.Action == DataRowAction.Add) || (e.Action == DataRowAction.Change))
            {
                this.setDecimalFieldValueToDefault(e.Row);
                if (this.Weryfikator.WeryfikacjaOnline)
                {
                    if ((e.Action == System.Data.DataRowAction.Change)
                        || (e.Action == System.Data.DataRowAction.Add))
                    {
                        this.Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            this.PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Sets K of the Stan row with symbol "III" to the sum of K over all rows with symbol "I"
        /// plus those with symbol "II". For example, I = 100 and II = 50 give III = 150.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaStanu()
        {
            // Read-only documents keep their stored III value.
            if (this.DokumentReadOnly) { return; }
            decimal kSumA = 0;
            decimal kSumB = 0;
            foreach (DataRow dr in this.DetailDataSourceList[0].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "I")
                    kSumA += this._convertToDecimal(dr[NameFactory.sb_RbSTa.K]);
                if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "II")
                    kSumB += this._convertToDecimal(dr[NameFactory.sb_RbSTa.K]);
            }
            // A table without a III row is left unchanged; when several III rows exist, only the
            // first one selected receives the sum.
            if (this.DetailDataSourceList[0].DetailDataTable.Select(
                String.Format("{0} = 'III'", NameFactory.ad_SprawozdanieWiersz.Symbol)).Length > 0)
            {
                this.DetailDataSourceList[0].DetailDataTable.Select(
                    String.Format("{0} = 'III'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][NameFactory.sb_RbSTa.K] = kSumA + kSumB;
            }
        }
        
        /// <summary>
        /// Zeros every value cell in both tables; symbols, descriptions and notes stay as they are.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            // Stan
            foreach (DataRow dr in this.DetailDataSourceList[0].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_RbSTa.K] = 0;
            }
            
            // Informacje
            foreach (DataRow dr in this.DetailDataSourceList[1].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_RbSTb.K] = 0;
            }
        }
        
        /// <summary>
        /// Both tables identify a row by its symbol alone; any other index yields an empty list.
        /// </summary>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            ArrayList result = new ArrayList();
            switch(tableIndex)
            {
                case 0 :
                    result.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case 1 :
                    result.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Aggregation groups rows by their dictionary row id (sw_ID), so rows of several reports
        /// with the same position are combined.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList result = new ArrayList();
            switch (tableIndex)
            {
                case 0:
                    result.Add(NameFactory.sb_RbSTa.sw_ID);
                    break;
                case 1:
                    result.Add(NameFactory.sb_RbSTb.sw_ID);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Only K is aggregated in each table, which is the only value column these tables define.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList result = new ArrayList();
            switch(tableIndex)
            {
                case 0:
                    result.Add(NameFactory.sb_RbSTa.K);
                    break;
                case 1:
                    result.Add(NameFactory.sb_RbSTb.K);
                    break;
            }
            return result;
        }
        
        protected override void StworzRelacje()
        {
            try
            {
                base.StworzRelacje();
                // The header and detail tables must belong to SprDataSet before DataRelations can
                // link them, so they are added before the relations.
                this.SprDataSet.Tables.Add(this._sourceDataTable);
                foreach(DetailDataSource dds in this.DetailDataSourceList)
                {
                    this.SprDataSet.Tables.Add(dds.DetailDataTable);
                }
                // Links the header ID to spr_ID in each part; the relations enforce a constraint
                // by default, so detail rows need a matching header ID.
                this.SprDataSet.Relations.Add(
                    this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                    this.DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbSTa.spr_ID]);
                this.SprDataSet.Relations.Add(
                    this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                    this.DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_RbSTb.spr_ID]);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        
        public override bool WeryfikujDane()
        {
            // Errors are cleared first so the count check below only sees problems found in this
            // run.
            this.ErrorList.Clear();
            base.WeryfikujDane();
            // Passing false suppresses the status dialog here, because the summary message below
            // is shown instead.
            this.WeryfikujStatusy(false);
            if (this.ErrorList.Count > 0)
            {
                // Listeners are told about the error list before the user sees the save-blocking
                // message.
                base.onErrorListChanged(this, new ErrorListChangedEventArgs(this.ErrorList));
                this.PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy",
                                           DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }
        public override bool WeryfikujStatusy()
        {
            // The parameterless overload shows a dialog on failure.
            return this.WeryfikujStatusy(true);
        }
        
        public override bool WeryfikujStatusy(bool showDialog)
        {
            // Weak validation skips all status checks and always reports success.
            if(this.WeakValidation)
                return true;

            if (!base.WeryfikujStatusy(showDialog))
                return false;

            int ErrorListCount=this.ErrorList.Count;
            if (this.ErrorList.Count > ErrorListCount)
            {
                if (showDialog)
                    this.onDomainDialog("...",DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Deletes the report with the given id, together with its rows in both part tables,
        /// through DBSprawozdanie.
        /// </summary>
        public static void Usun(Guid id)
        {
            DomainObjectChangedEventArgs dece = new DomainObjectChangedEventArgs();
            // The object is built and loaded through the constructor before the database delete,
            // so the change event carries the report as it was.
            dece.ModifiedObject = new RbST(id);
            dece.ID = id;
            dece.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            DBRbSTa rbsta = new DBRbSTa();
            DBRbSTb rbstb = new DBRbSTb();
            DBSprawozdanie sprw = new DBSprawozdanie();
            // Both part wrappers are passed so their rows are deleted along with the header
            // record.
            sprw.Usun(id,new AbstractMSSQLWrapper[]{rbsta, rbstb});
            // Listeners are notified only after the delete call returns; if it throws, no event is
            // raised.
            Sprawozdanie.OnDatabaseChangedStatic(dece);
        }
        
        public override void SprawdzNazwePlikuDBF(string fn, string dir)
        {
            // The first character is compared case-insensitively, so both "t..." and "T..." file
            // names pass.
            if(fn[0].ToString().ToUpper() != "T")
            {
                throw new ExceptionBlednaNazwaPlikuDBF("Plik z danymi sprawozdania Rb-ST powinien rozpoczynać się literą 'T'.");
            }
        }
        
        /// <summary>
        /// The DBF table must contain all eight columns read by ImportujSprawozdanieDBF, or the
        /// import is refused.
        /// </summary>
        public override void SprawdzStrukturePlikuDBF(DataTable dt, string filename, string dir)
        {
            string errList=String.Empty;
            if (!dt.Columns.Contains("RJST")) errList="RJST";
            if (!dt.Columns.Contains("Rn")) errList="Rn";
            if (!dt.Columns.Contains("Rd")) errList="Rd";
            if (!dt.Columns.Contains("Rr")) errList="Rr";
            if (!dt.Columns.Contains("RJB")) errList="RJB";
            if (!dt.Columns.Contains("ROG")) errList="ROG";
            if (!dt.Columns.Contains("Rfp")) errList="Rfp";
            if (!dt.Columns.Contains("Rdw")) errList="Rdw";
            if (errList != String.Empty)
            {
                errList="Plik nie posiada pola "+errList+".";
                throw new ExceptionBlednaStrukturaPlikuDBF(errList);
            }
        }
        
        public override void ImportujSprawozdanieDBF(DataTable dt, string filename, string dir)
        {
            DataView rb38DBF=new DataView(dt);
            DataRowView rb38Row=rb38DBF[0];
            DataTable dtST=this.DetailDataSourceList[0].DetailDataTable;
            onProgressStart("Import pozycji sprawozdania", dtST.Rows.Count, true);
            int rowCounter = 0;
            // Select(...)[0] throws if a target symbol row is missing, so the Stan table must
            // already hold rows I, 1, 2, 3, II and III.
            DataRow row=dtST.Select("sw_Symbol = 'I'")[0];
            row[NameFactory.sb_RbSTa.K]=this._convertToDecimal(row[NameFactory.sb_RbSTa.K])+this._convertToDecimal(rb38Row["RJST"]);
            onProgressChanged(++rowCounter);
            row=dtST.Select("sw_Symbol = '1'")[0];
            row[NameFactory.sb_RbSTa.K]=this._convertToDecimal(row[NameFactory.sb_RbSTa.K])+this._convertToDecimal(rb38Row["RN"]);
            onProgressChanged(++rowCounter);
            row=dtST.Select("sw_Symbol = '2'")[0];
            row[NameFactory.sb_RbSTa.K]=this._convertToDecimal(row[NameFactory.sb_RbSTa.K])+this._convertToDecimal(rb38Row["RD"]);
            onProgressChanged(++rowCounter);
            row=dtST.Select("sw_Symbol = '3'")[0];
            row[NameFactory.sb_RbSTa.K]=this._convertToDecimal(row[NameFactory.sb_RbSTa.K])+this._convertToDecimal(rb38Row["RR"]);
            onProgressChanged(++rowCounter);
            row=dtST.Select("sw_Symbol = 'II'")[0];
            row[NameFactory.sb_RbSTa.K]=this._convertToDecimal(row[NameFactory.sb_RbSTa.K])+this._convertToDecimal(rb38Row["RJB"]);
            onProgressChanged(++rowCounter);
            row=dtST.Select("sw_Symbol = 'III'")[0];
            row[NameFactory.sb_RbSTa.K]=this._convertToDecimal(row[NameFactory.sb_RbSTa.K])+this._convertToDecimal(rb38Row["ROG"]);
            onProgressChanged(++rowCounter);
            // The Informacje table receives two DBF fields: RFP in row 1 and RDW in row 2.
            DataTable dtSTb=this.DetailDataSourceList[1].DetailDataTable;
            row=dtSTb.Select("sw_Symbol = '1'")[0];
            row[NameFactory.sb_RbSTb.K]=this._convertToDecimal(row[NameFactory.sb_RbSTb.K])+this._convertToDecimal(rb38Row["RFP"]);
            onProgressChanged(++rowCounter);
            row=dtSTb.Select("sw_Symbol = '2'")[0];
            row[NameFactory.sb_RbSTb.K]=this._convertToDecimal(row[NameFactory.sb_RbSTb.K])+this._convertToDecimal(rb38Row["RDW"]);
            onProgressChanged(++rowCounter);
            onProgressStop();
        }
        
        /// <summary>
        /// Writes the Rb-ST element with its signature id and header, followed by a Stan section
        /// and an Informacje section.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("Rb-ST");
            this.AddXmlIdForSignature(xml);
            this.EksportXMLNaglowekSprawozdania (xml);
            // A section element is written only when its table has rows.
            if (this.DetailDataSourceList[0].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Stan");
                foreach (DataRow row in this.DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    // Only rows with a non-zero K or a non-empty note are exported, so a row
                    // holding just 0 is left out.
                    if (this.ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbSTa.K]) || ObjectIsStringAndNotEmpty(row[NameFactory.sb_RbSTa.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        // The symbol is passed with the flag set to true, while the notes on the
                        // line after K pass false.
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_RbSTa.K], "K");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_RbSTa.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            if (this.DetailDataSourceList[1].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Informacje");
                foreach (DataRow row in this.DetailDataSourceList[1].DetailDataTable.Rows)
                {
                    if (this.ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbSTb.K]) || ObjectIsStringAndNotEmpty(row[NameFactory.sb_RbSTb.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_RbSTb.K], "K");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_RbSTb.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
            return xml;
        }
        
        /// <summary>
        /// Fills existing rows from Stan and Informacje elements. Each position's first child holds
        /// the row symbol, and the remaining children K and Uwagi supply the values. No new rows
        /// are created.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            if (xml["Stan"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji stan.");
                foreach (XmlNode inNode in xml["Stan"].ChildNodes)
                {
                    // Positions without any child element are skipped silently.
                    if (inNode.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            if (inNode.FirstChild.HasChildNodes)
                            {
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", inNode.FirstChild.FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.info, "Import wiersza .");
                            }
                        }
                        DataRow row = null;
                        // The symbol is the text of the position's first child element.
                        if (inNode.FirstChild.FirstChild != null)
                        {
                            // Single quotes are doubled so the symbol can go into a
                            // DataTable.Select string literal.
                            string symbol = (inNode.FirstChild.FirstChild.Value ?? String.Empty).Replace("'", "''");
                            if (this.DetailDataSourceList[0].DetailDataTable.
                                    Select(String.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, symbol)).Length > 0)
                            {
                                row = this.DetailDataSourceList[0].DetailDataTable.
                                    Select(String.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, symbol)).FirstOrDefault();
                            }
                        }
                        else
                        {
                            // A first element with no content is matched to the row whose symbol
                            // is a single space.
                            row = this.DetailDataSourceList[0].DetailDataTable.
                                    Select(String.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, ' ')).FirstOrDefault();
                        }
                        if (row != null)
                        {
                            foreach (XmlNode cnRn in inNode.ChildNodes)
                            {

                                if (cnRn.FirstChild != null)
                                {
                                    switch (cnRn.Name)
                                    {
                                        case "K":
                                            // XmlConvert.ToDecimal parses with XML rules
                                            // independent of culture, such as "1234.56", and
                                            // throws on text that is not a number.
                                            row[NameFactory.sb_RbSTa.K] = XmlConvert.ToDecimal(cnRn.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            // Writing K or Uwagi here raises RowChanged, so the
                                            // III recalculation and online verification run during
                                            // import.
                                            if (cnRn.HasChildNodes)
                                            {
                                                row[NameFactory.sb_RbSTa.UwagaJST] = cnRn.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }

                            }
                            if (rozszerzoneRaportowanie)
                            {
                                if (inNode.FirstChild.FirstChild != null)
                                {
                                    logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", inNode.FirstChild.FirstChild.Value));
                                }
                            }
                        } 
                        else
                        {
                            // A missing row with an empty symbol is skipped without any log entry.
                            if (inNode.FirstChild.FirstChild != null)
                            {
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", inNode.FirstChild.FirstChild.Value));
                            }
                        }
                    }
                }
                // The section is logged as imported even when some of its rows were rejected.
                logger.LogEvent(LogEventType.success, "Sekcja stan zaimportowana.");
            }

            // The Informacje section follows the same pattern as Stan, except there is no
            // empty-symbol branch.
            if (xml["Informacje"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji informacje.");
                foreach (XmlNode inNode in xml["Informacje"].ChildNodes)
                {
                    if (inNode.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", inNode.FirstChild.FirstChild.Value));
                        }
                        // The row is matched by symbol in the same way as Stan, using the
                        // quote-doubled text of the first child.
                        DataRow row = this.DetailDataSourceList[1].DetailDataTable.
                                Select(String.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, (inNode.FirstChild.FirstChild.Value ?? String.Empty).Replace("'", "''"))).FirstOrDefault();
                        if (row != null)
                        {
                            foreach (XmlNode kRb in inNode.ChildNodes)
                            {

                                if (kRb.FirstChild != null)
                                {
                                    switch (kRb.Name)
                                    {
                                        case "K":
                                            // Writing K here raises the Informacje handler, which
                                            // fills decimal defaults and may start online
                                            // verification.
                                            row[NameFactory.sb_RbSTb.K] = XmlConvert.ToDecimal(kRb.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (kRb.HasChildNodes)
                                            {
                                                row[NameFactory.sb_RbSTb.UwagaJST] = kRb.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }

                            }
                            if (rozszerzoneRaportowanie)
                            {
                                logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", inNode.FirstChild.FirstChild.Value));
                            }
                        } 
                        else
                        {
                            logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", inNode.FirstChild.FirstChild.Value));
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja informacje zaimportowana.");
            }
          
        }
    }
}
