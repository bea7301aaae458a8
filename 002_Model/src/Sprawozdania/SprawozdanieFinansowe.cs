/*
 * Holds a financial report on top of the Sprawozdanie base, with three detail tables: balance rows
 * with opening P and closing B amounts, free-form supplementary rows, and fixed supplementary
 * rows. The constructor loads the three tables, sets their column defaults and attaches RowChanged
 * handlers. StworzRelacje links each table to the header by spr_ID. The handlers assign keys to
 * new rows, align detailing rows with their parent, call a recalculation hook and start online
 * verification. Export and import read and write the Pozycje, UzupelnienieStale and Uzupelnienie
 * XML sections. Subclasses fill in the behaviour through virtual hooks whose defaults here do
 * nothing or return false/null.
 */
using System;
using System.Collections;
using System.Xml;
using System.Data;
using System.Linq;
using DBWrapper;
using DBWrapper.Sprawozdania;
using DBWrapper.Administracja;
using Model.Common;
using Model.Sprawozdania.Kreatory;

namespace Model.Sprawozdania
{
    /// <summary>
    /// A financial report whose detail data lives in DetailDataSourceList. Entries are addressed
    /// through the DDSL_ constants, so the order in which the constructor adds the data sources
    /// must match those constants.
    /// </summary>
    public class SprawozdanieFinansowe : Sprawozdanie
    {
        /// <summary>
        /// Shown by PobierzStanSprawFinZPoprzedniegoRoku when DokumentReadOnly blocks an edit.
        /// </summary>
        public const String NIE_MOZNA_WYKONAC = "Nie można wykonać operacji ponieważ nie pozwala na to status sprawozdania!";
        /// <summary>
        /// Indices into DetailDataSourceList, in the order the constructor adds the sources. The
        /// tableIndex values 0, 1 and 2 in the key and aggregation switches below refer to the same
        /// three tables.
        /// </summary>
        public const int DDSL_STANY = 0;
        public const int DDSL_DANE_UZUPELNIAJACE = 1;
        public const int DDSL_DANE_UZUPELNIAJACE_STALE = 2;

