/*
 * Holds a report with one master row and three detail tables: positions keyed by section and
 * chapter with two amounts, and two receivable tables keyed by section, paragraph and financing
 * with one amount each. The constructor creates the detail sources in the order the index
 * constants expect and sets column defaults. It then hooks a RowChanged handler that fills
 * defaults, gives added rows a new Guid and may start online verification. For aggregation, the
 * grouping columns serve both as group keys and as the logical key. XML export turns stored ids
 * into classification symbols, and import turns symbols back into ids.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using DBWrapper;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Formularz RB-27ZZ: dochody związane z realizacją zadań z zakresu administracji rządowej oraz innych zadań zleconych.
    /// Pozycje według działów i rozdziałów, należności w częściach A i B według paragrafów.
    /// </summary>
    public class Rb27zz : SprawozdanieKlasyfikacjaBudzetowa
    {
        /// <summary>
        /// These constants index DetailDataSourceList and hold only because the constructor adds
        /// the sources in exactly this order. Reordering the Add calls would make every indexed
        /// lookup hit the wrong table.
        /// </summary>
        public const int DDSL_POZYCJE = 0;
        public const int DDSL_NALEZNOSCI_A = 1;
        public const int DDSL_NALEZNOSCI_B = 2;

        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                // Resolved on every get, using the dictionary state as of StanSlownikaNaDzien.
                return SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb27zz");
            }
        }

        public Rb27zz()
            : this(Guid.NewGuid())
        { }
        public Rb27zz(Guid id)
            : this(id, new SprawozdanieParameters())
        { }
        public Rb27zz(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // The type is looked up only when the base constructor left TypSpr as DBNull, and this
            // lookup uses the parameterless GetInstance.
            if (this.TypSpr == DBNull.Value)
                this.TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27zz");

            // The cast requires TypSpr to hold a Guid by this point.
            DodajKreatory((Guid)TypSpr);

            this.DetailDataSourceList.Add(new DetailDataSource(new DBRb27zz(), this._sprParameters));
            // Distinct table names are needed because StworzRelacje puts all three tables in one
            // DataSet, and a DataSet rejects duplicate table names.
            this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.TableName = "Rb-27zz_Pozycje";
            this.DetailDataSourceList.Add(new DetailDataSource(new DBRb27zzna(), this._sprParameters));
            this.DetailDataSourceList[DDSL_NALEZNOSCI_A].DetailDataTable.TableName = "Rb-27zz_NaleznosciA";
            this.DetailDataSourceList.Add(new DetailDataSource(new DBRb27zznb(), this._sprParameters));
            this.DetailDataSourceList[DDSL_NALEZNOSCI_B].DetailDataTable.TableName = "Rb-27zz_NaleznosciB";

            DataTable pozycje = this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable;
            // ID must accept null because Rows.Add checks AllowDBNull before RowChanged runs, and
            // only the handler assigns the Guid.
            pozycje.Columns[NameFactory.sb_Rb27zz.ID].AllowDBNull = true;
            // New detail rows default to this report's ID, so they satisfy the master-detail
            // relations built in StworzRelacje.
            pozycje.Columns[NameFactory.sb_Rb27zz.spr_ID].DefaultValue = this.ID;
            pozycje.Columns[NameFactory.sb_Rb27zz.dz_ID].AllowDBNull = true;
            pozycje.Columns[NameFactory.sb_Rb27zz.roz_ID].AllowDBNull = true;
            pozycje.Columns[NameFactory.sb_Rb27zz.DJ].DefaultValue = 0;
            pozycje.Columns[NameFactory.sb_Rb27zz.DP].DefaultValue = 0;

            DataTable naleznosciA = this.DetailDataSourceList[DDSL_NALEZNOSCI_A].DetailDataTable;
            naleznosciA.Columns[NameFactory.sb_Rb27zzna.ID].AllowDBNull = true;
            naleznosciA.Columns[NameFactory.sb_Rb27zzna.spr_ID].DefaultValue = this.ID;
            naleznosciA.Columns[NameFactory.sb_Rb27zzna.dz_ID].AllowDBNull = true;
            naleznosciA.Columns[NameFactory.sb_Rb27zzna.par_ID].AllowDBNull = true;
            naleznosciA.Columns[NameFactory.sb_Rb27zzna.fp_ID].AllowDBNull = true;
            naleznosciA.Columns[NameFactory.sb_Rb27zzna.NP].DefaultValue = 0;

            DataTable naleznosciB = this.DetailDataSourceList[DDSL_NALEZNOSCI_B].DetailDataTable;
            naleznosciB.Columns[NameFactory.sb_Rb27zznb.ID].AllowDBNull = true;
            naleznosciB.Columns[NameFactory.sb_Rb27zznb.spr_ID].DefaultValue = this.ID;
            naleznosciB.Columns[NameFactory.sb_Rb27zznb.dz_ID].AllowDBNull = true;
            naleznosciB.Columns[NameFactory.sb_Rb27zznb.par_ID].AllowDBNull = true;
            naleznosciB.Columns[NameFactory.sb_Rb27zznb.fp_ID].AllowDBNull = true;
            naleznosciB.Columns[NameFactory.sb_Rb27zznb.NP].DefaultValue = 0;

            // Runs after all defaults are set, so filling in the column setup above raises no
            // events.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Kwoty można zmieniać tylko gdy status pozwala na edycję pozycji
        /// </summary>
        public bool CzyDozwolonaEdycja
        {
            get { return ItemsAllowEdit; }
        }

        /// <summary>
        /// Each call adds one more subscription per table, so calling it twice without
        /// UsunZdarzeniaTabel would run the handler twice per change.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            foreach (DetailDataSource dds in DetailDataSourceList)
                dds.DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }

        public override void UsunZdarzeniaTabel()
        {
            foreach (DetailDataSource dds in DetailDataSourceList)
                dds.DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }

        /// <summary>
        /// The aggregation hooks are the same as the ordinary hook and unhook pair.
        /// </summary>
        public override void PodepnijZdarzeniaTabelPoAgregacji()
        {
            this.PodepnijZdarzeniaTabel();
        }

        public override void UsunZdarzeniaTabelPrzedAgregacja()
        {
            this.UsunZdarzeniaTabel();
        }

        /// <summary>
        /// Nowy wiersz dostaje identyfikator; puste kwoty stają się zerem
        /// </summary>
        private void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DataTable tabela = (DataTable)sender;
            // The handler detaches from this table while it writes to the row, because those
            // writes would raise RowChanged again and recurse. It reattaches at the end, and an
            // exception in between leaves this table without the handler.
            tabela.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                this.setDecimalFieldValueToDefault(e.Row);
                if (e.Action == DataRowAction.Add)
                {
                    // The ID column is picked by comparing table references, and any table other
                    // than the first two gets the B table's column name.
                    string kolumnaID = tabela == DetailDataSourceList[DDSL_POZYCJE].DetailDataTable ? NameFactory.sb_Rb27zz.ID
                        : tabela == DetailDataSourceList[DDSL_NALEZNOSCI_A].DetailDataTable ? NameFactory.sb_Rb27zzna.ID : NameFactory.sb_Rb27zznb.ID;
                    e.Row[kolumnaID] = Guid.NewGuid();
                }
                // Verification starts only in online mode, once per added or changed row.
                if (Weryfikator.WeryfikacjaOnline)
                    Weryfikator.BeginWeryfikuj();
            }
            tabela.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }

        protected override void StworzRelacje()
        {
            base.StworzRelacje();
            // Renaming Tables[0] relies on the master being the first table in SprDataSet.
            this.SprDataSet.Tables.Add(this._sourceDataTable);
            this.SprDataSet.Tables[0].TableName = "Master";
            foreach (DetailDataSource dds in DetailDataSourceList)
                this.SprDataSet.Tables.Add(dds.DetailDataTable);
            // DataRelationCollection.Add with two columns also creates constraints by default, so
            // each detail spr_ID must match an existing master ID.
            this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                this.DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb27zz.spr_ID]);
            this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                this.DetailDataSourceList[DDSL_NALEZNOSCI_A].DetailDataTable.Columns[NameFactory.sb_Rb27zzna.spr_ID]);
            this.SprDataSet.Relations.Add(this._sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                this.DetailDataSourceList[DDSL_NALEZNOSCI_B].DetailDataTable.Columns[NameFactory.sb_Rb27zznb.spr_ID]);
        }

        public override void WyzerujDaneSprawozdania()
        {
            base.WyzerujDaneSprawozdania();
            // The loop runs backwards because Delete on an Added row removes it from Rows at once.
            // Going forward from index 0 over three added rows would skip the one that shifts into
            // index 0.
            foreach (DetailDataSource dds in DetailDataSourceList)
                for (int i = dds.DetailDataTable.Rows.Count - 1; i >= 0; i--)
                    dds.DetailDataTable.Rows[i].Delete();
        }

        #region Agregacja

        /// <summary>
        /// Any index other than 0 or 1 falls through to the columns of table B.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            if (tableIndex == DDSL_POZYCJE)
                return new ArrayList(new string[] { NameFactory.sb_Rb27zz.dz_ID, NameFactory.sb_Rb27zz.roz_ID });
            if (tableIndex == DDSL_NALEZNOSCI_A)
                return new ArrayList(new string[] { NameFactory.sb_Rb27zzna.dz_ID, NameFactory.sb_Rb27zzna.par_ID, NameFactory.sb_Rb27zzna.fp_ID });
            return new ArrayList(new string[] { NameFactory.sb_Rb27zznb.dz_ID, NameFactory.sb_Rb27zznb.par_ID, NameFactory.sb_Rb27zznb.fp_ID });
        }

        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            if (tableIndex == DDSL_POZYCJE)
                return new ArrayList(new string[] { NameFactory.sb_Rb27zz.DJ, NameFactory.sb_Rb27zz.DP });
            if (tableIndex == DDSL_NALEZNOSCI_A)
                return new ArrayList(new string[] { NameFactory.sb_Rb27zzna.NP });
            return new ArrayList(new string[] { NameFactory.sb_Rb27zznb.NP });
        }

        /// <summary>
        /// Making the logical key equal to the grouping columns allows at most one row per
        /// combination, for example one per section and chapter pair.
        /// </summary>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            return AgrPodajListeKolumnGrupowanych(tableIndex);
        }

        #endregion

        public override bool WeryfikujDane()
        {
            // Cleared first, so only errors found by this run decide the result.
            this.ErrorList.Clear();
            base.WeryfikujDane();
            WeryfikujStatusy(false);
            if (ErrorList.Count > 0)
            {
                this.onErrorListChanged(this, new ErrorListChangedEventArgs(this.ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Building Rb27zz(id) runs the full constructor just to fill ModifiedObject for the event.
        /// </summary>
        public static void Usun(Guid id)
        {
            DomainObjectChangedEventArgs domainObjectChanged = new DomainObjectChangedEventArgs();
            domainObjectChanged.ModifiedObject = new Rb27zz(id);
            domainObjectChanged.ID = id;
            domainObjectChanged.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            DBSprawozdanie dbs = new DBSprawozdanie();
            // The wrappers are passed in the same order as the detail tables.
            dbs.Usun(id, new AbstractMSSQLWrapper[] { new DBRb27zz(), new DBRb27zzna(), new DBRb27zznb() });

            Sprawozdanie.OnDatabaseChangedStatic(domainObjectChanged);
        }

        #region XML

        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("Rb-27zz");
            this.AddXmlIdForSignature(xml);
            this.EksportXMLNaglowekSprawozdania(xml);
            this.EksportXMLAgregacje(xml);

            Klasyfikacja klasyfikacja = Klasyfikacja.GetInstance(StanSlownikaNaDzien);
            // Rows.Count includes rows in the Deleted state, so if every row is deleted an empty
            // Pozycje element is still written.
            if (DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Pozycje");
                foreach (DataRow dr in DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    xml.WriteStartElement("Pozycja");
                    // A DBNull id is not a Guid, so null is passed as the symbol.
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb27zz.dz_ID] is Guid ? klasyfikacja.PodajSymbolDzialu((Guid)dr[NameFactory.sb_Rb27zz.dz_ID]) : null, "Dzial", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb27zz.roz_ID] is Guid ? klasyfikacja.PodajSymbolRozdzialu((Guid)dr[NameFactory.sb_Rb27zz.roz_ID]) : null, "Rozdzial", true);
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27zz.DJ], "DJ");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb27zz.DP], "DP");
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            EksportXMLNaleznosci(xml, DDSL_NALEZNOSCI_A, "NaleznosciA", NameFactory.sb_Rb27zzna.dz_ID, NameFactory.sb_Rb27zzna.par_ID, NameFactory.sb_Rb27zzna.fp_ID, NameFactory.sb_Rb27zzna.NP);
            EksportXMLNaleznosci(xml, DDSL_NALEZNOSCI_B, "NaleznosciB", NameFactory.sb_Rb27zznb.dz_ID, NameFactory.sb_Rb27zznb.par_ID, NameFactory.sb_Rb27zznb.fp_ID, NameFactory.sb_Rb27zznb.NP);

            xml.WriteEndElement();
            return xml;
        }

        private void EksportXMLNaleznosci(XmlWriter xml, int tableIndex, string nazwa, string dz_ID, string par_ID, string fp_ID, string np)
        {
            DataTable tabela = DetailDataSourceList[tableIndex].DetailDataTable;
            // The same Rows.Count check applies here, so a table holding only deleted rows still
            // gets an empty element.
            if (tabela.Rows.Count == 0)
                return;
            Klasyfikacja klasyfikacja = Klasyfikacja.GetInstance(StanSlownikaNaDzien);
            xml.WriteStartElement(nazwa);
            foreach (DataRow dr in tabela.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                xml.WriteStartElement("Pozycja");
                EksportXMLElementuTypuString(ref xml, dr[dz_ID] is Guid ? klasyfikacja.PodajSymbolDzialu((Guid)dr[dz_ID]) : null, "Dzial", true);
                EksportXMLElementuTypuString(ref xml, dr[par_ID] is Guid ? klasyfikacja.PodajSymbolParagrafu((Guid)dr[par_ID]) : null, "Paragraf", true);
                // The financing symbol is written under the element name P4.
                EksportXMLElementuTypuString(ref xml, dr[fp_ID] is Guid ? klasyfikacja.PodajSymbolFinansowania((Guid)dr[fp_ID]) : null, "P4", true);
                EksportXMLElementuTypuDecimal(ref xml, dr[np], "NP");
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // Aggregations are imported before any detail rows.
            this.ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie, false);
            this.PowtarzajKlasyfikacje = false;

            if (xml["Pozycje"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import pozycji sprawozdania.");
                DataTable tabela = DetailDataSourceList[DDSL_POZYCJE].DetailDataTable;
                foreach (XmlNode pozycja in xml["Pozycje"].ChildNodes)
                {
                    // Child nodes without content, such as empty elements, produce no row.
                    if (pozycja.FirstChild == null)
                        continue;
                    DataRow dr = tabela.NewRow();
                    // A null result from the helper becomes DBNull, which the column accepts.
                    dr[NameFactory.sb_Rb27zz.dz_ID] = this.xmlPodajGuidDzialu(pozycja, logger) ?? DBNull.Value;
                    dr[NameFactory.sb_Rb27zz.roz_ID] = this.xmlPodajGuidRozdzialu(pozycja, logger) ?? DBNull.Value;
                    // XmlConvert uses the invariant XML format, so "12.50" parses but "12,50"
                    // throws. The error is then logged and the row is skipped without ever being
                    // added.
                    try
                    {
                        if (pozycja["DJ"] != null && pozycja["DJ"].FirstChild != null)
                            dr[NameFactory.sb_Rb27zz.DJ] = XmlConvert.ToDecimal(pozycja["DJ"].FirstChild.Value);
                        if (pozycja["DP"] != null && pozycja["DP"].FirstChild != null)
                            dr[NameFactory.sb_Rb27zz.DP] = XmlConvert.ToDecimal(pozycja["DP"].FirstChild.Value);
                    }
                    catch (Exception e)
                    {
                        logger.LogEvent(LogEventType.error, "Błąd podczas importu wiersza. " + e.Message);
                        continue;
                    }
                    // Adding the row raises RowChanged, which gives it its ID.
                    if (!Model.Common.Utils.IsRowZeroed(dr, new string[] { NameFactory.sb_Rb27zz.DJ, NameFactory.sb_Rb27zz.DP }))
                        tabela.Rows.Add(dr);
                }
                logger.LogEvent(LogEventType.success, "Pozycje sprawozdania zaimportowane.");
            }
            // A missing NaleznosciA or NaleznosciB element yields null and is handled by the early
            // return below.
            ImportXMLNaleznosci(xml["NaleznosciA"], logger, DDSL_NALEZNOSCI_A, NameFactory.sb_Rb27zzna.dz_ID, NameFactory.sb_Rb27zzna.par_ID, NameFactory.sb_Rb27zzna.fp_ID, NameFactory.sb_Rb27zzna.NP);
            ImportXMLNaleznosci(xml["NaleznosciB"], logger, DDSL_NALEZNOSCI_B, NameFactory.sb_Rb27zznb.dz_ID, NameFactory.sb_Rb27zznb.par_ID, NameFactory.sb_Rb27zznb.fp_ID, NameFactory.sb_Rb27zznb.NP);
        }

        private void ImportXMLNaleznosci(XmlNode wezel, Logger logger, int tableIndex, string dz_ID, string par_ID, string fp_ID, string np)
        {
            // A missing section is silent, with no log entry, unlike Pozycje, which logs only when
            // present.
            if (wezel == null)
                return;
            DataTable tabela = DetailDataSourceList[tableIndex].DetailDataTable;
            foreach (XmlNode pozycja in wezel.ChildNodes)
            {
                if (pozycja.FirstChild == null)
                    continue;
                DataRow dr = tabela.NewRow();
                dr[dz_ID] = this.xmlPodajGuidDzialu(pozycja, logger) ?? DBNull.Value;
                // The paragraph lookup passes TypParagrafu.dochodowy for both type arguments.
                dr[par_ID] = this.xmlPodajGuidParagrafu(pozycja, logger, Klasyfikacja.TypParagrafu.dochodowy, Klasyfikacja.TypParagrafu.dochodowy) ?? DBNull.Value;
                dr[fp_ID] = this.xmlPodajGuidFinansowania(pozycja, logger, Klasyfikacja.Finansowanie.dochodow) ?? DBNull.Value;
                try
                {
                    if (pozycja["NP"] != null && pozycja["NP"].FirstChild != null)
                        dr[np] = XmlConvert.ToDecimal(pozycja["NP"].FirstChild.Value);
                }
                catch (Exception e)
                {
                    logger.LogEvent(LogEventType.error, "Błąd podczas importu należności. " + e.Message);
                    continue;
                }
                // The zero check covers only the one amount column of this table.
                if (!Model.Common.Utils.IsRowZeroed(dr, new string[] { np }))
                    tabela.Rows.Add(dr);
            }
        }

        #endregion
    }
}
