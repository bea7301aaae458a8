/*
 * Builds the Rb-32 report as five detail tables (income positions, income summary, cost positions,
 * cost summary and state), all keyed to one report ID, and moves their data between the database,
 * DBF import and XML export. The constructor loads each table through its own DB wrapper and sets
 * defaults. It attaches RowChanged handlers last, so the handlers fill derived symbol columns and
 * start verification on every later edit. StworzRelacje links all five tables to the report's
 * source row in one DataSet. DBF import spreads each source row over the tables by its KOD and PAR
 * codes. XML export writes the same tables, skipping empty summary rows.
 */
using System;
using System.Collections;
using Velletec.Library.DbWrapper;
using DBWrapper.Sprawozdania;
using System.Data;
using Model.Common;
using Model.Administracja;
using DBWrapper;
using System.Xml;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Rb-32 report that reuses the Rb3x base and adds five detail tables, reached through the
    /// DDSL_* index constants.
    /// </summary>
    public class Rb32 : Rb3x
    {
        /// <summary>
        /// Index of the income positions table in DetailDataSourceList; these five constants only
        /// hold because the constructor adds the sources in exactly this order.
        /// </summary>
        public const int DDSL_PRZYCHODY_POZYCJE = 0;
        /// <summary>
        /// Index of the income summary table; it is the second source added in the constructor.
        /// </summary>
        public const int DDSL_PRZYCHODY_PODSUMOWANIE = 1;
        /// <summary>
        /// Index of the cost positions table; it is the third source added in the constructor.
        /// </summary>
        public const int DDSL_KOSZTY_POZYCJE = 2;
        /// <summary>
        /// Index of the cost summary table; it is the fourth source added in the constructor.
        /// </summary>
        public const int DDSL_KOSZTY_PODSUMOWANIE = 3;
        /// <summary>
        /// Index of the state table; it is the fifth and last source added.
        /// </summary>
        public const int DDSL_STAN = 4;

        /// <summary>
        /// View of the dictionary of special funds, loaded once in the constructor as of
        /// StanSlownikaNaDzien and only read after that.
        /// </summary>
        DataView _srodkiSpecjalne;

        /// <summary>
        /// Identifies this report to the verifier by looking up the "rb32" entry in the
        /// verified-objects dictionary as of StanSlownikaNaDzien.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                SlownikHelper s = SlownikHelper.GetInstance(StanSlownikaNaDzien);
                return s.PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb32");
            }
        }


        /// <summary>
        /// Read-only access to the special funds dictionary view loaded in the constructor.
        /// </summary>
        public DataView SrodkiSpecjalne
        {
            get { return _srodkiSpecjalne; }
        }



        /// <summary>
        /// Creates a new report with a fresh random ID and default parameters.
        /// </summary>
        public Rb32()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Opens the report with the given ID, using empty default parameters.
        /// </summary>
        public Rb32(System.Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }
        /// <summary>
        /// Main constructor: every detail table is created here, and the order of the Add calls
        /// fixes the DDSL_* indexes.
        /// </summary>
        public Rb32(System.Guid id, SprawozdanieParameters sp)
            : base(id, sp)

        {
            // Loaded with the dictionary date held by the base class, so the list matches the
            // report's dictionary state.
            _srodkiSpecjalne = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.srodkiSpecjalne);

            // Shared parameter set for every detail source; spr_typ stays "Rb-32" for all five
            // loads.
            _sprParameters.Add(new Velletec.Library.DbWrapper.SimpleParameter("spr_typ", "Rb-32"));

            // TypSpr is DBNull when the base found no type for this report, so it is resolved from
            // the dictionary entry "Rb-32"; DodajKreatory needs a Guid, and the cast below would
            // throw on DBNull.
            if (TypSpr == DBNull.Value)
            {
                TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-32");
            }

            // Must run after TypSpr is known, because it takes the type as a Guid.
            DodajKreatory((Guid)TypSpr);

            #region Rb32a1 - Przychody pozycje
            #region Zakladka Przychody pozycje
            // Income positions source (index 0); it is loaded without a spr_czesc parameter
            // because that parameter is first added below.
            DetailDataSourceList.Add(new DetailDataSource(new DBRb32a1(), _sprParameters));
            // Table names are used as keys elsewhere, for example by the verifier, which adds
            // "_PR" to the names of last year's copies.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.TableName = "Rb-32_PrzychodyPozycje";

            // ID may be null so a row can be added before the RowChanged handler gives it a new
            // Guid on Add.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32a1.ID].AllowDBNull = true;
            // New rows link to this report through spr_ID without the caller setting it.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32a1.spr_ID].DefaultValue = this.ID;

            // Paragraph reference and its symbol may be empty; the handler clears Paragraf
            // whenever par_ID is DBNull.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32a1.par_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32a1.Paragraf].AllowDBNull = true;

            // Amounts start at zero rather than DBNull so that sums and export always see a
            // number.
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32a1.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32a1.W].DefaultValue = 0;
            #endregion
            #endregion
            #region Rb32a2 - Przychody podsumowanie
            #region Zakladka Przychody podsumowanie
            // spr_czesc is added here and then overwritten before each later summary source, so
            // each summary source is created while the parameter holds its own part code;
            // reordering these blocks would load the wrong part.
            _sprParameters.Add(new Velletec.Library.DbWrapper.SimpleParameter("spr_czesc", "Rb-32a2"));
            DetailDataSourceList.Add(new DetailDataSource(new DBRb32a2(), _sprParameters, true));
            // Summary table (index 1); its rows come with Kod, Symbol and Opis, which the DBF
            // import uses to find target rows.
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.TableName = "Rb-32_PrzychodyPodsumowanie";

            // Row-definition columns are read-only so edits can only touch amounts and remarks.
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;

            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb32a2.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb32a2.W].DefaultValue = 0;

            // Runs before PodepnijZdarzeniaTabel, so these writes do not fire the verification
            // handlers; rows that are flagged as new and untouched are set to zero, which also
            // marks them Modified so the zeros are saved.
            foreach (DataRow dr in DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                //W poczatkowej fazie stosowania Rb-32 Dla nowych backendow zeruj pola
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    // Setting a value on an Unchanged row moves it to Modified; rows already
                    // edited keep their values.
                    dr[NameFactory.sb_Rb32a2.P] = 0;
                    dr[NameFactory.sb_Rb32a2.W] = 0;
                }

            }
            #endregion
            #endregion
            #region Rb32b1 - Koszty pozycje
            #region Zakladka Koszty pozycje
            // Cost positions source (index 2), loaded with spr_czesc still set to "Rb-32a2" from
            // the previous block.
            DetailDataSourceList.Add(new DetailDataSource(new DBRb32b1(), _sprParameters));
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.TableName = "Rb-32_KosztyPozycje";

            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32b1.ID].AllowDBNull = true;
            // Same rule as income positions: new cost rows are tied to this report by default.
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32b1.spr_ID].DefaultValue = this.ID;

            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32b1.par_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32b1.Paragraf].AllowDBNull = true;

            // The financing reference and its symbol may be empty; the handler fills FinPar from
            // fp_ID or clears it.
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32b1.fp_ID].AllowDBNull = true;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32b1.FinPar].AllowDBNull = true;

            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32b1.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb32b1.W].DefaultValue = 0;
            #endregion
            #endregion
            #region Rb32b2 - Koszty podsumowanie
            #region Zakladka Koszty podsumowanie
            // Changing Value on the shared parameter before building the cost summary source
            // selects that part.
            _sprParameters["spr_czesc"].Value = "Rb-32b2";
            DetailDataSourceList.Add(new DetailDataSource(new DBRb32b2(), _sprParameters, true));
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.TableName = "Rb-32_KosztyPodsumowanie";

            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;

            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb32b2.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb32b2.W].DefaultValue = 0;

            // Same zeroing of new untouched rows as for the income summary, before any handler is
            // attached.
            foreach (DataRow dr in DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                //W poczatkowej fazie stosowania Rb-32 Dla nowych backendow zeruj pola
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb32b2.P] = 0;
                    dr[NameFactory.sb_Rb32b2.W] = 0;
                }

            }
            #endregion
            #endregion
            #region Zakladka Stan
            // Last part code; the state table is index 4.
            _sprParameters["spr_czesc"].Value = "Rb-32c";
            DetailDataSourceList.Add(new DetailDataSource(new DBRb32c(), _sprParameters, true));
            DetailDataSourceList[DDSL_STAN].DetailDataTable.TableName = "Rb-32_Stan";

            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;

            // The state table keeps P and K instead of P and W; both start at zero.
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.sb_Rb32c.P].DefaultValue = 0;
            DetailDataSourceList[DDSL_STAN].DetailDataTable.Columns[NameFactory.sb_Rb32c.K].DefaultValue = 0;

            // Same zeroing of new untouched rows, here on the P and K columns.
            foreach (DataRow dr in DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows)
            {
                //W poczatkowej fazie stosowania Rb-32 Dla nowych backendow zeruj pola
                if (Convert.ToInt32(dr["Nowy"]) == 1 && dr.RowState == DataRowState.Unchanged)
                {
                    dr[NameFactory.sb_Rb32c.P] = 0;
                    dr[NameFactory.sb_Rb32c.K] = 0;
                }

            }
            #endregion
            // Handlers are attached only now, after all defaults and zeroing, so constructor
            // writes do not trigger verification.
            PodepnijZdarzeniaTabel();
        }

        #region metody protected
        /// <summary>
        /// Fills the report for unit jst_ID: sets the unit, sets the symbol to the special funds
        /// entry with code "200", copies dział and rozdział from the unit row, then saves. The
        /// report is then fetched by this.ID as a Sprawozdanie, given its confirmation and saved
        /// again.
        /// </summary>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            this.JstId = jst_ID;
            // PodajPozycjeSlownika must find code "200", because .ID is read straight off its
            // result.
            this.SymbolID = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.srodkiSpecjalne, "200").ID;
            this.DzialID = drJednostka["jst_dz_ID"];
            this.RozdzialID = drJednostka["jst_roz_ID"];

            // Weak validation is switched on only around the save and then switched off, so later
            // saves validate fully.
            this.WeakValidation = true;
            this.ZapiszDane();
            this.WeakValidation = false;

            // Saving first means the record under this.ID is stored before it is looked up here
            // with the Podaj action.
            Sprawozdanie spr = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, this.ID, (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);

            // The confirmation is set on the fetched object, and that object is saved on its own
            // below.
            SubSystemFactory.Concrete.MakeSprawozdanieHelper(spr).UstawPotwierdzenie();
            spr.WeakValidation = true;
            spr.ZapiszDane();
            spr.WeakValidation = false;
        }



        /// <summary>
        /// Empties the report in memory: position tables lose all rows, summary and state tables
        /// keep their rows with amounts set to zero; nothing is written to the database here.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            //wyczysc tabele pozycje
            for (int i = DetailDataSourceList[0].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                // Walks backwards because Delete removes newly added rows from the collection at
                // once, which would shift forward indexes; stored rows stay and are only marked
                // Deleted.
                DetailDataSourceList[0].DetailDataTable.Rows[i].Delete();
            }
            //wyzeruj kolumny liczbowe podsumowania
            foreach (DataRow dr in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                // Summary rows are fixed row definitions, so only their amounts are reset, not the
                // rows.
                dr[NameFactory.sb_Rb32a2.P] = 0;
                dr[NameFactory.sb_Rb32a2.W] = 0;
            }

            //wyczysc tabele pozycje
            for (int i = DetailDataSourceList[2].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                // Same backward deletion for the cost positions table (index 2).
                DetailDataSourceList[2].DetailDataTable.Rows[i].Delete();
            }
            //wyzeruj kolumny liczbowe podsumowania
            foreach (DataRow dr in DetailDataSourceList[3].DetailDataTable.Rows)
            {
                // Cost summary rows keep their definitions; only P and W are zeroed.
                dr[NameFactory.sb_Rb32b2.P] = 0;
                dr[NameFactory.sb_Rb32b2.W] = 0;
            }

            //wyzeruj kolumny liczbowe podsumowania
            foreach (DataRow dr in DetailDataSourceList[4].DetailDataTable.Rows)
            {
                // The state table has K instead of W.
                dr[NameFactory.sb_Rb32c.P] = 0;
                dr[NameFactory.sb_Rb32c.K] = 0;
            }
        }

        /// <summary>
        /// Returns the columns used to group rows of the given table during aggregation: positions
        /// group by paragraph and financing, summaries by sw_ID; any index outside 0–4 gives an
        /// empty list.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList agregList = new ArrayList();
            switch (tableIndex)
            {
                case 0: { agregList.Add(NameFactory.sb_Rb32a1.par_ID); agregList.Add(NameFactory.sb_Rb32a1.fp_ID); break; }
                case 1: { agregList.Add(NameFactory.sb_Rb32a2.sw_ID); break; }
                case 2: { agregList.Add(NameFactory.sb_Rb32b1.par_ID); agregList.Add(NameFactory.sb_Rb32b1.fp_ID); break; }
                case 3: { agregList.Add(NameFactory.sb_Rb32b2.sw_ID); break; }
                case 4: { agregList.Add(NameFactory.sb_Rb32c.sw_ID); break; }
            }
            return agregList;
        }
        /// <summary>
        /// Returns the amount columns summed for each table during aggregation; for the state table
        /// these are P and K, and any other index gives an empty list.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList agregList = new ArrayList();
            switch (tableIndex)
            {
                case 0: { agregList.Add(NameFactory.sb_Rb32a1.P); agregList.Add(NameFactory.sb_Rb32a1.W); break; }
                case 1: { agregList.Add(NameFactory.sb_Rb32a2.P); agregList.Add(NameFactory.sb_Rb32a2.W); break; }
                case 2: { agregList.Add(NameFactory.sb_Rb32b1.P); agregList.Add(NameFactory.sb_Rb32b1.W); break; }
                case 3: { agregList.Add(NameFactory.sb_Rb32b2.P); agregList.Add(NameFactory.sb_Rb32b2.W); break; }
                case 4: { agregList.Add(NameFactory.sb_Rb32c.P); agregList.Add(NameFactory.sb_Rb32c.K); break; }
            }
            return agregList;
        }
        #endregion
        /// <summary>
        /// Attaches one RowChanged handler per table; the constructor calls it last, and calling it
        /// twice would run each handler twice per change.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged += _detailDataTable0_RowChanged;
            DetailDataSourceList[1].DetailDataTable.RowChanged += _detailDataTable1_RowChanged;
            DetailDataSourceList[2].DetailDataTable.RowChanged += _detailDataTable2_RowChanged;
            DetailDataSourceList[3].DetailDataTable.RowChanged += _detailDataTable3_RowChanged;
            DetailDataSourceList[4].DetailDataTable.RowChanged += _detailDataTable4_RowChanged;
        }

        /// <summary>
        /// Removes the handlers attached by PodepnijZdarzeniaTabel; it is the counterpart to call
        /// before bulk changes that must not trigger them.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged -= _detailDataTable0_RowChanged;
            DetailDataSourceList[1].DetailDataTable.RowChanged -= _detailDataTable1_RowChanged;
            DetailDataSourceList[2].DetailDataTable.RowChanged -= _detailDataTable2_RowChanged;
            DetailDataSourceList[3].DetailDataTable.RowChanged -= _detailDataTable3_RowChanged;
            DetailDataSourceList[4].DetailDataTable.RowChanged -= _detailDataTable4_RowChanged;
        }

        #region metody obslugi zdarzen rowchanged
        /// <summary>
        /// Income positions handler: on Add or Change it sets defaults, gives new rows an ID, fills
        /// the Paragraf and FinPar symbols from their IDs and starts verification when online
        /// verification is on.
        /// </summary>
        void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            //usuniecie glownego zdarzenia podczas zmiany wierszy powoduje zwiekszenia wydajnosci
            DetailDataSourceList[0].DetailDataTable.RowChanged -= _detailDataTable0_RowChanged;

            // Delete, Commit and Rollback actions pass through with only the handler detached and
            // attached again.
            if ((e.Action == DataRowAction.Add) || (e.Action == DataRowAction.Change))
            {
                // The handler writes to e.Row below, and those writes would raise RowChanged
                // again, so it stays detached until the end.
                setDecimalFieldValueToDefault(e.Row);

                // Only Add gets a new Guid; on Change the existing ID is kept.
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_Rb32a1.ID] = Guid.NewGuid();

                // Paragraf is always rebuilt from par_ID, so editing par_ID updates the symbol,
                // and clearing it clears the symbol.
                if (e.Row[NameFactory.sb_Rb32a1.par_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb32a1.Paragraf] = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb32a1.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb32a1.Paragraf] = DBNull.Value;

                // FinPar follows fp_ID in the same way, using the financing symbol lookup.
                if (e.Row[NameFactory.sb_Rb32a1.fp_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb32a1.FinPar] = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb32a1.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb32a1.FinPar] = DBNull.Value;


                // Verification starts on each Add or Change only while online verification is on.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if ((e.Action == DataRowAction.Change) || (e.Action == DataRowAction.Add))
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }

            // Attached again on every path, because the removal at the start runs for every
            // action.
            DetailDataSourceList[0].DetailDataTable.RowChanged += _detailDataTable0_RowChanged;
        }

        /// <summary>
        /// Income summary handler: no symbols to derive, only defaults and verification.
        /// </summary>
        void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            //usuniecie glownego zdarzenia podczas zmiany wierszy powoduje zwiekszenia wydajnosci
            DetailDataSourceList[1].DetailDataTable.RowChanged -= _detailDataTable1_RowChanged;

            // Only Add and Change are handled; other actions only detach and attach the handler
            // again.
            if ((e.Action == DataRowAction.Add) || (e.Action == DataRowAction.Change))
            {
                // Called with the handler detached, so any writes it makes to the row do not fire
                // this handler again.
                setDecimalFieldValueToDefault(e.Row);

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if ((e.Action == DataRowAction.Change) || (e.Action == DataRowAction.Add))
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }

            }

            // Attached again so later edits are seen.
            DetailDataSourceList[1].DetailDataTable.RowChanged += _detailDataTable1_RowChanged;
        }

        /// <summary>
        /// Cost positions handler, the same as the income positions one but working on the
        /// sb_Rb32b1 columns.
        /// </summary>
        void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            //usuniecie glownego zdarzenia podczas zmiany wierszy powoduje zwiekszenia wydajnosci
            DetailDataSourceList[2].DetailDataTable.RowChanged -= _detailDataTable2_RowChanged;

            // Only Add and Change are handled.
            if ((e.Action == DataRowAction.Add) || (e.Action == DataRowAction.Change))
            {
                // Defaults are set first, before the ID and symbol columns are written.
                setDecimalFieldValueToDefault(e.Row);

                // New rows, including those added by the DBF import, get their ID here.
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_Rb32b1.ID] = Guid.NewGuid();

                // The symbol is read from Klasyfikacja as of the report's dictionary date.
                if (e.Row[NameFactory.sb_Rb32b1.par_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb32b1.Paragraf] = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb32b1.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb32b1.Paragraf] = DBNull.Value;

                // FinPar is filled from fp_ID or cleared when fp_ID is DBNull.
                if (e.Row[NameFactory.sb_Rb32b1.fp_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb32b1.FinPar] = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb32b1.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb32b1.FinPar] = DBNull.Value;

                // Verification starts after the row has its derived columns.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if ((e.Action == DataRowAction.Change) || (e.Action == DataRowAction.Add))
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }

            }

            // Attached again after every action.
            DetailDataSourceList[2].DetailDataTable.RowChanged += _detailDataTable2_RowChanged;
        }

        /// <summary>
        /// Cost summary handler: only defaults and verification.
        /// </summary>
        void _detailDataTable3_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            //usuniecie glownego zdarzenia podczas zmiany wierszy powoduje zwiekszenia wydajnosci
            DetailDataSourceList[3].DetailDataTable.RowChanged -= _detailDataTable3_RowChanged;

            // Only Add and Change are handled.
            if ((e.Action == DataRowAction.Add) || (e.Action == DataRowAction.Change))
            {
                // The handler is detached while this runs.
                setDecimalFieldValueToDefault(e.Row);

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if ((e.Action == DataRowAction.Change) || (e.Action == DataRowAction.Add))
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }

            }

            // Attached again after every action.
            DetailDataSourceList[3].DetailDataTable.RowChanged += _detailDataTable3_RowChanged;
        }

        /// <summary>
        /// State table handler, the same pattern as the other summary tables.
        /// </summary>
        void _detailDataTable4_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            //usuniecie glownego zdarzenia podczas zmiany wierszy powoduje zwiekszenia wydajnosci
            DetailDataSourceList[4].DetailDataTable.RowChanged -= _detailDataTable4_RowChanged;

            // Only Add and Change are handled.
            if ((e.Action == DataRowAction.Add) || (e.Action == DataRowAction.Change))
            {
                // The handler is detached while this runs.
                setDecimalFieldValueToDefault(e.Row);

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if ((e.Action == DataRowAction.Change) || (e.Action == DataRowAction.Add))
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }

            }

            // Attached again after every action.
            DetailDataSourceList[4].DetailDataTable.RowChanged += _detailDataTable4_RowChanged;
        }

        #endregion

        /// <summary>
        /// After the base relations, adds the source table and all five detail tables to SprDataSet
        /// and links each detail spr_ID to the report ID.
        /// </summary>
        protected override void StworzRelacje()
        {
            try
            {
                //PARENT
                base.StworzRelacje();
                //DETAIL 
                SprDataSet.Tables.Add(_sourceDataTable);

                // Tables must be in the DataSet before a relation can join them; a table that
                // already belongs to another DataSet makes Add throw.
                foreach (DetailDataSource dd in DetailDataSourceList)
                {
                    SprDataSet.Tables.Add(dd.DetailDataTable);
                }

                // Each relation goes from the report's ID to a detail table's spr_ID, so every
                // detail row must point at an existing report ID.
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_Rb32a1.spr_ID]);

                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_Rb32a2.spr_ID]);

                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_Rb32b1.spr_ID]);

                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_Rb32b2.spr_ID]);

                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_Rb32c.spr_ID]);
            }
            catch (Exception ex)
            {
                // The exception is thrown again from here, so callers see any failure to build the
                // relations.
                throw ex;
            }
        }



        /// <summary>
        /// Static delete by ID: removes the report and its five detail parts through
        /// DBSprawozdanie, then raises the static change event with a Rb3x built from the same ID.
        /// </summary>
        public static void Usun(Guid id)
        {
            DomainObjectChangedEventArgs e = new DomainObjectChangedEventArgs();
            e.ModifiedObject = new Rb3x(id);
            e.ID = id;
            e.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            // One wrapper per detail part, passed in the same order as DetailDataSourceList.
            DBRb32a1 DbTable0 = new DBRb32a1();
            DBRb32a2 DbTable1 = new DBRb32a2();
            DBRb32b1 DbTable2 = new DBRb32b1();
            DBRb32b2 DbTable3 = new DBRb32b2();
            DBRb32c DbTable4 = new DBRb32c();

            DBSprawozdanie DbTableSpr = new DBSprawozdanie();

            DbTableSpr.Usun(id, DbTable0, DbTable1, DbTable2, DbTable3, DbTable4);

            // The notice is raised only after Usun returns, so if the delete throws, listeners are
            // not told.
            OnDatabaseChangedStatic(e);
        }
        /// <summary>
        /// Accepts only DBF file names whose first letter, in either case, is 'S'; an empty name
        /// makes fn[0] throw before the check.
        /// </summary>
        public override void SprawdzNazwePlikuDBF(string fn, string dir)
        {
            if (fn[0].ToString().ToUpper() != "S")
            {
                throw new ExceptionBlednaNazwaPlikuDBF("Plik z danymi sprawozdania Rb-32 powinien rozpoczynać się literą 'S'.");
            }


        }

        /// <summary>
        /// Checks that the DBF has the PAR, R1 and R4 columns the import reads; if several are
        /// missing, the message names the last one checked, for example R4 when both PAR and R4 are
        /// absent.
        /// </summary>
        public override void SprawdzStrukturePlikuDBF(DataTable dt, string filename, string dir)
        {
            string kom = string.Empty;

            if (!dt.Columns.Contains("PAR"))
                kom = "PAR";

            if (!dt.Columns.Contains("R1"))
                kom = "R1";

            if (!dt.Columns.Contains("R4"))
                kom = "R4";

            if (kom != string.Empty)
            {
                kom = "Plik nie posiada pola " + kom + ".";
                throw new ExceptionBlednaStrukturaPlikuDBF(kom);
            }
        }

        /// <summary>
        /// Imports a DBF into all five tables: rows are filtered to this report's dział and
        /// rozdział, then each row is sent by its KOD code to a positions table or added onto a
        /// summary row; R1 goes to P and R4 to W, or to K in the state table.
        /// </summary>
        public override void ImportujSprawozdanieDBF(DataTable dt, string filename, string dir)
        {
            /* Filtrowanie danych ze wzgledu na dzial i rozdzial */
            DataView dtSource = new DataView(dt);
            // Matches the symbols of this report's dział and rozdział as text, so DzialID and
            // RozdzialID must hold Guids here or the casts throw.
            dtSource.RowFilter = "DZIAL = '" + Klasyfikacja.GetInstance().PodajSymbolDzialu((Guid)this.DzialID) + "' AND ROZDZIAL = '" + Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)this.RozdzialID) + "'";

            // A file with rows but none for this rozdział stops with a warning and changes
            // nothing; an empty file goes on and imports nothing.
            if (dt.Rows.Count > 0 && dtSource.Count <= 0)
            {
                string kom = "We wskazanym pliku nie ma danych dla rozdziału " + Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)this.RozdzialID) + ".";
                this.onDomainDialog(kom, DomainDialog.MessageType.warning);
                return;
            }

            DataTable dtTarget = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;

            AbstractDomainClass.onProgressStart("Import pozycji sprawozdania", dtSource.Count, true);
            int i = 0;

            // PowtarzajKlasyfikacje is turned off for the import and restored in finally, even
            // when a row throws.
            bool a = PowtarzajKlasyfikacje;
            PowtarzajKlasyfikacje = false;

            try
            {
            // Each source row is tested against every section, but the KOD checks mean at most one
            // section takes it.
            foreach (DataRowView dr in dtSource)
            {
                dtTarget = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
                // A new income row is made for every source row but is added only when KOD is "G";
                // otherwise it is left unused.
                DataRow drTarget = dtTarget.NewRow();

                #region PRZYCHODY
                // KOD "G": an income position; for PAR "1234" the paragraph is looked up by "123"
                // and the financing by "4".
                if (dr["KOD"].ToString() == "G")
                {
                    // A PAR shorter than 3 characters leaves par_ID at its default and adds the
                    // row without a paragraph.
                    if (dr["PAR"].ToString().Length >= 3)
                    {
                        dtTarget = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
                        Object oPar = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(
                            dr["PAR"].ToString().Substring(0, 3),
                            Klasyfikacja.TypParagrafu.dochodowy);
                        if (oPar == null)
                        {
                            drTarget[NameFactory.sb_Rb32a1.par_ID] = DBNull.Value;
                        }
                        else
                        {
                            drTarget[NameFactory.sb_Rb32a1.par_ID] = oPar;
                        }

                    }

                    // The 4th character of PAR is the financing code, tried first as income
                    // financing and then as expenditure financing.
                    if (dr["PAR"].ToString().Length >= 4)
                    {
                        dtTarget = DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable;
                        Object oFin = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(dr["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.dochodow);
                        if (oFin == null)
                        {
                            //jesli nie odnaleziono identyfikatora finansowanie dokchodowego to sproboj odnalezc finansowania wydatkowego
                            oFin = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(dr["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                        }
                        if (oFin == null)
                        {
                            drTarget[NameFactory.sb_Rb32a1.fp_ID] = DBNull.Value;
                        }
                        else
                        {
                            drTarget[NameFactory.sb_Rb32a1.fp_ID] = oFin;
                        }
                    }

                    // Amounts go through _convertToDecimal; adding the row fires the Add handler,
                    // which sets the ID and the Paragraf and FinPar symbols.
                    drTarget[NameFactory.sb_Rb32a1.P] = _convertToDecimal(dr["R1"]);
                    drTarget[NameFactory.sb_Rb32a1.W] = _convertToDecimal(dr["R4"]);
                    dtTarget.Rows.Add(drTarget);
                    AbstractDomainClass.onProgressChanged(i);
                }
                #endregion
                #region PRZYCHODY PODSUMOWANIE

                // Income summary rows are found by their Kod and Symbol; if no row matches,
                // indexing [0] throws and the import stops, with the finally block restoring
                // state.
                dtTarget = DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable;

                // KOD "H" is added onto the row with Kod 'H' and no symbol; two H rows with R1 10
                // and 5 raise P by 15 above its current value.
                if (dr["KOD"].ToString() == "H")
                {
                    // Values are added to what the row already holds, so importing the same file
                    // twice without zeroing doubles the sums.
                    DataRow dtdPod = dtTarget.Select("sw_Kod = 'H' and sw_Symbol is NULL ")[0];
                    dtdPod[NameFactory.sb_Rb32a2.P] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32a2.P]) + _convertToDecimal(dr["R1"]);
                    dtdPod[NameFactory.sb_Rb32a2.W] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32a2.W]) + _convertToDecimal(dr["R4"]);
                }

                // Only PAR exactly "110" counts for KOD "K"; any other PAR with that KOD is
                // ignored.
                if (dr["KOD"].ToString() == "K" && dr["PAR"].ToString() == "110")
                {
                    DataRow dtdPod = dtTarget.Select("sw_Kod = 'K' and sw_Symbol = '110'")[0];
                    dtdPod[NameFactory.sb_Rb32a2.P] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32a2.P]) + _convertToDecimal(dr["R1"]);
                    dtdPod[NameFactory.sb_Rb32a2.W] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32a2.W]) + _convertToDecimal(dr["R4"]);
                }

                // Only PAR exactly "190" counts for KOD "L".
                if (dr["KOD"].ToString() == "L" && dr["PAR"].ToString() == "190")
                {
                    DataRow dtdPod = dtTarget.Select("sw_Kod = 'L' and sw_Symbol = '190'")[0];
                    dtdPod[NameFactory.sb_Rb32a2.P] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32a2.P]) + _convertToDecimal(dr["R1"]);
                    dtdPod[NameFactory.sb_Rb32a2.W] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32a2.W]) + _convertToDecimal(dr["R4"]);
                }

                #endregion

                #region KOSZTY
                // A fresh row for the cost positions table, again added only when KOD matches.
                dtTarget = DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;
                drTarget = dtTarget.NewRow();

                // KOD "M": a cost position, split the same way as "G" but with different lookup
                // orders.
                if (dr["KOD"].ToString() == "M")
                {
                    if (dr["PAR"].ToString().Length >= 3)
                    {
                        dtTarget = DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;

                        // The paragraph is tried as an expenditure paragraph first and then as a
                        // disbursement paragraph.
                        Object oPar = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(dr["PAR"].ToString().Substring(0, 3),
                            Klasyfikacja.TypParagrafu.wydatkowy);

                        if (oPar == null)
                        {
                            oPar = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidParagrafu(dr["PAR"].ToString().Substring(0, 3),
                                Klasyfikacja.TypParagrafu.rozchodowy);
                        }

                        if (oPar == null)
                        {
                            drTarget[NameFactory.sb_Rb32b1.par_ID] = DBNull.Value;
                        }
                        else
                        {
                            drTarget[NameFactory.sb_Rb32b1.par_ID] = oPar;
                        }
                    }

                    if (dr["PAR"].ToString().Length >= 4)
                    {
                        dtTarget = DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable;

                        // Financing is tried as expenditure first and then as income, the reverse
                        // of the income branch.
                        Object oFin = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(dr["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                        if (oFin == null)
                        {
                            //jesli nie odnaleziono identyfikatora finansowanie wydatkowego to sproboj odnalezc finansowania dochodowego
                            oFin = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajGuidFinansowania(dr["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.dochodow);
                        }

                        if (oFin == null)
                        {
                            drTarget[NameFactory.sb_Rb32b1.fp_ID] = DBNull.Value;
                        }
                        else
                        {
                            drTarget[NameFactory.sb_Rb32b1.fp_ID] = oFin;
                        }
                    }

                    // Adding the row fires the cost positions handler, which fills the ID and the
                    // symbols.
                    drTarget[NameFactory.sb_Rb32b1.P] = _convertToDecimal(dr["R1"]);
                    drTarget[NameFactory.sb_Rb32b1.W] = _convertToDecimal(dr["R4"]);
                    dtTarget.Rows.Add(drTarget);
                    AbstractDomainClass.onProgressChanged(i);
                }
                #endregion

                #region KOSZTY PODSUMOWANIE
                // Cost summary rows are found the same way as income summary rows and also throw
                // if none matches.
                dtTarget = DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable;

                // KOD "N" is added onto the cost summary row with Kod 'N' and no symbol.
                if (dr["KOD"].ToString() == "N")
                {
                    DataRow dtdPod = dtTarget.Select("sw_Kod = 'N' and sw_Symbol is NULL ")[0];
                    dtdPod[NameFactory.sb_Rb32b2.P] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32b2.P]) + _convertToDecimal(dr["R1"]);
                    dtdPod[NameFactory.sb_Rb32b2.W] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32b2.W]) + _convertToDecimal(dr["R4"]);
                }

                // Only PAR exactly "120" counts for KOD "P".
                if (dr["KOD"].ToString() == "P" && dr["PAR"].ToString() == "120")
                {
                    DataRow dtdPod = dtTarget.Select("sw_Kod = 'P' and sw_Symbol = '120'")[0];
                    dtdPod[NameFactory.sb_Rb32b2.P] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32b2.P]) + _convertToDecimal(dr["R1"]);
                    dtdPod[NameFactory.sb_Rb32b2.W] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32b2.W]) + _convertToDecimal(dr["R4"]);
                }

                // Only PAR exactly "190" counts for KOD "S".
                if (dr["KOD"].ToString() == "S" && dr["PAR"].ToString() == "190")
                {
                    DataRow dtdPod = dtTarget.Select("sw_Kod = 'S' and sw_Symbol = '190'")[0];
                    dtdPod[NameFactory.sb_Rb32b2.P] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32b2.P]) + _convertToDecimal(dr["R1"]);
                    dtdPod[NameFactory.sb_Rb32b2.W] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32b2.W]) + _convertToDecimal(dr["R4"]);
                }

                #endregion
                #region STAN

                // The state table takes KOD "W" rows with PAR "020" or "040"; R1 adds to P and R4
                // to K.
                dtTarget = DetailDataSourceList[DDSL_STAN].DetailDataTable;

                if (dr["KOD"].ToString() == "W")
                {
                    // A KOD "W" row with any other PAR is ignored.
                    if (dr["PAR"].ToString() == "020")
                    {
                        DataRow dtdPod = dtTarget.Select("sw_Kod = 'W' and sw_Symbol = '020'")[0];
                        dtdPod[NameFactory.sb_Rb32c.P] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32c.P]) + _convertToDecimal(dr["R1"]);
                        dtdPod[NameFactory.sb_Rb32c.K] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32c.K]) + _convertToDecimal(dr["R4"]);
                    }

                    if (dr["PAR"].ToString() == "040")
                    {
                        DataRow dtdPod = dtTarget.Select("sw_Kod = 'W' and sw_Symbol = '040'")[0];
                        dtdPod[NameFactory.sb_Rb32c.P] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32c.P]) + _convertToDecimal(dr["R1"]);
                        dtdPod[NameFactory.sb_Rb32c.K] = _convertToDecimal(dtdPod[NameFactory.sb_Rb32c.K]) + _convertToDecimal(dr["R4"]);
                    }
                }

                #endregion


                // Progress moves once per source row; the calls inside the G and M branches report
                // the count before this increment.
                AbstractDomainClass.onProgressChanged(++i);
            }
            }
            finally
            {
            // Restores the flag saved before the loop.
            PowtarzajKlasyfikacje = a;

            AbstractDomainClass.onProgressStop();
            }
        }

        /// <summary>
        /// Before the first verification, registers the tables of related reports with the
        /// verifier: last year's fourth-quarter Rb-32 under its table names plus "_PR", and Rb-27s
        /// and Rb-28s for the same period under their own names.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            object sprID;

            // Looks up the previous Rb-32 by unit, symbol, dział and rozdział; anything other than
            // a Guid means no such report, and nothing is registered.
            sprID = Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien, (Guid)JstConstId, "Rb-32", Okres.PodajIVKwartalPoprzedniegoRoku(), SymbolID, DzialID, RozdzialID, null, null, null, null, null);
            if (sprID is Guid)
            {
                Rb32 spr = new Rb32((Guid)sprID);
                foreach (DetailDataSource dd in spr.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(dd.DetailDataTable, dd.DetailDataTable.TableName + "_PR");
                }
            }

            // Rb-27s is looked up for the same period, and its tables are registered only when
            // found.
            sprID = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-27s", Okres);

            if (sprID is Guid)
            {
                Rb27s spr = new Rb27s((Guid)sprID);
                foreach (DetailDataSource dd in spr.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(dd.DetailDataTable, dd.DetailDataTable.TableName);
                }
            }

            // Rb-28s is looked up the same way.
            sprID = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-28s", Okres);

            if (sprID is Guid)
            {
                Rb28s spr = new Rb28s((Guid)sprID);
                foreach (DetailDataSource dd in spr.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(dd.DetailDataTable, dd.DetailDataTable.TableName);
                }
            }

            Rb32 spr32 = new Rb32(this.ID);
        }

        /// <summary>
        /// Writes the report under a "Rb-32" element: signature ID, header, then one section per
        /// non-empty table; positions are written in full, summary rows only when they hold a
        /// non-zero amount or a remark.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("Rb-32");
            // The signature ID is written right after the root element opens, before the header.
            this.AddXmlIdForSignature(xml);

            this.EksportXMLNaglowekSprawozdania(xml);

            // Przychody pozycje
            if (this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                // Each position row gives a Pozycja with its paragraph symbol, financing symbol as
                // P4, amounts and remarks.
                xml.WriteStartElement("PrzychodyPozycje");
                foreach (DataRow dr in this.DetailDataSourceList[DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");
                    base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb32a1.Paragraf], "Paragraf", true);
                    base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb32a1.FinPar], "P4", true);
                    base.EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb32a1.P], "P");
                    base.EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb32a1.W], "W");
                    base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb32a1.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }



            // Przychody podsumowanie
            if (this.DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PrzychodyPodsumowanie");
                // A summary section whose rows are all zero and without remarks is still written,
                // as an empty element.
                foreach (DataRow dr in this.DetailDataSourceList[DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    //nie generuj pozycji, w ktorych wszystkie wartoœci sa puste lub zerowe
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb32a2.P]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb32a2.W])
                        || ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb32a2.UwagaJST]))
                    {
                        // Summary positions are found by Kod and Symbol instead of a paragraph.
                        xml.WriteStartElement("Pozycja");
                        base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        base.EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb32a2.P], "P");
                        base.EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb32a2.W], "W");
                        base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb32a2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }


            // Koszty pozycje
            if (this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                // Cost positions use the same layout as income positions.
                xml.WriteStartElement("KosztyPozycje");
                foreach (DataRow dr in this.DetailDataSourceList[DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");
                    base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb32b1.Paragraf], "Paragraf", true);
                    base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb32b1.FinPar], "P4", true);
                    base.EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb32b1.P], "P");
                    base.EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb32b1.W], "W");
                    base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb32b1.UwagaJST], "Uwagi", false);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }



            // Koszty podsumowanie
            if (this.DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                // Cost summary rows are filtered the same way as income summary rows.
                xml.WriteStartElement("KosztyPodsumowanie");
                foreach (DataRow dr in this.DetailDataSourceList[DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    //nie generuj pozycji, w ktorych wszystkie wartoœci sa puste lub zerowe
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb32b2.P]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb32b2.W])
                        || ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb32b2.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        base.EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb32b2.P], "P");
                        base.EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb32b2.W], "W");
                        base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb32b2.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }


            // Stan
            if (this.DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows.Count > 0)
            {
                // The state section writes K in place of W.
                xml.WriteStartElement("Stan");
                foreach (DataRow dr in this.DetailDataSourceList[DDSL_STAN].DetailDataTable.Rows)
                {
                    //nie generuj pozycji, w ktorych wszystkie wartoœci sa puste lub zerowe
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb32c.P]) || ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb32c.K])
                        || ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb32c.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        base.EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb32c.P], "P");
                        base.EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb32c.K], "K");
                        base.EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb32c.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }


            // Closes "Rb-32"; the caller gets back the same writer, left after the element.
            xml.WriteEndElement();

            return xml;
        }

        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // Rb-32 is export only, so XML import always throws.
            throw new NotImplementedException("Sprawozdanie Rb-32 podlega jedynie eksportowi.");
        }
    }
}