        #region KONSTRUKTORY
        /// <summary>
        /// Gives a new report a fresh Guid and default parameters.
        /// </summary>
        public SprawozdanieFinansowe() : this(Guid.NewGuid())
        {
        }
        public SprawozdanieFinansowe(Guid id) : this(id, new SprawozdanieParameters())
        {
        }
        public SprawozdanieFinansowe(Guid id, SprawozdanieParameters sp) : base(id, sp)
        {
            // Runs before this constructor adds any detail table, so an override cannot rely on
            // DetailDataSourceList holding this class's tables.
            InicjalizujSprawozdanieFinansowe();
            // Both the balances source and the supplementary source are built while spr_czesc is
            // still "F-Stany". The same parameter object is switched to "F-UzS" before the
            // fixed-supplement source is created.
            _sprParameters.Add(new Velletec.Library.DbWrapper.SimpleParameter("spr_czesc", "F-Stany"));

            DetailDataSourceList.Add(new DetailDataSource(new DBSprawozdanieFinansowe(), _sprParameters));
            DetailDataSourceList[DDSL_STANY].DetailDataTable.TableName = "SF_Stany";
            // With these defaults, a row added by the user starts with P and B at zero, is not
            // marked as detailing, and belongs to this report's ID.
            DetailDataSourceList[DDSL_STANY].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansowe.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_STANY].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansowe.B].DefaultValue = 0;
            DetailDataSourceList[DDSL_STANY].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansowe.Uszczeg].DefaultValue = false;
            DetailDataSourceList[DDSL_STANY].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansowe.spr_ID].DefaultValue = ID;
            // ID may be null so that a new row can enter the table before
            // _detailDataTable0_RowChanged gives it a Guid on Add.
            DetailDataSourceList[DDSL_STANY].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansowe.ID].AllowDBNull = true;
            // Rows flagged Nowy that are still Unchanged get P and B forced to zero, which moves
            // them to Modified. The handlers are not attached yet, so these writes trigger no
            // recalculation or verification.
            foreach (DataRow dr in DetailDataSourceList[DDSL_STANY].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_SprawozdanieFinansowe.P] = 0;
                    dr[NameFactory.sb_SprawozdanieFinansowe.B] = 0;
                }
            }

            DetailDataSourceList.Add(new DetailDataSource(new DBSprawozdanieFinansoweUzupelnienie(), _sprParameters));
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.TableName = "SF_DaneUzupelniajace";
            // ID is nullable for the same reason as in the balances table:
            // _detailDataTable1_RowChanged assigns a Guid when the row is added.
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.spr_ID].DefaultValue = ID;
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.Wartosc].DefaultValue = 0;


            _sprParameters["spr_czesc"].Value = "F-UzS";
            DetailDataSourceList.Add(new DetailDataSource(new DBSprawozdanieFinansoweUzupelnienieStale(), _sprParameters, true));
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.TableName = "SF_DaneUzupelniajaceStale";
            // Kod in the fixed-supplement table is read-only, so users can edit only the values,
            // not the row codes.
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansoweUzupelnienieStale.Wartosc].DefaultValue = 0;

            // Uses the same zeroing rule as the balances table, applied to Wartosc of new,
            // unchanged rows.
            foreach (DataRow dr in DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_SprawozdanieFinansoweUzupelnienieStale.Wartosc] = 0;
                }
            }

            // Attached last, so none of the constructor's own writes above reach the handlers.
            PodepnijZdarzeniaTabel();
        }
        #endregion

        #region ATRYBUTY

        public override bool CzyDostepnaOdmowaPodpisu
        {
            get
            {
                // Refusal of signature is offered when a refusal configuration exists, or when the
                // licence unit type is RIO or MF, whatever the configuration.
                return CzyIstniejeKonfiguracjaOdmowyPodpisow || Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.RIO || Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.MF;
            }
        }

        private string _nazwaSprawozdania;

        /// <summary>
        /// A plain stored value; nothing in this class reads it.
        /// </summary>
        public string NazwaSprawozdania
        {
            get { return _nazwaSprawozdania; }
            set { _nazwaSprawozdania = value; }
        }

        public DataView WierszeDoUszczegolowianiaAktywa
        {
            // Builds a new view on each read. It lists current (non-deleted) balance rows that
            // allow detailing but are not detailing rows themselves, i.e. the rows under which a
            // detailing row may be added.
            get { return new DataView(DetailDataSourceList[0].DetailDataTable, NameFactory.ad_SprawozdanieWiersz.MoznaUszczeg + "=true AND " + NameFactory.sb_SprawozdanieFinansowe.Uszczeg + "=false ", "", DataViewRowState.CurrentRows); }
        }

        
        public bool DokumentAllowMoreParticulars
        {
            // Needs both edit permission and the subclass opt-in. With the default
            // CzyDokumentMoznaUszczegolawiac this is always false.
            get { return DokumentAllowEdit && CzyDokumentMoznaUszczegolawiac(); }
        }

        public DataView PozycjeSlownikaUzupelnien
        {
            get
            {
                // Queries the dictionary through a new DBSlownikUzupelnien on every read, so
                // callers should keep the view rather than read the property repeatedly.
                DBSlownikUzupelnien db = new DBSlownikUzupelnien();
                return new DataView(db.GetTable());
            }
        }


        public override bool CzyKonfiuguracjaWymuszaWylacznaAgregacje
        {
            get
            {
                // Financial reports never force aggregation-only mode here, whatever the
                // configuration says.
                return false;
            }
        }

        #endregion

        #region METODY

        /// <summary>
        /// Only stores the date; no data in the detail tables is changed.
        /// </summary>
        protected override void UstawDateLikwidacjiJednostki(DateTime data)
        {
            DataLikwidacjiJednostki = data;
        }

        protected virtual object PodajIDSprawozdaniaZPoprzedniegoRoku()
        {
            // Returning null makes PobierzStanSprawFinZPoprzedniegoRoku report that no
            // previous-year report exists. A subclass must override this to enable the transfer.
            return null;
        }

        /// <summary>
        /// Copies the previous year's closing amounts (B) into this year's opening amounts (P).
        /// Rows are matched on both Symbol and Opis; unmatched rows keep their P. Progress events
        /// wrap the loop.
        /// </summary>
        public void PobierzStanSprawFinZPoprzedniegoRoku()
        {

            if (DokumentReadOnly)
            {
                onDomainDialog(NIE_MOZNA_WYKONAC, DomainDialog.MessageType.error);
                return;
            }

            // Any result that is not a Guid, including null, ends the transfer with an information
            // message and changes nothing.
            object idSprawozdaniaNaPoprzedniDzienRoku = PodajIDSprawozdaniaZPoprzedniegoRoku();
            if (!(idSprawozdaniaNaPoprzedniDzienRoku is Guid))
            {
                onDomainDialog("Nie znaleziono sprawozdania z poprzedniego roku", DomainDialog.MessageType.information);
                return;
            }

            // Loads the earlier report using this report's dictionary date and type, so its rows
            // use the same row definitions.
            Sprawozdanie sprZPoprzedniegoRoku = PodajKonkretneSprawozdanie(this.StanSlownikaNaDzien, (Guid)idSprawozdaniaNaPoprzedniDzienRoku, (Guid)TypSpr);
            Common.AbstractDomainClass.onProgressStart("Pobranie stanów ", sprZPoprzedniegoRoku.DetailDataSourceList[0].DetailDataTable.Rows.Count);

            int i = 0;
            DataTable stanyNaNowyRok = DetailDataSourceList[0].DetailDataTable;
            // Doubling single quotes keeps the Select filter valid: an Opis of Fundusz 'A' becomes
            // 'Fundusz ''A''' inside the expression.
            foreach (DataRowView drwOld in sprZPoprzedniegoRoku.DetailDataSourceList[0].DetailDataView)
            {
                // Only the first match is updated if several rows agree.
                DataRow[] dr = stanyNaNowyRok.Select(NameFactory.ad_SprawozdanieWiersz.Symbol + " = '" + drwOld[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString().Replace("'", "''") + "'  and " +
                                                                                                 NameFactory.ad_SprawozdanieWiersz.Opis + " = '" + drwOld[NameFactory.ad_SprawozdanieWiersz.Opis].ToString().Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    // The unboxing cast needs B to hold a decimal. Writing P fires the balances
                    // RowChanged handler, so each copied value can trigger recalculation and
                    // verification.
                    dr[0][NameFactory.sb_SprawozdanieFinansowe.P] = (decimal)drwOld[NameFactory.sb_SprawozdanieFinansowe.B];
                }
                Common.AbstractDomainClass.onProgressChanged(++i, "stany " + drwOld[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString());

            }

            Common.AbstractDomainClass.onProgressStop();
            onDomainDialog("Kreator zakończył pracę. Dane zostały przeniesione tylko dla wierszy o zgodnym symbolu i treści.", DomainDialog.MessageType.information);
        }

        protected override void DodajKreatory(Guid typSpr)
        {
            // While the static trwaUzupelnianieSprawozdan flag is set, no wizards are added at
            // all, not even the base ones.
            if (Sprawozdanie.trwaUzupelnianieSprawozdan)
                return;

            base.DodajKreatory(typSpr); 

            // The wizard is offered only for periods from 2018 on. For example, Rok "2019"
            // converts to 2019 and adds it, while "2017" does not. It needs the same permission as
            // editing.
            if (Okres != null && Convert.ToInt16(Okres.Rok) >= 2018)
            {
                var kreator = new Model.Sprawozdania.Kreatory.PobierzStanSprawFinZPoprzedniegoRoku(this);
                kreator.Uprawnienie = this.edytowanieVerb;
                this.Kreatory.Add(kreator);
            }         

        }

        /// <summary>
        /// The default false disables detailing everywhere in this class: the detailing-row checks
        /// in WeryfikujDane, creation of SymbolNadrzedny rows on import, and
        /// DokumentAllowMoreParticulars.
        /// </summary>
        public virtual bool CzyDokumentMoznaUszczegolawiac()
        {
            return false;
        }

        public override bool CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML()
        {
            return true;
        }

        #region EVENTS

        /// <summary>
        /// Returns the columns that identify a row logically in each detail table: the row Symbol
        /// for balances and fixed supplements, the entry's own Symbol for free supplements. Any
        /// other index gets an empty list.
        /// </summary>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            ArrayList a = new ArrayList();
            switch (tableIndex)
            {
                case 0:
                    a.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case 1:
                    a.Add(NameFactory.sb_SprawozdanieFinansoweUzupelnienie.Symbol);
                    break;
                case 2:
                    a.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                default:
                    a = new ArrayList();
                    break;
            }
            return a;
        }

        /// <summary>
        /// Returns the grouping columns used when aggregating reports, per table index. Balance
        /// rows group by row ID, descriptions, the detailing flag and ordering. Free supplements
        /// group by symbol and description, fixed supplements by row ID. Unknown indices get an
        /// empty list.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList a;
            switch (tableIndex)
            {
                case 0:
                    a = new ArrayList(new string[] { "sf_sw_ID", "sf_Opis", "sf_Uszczeg", "sw_Opis", "sw_Kolejnosc" });
                    break;
                case 1:
                    a = new ArrayList(new string[] { "sfu_Symbol", "sfu_Opis" });
                    break;
                case 2:
                    a = new ArrayList(new string[] { "sfus_sw_ID" });
                    break;
                default:
                    a = new ArrayList();
                    break;
            }
            return a;
        }

        /// <summary>
        /// Returns the numeric columns combined within each group defined by
        /// AgrPodajListeKolumnGrupowanych: P and B for balances, Wartosc for both supplement
        /// tables.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList a;
            switch (tableIndex)
            {
                case 0:
                    a = new ArrayList(new string[] { "sf_P", "sf_B" });
                    break;
                case 1:
                    a = new ArrayList(new string[] { "sfu_Wartosc" });
                    break;
                case 2:
                    a = new ArrayList(new string[] { "sfus_Wartosc" });
                    break;
                default:
                    a = new ArrayList();
                    break;
            }
            return a;
        }

        /// <summary>
        /// After aggregation adds a balance row with an empty Symbol, gives it the next detailing
        /// symbol under its parent sw_ID. The Guid cast requires sw_ID to be set. Other tables are
        /// left alone.
        /// </summary>
        protected override void AgrUzupelnijNowyWiersz(int tableIndex, DataRow dr)
        {
            if (tableIndex == DDSL_STANY)
            {
                if (dr == null) return;
                if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "")
                    dr[NameFactory.ad_SprawozdanieWiersz.Symbol] = PodajNastepnyWierszUszczegolawiającySymbol(dr.Table, NameFactory.sb_SprawozdanieFinansowe.sw_ID, NameFactory.sb_SprawozdanieFinansowe.Uszczeg, (Guid)dr[NameFactory.sb_SprawozdanieFinansowe.sw_ID]);
            }
        }

        #endregion EVENTS

        /// <summary>
        /// Attaches one handler per table. UsunZdarzeniaTabel removes the same three, and removing
        /// works with new delegate instances because delegates compare by target and method.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            DetailDataSourceList[DDSL_STANY].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
        }

        /// <summary>
        /// Clears the report: zeroes the balances, drops detailing rows and every free supplement
        /// row, and zeroes the fixed supplements. Recalculation is switched off during the bulk
        /// change so that each write does not rebuild the symbol maps.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            AutoPrzeliczenieWierszy = false;
            // The ToArray snapshot is needed because Delete on an Added row removes it from Rows
            // at once, which would break a live foreach.
            foreach (DataRow dr in DetailDataSourceList[DDSL_STANY].DetailDataTable.Rows.Cast<DataRow>().ToArray())
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    dr[NameFactory.sb_SprawozdanieFinansowe.P] = 0;
                    dr[NameFactory.sb_SprawozdanieFinansowe.B] = 0;

                    // Detailing rows are removed after zeroing; rows defined by the report itself
                    // stay, with zero amounts.
                    if ((bool)dr[NameFactory.sb_SprawozdanieFinansowe.Uszczeg])
                        dr.Delete();
                }
            }
            // Iterates backwards for the same reason: deleting Added rows shifts the indices of
            // the rows after them.
            for (int i = DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Rows[i].Delete();
            }

            // dane uzupelnajace
            foreach (DataRow dr in DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    dr[NameFactory.sb_SprawozdanieFinansoweUzupelnienieStale.Wartosc] = 0;
                }
            }
            AutoPrzeliczenieWierszy = true;
        }

        public override void UsunZdarzeniaTabel()
        {
            DetailDataSourceList[DDSL_STANY].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
        }

        /// <summary>
        /// Puts the header table and every detail table into SprDataSet and relates the header ID
        /// to each spr_ID. The tables must be added first, since a relation needs both columns in
        /// the same DataSet. Relations.Add with two columns also creates a foreign-key constraint
        /// by default.
        /// </summary>
        protected override void StworzRelacje()
        {
            try
            {
                base.StworzRelacje();
                SprDataSet.Tables.Add(_sourceDataTable);
                foreach (DetailDataSource dds in DetailDataSourceList)
                {
                    SprDataSet.Tables.Add(dds.DetailDataTable);
                }

                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_STANY].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansowe.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Columns[NameFactory.sb_SprawozdanieFinansoweUzupelnienieStale.spr_ID]);

            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        protected virtual void InicjalizujSprawozdanieFinansowe()
        {
        }

        /// <summary>
        /// Clears ErrorList first so only this run's errors count. Then it runs the base checks,
        /// the detailing-row checks and the status checks without a dialog. Any error raises
        /// onErrorListChanged, tells the user, and returns false.
        /// </summary>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            base.WeryfikujDane();

            WeryfikujWierszeUszczegolawiajace();
            WeryfikujStatusy(false);

            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs only when detailing is allowed. For each live detailing row it resets the row
        /// errors and flags an empty parent, symbol or description. The parent error goes on
        /// Uszczeg_sw_ID, the column the user picks. One summary error is added no matter how many
        /// rows fail.
        /// </summary>
        private void WeryfikujWierszeUszczegolawiajace()
        {
            Boolean bledy = false;
            if (CzyDokumentMoznaUszczegolawiac())
            {
                foreach (DataRow dr in DetailDataSourceList[DDSL_STANY].DetailDataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && (bool)dr[NameFactory.sb_SprawozdanieFinansowe.Uszczeg])
                    {
                        dr.ClearErrors();
                        if (dr[NameFactory.sb_SprawozdanieFinansowe.sw_ID] == System.DBNull.Value)
                            dr.SetColumnError("Uszczeg_sw_ID", "wartość nie może być pusta");
                        if (dr["sw_Symbol"] == System.DBNull.Value)
                            dr.SetColumnError("sw_Symbol", "wartość nie może być pusta");
                        if (dr["sw_Opis"] == System.DBNull.Value)
                            dr.SetColumnError("sw_Opis", "wartość nie może być pusta");
                        if (dr.HasErrors)
                            bledy = true;
                    }
                }
            }

            if (bledy)
            {
                ErrorList.Add(new Error("Błędy", "Pozycje uszczegóławiające"));
            }
        }

        /// <summary>
        /// The parameterless form always shows a dialog on failure.
        /// </summary>
        public override bool WeryfikujStatusy()
        {
            return WeryfikujStatusy(true);
        }
        /// <summary>
        /// WeakValidation skips all status checks.
        /// </summary>
        public override bool WeryfikujStatusy(bool showDialog)
        {
            if (this.WeakValidation)
                return true;
            // A base failure is returned directly, without adding this class's dialog.
            if (!base.WeryfikujStatusy(showDialog))
                return false;

            var oldCount = ErrorList.Count;
            if (ErrorList.Count > oldCount)
            {
                if (showDialog)
                {
                    onDomainDialog("...", Common.DomainDialog.MessageType.error);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes a stored report by ID. DBSprawozdanie.Usun gets the three detail wrappers so
        /// their rows go with the header. A static change notification with the deleted action
        /// follows. It hides the base static Usun through new.
        /// </summary>
        public static new void Usun(Guid id)
        {
            DomainObjectChangedEventArgs e = new DomainObjectChangedEventArgs();
            e.ModifiedObject = new SprawozdanieFinansowe(id);
            e.ID = id;
            e.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            DBSprawozdanieFinansowe ddDane = new DBSprawozdanieFinansowe();
            DBSprawozdanieFinansoweUzupelnienie ddUzup = new DBSprawozdanieFinansoweUzupelnienie();
            DBSprawozdanieFinansoweUzupelnienieStale ddUzupStale = new DBSprawozdanieFinansoweUzupelnienieStale();

            new DBSprawozdanie().Usun(id, new Velletec.Library.DbWrapper.AbstractMSSQLWrapper[] { ddDane, ddUzup, ddUzupStale });
            OnDatabaseChangedStatic(e);
        }

        /// <summary>
        /// The handler detaches itself while it writes to e.Row, so its own writes do not fire it
        /// again, and reattaches at the end. Only Add and Change actions do any work.
        /// </summary>
        private void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DetailDataSourceList[DDSL_STANY].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                // A row added without an ID is treated as a user-added detailing row. It gets a
                // Guid, the Nowy flag, Uszczeg true, this report's ID and zeroed cell masks. Rows
                // loaded with an ID keep their values.
                if (e.Action == DataRowAction.Add && e.Row[NameFactory.sb_SprawozdanieFinansowe.ID] == DBNull.Value)
                {
                    e.Row[NameFactory.sb_SprawozdanieFinansowe.ID] = Guid.NewGuid();
                    e.Row["Nowy"] = true;
                    e.Row[NameFactory.sb_SprawozdanieFinansowe.Uszczeg] = true;
                    e.Row[NameFactory.sb_SprawozdanieFinansowe.spr_ID] = this.ID;
                    e.Row[NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki] = 0;
                    e.Row[NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu] = 0;
                }

                // The chosen parent in Uszczeg_sw_ID becomes sw_ID. The row then copies Kolejnosc
                // from the non-detailing row with that sw_ID, so it sorts beside its parent. If no
                // such row exists, Kolejnosc is left as it is.
                if (e.Row["Uszczeg_sw_ID"] != DBNull.Value)
                {
                    e.Row[NameFactory.sb_SprawozdanieFinansowe.sw_ID] = e.Row["Uszczeg_sw_ID"];
                    DataView drv = new DataView(DetailDataSourceList[DDSL_STANY].DetailDataTable);
                    // The Guid text needs no quote escaping in the filter, since it contains only
                    // hex digits and dashes.
                    drv.RowFilter = NameFactory.sb_SprawozdanieFinansowe.sw_ID + "='" + e.Row[NameFactory.sb_SprawozdanieFinansowe.sw_ID].ToString() + "' AND " + NameFactory.sb_SprawozdanieFinansowe.Uszczeg + "=false";
                    if (drv.Count > 0)
                        e.Row[NameFactory.ad_SprawozdanieWiersz.Kolejnosc] = drv[0][NameFactory.ad_SprawozdanieWiersz.Kolejnosc];
                }
                //przeliczanie pol wyliczanych 
                if (AutoPrzeliczenieWierszy)
                    _przeliczPolaWyliczeniowe(e.Row);

                // Weryfikuj dane online
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }

                }
            }
            DetailDataSourceList[DDSL_STANY].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
        }

        /// <summary>
        /// Unlike the balances handler, every added supplement row gets a new Guid ID, even if one
        /// was already set. This includes rows added by the XML import.
        /// </summary>
        private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.ID] = Guid.NewGuid();

                // Weryfikuj dane online
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }

                }
            }
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
        }

        /// <summary>
        /// Fixed-supplement rows already carry IDs from the database, so this handler only
        /// normalises decimals and starts verification.
        /// </summary>
        private void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                // Weryfikuj dane online
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }

                }
            }
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
        }

        /// <summary>
        /// Builds maps from Symbol to P and from Symbol to B over live rows that have a symbol,
        /// then passes them with the changed row to the recalculation hook. On a duplicate symbol
        /// the first row in table order wins. For example, two rows "A.1" with P 5 then 7 give
        /// htAP["A.1"] = 5.
        /// </summary>
        private void _przeliczPolaWyliczeniowe(DataRow dr)
        {
            if (DokumentReadOnly)
                return;

            Hashtable htAP = new Hashtable();
            Hashtable htAB = new Hashtable();

            foreach (DataRow dr2 in DetailDataSourceList[DDSL_STANY].DetailDataTable.Rows)
            {
                if (dr2.RowState != System.Data.DataRowState.Deleted && dr2[NameFactory.ad_SprawozdanieWiersz.Symbol] != DBNull.Value)
                {
                    if (!htAP.ContainsKey(dr2[NameFactory.ad_SprawozdanieWiersz.Symbol]))
                        htAP.Add(dr2[NameFactory.ad_SprawozdanieWiersz.Symbol], dr2[NameFactory.sb_SprawozdanieFinansowe.P]);

                    if (!htAB.ContainsKey(dr2[NameFactory.ad_SprawozdanieWiersz.Symbol]))
                        htAB.Add(dr2[NameFactory.ad_SprawozdanieWiersz.Symbol], dr2[NameFactory.sb_SprawozdanieFinansowe.B]);
                }
            }
            PrzeliczPolaWyliczeniowe(htAP, htAB, dr);
        }

        /// <summary>
        /// The default does nothing; a subclass derives computed rows from the symbol maps and the
        /// changed row.
        /// </summary>
        protected virtual void PrzeliczPolaWyliczeniowe(Hashtable ap, Hashtable ab, DataRow dr)
        {
        }

        /// <summary>
        /// Writes the three detail tables as XML sections in the order Pozycje, UzupelnienieStale,
        /// Uzupelnienie. A section element is written whenever its table has rows, so it can come
        /// out empty if every row is filtered away.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            if (DetailDataSourceList[DDSL_STANY].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Pozycje");
                foreach (DataRow dr in DetailDataSourceList[DDSL_STANY].DetailDataTable.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    // A balance row is exported only if it has a non-zero P or B, a note, or is a
                    // detailing row. For example, a defined row with P 0, B 0 and no note is left
                    // out, while an empty detailing row is kept.
                    if (//elementy zerowe usuwam z xml'a - na żądanie
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_SprawozdanieFinansowe.P])
                        || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_SprawozdanieFinansowe.B])
                        || ObjectIsStringAndNotEmpty(dr[NameFactory.sb_SprawozdanieFinansowe.UwagaJST])
                        || Convert.ToBoolean(dr[NameFactory.sb_SprawozdanieFinansowe.Uszczeg])
                        )
                    {
                        xml.WriteStartElement("Pozycja");
                        // Only detailing rows carry SymbolNadrzedny and Opis, which import needs
                        // in order to recreate them under their parent.
                        if (Convert.ToBoolean(dr[NameFactory.sb_SprawozdanieFinansowe.Uszczeg]))
                            EksportXMLElementuTypuString(ref xml, dr["SymbolNadrzedny"], "SymbolNadrzedny", false);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        if (Convert.ToBoolean(dr[NameFactory.sb_SprawozdanieFinansowe.Uszczeg]))
                            EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Opis], "Opis", false);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_SprawozdanieFinansowe.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_SprawozdanieFinansowe.B], "B");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_SprawozdanieFinansowe.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            if (DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("UzupelnienieStale");
                foreach (DataRow dr in DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Rows)
                {
                    // Fixed supplement rows follow the same rule without the detailing case:
                    // exported only with a non-zero Wartosc or a note.
                    if (//elementy zerowe usuwam z xml'a - na żądanie
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_SprawozdanieFinansoweUzupelnienieStale.Wartosc])
                        || ObjectIsStringAndNotEmpty(dr[NameFactory.sb_SprawozdanieFinansoweUzupelnienieStale.UwagaJST])
                        )
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_SprawozdanieFinansoweUzupelnienieStale.Wartosc], "Wartosc");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_SprawozdanieFinansoweUzupelnienieStale.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            if (DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Uzupelnienie");
                // Every live free supplement row is exported, zero or not, since these rows exist
                // only when entered.
                foreach (DataRow dr in DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    xml.WriteStartElement("Pozycja");
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.Symbol], "Symbol", false);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.Opis], "Opis", false);
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.Wartosc], "Wartosc");
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }


            return xml;
        }

        /// <summary>
        /// Reads the Pozycje, UzupelnienieStale and Uzupelnienie sections into the tables, logging
        /// progress to logger, with per-row messages when rozszerzoneRaportowanie is set. Any
        /// section that is missing is skipped.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            Boolean mozeUszczegolawiac = CzyDokumentMoznaUszczegolawiac();

            if (xml["Pozycje"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import pozycji.");
                foreach (XmlNode pozycja in xml["Pozycje"].ChildNodes)
                {
                    // The first child decides the row kind: a Symbol first means an existing
                    // defined row, a SymbolNadrzedny first means a new detailing row.
                    if (pozycja.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", pozycja.FirstChild.FirstChild.Value));
                        DataRow drPozycja = null;
                        bool employeeFound = false;

                        if (pozycja.FirstChild.Name != "SymbolNadrzedny")
                        {
                            if (pozycja.FirstChild.FirstChild != null)
                            {
                                try
                                {
                                    // Kod is tried first. Its value is not quote-escaped, so an
                                    // apostrophe makes Select throw. The empty catch then leaves
                                    // drPozycja null and the escaped Symbol lookup below runs.
                                    if (this.DetailDataSourceList[DDSL_STANY].DetailDataTable.Select(string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Kod, pozycja.FirstChild.FirstChild.Value)).Length > 0)
                                        drPozycja = this.DetailDataSourceList[DDSL_STANY].DetailDataTable.Select(string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Kod, pozycja.FirstChild.FirstChild.Value))[0];
                                }
                                catch (Exception) { }
                                if (drPozycja == null && this.DetailDataSourceList[DDSL_STANY].DetailDataTable.Select(string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, pozycja.FirstChild.FirstChild.Value.Replace("'", "''"))).Length > 0)
                                    drPozycja = this.DetailDataSourceList[DDSL_STANY].DetailDataTable.Select(string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, pozycja.FirstChild.FirstChild.Value.Replace("'", "''")))[0];
                            }      
                        }
                        else if (mozeUszczegolawiac)
                        {
                            DataRow drNadrzedny = null;
                            try
                            {
                                // Indexing [0] on an empty result throws, and the catch turns that
                                // into a missing parent, which is logged below.
                                drNadrzedny = this.DetailDataSourceList[DDSL_STANY].DetailDataTable.Select(string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, pozycja.FirstChild.FirstChild.Value.Replace("'", "''")))[0];
                            }
                            catch { }
                            if (drNadrzedny != null)
                            {
                                // The new row is not in the table yet. Adding it later fires the
                                // balances handler, which assigns the ID, the detailing flag and
                                // the parent's ordering from Uszczeg_sw_ID.
                                drPozycja = this.DetailDataSourceList[DDSL_STANY].DetailDataTable.NewRow();
                                drPozycja[NameFactory.sb_SprawozdanieFinansowe.sw_ID] = drNadrzedny[NameFactory.sb_SprawozdanieFinansowe.sw_ID];
                                drPozycja["Uszczeg_sw_ID"] = drNadrzedny[NameFactory.sb_SprawozdanieFinansowe.sw_ID];
                                employeeFound = true;
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza nadrzędnego {0}.", pozycja.FirstChild.InnerText));
                            }
                        }
                        if (drPozycja != null)
                        {
                            foreach (XmlNode child in pozycja.ChildNodes)
                            {
                                if (child.FirstChild != null)
                                {
                                    switch (child.Name)
                                    {
                                        case "Symbol":
                                            // Symbol and Opis are written only for new detailing
                                            // rows. Existing defined rows keep their own symbol
                                            // and description and take only P, B and Uwagi.
                                            if (!employeeFound)
                                                continue;
                                            drPozycja[NameFactory.ad_SprawozdanieWiersz.Symbol] = child.FirstChild.Value.ToString();
                                            drPozycja[NameFactory.sb_SprawozdanieFinansowe.Symbol] = child.FirstChild.Value.ToString();
                                            break;
                                        case "Opis":
                                            if (!employeeFound)
                                                continue;
                                            drPozycja[NameFactory.ad_SprawozdanieWiersz.Opis] = child.FirstChild.Value.ToString();
                                            drPozycja[NameFactory.sb_SprawozdanieFinansowe.Opis] = child.FirstChild.Value.ToString();
                                            break;
                                        case "P":
                                            // XmlConvert expects the XML number format, so
                                            // "1234.56" parses, while "1 234,56" throws and stops
                                            // the import.
                                            drPozycja[NameFactory.sb_SprawozdanieFinansowe.P] = XmlConvert.ToDecimal(child.FirstChild.Value);
                                            break;
                                        case "B":
                                            drPozycja[NameFactory.sb_SprawozdanieFinansowe.B] = XmlConvert.ToDecimal(child.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (child.HasChildNodes)
                                            {
                                                drPozycja[NameFactory.sb_SprawozdanieFinansowe.UwagaJST] = child.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }
                            // Only the new detailing row needs adding; an existing row was already
                            // edited in place, which fired its handler for each field.
                            if (employeeFound == true)
                            {
                                this.DetailDataSourceList[DDSL_STANY].DetailDataTable.Rows.Add(drPozycja);
                            }
                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", pozycja.FirstChild.FirstChild.Value));
                        }
                        else
                        {
                            logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", pozycja.FirstChild.InnerText));
                        }
                    }
                }

                logger.LogEvent(LogEventType.success, "Pozycje zaimportowane.");
            }

            if (xml["UzupelnienieStale"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji stałe dane uzupełniające.");
                foreach (XmlNode position in xml["UzupelnienieStale"].ChildNodes)
                {
                    if (position.FirstChild != null)
                    {
                        DataRow drPosition = null;

                        // Fixed supplements are matched by Symbol only, first match. An empty
                        // symbol skips the item without logging an error.
                        if (position["Symbol"].InnerText != string.Empty)
                        {
                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", position["Symbol"].FirstChild.Value));
                            drPosition = this.DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE_STALE].DetailDataTable.Select(string.Format("{0}='{1}'", NameFactory.ad_SprawozdanieWiersz.Symbol, position["Symbol"].FirstChild.Value.Replace("'", "''"))).FirstOrDefault();
                        }

                        if (drPosition != null)
                        {
                            foreach (XmlNode child in position.ChildNodes)
                            {
                                if (child.FirstChild != null)
                                {
                                    switch (child.Name)
                                    {
                                        case "Wartosc":
                                            // Only the value and the note are imported; the row's
                                            // code stays read-only.
                                            drPosition[NameFactory.sb_SprawozdanieFinansoweUzupelnienieStale.Wartosc] = XmlConvert.ToDecimal(child.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (child.HasChildNodes)
                                            {
                                                drPosition[NameFactory.sb_SprawozdanieFinansoweUzupelnienieStale.UwagaJST] = child.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }

                            if (rozszerzoneRaportowanie && position["Symbol"].InnerText != string.Empty) logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", position["Symbol"].FirstChild.Value));
                        }
                        else if (position["Symbol"].InnerText != string.Empty)
                        {
                            logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} .", position["Symbol"].FirstChild.Value));
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja stałe dane uzupełniające zaimportowana.");
            }

            // Each item becomes a new row, with no matching against rows already present, so
            // importing the same file twice doubles these entries.
            if (xml["Uzupelnienie"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji dane uzupełniające.");
                foreach (XmlNode pozycja in xml["Uzupelnienie"].ChildNodes)
                {
                    if (pozycja.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            // The symbol is logged only when Symbol is the item's first child;
                            // otherwise the message treats the row as having no symbol, even if
                            // Symbol appears later.
                            if (pozycja.FirstChild.Name.Equals("Symbol") && pozycja.FirstChild.InnerText != string.Empty)
                            {
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", pozycja["Symbol"].FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza bez symbolu."));
                            }
                        }
                        DataRow drPozycja = this.DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.NewRow();
                        foreach (XmlNode child in pozycja.ChildNodes)
                        {
                            if (child.FirstChild != null)
                            {
                                switch (child.Name)
                                {
                                    case "Symbol":
                                        drPozycja[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.Symbol] = child.FirstChild.Value;
                                        break;
                                    case "Opis":
                                        drPozycja[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.Opis] = child.FirstChild.Value;
                                        break;
                                    case "Wartosc":
                                        drPozycja[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.Wartosc] = XmlConvert.ToDecimal(child.FirstChild.Value);
                                        break;
                                    case "Uwagi":
                                        if (child.HasChildNodes)
                                        {
                                            drPozycja[NameFactory.sb_SprawozdanieFinansoweUzupelnienie.UwagaJST] = child.FirstChild.Value.ToString();
                                        }
                                        break;
                                }
                            }
                        }
                        // Adding the row fires _detailDataTable1_RowChanged, which gives it its
                        // Guid ID; Wartosc defaults to zero when the item has none.
                        this.DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Rows.Add(drPozycja);
                        if (rozszerzoneRaportowanie)
                        {
                            if (pozycja.FirstChild.Name.Equals("Symbol") && pozycja.FirstChild.InnerText != string.Empty)
                            {
                                logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", pozycja["Symbol"].FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.success, String.Format("Wiersz bez symbolu zaimportowany."));
                            }
                        }
                    }
                }

                logger.LogEvent(LogEventType.success, "Sekcja dane uzupełniające zaimportowana.");
            }           
        }
        #endregion
    }
}
