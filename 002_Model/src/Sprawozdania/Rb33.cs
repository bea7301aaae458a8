/*
 * Holds one Rb-33 report as nine DataTables in DetailDataSourceList: four position tables that
 * take user rows, four summary tables with fixed rows found by Kod and Symbol, and a Stan table
 * with fixed rows. The constructor builds and configures the tables in index order and only then
 * subscribes the table handlers. Each handler detaches every handler, fills keys and symbols,
 * recomputes the calculated summary rows, may start online verification, and then re-attaches. The
 * DBF and XML imports fill the same tables and rely on those handlers. The XML export writes the
 * tables out, WyzerujDaneSprawozdania clears them, and StworzRelacje ties each one to the parent
 * report row.
 */
using Velletec.Library.DbWrapper;
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using DBWrapper;
using DBWrapper.Helpers;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania.Helpers.RB;
using JST = DBWrapper.JednostkaSamorzaduTerytorialnego;
using SlowData = DBWrapper.SlownikiDanychObsluga;
using Iz = Model.Inteligencja.Zasoby;
using Model.Magazyn;
using Velletec.Library.DbWrapper.Interfaces;
using Model.Import;
using Velletec.Library.Linq;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Domena sprawozdania Rb-33
    /// </summary>
    public class Rb33 : Rb3x
    {
        #region DetailDataSourceList indeksy

        /// <summary>
        /// Positions in DetailDataSourceList. They hold only because the constructor adds the nine
        /// data sources in exactly this order. Inserting, removing or reordering an Add there
        /// shifts every table that these constants, and the literal indices 0 to 8 used by the DBF
        /// import, refer to.
        /// </summary>
        public const Int32 DDSL_PRZYCHODY_POZYCJE = 0;
        public const Int32 DDSL_PRZYCHODY_PODSUMOWANIE = 1;
        public const Int32 DDSL_KOSZTY_POZYCJE = 2;
        public const Int32 DDSL_KOSZTY_PODSUMOWANIE = 3;
        /// <summary>
        /// Stan sits between the cost tables and the receivables tables. Its W-070 row feeds both
        /// the revenue summary (from column P) and the cost summary (from column K).
        /// </summary>
        public const Int32 DDSL_STAN = 4;
        public const Int32 DDSL_NALEZNOSCI_POZYCJE = 5;
        public const Int32 DDSL_NALEZNOSCI_PODSUMOWANIE = 6;
        public const Int32 DDSL_ZOBOWIAZANIA_POZYCJE = 7;
        public const Int32 DDSL_ZOBOWIAZANIA_PODSUMOWANIE = 8;

        #endregion

        #region Const dla DataSource

        /// <summary>
        /// Tags stored under extended property key "1". Only the four position tables get one; the
        /// summary tables and the Stan table carry no such tag.
        /// </summary>
        public const string KCSP_DDSL_PRZYCHODY_POZYCJE = "Rb-33pp";
        public const string KCSP_DDSL_KOSZTY_POZYCJE = "Rb-33pk";
        public const string KCSP_DDSL_NALEZNOSCI_POZYCJE = "Rb-33pn";
        public const string KCSP_DDSL_ZOBOWIAZANIA_POZYCJE = "Rb-33pz";

        #endregion

        /// <summary>
        /// Dictionary view, read once in the constructor at the dictionary date of this report. No
        /// code in this class reloads it, and it is exposed read-only through FunduszeCelowe.
        /// </summary>
        private DataView _funduszeCelowe;

        /// <summary>
        /// Id dla Listy obiektów do Weryfikacji
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID { get { return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb33"); } }

        public DataView FunduszeCelowe
        {
            get { return _funduszeCelowe; }
        }

        /// <summary>
        /// Starts a new report with a fresh identifier. It runs through the full constructor below,
        /// so the nine tables are built and wired the same way as for a loaded report.
        /// </summary>
        public Rb33()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Passes a default SprawozdanieParameters to the main constructor, so the only
        /// caller-supplied input is the identifier.
        /// </summary>
        public Rb33(Guid id) :
            this(id, new SprawozdanieParameters())
        {
        }

        /// <summary>
        /// Builds the nine detail tables strictly in DDSL order. Position tables allow null ID,
        /// par_ID and Paragraf because their handler fills these after the row is already in the
        /// table. Summary tables and Stan make Kod, Symbol and Opis read-only, give their number
        /// columns a default of 0, and zero rows flagged Nowy that are still unedited. Handlers are
        /// attached as the very last step.
        /// </summary>
        public Rb33(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // Reads the dictionary as of StanSlownikaNaDzien, which the base constructor must
            // already have set, because this line runs after base(id, sp).
            _funduszeCelowe = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.funduszeCelowe);

            // spr_typ is added once and stays in the shared _sprParameters collection that every
            // data source below receives.
            _sprParameters.Add(new SimpleParameter("spr_typ", "Rb-33"));

            // TypSpr is filled only when the base left it as DBNull. This lookup calls
            // GetInstance() without a date, unlike the dated dictionary calls elsewhere in this
            // constructor.
            if (TypSpr == DBNull.Value)
                TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-33");

            // Must come after the TypSpr default above, because it casts TypSpr to Guid and would
            // throw if TypSpr were still DBNull.
            DodajKreatory((Guid)TypSpr);

            // First Add, so this source lands at DDSL_PRZYCHODY_POZYCJE (0), provided the list
            // starts out empty. It is created before spr_czesc exists in the parameter collection.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb33a1(), _sprParameters));
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.TableName = "Rb-33_PrzychodyPozycje";
            // The tag is added with Add, which throws if key "1" already exists. The constructor
            // therefore relies on each DetailDataTable here being new.
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.ExtendedProperties.Add("1", Rb33.KCSP_DDSL_PRZYCHODY_POZYCJE);
            // ID may be null when a row is inserted. _detailDataTable0_RowChanged assigns a new
            // Guid only after Rows.Add has accepted the row, so a non-null constraint would reject
            // every new row.
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33a1.ID].AllowDBNull = true;
            // New rows default their spr_ID to this report's ID. StworzRelacje uses spr_ID as the
            // child column of the relation to the report row, so rows made with NewRow belong to
            // this report without any extra code.
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33a1.spr_ID].DefaultValue = this.ID;
            // par_ID and Paragraf may stay null so that a row can exist before a paragraph is
            // chosen. The handler then also writes DBNull into Paragraf.
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33a1.par_ID].AllowDBNull = true;
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33a1.Paragraf].AllowDBNull = true;
            // Wartości domyślne dla liczb
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33a1.P].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33a1.W].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33a1.N].DefaultValue = 0;

            // spr_czesc is added here, just before the first summary source. Later parts only
            // reassign its value, so each summary source is created right after its part code has
            // been set.
            _sprParameters.Add(new SimpleParameter("spr_czesc", "Rb-33a2"));
            // Index 1. The extra true argument is passed only to the summary and Stan sources,
            // never to the position sources.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb33a2(), _sprParameters, true));
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.TableName = "Rb-33_PrzychodyPodsumowanie";
            // Kod, Symbol and Opis are read-only because the recalculation, the DBF import and the
            // XML import all find summary rows by Kod and Symbol. Changing those values would make
            // their Select calls miss the row, or make the [0] lookups throw.
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // Wartości domyślne dla liczb
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33a2.P].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33a2.W].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33a2.N].DefaultValue = 0;
            // Wyzeruj nowe wiersze bez tych wartości
            foreach (DataRow NewRow in DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                // Convert.ToInt32 throws on DBNull, so every loaded summary row must carry a Nowy
                // value. Only rows flagged 1 that are still Unchanged are zeroed. Handlers are not
                // attached yet, so these writes trigger no recalculation or verification.
                if (Convert.ToInt32(NewRow["Nowy"]) == 1 && NewRow.RowState == DataRowState.Unchanged)
                {
                    NewRow[NameFactory.sb_Rb33a2.P] = 0;
                    NewRow[NameFactory.sb_Rb33a2.W] = 0;
                    NewRow[NameFactory.sb_Rb33a2.N] = 0;
                }
            }

            // Index 2, the cost positions. Unlike the revenue position table, this one also lets
            // fp_ID and FinPar be null.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb33b1(), _sprParameters));
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.TableName = "Rb-33_KosztyPozycje";
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.ExtendedProperties.Add("1", Rb33.KCSP_DDSL_KOSZTY_POZYCJE);
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33b1.ID].AllowDBNull = true;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33b1.spr_ID].DefaultValue = this.ID;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33b1.par_ID].AllowDBNull = true;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33b1.Paragraf].AllowDBNull = true;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33b1.fp_ID].AllowDBNull = true;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33b1.FinPar].AllowDBNull = true;
            // Wartości domyślne dla liczb
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33b1.P].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33b1.W].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33b1.Z].DefaultValue = 0;

            // Reassigns the existing spr_czesc entry, which the indexer finds by name, instead of
            // adding a second parameter with the same name.
            _sprParameters["spr_czesc"].Value = "Rb-33b2";
            // Index 3. Cost summary rows use column Z where revenue summary rows use N, and the
            // zeroing loop below follows that.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb33b2(), _sprParameters, true));
            DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.TableName = "Rb-33_KosztyPodsumowanie";
            DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // Wartości domyślne dla liczb
            DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33b2.P].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33b2.W].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33b2.Z].DefaultValue = 0;
            // Wyzeruj nowe wiersze bez tych wartości
            foreach (DataRow NewRow in DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(NewRow["Nowy"]) == 1 && NewRow.RowState == DataRowState.Unchanged)
                {
                    NewRow[NameFactory.sb_Rb33b2.P] = 0;
                    NewRow[NameFactory.sb_Rb33b2.W] = 0;
                    NewRow[NameFactory.sb_Rb33b2.Z] = 0;
                }
            }

            //W tym punkcie widać ewidentnie, że danych dla np. c oraz d1 i d2 jest zbyt wiele, by sprytnie inicjalizować pojedynczą tablicę i na niej polegać.
            _sprParameters["spr_czesc"].Value = "Rb-33c";
            // Index 4. Stan has only the numeric columns P and K. Its W-070 row is the calculated
            // row, derived from W-010 to W-040 by _przeliczPolaWyliczenioweDlaStanu.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb33c(), _sprParameters, true));
            DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.TableName = "Rb-33_Stan";
            DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // Wartości domyślne dla liczb
            DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Columns[NameFactory.sb_Rb33c.P].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Columns[NameFactory.sb_Rb33c.K].DefaultValue = 0;
            // Wyzeruj nowe wiersze bez tych wartości
            foreach (DataRow NewRow in DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Rows)
            {
                // Same Nowy rule as for the other summary tables, applied to the two Stan columns
                // P and K.
                if (Convert.ToInt32(NewRow["Nowy"]) == 1 && NewRow.RowState == DataRowState.Unchanged)
                {
                    NewRow[NameFactory.sb_Rb33c.P] = 0;
                    NewRow[NameFactory.sb_Rb33c.K] = 0;
                }
            }

            // Index 5, receivable positions. These rows, like the liability positions, carry P and
            // K instead of P, W and N.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb33d11(), _sprParameters));
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.TableName = "Rb-33_NależnościPozycje";
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.ExtendedProperties.Add("1", Rb33.KCSP_DDSL_NALEZNOSCI_POZYCJE);
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d11.ID].AllowDBNull = true;
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d11.spr_ID].DefaultValue = this.ID;
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d11.par_ID].AllowDBNull = true;
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d11.Paragraf].AllowDBNull = true;
            // Wartości domyślne dla liczb
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d11.P].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d11.K].DefaultValue = 0;

            _sprParameters["spr_czesc"].Value = "Rb-33d12";
            // Index 6, the receivables summary. Its calculated row is X without Symbol, and it is
            // fed from X-100 and the receivable positions.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb33d12(), _sprParameters, true));
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.TableName = "Rb-33_NależnościPodsumowanie";
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // Wartości domyślne dla liczb
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33d12.P].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33d12.K].DefaultValue = 0;
            // Wyzeruj nowe wiersze bez tych wartości
            foreach (DataRow NewRow in DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(NewRow["Nowy"]) == 1 && NewRow.RowState == DataRowState.Unchanged)
                {
                    NewRow[NameFactory.sb_Rb33d12.P] = 0;
                    NewRow[NameFactory.sb_Rb33d12.K] = 0;
                }
            }

            // Index 7, liability positions. It is configured like the receivable positions: ID,
            // par_ID and Paragraf are nullable and spr_ID defaults to this report.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb33d21(), _sprParameters));
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.TableName = "Rb-33_ZobowiązaniaPozycje";
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.ExtendedProperties.Add("1", Rb33.KCSP_DDSL_ZOBOWIAZANIA_POZYCJE);
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d21.ID].AllowDBNull = true;
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d21.spr_ID].DefaultValue = this.ID;
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d21.par_ID].AllowDBNull = true;
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d21.Paragraf].AllowDBNull = true;
            // Wartości domyślne dla liczb
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d21.P].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d21.K].DefaultValue = 0;

            _sprParameters["spr_czesc"].Value = "Rb-33d22";
            // Index 8, the liabilities summary, the last source. The DDSL constants and the DBF
            // import's literal indices end here.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb33d22(), _sprParameters, true));
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.TableName = "Rb-33_ZobowiązaniaPodsumowanie";
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // Wartości domyślne dla liczb
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33d22.P].DefaultValue = 0;
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33d22.K].DefaultValue = 0;
            // Wyzeruj nowe wiersze bez tych wartości
            foreach (DataRow NewRow in DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(NewRow["Nowy"]) == 1 && NewRow.RowState == DataRowState.Unchanged)
                {
                    NewRow[NameFactory.sb_Rb33d22.P] = 0;
                    NewRow[NameFactory.sb_Rb33d22.K] = 0;
                }
            }
            // Attached last so that none of the defaults or the Nowy zeroing above triggers
            // recalculation or verification. From here on, every row change in the nine tables
            // runs a handler.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Copies the unit's identifiers from drJednostka, saves this report, then loads the
        /// generic report record with the same ID, marks it confirmed through the subsystem helper
        /// and saves that record as well. Both saves run with WeakValidation on, and it is switched
        /// back off right after each one.
        /// </summary>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            JstId = jst_ID;
            // Each value is taken as an object from the unit row, so a DBNull there passes
            // unchanged into SymbolID, DzialID or RozdzialID. ImportujSprawozdanieDBF later casts
            // DzialID and RozdzialID to Guid.
            SymbolID = drJednostka["jst_Podtyp_slo_ID"];

            DzialID = drJednostka["jst_dz_ID"];
            RozdzialID = drJednostka["jst_roz_ID"];

            // Konieczne jest wyłączenie weryfikacji poprzedzającej save
            WeakValidation = true;
            // Runs before the fetch by this ID below, so the record that gets confirmed is the one
            // just written.
            ZapiszDane();
            // Przywracamy weryfikację
            WeakValidation = false;

            // The cast requires sp.TypSprawozdania_slo_ID to hold a Guid; a null or a value of
            // another type throws before anything is confirmed.
            Sprawozdanie spr = Sprawozdanie._dzialajNaSprawozdaniu(
                stanNa, this.ID, (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);

            SubSystemFactory.Concrete.MakeSprawozdanieHelper(spr).UstawPotwierdzenie();

            // Konieczne jest wyłączenie weryfikacji poprzedzającej save
            spr.WeakValidation = true;
            // The confirmed record is saved under the same weak-validation bracket used for this
            // report above.
            spr.ZapiszDane();
            // Przywracamy weryfikację
            spr.WeakValidation = false;
        }

        /// <summary>
        /// Empties the report. Position rows are deleted, while summary and Stan rows are kept with
        /// their number columns set to 0, so the fixed Kod/Symbol rows stay in place. Handlers stay
        /// attached, so each delete and each zeroing write triggers recalculation and, when it is
        /// on, online verification.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            // Goes backwards because Delete on a row that was only added removes it from Rows at
            // once, which would skip the next row in a forward loop. Rows that were loaded are
            // only marked Deleted.
            for (Int32 i = DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows[i].Delete();

            // Summary rows are changed, never removed, so a foreach over Rows is safe here.
            // Calculated rows such as H and L-190 are zeroed too and are then rewritten by the
            // handlers from the zeroed inputs.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb33a2.P] = 0;
                dr[NameFactory.sb_Rb33a2.W] = 0;
                dr[NameFactory.sb_Rb33a2.N] = 0;
            }

            for (Int32 i = DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows[i].Delete();

            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb33b2.P] = 0;
                dr[NameFactory.sb_Rb33b2.W] = 0;
                dr[NameFactory.sb_Rb33b2.Z] = 0;
            }

            // W-070 is zeroed along with its inputs. The Stan handler then recomputes it as 0 + 0
            // + 0 - 0, and copies it on into K-110 and P-130.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb33c.P] = 0;
                dr[NameFactory.sb_Rb33c.K] = 0;
            }

            // Receivable positions are removed the same backwards way; each RowDeleted recomputes
            // the X row.
            for (Int32 i = DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Rows[i].Delete();

            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb33d12.P] = 0;
                dr[NameFactory.sb_Rb33d12.K] = 0;
            }

            for (Int32 i = DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
                DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Rows[i].Delete();

            // The liabilities summary is the last table cleared, which leaves the Y row at 0 once
            // the handlers have recomputed it.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_Rb33d22.P] = 0;
                dr[NameFactory.sb_Rb33d22.K] = 0;
            }
        }

        /// <summary>
        /// Metoda pomocnicza AgregacjaGrup
        /// </summary>
        /// <param name="tableIndex">Tabela Sprawozdania</param>
        /// <returns>Kolekcja nazw kolumn grupowanych</returns>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(Int32 tableIndex)
        {
            // Grouping keys per table. Position tables group by paragraph and financing IDs, so
            // rows that share par_ID and fp_ID fall into one group. Summary and Stan tables group
            // by sw_ID, the identity of their fixed rows. An index outside 0 to 8 matches no case
            // and returns an empty list.
            ArrayList list = new ArrayList();

            // Case labels use the DDSL constants, so adding a table means adding a case here and
            // in AgrPodajListeKolumnAgregowanych.
            switch (tableIndex)
            {
                case Rb33.DDSL_PRZYCHODY_POZYCJE:
                    list.Add(NameFactory.sb_Rb33a1.par_ID);
                    list.Add(NameFactory.sb_Rb33a1.fp_ID);
                    break;

                case Rb33.DDSL_PRZYCHODY_PODSUMOWANIE:
                    list.Add(NameFactory.sb_Rb33a2.sw_ID);
                    break;

                case Rb33.DDSL_KOSZTY_POZYCJE:
                    list.Add(NameFactory.sb_Rb33b1.par_ID);
                    list.Add(NameFactory.sb_Rb33b1.fp_ID);
                    break;

                case Rb33.DDSL_KOSZTY_PODSUMOWANIE:
                    list.Add(NameFactory.sb_Rb33b2.sw_ID);
                    break;

                case Rb33.DDSL_STAN:
                    list.Add(NameFactory.sb_Rb33c.sw_ID);
                    break;

                case Rb33.DDSL_NALEZNOSCI_POZYCJE:
                    list.Add(NameFactory.sb_Rb33d11.par_ID);
                    list.Add(NameFactory.sb_Rb33d11.fp_ID);
                    break;

                case Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE:
                    list.Add(NameFactory.sb_Rb33d12.sw_ID);
                    break;

                case Rb33.DDSL_ZOBOWIAZANIA_POZYCJE:
                    list.Add(NameFactory.sb_Rb33d21.par_ID);
                    list.Add(NameFactory.sb_Rb33d21.fp_ID);
                    break;

                case Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE:
                    list.Add(NameFactory.sb_Rb33d22.sw_ID);
                    break;
            }

            return list;
        }

        /// <summary>
        /// Metoda pomocnicza AgregacjaGrup
        /// </summary>
        /// <param name="tableIndex">Tabela Sprawozdania</param>
        /// <returns>Kolekcja nazw kolumn agregowanych</returns>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(Int32 tableIndex)
        {
            // Number columns summed within each group defined by AgrPodajListeKolumnGrupowanych.
            // Revenue tables use P, W and N; cost tables use P, W and Z; Stan, receivables and
            // liabilities use P and K. For example, two revenue positions with equal par_ID and
            // fp_ID and P values 100 and 50 give one group with P 150. Other indices return an
            // empty list.
            ArrayList list = new ArrayList();

            switch (tableIndex)
            {
                case Rb33.DDSL_PRZYCHODY_POZYCJE:
                    list.Add(NameFactory.sb_Rb33a1.P);
                    list.Add(NameFactory.sb_Rb33a1.W);
                    list.Add(NameFactory.sb_Rb33a1.N);
                    break;

                case Rb33.DDSL_PRZYCHODY_PODSUMOWANIE:
                    list.Add(NameFactory.sb_Rb33a2.P);
                    list.Add(NameFactory.sb_Rb33a2.W);
                    list.Add(NameFactory.sb_Rb33a2.N);
                    break;

                case Rb33.DDSL_KOSZTY_POZYCJE:
                    list.Add(NameFactory.sb_Rb33b1.P);
                    list.Add(NameFactory.sb_Rb33b1.W);
                    list.Add(NameFactory.sb_Rb33b1.Z);
                    break;

                case Rb33.DDSL_KOSZTY_PODSUMOWANIE:
                    list.Add(NameFactory.sb_Rb33b2.P);
                    list.Add(NameFactory.sb_Rb33b2.W);
                    list.Add(NameFactory.sb_Rb33b2.Z);
                    break;

                case Rb33.DDSL_STAN:
                    list.Add(NameFactory.sb_Rb33c.P);
                    list.Add(NameFactory.sb_Rb33c.K);
                    break;

                case Rb33.DDSL_NALEZNOSCI_POZYCJE:
                    list.Add(NameFactory.sb_Rb33d11.P);
                    list.Add(NameFactory.sb_Rb33d11.K);
                    break;

                case Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE:
                    list.Add(NameFactory.sb_Rb33d12.P);
                    list.Add(NameFactory.sb_Rb33d12.K);
                    break;

                case Rb33.DDSL_ZOBOWIAZANIA_POZYCJE:
                    list.Add(NameFactory.sb_Rb33d21.P);
                    list.Add(NameFactory.sb_Rb33d21.K);
                    break;

                case Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE:
                    list.Add(NameFactory.sb_Rb33d22.P);
                    list.Add(NameFactory.sb_Rb33d22.K);
                    break;
            }

            return list;
        }

        /// <summary>
        /// Metoda wyzwalająca wymagne przeliczenia wartości
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            // Every handler below starts with UsunZdarzeniaTabel and ends with this method, so the
            // two lists must stay symmetric. A handler added here but not removed there would gain
            // an extra subscription on each round and run several times per change.
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowChanged += _detailDataTable0_RowChanged;
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowDeleted += _detailDataTable0_RowDeleted;

            // Summary and Stan tables get only RowChanged, because this class never deletes their
            // fixed rows.
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.RowChanged += _detailDataTable1_RowChanged;

            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.RowChanged += _detailDataTable2_RowChanged;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.RowDeleted += _detailDataTable2_RowDeleted;

            DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.RowChanged += _detailDataTable3_RowChanged;

            DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.RowChanged += _detailDataTable4_RowChanged;

            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.RowChanged += _detailDataTable5_RowChanged;
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.RowDeleted += _detailDataTable5_RowDeleted;

            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.RowChanged += _detailDataTable6_RowChanged;

            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.RowChanged += _detailDataTable7_RowChanged;
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.RowDeleted += _detailDataTable7_RowDeleted;

            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.RowChanged += _detailDataTable8_RowChanged;
        }

        /// <summary>
        /// Metoda usuwająca event handlery upinane podczas wyliczania wartości wierszy
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            // Removing a delegate that is not subscribed leaves an event unchanged, so this method
            // is harmless when called while handlers are already detached.
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowChanged -= _detailDataTable0_RowChanged;
            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.RowDeleted -= _detailDataTable0_RowDeleted;

            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.RowChanged -= _detailDataTable1_RowChanged;

            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.RowChanged -= _detailDataTable2_RowChanged;
            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.RowDeleted -= _detailDataTable2_RowDeleted;

            DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.RowChanged -= _detailDataTable3_RowChanged;

            DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.RowChanged -= _detailDataTable4_RowChanged;

            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.RowChanged -= _detailDataTable5_RowChanged;
            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.RowDeleted -= _detailDataTable5_RowDeleted;

            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.RowChanged -= _detailDataTable6_RowChanged;

            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.RowChanged -= _detailDataTable7_RowChanged;
            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.RowDeleted -= _detailDataTable7_RowDeleted;

            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.RowChanged -= _detailDataTable8_RowChanged;
        }

        #region Eventy

        /// <summary>
        /// Metoda handlera obsługującego zmiany w tabeli pozycji przychodów 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Detaches all handlers because the code below writes ID, Paragraf and FinPar into
            // this row, and calculated values into the summary and Stan tables. Each of those
            // writes raises RowChanged, which would otherwise re-enter these handlers recursively.
            UsunZdarzeniaTabel();

            // Other actions, such as Commit or Rollback, skip all the work but still re-attach the
            // handlers at the end.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // ustaw wartości domyślne, czyści wartości błędne
                setDecimalFieldValueToDefault(e.Row);

                // Jeżeli wiersz jest nowy nadaj mu klucz
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_Rb33a1.ID] = Guid.NewGuid();

                // Paragraf mirrors par_ID as the symbol from the classification dictionary.
                // Clearing par_ID also clears Paragraf, so the two cannot disagree after an edit.
                // The XML export writes Paragraf, not par_ID.
                if (e.Row[NameFactory.sb_Rb33a1.par_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb33a1.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb33a1.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb33a1.Paragraf] = DBNull.Value;

                // FinPar mirrors fp_ID the same way and is exported as the P4 element.
                if (e.Row[NameFactory.sb_Rb33a1.fp_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb33a1.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb33a1.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb33a1.FinPar] = DBNull.Value;

                // Both branches rebuild the revenue summary from all rows that are not Deleted. On
                // Add the new row is passed in, and on Change null is passed.
                if (e.Action == DataRowAction.Add)
                {
                    // Przeliczamy wartości dla nowych wierszy
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(e.Row);
                }
                else
                {
                    // Przeliczamy wartości niezależnie od tego, czy wiersz został usunięty, czy dodany
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
                }
                // Verification starts only when online verification is on, and only after the sums
                // have been updated, so it sees the recalculated values.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }

            // Re-attaching here is what makes the next user edit trigger this handler again.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Metoda handlera obsługującego usuwanie wierszy z tabeli pozycji przychodów 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable0_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // RowDeleted fires after the row is marked Deleted. The recalculation skips Deleted
            // rows, so the new sums already exclude this one.
            UsunZdarzeniaTabel();

            // Przeliczamy wartości niezależnie od tego, czy wiersz został usunięty, czy dodany
            _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Metoda handlera obsługującego zmiany w tabeli Podsumowanie przychodów 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // A revenue summary edit needs no key or symbol work, because its identity comes from
            // Kod and Symbol. Only defaults and the H, K-110 and L-190 recalculation run.
            UsunZdarzeniaTabel();

            // Sprawdamy, czy rozpoczęła się edycja wiersza
            if ((e.Action == DataRowAction.Add || e.Action == DataRowAction.Change))
            {
                // ustaw wartości domyślne, czyści wartości błędne
                setDecimalFieldValueToDefault(e.Row);

                // Przeliczamy wartości niezależnie od tego, czy wiersz został usunięty, czy dodany
                _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }

            // Re-attached whether or not the action was Add or Change.
            PodepnijZdarzeniaTabel();
        }
        /// <summary>
        /// Metoda handlera obsługującego zmiany w tabeli pozycji kosztów 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The cost-position counterpart of _detailDataTable0_RowChanged: a key on Add,
            // Paragraf and FinPar from the dictionary, then the N, P-130 and S-190 recalculation.
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // ustaw wartości domyślne, czyści wartości błędne
                setDecimalFieldValueToDefault(e.Row);

                // nadaj nowemu wierszowi klucz
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_Rb33b1.ID] = Guid.NewGuid();

                // Cost paragraphs are resolved with the same PodajSymbolParagrafu call as revenue
                // ones, and a null par_ID clears Paragraf.
                if (e.Row[NameFactory.sb_Rb33b1.par_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb33b1.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb33b1.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb33b1.Paragraf] = DBNull.Value;

                if (e.Row[NameFactory.sb_Rb33b1.fp_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb33b1.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb33b1.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb33b1.FinPar] = DBNull.Value;

                // As for revenue, both branches recompute the complete cost summary.
                if (e.Action == DataRowAction.Add)
                {
                    // Przeliczamy wartości dla nowych wierszy
                    _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(e.Row);
                }
                else
                {
                    // Przeliczamy wartości niezależnie od tego, czy wiersz został usunięty, czy dodany
                    _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
                }
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Metoda handlera obsługujące usuwanie pozycji z tabeli pozycji kosztów 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable2_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // After a cost position is deleted, the N and S-190 totals are recomputed without it.
            UsunZdarzeniaTabel();

            _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Metoda handlera obsługującego zmiany w tabeli Podsumowanie kosztów 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable3_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // A cost summary edit recomputes N, P-130 and S-190. An edit to I-100 or P-100
            // therefore moves both N and S-190.
            UsunZdarzeniaTabel();

            if ((e.Action == DataRowAction.Add || e.Action == DataRowAction.Change))
            {
                // ustaw wartości domyślne, czyści wartości błędne
                setDecimalFieldValueToDefault(e.Row);

                // Przeliczamy wartości niezależnie od tego, czy wiersz został usunięty, czy dodany
                _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Metoda handlera obsługującego zmiany w tabeli stanu 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable4_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // A Stan change affects three results: W-070 itself, and the two summary rows that
            // copy it, K-110 on the revenue side and P-130 on the cost side. Stan is recomputed
            // first, so those copies read the fresh W-070.
            UsunZdarzeniaTabel();

            // Sprawdzamy, czy rozpoczęła się edycja wiersza
            if ((e.Action == DataRowAction.Add || e.Action == DataRowAction.Change))
            {
                // ustaw wartości domyślne, czyści wartości błędne
                setDecimalFieldValueToDefault(e.Row);

                // Przeliczamy wartości wszystkich wyliczeniowych pozycji
                _przeliczPolaWyliczenioweDlaStanu();

                // Dla przychodów
                _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);

                // Dla kosztów
                _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
                // Verification runs only after all three recalculations have finished.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }

            // Re-attached after the Stan, revenue and cost recalculations are all done.
            PodepnijZdarzeniaTabel();
        }
        /// <summary>
        /// Metoda handlera obsługującego zmiany w tabeli pozycji należności 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable5_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The receivable-position counterpart: a key on Add, symbols, then the X-row
            // recalculation.
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // ustaw wartości domyślne, czyści wartości błędne
                setDecimalFieldValueToDefault(e.Row);

                // nadaj nowemu wierszowi klucz
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_Rb33d11.ID] = Guid.NewGuid();

                // Receivable paragraphs may be income or revenue paragraphs on import, and both
                // kinds resolve through the same symbol lookup here.
                if (e.Row[NameFactory.sb_Rb33d11.par_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb33d11.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb33d11.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb33d11.Paragraf] = DBNull.Value;

                if (e.Row[NameFactory.sb_Rb33d11.fp_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb33d11.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb33d11.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb33d11.FinPar] = DBNull.Value;

                // The receivables summary depends only on receivable positions and X-100, not on
                // Stan.
                if (e.Action == DataRowAction.Add)
                {
                    // Przeliczamy wartości dla nowych wierszy
                    _przeliczPolaWyliczenioweDlaPodsumowaniaNaleznosci(e.Row);
                }
                else
                {
                    // Przeliczamy wartości niezależnie od tego, czy wiersz został usunięty, czy dodany
                    _przeliczPolaWyliczenioweDlaPodsumowaniaNaleznosci(null);
                }
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Metoda handlera obsługujące usuwanie pozycji z tabeli pozycji należności 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable5_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // The deleted receivable is excluded by the Deleted check in the recalculation.
            UsunZdarzeniaTabel();

            _przeliczPolaWyliczenioweDlaPodsumowaniaNaleznosci(null);

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Metoda handlera obsługującego zmiany w tabeli Podsumowanie należności
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable6_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Receivables summary edits recompute the X row from the positions and X-100.
            UsunZdarzeniaTabel();

            // Sprawamy, czy rozpoczęła się edycja wiersza
            if ((e.Action == DataRowAction.Add || e.Action == DataRowAction.Change))
            {
                // ustaw wartości domyślne, czyści wartości błędne
                setDecimalFieldValueToDefault(e.Row);

                // Przeliczamy wartości niezależnie od tego, czy wiersz został usunięty, czy dodany
                _przeliczPolaWyliczenioweDlaPodsumowaniaNaleznosci(null);

                // Verification is again limited to Add and Change while online verification is
                // enabled.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            PodepnijZdarzeniaTabel();
        }


        /// <summary>
        /// Metoda handlera obsługującego zmiany w tabeli pozycji zobowiązań 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable7_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The liability-position counterpart: a key on Add, symbols, then the Y-row
            // recalculation.
            UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // ustaw wartości domyślne, czyści wartości błędne
                setDecimalFieldValueToDefault(e.Row);

                // nadaj nowemu wierszowi klucz
                if (e.Action == DataRowAction.Add)
                    e.Row[NameFactory.sb_Rb33d21.ID] = Guid.NewGuid();

                // Liability paragraphs resolve through PodajSymbolParagrafu, as for the other
                // position tables.
                if (e.Row[NameFactory.sb_Rb33d21.par_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb33d21.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb33d21.par_ID]);
                else
                    e.Row[NameFactory.sb_Rb33d21.Paragraf] = DBNull.Value;

                if (e.Row[NameFactory.sb_Rb33d21.fp_ID] != DBNull.Value)
                    e.Row[NameFactory.sb_Rb33d21.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb33d21.fp_ID]);
                else
                    e.Row[NameFactory.sb_Rb33d21.FinPar] = DBNull.Value;

                // The liabilities summary depends only on liability positions and Y-100.
                if (e.Action == DataRowAction.Add)
                {
                    // Przeliczamy wartości dla nowych wierszy
                    _przeliczPolaWyliczenioweDlaPodsumowaniaZobowiazan(e.Row);
                }
                else
                {
                    // Przeliczamy wartości niezależnie od tego, czy wiersz został usunięty, czy dodany
                    _przeliczPolaWyliczenioweDlaPodsumowaniaZobowiazan(null);
                }
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Metoda handlera obsługujące usuwanie pozycji z tabeli pozycji zobowiązań 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable7_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // The deleted liability is excluded by the Deleted check in the recalculation.
            UsunZdarzeniaTabel();

            _przeliczPolaWyliczenioweDlaPodsumowaniaZobowiazan(null);

            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Metoda handlera obsługującego zmiany w tabeli Podsumowanie zobowiązań 
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        private void _detailDataTable8_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Liabilities summary edits recompute the Y row.
            UsunZdarzeniaTabel();

            // Sprawamy, czy rozpoczęła się edycja wiersza
            if ((e.Action == DataRowAction.Add || e.Action == DataRowAction.Change))
            {
                // Summary rows get only defaults and the recalculation, with no key or symbols,
                // because their identity comes from Kod and Symbol.
                setDecimalFieldValueToDefault(e.Row);

                // Przeliczamy wartości niezależnie od tego, czy wiersz został usunięty, czy dodany
                _przeliczPolaWyliczenioweDlaPodsumowaniaZobowiazan(null);
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            PodepnijZdarzeniaTabel();
        }
        #endregion

        #region Metody wyliczeniowe

        /// <summary>
        /// Metoda do wyliczania wartości pozycji wyliczeniowych Podsumowania
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(DataRow dodanyWierszPozycjiPrzychodow)
        {

            // Read-only reports keep their stored figures. The handlers still run, but nothing is
            // recomputed while DokumentReadOnly is set.
            if (DokumentReadOnly)
                return;

            // SUMA kolumn P i W wszystkie wiersze w tabeli  Rb-33a1
            decimal d11a1 = 0;
            decimal d41a1 = 0;
            // Deleted rows are skipped because reading a field of a Deleted row throws
            // DeletedRowInaccessibleException, and because a removed position must drop out of the
            // totals.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows)
            {
                // UWAGA elementy z przypisanym statusem Deleted są wciąż dostępne choć są nie dostępne po refreshu
                if (dr.RowState != DataRowState.Deleted)
                {
                    d11a1 += _convertToDecimal(dr[NameFactory.sb_Rb33a1.P]); ;
                    d41a1 += _convertToDecimal(dr[NameFactory.sb_Rb33a1.W]); ;
                }
            }

            // Wiersz W-070 tabeli Stan
            decimal RRst = 0;
            // RRst sums column P of every W-070 Stan row. It becomes column W of K-110 and part of
            // L-190, so Stan must already be recalculated when Stan is what changed.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "070")
                    RRst += _convertToDecimal(dr[NameFactory.sb_Rb33c.P]);
            }

            // Sumy dla kolumny P i W dla wiersza I z symbolem 110 i wiersza K z symbolem 100 oraz kolumny P wiersza K z symbolem 110 z tabeli Rb-33a2
            decimal d11a2a = 0;//110 I
            decimal d12a2a = 0;//110 I
            decimal d11a2b = 0;//100 K
            decimal d12a2b = 0;//100 K
            decimal d11a2c = 0;//110 K

            // If a Kod/Symbol pair occurs more than once, every matching row is summed into its
            // accumulator.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "I" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "110")
                {
                    d11a2a += _convertToDecimal(dr[NameFactory.sb_Rb33a2.P]); ;
                    d12a2a += _convertToDecimal(dr[NameFactory.sb_Rb33a2.W]); ;
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "K" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    d11a2b += _convertToDecimal(dr[NameFactory.sb_Rb33a2.P]); ;
                    d12a2b += _convertToDecimal(dr[NameFactory.sb_Rb33a2.W]); ;
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "K" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "110")
                {
                    d11a2c += _convertToDecimal(dr[NameFactory.sb_Rb33a2.P]); ;
                }
            }

            // wylicz wartość pozycji wyliczeniowej w tabeli Rb-33a2
            DataRow drEdited = DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0} = 'H' AND {1} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            // The [0] throws IndexOutOfRangeException when the H row without Symbol is missing, so
            // the summary table must always contain it. Example: positions P 100 and 50, I-110 P
            // 20 and K-100 P 30 give H column P = 150 + 20 + 30 = 200. W is built the same way
            // from the W values.
            drEdited[NameFactory.sb_Rb33a2.P] = d11a1 + d11a2a + d11a2b;
            drEdited[NameFactory.sb_Rb33a2.W] = d41a1 + d12a2a + d12a2b;

            // Przepisz Stan z wiersza W-070 tabeli Rb-33c do wiersza K-110 Rb-33a2
            DataRow drEdited2 = DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0} = 'K' AND {1} = '110'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            // Column W of K-110 is overwritten rather than added to, so any value typed there is
            // replaced by the W-070 Stan value taken from column P.
            drEdited2[NameFactory.sb_Rb33a2.W] = RRst;

            // dla trzeciej wiersz
            DataRow drEdited3 = DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0} = 'L' AND {1} = '190'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            // L-190 is H plus K-110. With the numbers above and K-110 P 40, L-190 P = 150 + 20 +
            // 30 + 40 = 240. Its W adds RRst, which equals K-110 W after the line above.
            drEdited3[NameFactory.sb_Rb33a2.P] = d11a1 + d11a2a + d11a2b + d11a2c;
            drEdited3[NameFactory.sb_Rb33a2.W] = d41a1 + d12a2a + d12a2b + RRst;
        }

        /// <summary>
        /// Metoda do wyliczania wartości pozycji wyliczeniowych Podsumowania kosztów
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(DataRow dodanyWierszPozycjiKosztow)
        {

            // Same read-only guard as on the revenue side.
            if (DokumentReadOnly)
                return;

            // SUMA kolumn P i W wszystkie wiersze w tabeli Rb-33b1
            decimal d11b1 = 0;
            decimal d41b1 = 0;
            // Deleted cost positions are skipped for the same reason as the revenue positions.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    d11b1 += _convertToDecimal(dr[NameFactory.sb_Rb33b1.P]); ;
                    d41b1 += _convertToDecimal(dr[NameFactory.sb_Rb33b1.W]); ;
                }
            }

            // Wiersz W-070 tabeli Stan
            decimal RRst = 0;
            // The cost side reads column K of W-070, while the revenue side reads column P of the
            // same row.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "070")
                    RRst += _convertToDecimal(dr[NameFactory.sb_Rb33c.K]);
            }

            // Sumy dla kolumny P i W dla wierszy I i P z symbolem 100 oraz kolumny P wiersza P z symbolem 130 z tabeli Rb-33b2 
            decimal d11b2a = 0;
            decimal d21b2a = 0;
            decimal d11b2b = 0;
            decimal d21b2b = 0;
            decimal d11b2c = 0;
            // Three fixed cost rows are collected: I-100 and P-100 for both columns, and P-130 for
            // column P only.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "I" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    d11b2a += _convertToDecimal(dr[NameFactory.sb_Rb33b2.P]); ;
                    d21b2a += _convertToDecimal(dr[NameFactory.sb_Rb33b2.W]); ;
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    d11b2b += _convertToDecimal(dr[NameFactory.sb_Rb33b2.P]); ;
                    d21b2b += _convertToDecimal(dr[NameFactory.sb_Rb33b2.W]); ;
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "130")
                {
                    d11b2c += _convertToDecimal(dr[NameFactory.sb_Rb33b2.P]); ;
                }
            }

            // wylicz wartość pozycji wyliczeniowej w tabeli Rb-33b2
            // d11b2c (wiersz P-130) jest wyłączony z formuły
            DataRow drEdited = DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0} = 'N' AND {1} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            // Example: cost positions with P 300, I-100 P 10 and P-100 P 5 give the N row P 315. W
            // follows the same pattern, and the N row must exist or [0] throws.
            drEdited[NameFactory.sb_Rb33b2.P] = d11b1 + d11b2a + d11b2b;
            drEdited[NameFactory.sb_Rb33b2.W] = d41b1 + d21b2a + d21b2b;

            // Przepisz Stan z wiersza W-070 tabeli Rb-33c do wiersza P-130 Rb-33b2
            DataRow drEdited2 = DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0} = 'P' AND {1} = '130'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            // P-130 column W is overwritten with the K value of W-070 on each recalculation.
            drEdited2[NameFactory.sb_Rb33b2.W] = RRst;

            DataRow drEdited11 = DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0} = 'S' AND {1} = '190'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            // S-190 is N plus P-130. With P-130 P 7 the example gives 322. Its W adds RRst, the
            // value just written into P-130 W.
            drEdited11[NameFactory.sb_Rb33b2.P] = d11b1 + d11b2a + d11b2b + d11b2c;
            drEdited11[NameFactory.sb_Rb33b2.W] = d41b1 + d21b2a + d21b2b + RRst;
        }

        /// <summary>
        /// Metoda do wyliczania wartości pozycji wyliczeniowych tabeli stan
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaStanu()
        {

            // When read-only, W-070 keeps its stored value.
            if (DokumentReadOnly)
                return;

            decimal d11c = 0;
            decimal d12c = 0;
            decimal d13c = 0;
            decimal d14c = 0;
            decimal d41c = 0;
            decimal d21c = 0;
            decimal d31c = 0;
            decimal d4c4 = 0;
            // Each of the four input rows feeds one P accumulator and one K accumulator. Rows with
            // any other symbol, including W-021 and W-022 filled by the DBF import, do not enter
            // the formula.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "010")
                {
                    d11c += _convertToDecimal(dr[NameFactory.sb_Rb33c.P]);
                    d41c += _convertToDecimal(dr[NameFactory.sb_Rb33c.K]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "020")
                {
                    d12c += _convertToDecimal(dr[NameFactory.sb_Rb33c.P]);
                    d21c += _convertToDecimal(dr[NameFactory.sb_Rb33c.K]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "030")
                {
                    d13c += _convertToDecimal(dr[NameFactory.sb_Rb33c.P]);
                    d31c += _convertToDecimal(dr[NameFactory.sb_Rb33c.K]);
                }
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "W" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "040")
                {
                    d14c += _convertToDecimal(dr[NameFactory.sb_Rb33c.P]);
                    d4c4 += _convertToDecimal(dr[NameFactory.sb_Rb33c.K]);
                }
            }

            DataRow drEdited = DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Select(string.Format("{0} = 'W' AND {1} = '070'", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            // Example: W-010 P 100, W-020 P 20, W-030 P 5 and W-040 P 25 give W-070 P = 100 + 20 +
            // 5 - 25 = 100. K is computed the same way from column K. The W-070 row must exist or
            // [0] throws.
            drEdited[NameFactory.sb_Rb33c.P] = d11c + d12c + d13c - d14c;
            drEdited[NameFactory.sb_Rb33c.K] = d41c + d21c + d31c - d4c4;
        }

        /// <summary>
        /// Metoda do wyliczania wartości pozycji wyliczeniowych Podsumowania Należności
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaNaleznosci(DataRow dodanyWierszPozycjiPrzychodow)
        {

            // When read-only, the X row keeps its stored values.
            if (DokumentReadOnly)
                return;

            // SUMA kolumn P i K wszystkie wiersze w tabeli  Rb-33d11
            decimal d11d11 = 0;
            decimal d41d11 = 0;
            // Deleted receivables are skipped, as in the other position loops.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Rows)
            {
                // UWAGA elementy z przypisanym statusem Deleted są wciąż dostępne choć są nie dostępne po refreshu
                if (dr.RowState != DataRowState.Deleted)
                {
                    d11d11 += _convertToDecimal(dr[NameFactory.sb_Rb33d11.P]); ;
                    d41d11 += _convertToDecimal(dr[NameFactory.sb_Rb33d11.K]); ;
                }
            }

            // Sumy dla kolumny P i K dla wiersza X z symbolem 100 z tabeli Rb-33d12
            decimal d11d12a = 0;//100 X
            decimal d41d12a = 0;//100 X
            // Only X-100 is added on top of the positions. Any other X symbol in the summary is
            // left out.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "X" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    d11d12a += _convertToDecimal(dr[NameFactory.sb_Rb33d12.P]); ;
                    d41d12a += _convertToDecimal(dr[NameFactory.sb_Rb33d12.K]); ;
                }
            }

            // wylicz wartość pozycji wyliczeniowej w tabeli Rb-33d12
            DataRow drEdited = DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0} = 'X' AND {1} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            // Example: receivables P 70 and 30 with X-100 P 15 give the X row without Symbol P =
            // 115. K works the same way, and the row must exist or [0] throws.
            drEdited[NameFactory.sb_Rb33d12.P] = d11d11 + d11d12a;
            drEdited[NameFactory.sb_Rb33d12.K] = d41d11 + d41d12a;

        }

        /// <summary>
        /// Metoda do wyliczania wartości pozycji wyliczeniowych Podsumowania zobowiązań
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaZobowiazan(DataRow dodanyWierszPozycjiPrzychodow)
        {

            // When read-only, the Y row keeps its stored values.
            if (DokumentReadOnly)
                return;

            // SUMA kolumn P i K wszystkie wiersze w tabeli  Rb-33d21
            decimal d11d21 = 0;
            decimal d41d21 = 0;
            // Deleted liabilities are skipped, as in the other position loops.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Rows)
            {
                // UWAGA elementy z przypisanym statusem Deleted są wciąż dostępne choć są nie dostępne po refreshu
                if (dr.RowState != DataRowState.Deleted)
                {
                    d11d21 += _convertToDecimal(dr[NameFactory.sb_Rb33d21.P]); ;
                    d41d21 += _convertToDecimal(dr[NameFactory.sb_Rb33d21.K]); ;
                }
            }

            // Sumy dla kolumny P i K dla wiersza Y z symbolem 100 z tabeli Rb-33d22
            decimal d11d22a = 0;//100 Y
            decimal d41d22a = 0;//100 Y
            // Only Y-100 is added on top of the liability positions.
            foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Rows)
            {
                if (dr[NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "Y" && dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "100")
                {
                    d11d22a += _convertToDecimal(dr[NameFactory.sb_Rb33d22.P]); ;
                    d41d22a += _convertToDecimal(dr[NameFactory.sb_Rb33d22.K]); ;
                }
            }

            // wylicz wartość pozycji wyliczeniowej w tabeli Rb-33d22
            DataRow drEdited = DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0} = 'Y' AND {1} IS NULL", NameFactory.ad_SprawozdanieWiersz.Kod, NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            // Example: liabilities K 40 and 60 with Y-100 K 25 give the Y row without Symbol K =
            // 125. P is computed the same way.
            drEdited[NameFactory.sb_Rb33d22.P] = d11d21 + d11d22a;
            drEdited[NameFactory.sb_Rb33d22.K] = d41d21 + d41d22a;

        }



        #endregion

        /// <summary>
        /// Puts the report row table and all nine detail tables into SprDataSet, then relates the
        /// report ID to each table's spr_ID. The tables must go in before the relations, because
        /// Relations.Add requires both columns to belong to tables of the same DataSet. In this
        /// two-argument form each relation also creates a unique constraint on the parent column
        /// and a foreign key on the child column.
        /// </summary>
        protected override void StworzRelacje()
        {
            try
            {
                base.StworzRelacje();

                // DataSet.Tables.Add throws if a table already belongs to a DataSet, so this runs
                // only once for each set of tables.
                SprDataSet.Tables.Add(_sourceDataTable);

                foreach (DBWrapper.Sprawozdania.DetailDataSource dds in DetailDataSourceList)
                    SprDataSet.Tables.Add(dds.DetailDataTable);

                // One relation per detail table, all from the same parent column. A child row
                // whose spr_ID has no parent violates the foreign key.
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33a1.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33a2.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33b1.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33b2.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Columns[NameFactory.sb_Rb33c.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d11.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33d12.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb33d21.spr_ID]);
                SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Columns[NameFactory.sb_Rb33d22.spr_ID]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a stored Rb-33 by ID without loading it. The nine part wrappers go to
        /// DBSprawozdanie.Usun together with the ID, and the static change event fires only after
        /// that call returns. The new modifier hides the base static Usun, so the class named in a
        /// call decides which one runs.
        /// </summary>
        public static new void Usun(Guid id)
        {
            DomainObjectChangedEventArgs e = new DomainObjectChangedEventArgs();
            // The event carries a plain Rb3x built from the ID as the modified object, so
            // listeners receive the base type rather than an Rb33.
            e.ModifiedObject = new Rb3x(id);
            e.ID = id;
            e.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            DBWrapper.Sprawozdania.DBRb33a1 dbRb33a1 = new DBWrapper.Sprawozdania.DBRb33a1();
            DBWrapper.Sprawozdania.DBRb33a2 dbRb33a2 = new DBWrapper.Sprawozdania.DBRb33a2();
            DBWrapper.Sprawozdania.DBRb33b1 dbRb33b1 = new DBWrapper.Sprawozdania.DBRb33b1();
            DBWrapper.Sprawozdania.DBRb33b2 dbRb33b2 = new DBWrapper.Sprawozdania.DBRb33b2();
            DBWrapper.Sprawozdania.DBRb33c dbRb33c = new DBWrapper.Sprawozdania.DBRb33c();
            DBWrapper.Sprawozdania.DBRb33d11 dbRb33d11 = new DBWrapper.Sprawozdania.DBRb33d11();
            DBWrapper.Sprawozdania.DBRb33d12 dbRb33d12 = new DBWrapper.Sprawozdania.DBRb33d12();
            DBWrapper.Sprawozdania.DBRb33d21 dbRb33d21 = new DBWrapper.Sprawozdania.DBRb33d21();
            DBWrapper.Sprawozdania.DBRb33d22 dbRb33d22 = new DBWrapper.Sprawozdania.DBRb33d22();
            DBWrapper.Sprawozdania.DBSprawozdanie dbSprawozdanie = new DBWrapper.Sprawozdania.DBSprawozdanie();
            // The wrappers are passed in part order a1, a2, b1, b2, c, d11, d12, d21, d22. If this
            // call throws, the notification below is skipped.
            dbSprawozdanie.Usun(id, dbRb33a1, dbRb33a2, dbRb33b1, dbRb33b2, dbRb33c, dbRb33d11, dbRb33d12, dbRb33d21, dbRb33d22);

            // Raised through the static Sprawozdanie event, so listeners subscribed there hear
            // about the deletion.
            Sprawozdanie.OnDatabaseChangedStatic(e);
        }

        /// <summary>
        /// Checks only the first character, in a case-insensitive way, so both "c..." and "C..."
        /// pass. An empty fn throws IndexOutOfRangeException rather than the DBF exception. dir is
        /// not used.
        /// </summary>
        public override void SprawdzNazwePlikuDBF(string fn, string dir)
        {
            //pierwszy znak C
            if (fn[0].ToString().ToUpper() != "C")
                throw new ExceptionBlednaNazwaPlikuDBF("Plik z danymi sprawozdania Rb-33 powinien rozpoczynać się literą 'C'.");
        }

        /// <summary>
        /// Each missing column overwrites kol, so when several columns are missing the exception
        /// names only the last one in the order PAR, R1, R4, R5.
        /// </summary>
        public override void SprawdzStrukturePlikuDBF(System.Data.DataTable dt, string filename, string dir)
        {
            string kol = string.Empty;

            if (!dt.Columns.Contains("PAR"))
                kol = "PAR";
            if (!dt.Columns.Contains("R1"))
                kol = "R1";
            if (!dt.Columns.Contains("R4"))
                kol = "R4";
            if (!dt.Columns.Contains("R5"))
                kol = "R5";

            // An empty kol means all four columns were found and the method returns without
            // effect.
            if (kol != string.Empty)
            {
                kol = "Plik nie posiada pola " + kol + ".";

                throw new ExceptionBlednaStrukturaPlikuDBF(kol);
            }
        }

        /// <summary>
        /// Reads one DBF table, keeps only the rows for this report's Dzial and Rozdzial, and
        /// routes each row by KOD and PAR. Codes G, M, X and Y create position rows. Fixed KOD/PAR
        /// pairs add R1, R4 and R5 into matching summary or Stan rows. Every insert and every write
        /// runs the table handlers, so keys, symbols and calculated rows are filled just as in
        /// manual entry.
        /// </summary>
        public override void ImportujSprawozdanieDBF(DataTable dt, string filename, string dir)
        {
            DataView dv = new DataView(dt);
            // The symbols are concatenated into the filter, so DzialID and RozdzialID must hold
            // Guids, and the casts throw if they are DBNull. The file must also have DZIAL and
            // ROZDZIAL columns, or the filter throws.
            dv.RowFilter = "DZIAL = '" + Klasyfikacja.GetInstance().PodajSymbolDzialu((Guid)DzialID) + "' AND ROZDZIAL = '" + Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)RozdzialID) + "'";
            // A non-empty file with no matching rows gives a warning and returns before any
            // change. An empty file passes this check and imports nothing.
            if (dt.Rows.Count > 0 && dv.Count <= 0)
            {
                string msg;
                msg = "We wskazanym pliku nie ma danych dla rozdziału " + Model.Administracja.Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)RozdzialID) + ".";
                this.onDomainDialog(msg, Common.DomainDialog.MessageType.warning);
                return;
            }



            // The literal indices 0 to 8 in this method match the DDSL constants, because the
            // constructor adds the sources in that order.
            DataTable localTable = DetailDataSourceList[0].DetailDataTable;
            Model.Common.AbstractDomainClass.onProgressStart("Import pozycji sprawozdania", dv.Count, true);
            Int32 i = 0;
            // The flag is saved, switched off for the duration of the loop, and restored once the
            // loop finishes.
            Boolean guardPowtarzajKlasyfikacje = PowtarzajKlasyfikacje;
            PowtarzajKlasyfikacje = guardPowtarzajKlasyfikacje;
            PowtarzajKlasyfikacje = false;
            // Each DBF row is tested against every group below, so a single row could in principle
            // add into more than one table.
            foreach (DataRowView drv in dv)
            {
                localTable = DetailDataSourceList[0].DetailDataTable;
                // A detached row is prepared for every DBF row. It is added to the table only when
                // KOD is G; otherwise it is discarded.
                DataRow drEdited = localTable.NewRow();
                if (drv["KOD"].ToString() == "G")
                {
                    // The first three characters of PAR give the paragraph and the fourth gives
                    // the financing code. For example, PAR "4260" yields paragraph "426" and
                    // financing "0". A shorter PAR leaves par_ID, or fp_ID, at its default.
                    if (drv["PAR"].ToString().Length >= 3)
                    {
                        localTable = DetailDataSourceList[0].DetailDataTable;
                        // Looked up as an income paragraph. A null result stores DBNull in par_ID.
                        Object emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(drv["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.dochodowy);
                        if (emptinessCheck == null)
                            drEdited[NameFactory.sb_Rb33a1.par_ID] = DBNull.Value;
                        else
                            drEdited[NameFactory.sb_Rb33a1.par_ID] = emptinessCheck;
                    }

                    // The financing symbol is a single character, taken from position 3 of PAR.
                    if (drv["PAR"].ToString().Length >= 4)
                    {
                        localTable = DetailDataSourceList[0].DetailDataTable;
                        Object emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(drv["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.dochodow);
                        if (emptinessCheck == null)
                            emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(drv["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.dochodow);
                        if (emptinessCheck == null)
                            drEdited[NameFactory.sb_Rb33a1.fp_ID] = DBNull.Value;
                        else
                            drEdited[NameFactory.sb_Rb33a1.fp_ID] = emptinessCheck;
                    }

                    // R1, R4 and R5 map to columns P, W and N of a revenue position.
                    drEdited[NameFactory.sb_Rb33a1.P] = _convertToDecimal(drv["R1"]);
                    drEdited[NameFactory.sb_Rb33a1.W] = _convertToDecimal(drv["R4"]);
                    drEdited[NameFactory.sb_Rb33a1.N] = _convertToDecimal(drv["R5"]);
                    // Rows.Add raises RowChanged with Add, so _detailDataTable0_RowChanged assigns
                    // the ID, fills Paragraf and FinPar, and recomputes the revenue summary.
                    localTable.Rows.Add(drEdited);

                    // Reports the current counter without advancing it. The counter moves once per
                    // DBF row at the end of the loop.
                    Model.Common.AbstractDomainClass.onProgressChanged(i);
                }

                // Summary rows are accumulated rather than replaced, so two DBF rows with the same
                // KOD and PAR add up: R1 values of 10 and 15 raise P by 25.
                localTable = DetailDataSourceList[1].DetailDataTable;
                if (drv["KOD"].ToString() == "I" && drv["PAR"].ToString() == "110")
                {
                    // [0] throws when the target row is missing, so the summary table must already
                    // contain every row this import addresses.
                    DataRow drEditable = localTable.Select("sw_Kod = 'I' and sw_Symbol = '110'")[0];
                    drEditable[NameFactory.sb_Rb33a2.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33a2.W] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.W]) + _convertToDecimal(drv["R4"]);
                    drEditable[NameFactory.sb_Rb33a2.N] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.N]) + _convertToDecimal(drv["R5"]);
                }
                if (drv["KOD"].ToString() == "K" && drv["PAR"].ToString() == "100")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'K' and sw_Symbol = '100'")[0];
                    drEditable[NameFactory.sb_Rb33a2.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33a2.W] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.W]) + _convertToDecimal(drv["R4"]);
                    drEditable[NameFactory.sb_Rb33a2.N] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.N]) + _convertToDecimal(drv["R5"]);
                }

                // Every KOD H row adds into the H row, whatever its PAR. That row has no Symbol,
                // hence the IS NULL filter.
                if (drv["KOD"].ToString() == "H")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'H' and sw_Symbol is NULL ")[0]; // wiersz bez symbolu
                    drEditable[NameFactory.sb_Rb33a2.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33a2.W] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.W]) + _convertToDecimal(drv["R4"]);
                    drEditable[NameFactory.sb_Rb33a2.N] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.N]) + _convertToDecimal(drv["R5"]);
                }


                // K-110 is also the target of the W-070 copy in the revenue recalculation, so its
                // W is rewritten whenever that recalculation runs.
                if (drv["KOD"].ToString() == "K" && drv["PAR"].ToString() == "110")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'K' and sw_Symbol = '110'")[0];
                    drEditable[NameFactory.sb_Rb33a2.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33a2.W] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.W]) + _convertToDecimal(drv["R4"]);
                    drEditable[NameFactory.sb_Rb33a2.N] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.N]) + _convertToDecimal(drv["R5"]);
                }
                // L-190 is likewise recomputed by the revenue recalculation after each write while
                // the report is not read-only.
                if (drv["KOD"].ToString() == "L" && drv["PAR"].ToString() == "190")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'L' and sw_Symbol = '190'")[0];
                    drEditable[NameFactory.sb_Rb33a2.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33a2.W] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.W]) + _convertToDecimal(drv["R4"]);
                    drEditable[NameFactory.sb_Rb33a2.N] = _convertToDecimal(drEditable[NameFactory.sb_Rb33a2.N]) + _convertToDecimal(drv["R5"]);
                }

                // Switches to the cost positions. A new detached row is prepared again, and it is
                // used only for KOD M.
                localTable = DetailDataSourceList[2].DetailDataTable;
                drEdited = localTable.NewRow();
                // KOD M builds a cost position from R1, R4 and R5 into P, W and Z. Paragraphs are
                // looked up as expense paragraphs and financing as expense financing.
                if (drv["KOD"].ToString() == "M")
                {
                    if (drv["PAR"].ToString().Length >= 3)
                    {
                        localTable = DetailDataSourceList[2].DetailDataTable;
                        Object emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(drv["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.wydatkowy);
                        if (emptinessCheck == null)
                            drv["PAR"] = DBNull.Value;
                        else if (emptinessCheck == null)
                            drEdited[NameFactory.sb_Rb33b1.par_ID] = DBNull.Value;
                        else
                            drEdited[NameFactory.sb_Rb33b1.par_ID] = emptinessCheck;
                    }

                    if (drv["PAR"].ToString().Length >= 4)
                    {
                        localTable = DetailDataSourceList[2].DetailDataTable;
                        Object emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(drv["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                        if (emptinessCheck == null)
                            emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(drv["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                        if (emptinessCheck == null)
                            drEdited[NameFactory.sb_Rb33b1.fp_ID] = DBNull.Value;
                        else
                            drEdited[NameFactory.sb_Rb33b1.fp_ID] = emptinessCheck;
                    }

                    // R5 goes to Z here, where revenue positions put it into N.
                    drEdited[NameFactory.sb_Rb33b1.P] = _convertToDecimal(drv["R1"]);
                    drEdited[NameFactory.sb_Rb33b1.W] = _convertToDecimal(drv["R4"]);
                    drEdited[NameFactory.sb_Rb33b1.Z] = _convertToDecimal(drv["R5"]);
                    // Adding the row runs _detailDataTable2_RowChanged, which keys it and
                    // recomputes N, P-130 and S-190.
                    localTable.Rows.Add(drEdited);

                    Model.Common.AbstractDomainClass.onProgressChanged(i);
                }

                localTable = DetailDataSourceList[3].DetailDataTable;
                if (drv["KOD"].ToString() == "I" && drv["PAR"].ToString() == "100")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'I' and sw_Symbol = '100'")[0];
                    drEditable[NameFactory.sb_Rb33b2.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33b2.W] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.W]) + _convertToDecimal(drv["R4"]);
                    drEditable[NameFactory.sb_Rb33b2.Z] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.Z]) + _convertToDecimal(drv["R5"]);
                }
                if (drv["KOD"].ToString() == "P" && drv["PAR"].ToString() == "100")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'P' and sw_Symbol = '100' ")[0];
                    drEditable[NameFactory.sb_Rb33b2.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33b2.W] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.W]) + _convertToDecimal(drv["R4"]);
                    drEditable[NameFactory.sb_Rb33b2.Z] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.Z]) + _convertToDecimal(drv["R5"]);
                }

                // Every KOD N row adds into the N row without Symbol, whatever its PAR.
                if (drv["KOD"].ToString() == "N")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'N' and sw_Symbol is NULL")[0]; // wiersz bez symbolu
                    drEditable[NameFactory.sb_Rb33b2.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33b2.W] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.W]) + _convertToDecimal(drv["R4"]);
                    drEditable[NameFactory.sb_Rb33b2.Z] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.Z]) + _convertToDecimal(drv["R5"]);
                }

                // P-130 is also the target of the W-070 copy in the cost recalculation, so its W
                // is rewritten whenever that runs.
                if (drv["KOD"].ToString() == "P" && drv["PAR"].ToString() == "130")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'P' and sw_Symbol = '130'")[0];
                    drEditable[NameFactory.sb_Rb33b2.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33b2.W] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.W]) + _convertToDecimal(drv["R4"]);
                    drEditable[NameFactory.sb_Rb33b2.Z] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.Z]) + _convertToDecimal(drv["R5"]);
                }
                if (drv["KOD"].ToString() == "S" && drv["PAR"].ToString() == "190")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'S' and sw_Symbol = '190'")[0];
                    drEditable[NameFactory.sb_Rb33b2.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33b2.W] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.W]) + _convertToDecimal(drv["R4"]);
                    drEditable[NameFactory.sb_Rb33b2.Z] = _convertToDecimal(drEditable[NameFactory.sb_Rb33b2.Z]) + _convertToDecimal(drv["R5"]);
                }

                // Only KOD W rows reach Stan, and only the PAR values listed below. W rows with
                // any other PAR are ignored. Stan takes R1 and R4 into P and K; R5 is not used.
                localTable = DetailDataSourceList[4].DetailDataTable;
                if (drv["KOD"].ToString() == "W")
                {
                    // Each listed PAR adds into the Stan row with the same symbol, except 050
                    // below.
                    if (drv["PAR"].ToString() == "010")
                    {
                        DataRow drEditable = localTable.Select("sw_Kod = 'W' and sw_Symbol = '010'")[0];
                        drEditable[NameFactory.sb_Rb33c.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.P]) + _convertToDecimal(drv["R1"]);
                        drEditable[NameFactory.sb_Rb33c.K] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.K]) + _convertToDecimal(drv["R4"]);
                    }

                    if (drv["PAR"].ToString() == "020")
                    {
                        DataRow drEditable = localTable.Select("sw_Kod = 'W' and sw_Symbol = '020'")[0];
                        drEditable[NameFactory.sb_Rb33c.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.P]) + _convertToDecimal(drv["R1"]);
                        drEditable[NameFactory.sb_Rb33c.K] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.K]) + _convertToDecimal(drv["R4"]);
                    }

                    // W-021 and W-022 are filled here but are not inputs of the W-070 formula.
                    if (drv["PAR"].ToString() == "021")
                    {
                        DataRow drEditable = localTable.Select("sw_Kod = 'W' and sw_Symbol = '021'")[0];
                        drEditable[NameFactory.sb_Rb33c.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.P]) + _convertToDecimal(drv["R1"]);
                        drEditable[NameFactory.sb_Rb33c.K] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.K]) + _convertToDecimal(drv["R4"]);
                    }

                    if (drv["PAR"].ToString() == "022")
                    {
                        DataRow drEditable = localTable.Select("sw_Kod = 'W' and sw_Symbol = '022'")[0];
                        drEditable[NameFactory.sb_Rb33c.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.P]) + _convertToDecimal(drv["R1"]);
                        drEditable[NameFactory.sb_Rb33c.K] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.K]) + _convertToDecimal(drv["R4"]);
                    }

                    if (drv["PAR"].ToString() == "030")
                    {
                        DataRow drEditable = localTable.Select("sw_Kod = 'W' and sw_Symbol = '030'")[0];
                        drEditable[NameFactory.sb_Rb33c.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.P]) + _convertToDecimal(drv["R1"]);
                        drEditable[NameFactory.sb_Rb33c.K] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.K]) + _convertToDecimal(drv["R4"]);
                    }

                    // PAR 040 and 050 both accumulate into W-040. For example, R1 values of 20 and
                    // 5 raise W-040 P by 25.
                    if (drv["PAR"].ToString() == "040" || drv["PAR"].ToString() == "050")
                    {
                        DataRow drEditable = localTable.Select("sw_Kod = 'W' and sw_Symbol = '040'")[0];
                        drEditable[NameFactory.sb_Rb33c.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.P]) + _convertToDecimal(drv["R1"]);
                        drEditable[NameFactory.sb_Rb33c.K] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.K]) + _convertToDecimal(drv["R4"]);
                    }

                    // W-070 also receives imported values, but the Stan handler recomputes it from
                    // W-010 to W-040 on every Stan write while the report is not read-only.
                    if (drv["PAR"].ToString() == "070")
                    {
                        DataRow drEditable = localTable.Select("sw_Kod = 'W' and sw_Symbol = '070'")[0];
                        drEditable[NameFactory.sb_Rb33c.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.P]) + _convertToDecimal(drv["R1"]);
                        drEditable[NameFactory.sb_Rb33c.K] = _convertToDecimal(drEditable[NameFactory.sb_Rb33c.K]) + _convertToDecimal(drv["R4"]);
                    }
                }


                // Receivable positions come next, again with a fresh detached row.
                localTable = DetailDataSourceList[5].DetailDataTable;
                drEdited = localTable.NewRow();
                // X rows other than X-100 whose PAR is not DBNull become receivable positions,
                // with R1 into P and R4 into K.
                if (drv["KOD"].ToString() == "X" && drv["PAR"].ToString() != "100" && (drv["KOD"].ToString() == "X" && drv["PAR"] != DBNull.Value))
                {
                    if (drv["PAR"].ToString().Length >= 3)
                    {
                        localTable = DetailDataSourceList[5].DetailDataTable;
                        // Tries an income paragraph first, then a revenue paragraph, and stores
                        // DBNull only when both lookups fail.
                        Object emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(drv["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.dochodowy);
                        if (emptinessCheck == null)
                            emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(drv["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.przychodowy);
                        if (emptinessCheck == null)
                            drEdited[NameFactory.sb_Rb33d11.par_ID] = DBNull.Value;
                        else
                            drEdited[NameFactory.sb_Rb33d11.par_ID] = emptinessCheck;
                    }

                    if (drv["PAR"].ToString().Length >= 4)
                    {
                        localTable = DetailDataSourceList[5].DetailDataTable;
                        // Financing for receivables is looked up as income financing.
                        Object emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(drv["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.dochodow);
                        if (emptinessCheck == null)
                            drEdited[NameFactory.sb_Rb33d11.fp_ID] = DBNull.Value;
                        else
                            drEdited[NameFactory.sb_Rb33d11.fp_ID] = emptinessCheck;
                    }

                    drEdited[NameFactory.sb_Rb33d11.P] = _convertToDecimal(drv["R1"]);
                    drEdited[NameFactory.sb_Rb33d11.K] = _convertToDecimal(drv["R4"]);
                    // Adding the row runs _detailDataTable5_RowChanged, which keys it and
                    // recomputes the X row.
                    localTable.Rows.Add(drEdited);

                    Model.Common.AbstractDomainClass.onProgressChanged(i);
                }

                // Receivables summary. It takes only R1 and R4, into P and K.
                localTable = DetailDataSourceList[6].DetailDataTable;
                if (drv["KOD"].ToString() == "X" && drv["PAR"].ToString() == "100")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'X' and sw_Symbol = '100'")[0];
                    drEditable[NameFactory.sb_Rb33d12.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33d12.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33d12.K] = _convertToDecimal(drEditable[NameFactory.sb_Rb33d12.K]) + _convertToDecimal(drv["R4"]);
                }

                // An empty PAR addresses the X row without Symbol. A DBNull PAR also becomes an
                // empty string through ToString and lands here.
                if (drv["KOD"].ToString() == "X" && drv["PAR"].ToString() == "")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'X' and sw_Symbol is NULL")[0]; // wiersz bez symbolu
                    drEditable[NameFactory.sb_Rb33d12.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33d12.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33d12.K] = _convertToDecimal(drEditable[NameFactory.sb_Rb33d12.K]) + _convertToDecimal(drv["R4"]);
                }



                // Liability positions, with a fresh detached row.
                localTable = DetailDataSourceList[7].DetailDataTable;
                drEdited = localTable.NewRow();
                // Y rows other than Y-100 whose PAR is not DBNull become liability positions, with
                // R1 into P and R4 into K.
                if (drv["KOD"].ToString() == "Y" && drv["PAR"].ToString() != "100" && (drv["KOD"].ToString() == "Y" && drv["PAR"] != DBNull.Value))
                {
                    if (drv["PAR"].ToString().Length >= 3)
                    {
                        localTable = DetailDataSourceList[7].DetailDataTable;
                        // Tries an expense paragraph first, then an outflow paragraph, and stores
                        // DBNull only when both lookups fail.
                        Object emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(drv["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.wydatkowy);
                        if (emptinessCheck == null)
                            emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(drv["PAR"].ToString().Substring(0, 3), Klasyfikacja.TypParagrafu.rozchodowy);
                        if (emptinessCheck == null)
                            drEdited[NameFactory.sb_Rb33d21.par_ID] = DBNull.Value;
                        else
                            drEdited[NameFactory.sb_Rb33d21.par_ID] = emptinessCheck;
                    }

                    if (drv["PAR"].ToString().Length >= 4)
                    {
                        localTable = DetailDataSourceList[7].DetailDataTable;
                        Object emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(drv["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                        if (emptinessCheck == null)
                            emptinessCheck = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(drv["PAR"].ToString()[3].ToString(), Klasyfikacja.Finansowanie.wydatkow);
                        if (emptinessCheck == null)
                            drEdited[NameFactory.sb_Rb33d21.fp_ID] = DBNull.Value;
                        else
                            drEdited[NameFactory.sb_Rb33d21.fp_ID] = emptinessCheck;
                    }

                    // R5 is not used for liabilities.
                    drEdited[NameFactory.sb_Rb33d21.P] = _convertToDecimal(drv["R1"]);
                    drEdited[NameFactory.sb_Rb33d21.K] = _convertToDecimal(drv["R4"]);
                    localTable.Rows.Add(drEdited);

                    Model.Common.AbstractDomainClass.onProgressChanged(i);
                }

                // Liabilities summary: Y-100 and the Y row without Symbol receive R1 and R4.
                localTable = DetailDataSourceList[8].DetailDataTable;
                if (drv["KOD"].ToString() == "Y" && drv["PAR"].ToString() == "100")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'Y' and sw_Symbol = '100'")[0];
                    drEditable[NameFactory.sb_Rb33d22.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33d22.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33d22.K] = _convertToDecimal(drEditable[NameFactory.sb_Rb33d22.K]) + _convertToDecimal(drv["R4"]);
                }

                // As for X, both an empty PAR and a DBNull PAR reach the Y row without Symbol.
                if (drv["KOD"].ToString() == "Y" && drv["PAR"].ToString() == "")
                {
                    DataRow drEditable = localTable.Select("sw_Kod = 'Y' and sw_Symbol is NULL")[0]; // wiersz bez symbolu
                    drEditable[NameFactory.sb_Rb33d22.P] = _convertToDecimal(drEditable[NameFactory.sb_Rb33d22.P]) + _convertToDecimal(drv["R1"]);
                    drEditable[NameFactory.sb_Rb33d22.K] = _convertToDecimal(drEditable[NameFactory.sb_Rb33d22.K]) + _convertToDecimal(drv["R4"]);
                }


                // The progress counter is advanced once per DBF row.
                Model.Common.AbstractDomainClass.onProgressChanged(++i);
            }

            // Restores the flag saved before the loop.
            PowtarzajKlasyfikacje = guardPowtarzajKlasyfikacje;

            // Closes the progress that was started with dv.Count steps.
            Model.Common.AbstractDomainClass.onProgressStop();
        }

        /// <summary>
        /// Chooses the report's recipient and records it through DBSprawozdanie. For a Jo report
        /// the JST recipient type is used without asking. Otherwise the RIO and GGK recipient types
        /// are offered through onWyborAdresataGenerated. The method returns false only when the
        /// choice comes back as Guid.Empty, and in that case nothing is written.
        /// </summary>
        public override Boolean OkreslAdresata()
        {
            Guid wybranyTypOdbiorcyId = Guid.Empty;
            string wybranyOdbiorcaId = string.Empty;

            // On the Jo path wybranyOdbiorcaId stays an empty string when it is passed to the
            // insert below.
            if (CzySprawozdanieJo)
            {
                wybranyTypOdbiorcyId = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST");
            }
            else
            {
                // The offer table is built locally; its rows are added in the order RIO, then GGK,
                // each with its dictionary Guid and display name.
                DataTable targets = new DataTable("Adresaci");
                targets.Columns.Add("TypOdbiorcyID", typeof(Guid));
                targets.Columns.Add("TypOdbiorcy", typeof(String));
                DataRow dr = targets.NewRow();

                dr["TypOdbiorcyID"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO");
                dr["TypOdbiorcy"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO").Nazwa;
                targets.Rows.Add(dr);

                dr = targets.NewRow();
                dr["TypOdbiorcyID"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "GGK");
                dr["TypOdbiorcy"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "GGK").Nazwa;
                targets.Rows.Add(dr);

                // The handler returns its choice through the two ref arguments.
                onWyborAdresataGenerated(targets, ref wybranyTypOdbiorcyId, ref wybranyOdbiorcaId);

                // Guid.Empty is treated as a cancelled choice, and the method stops before any
                // database call.
                if (wybranyTypOdbiorcyId == Guid.Empty)
                {
                    return false;
                }
            }

            // The temporary recipient table is created before the insert that uses it.
            DBWrapper.Sprawozdania.DBSprawozdanie db_spr = new DBWrapper.Sprawozdania.DBSprawozdanie();
            db_spr.StworzTabeleTymczasowaAdresat();
            // The last argument is true only when the chosen type equals the KBW dictionary entry.
            // That entry is read from SlownikHelper.Instance rather than from the dated instance.
            db_spr.WstawJakoAdresataOdbiorce(ID, wybranyTypOdbiorcyId, wybranyOdbiorcaId,
                wybranyTypOdbiorcyId == SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "KBW"));

            return true;
        }

        /// <summary>
        /// Metoda wyszukujące wymagane sprawozdania do weryfikacji
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty wywołujące handler</param>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(Object sender, EventArgs e)
        {
            #region Wyszukaj sprawozdania (Rb-33) do zweryfikowania

            ////Do wyszukania identyfikatora Rb-33 za czwarty kwartał poprzedniego roku
            Object searchresult = Sprawozdanie.PodajIDSprawozdania(
                StanSlownikaNaDzien,
                (Guid)JstConstId,
                "Rb-33",
                Okres.PodajIVKwartalPoprzedniegoRoku(),
                SymbolID, DzialID, RozdzialID, null, null, null, null, null
            );

            // A non-Guid result means no previous-year Q4 Rb-33 was found, and nothing is
            // registered. A found report is loaded through the full constructor, and its tables
            // are registered with a _PR suffix so they do not clash with this report's own table
            // names.
            if (searchresult is Guid)
            {
                // Utwórz Rb33 z ID
                Rb33 RbBiezacy = new Rb33((Guid)searchresult);

                // Zarejestruj tabelę Rb-33 do weryfikacji
                foreach (DBWrapper.Sprawozdania.DetailDataSource dds in RbBiezacy.DetailDataSourceList)
                    _weryfikator.RejestrujTabele(dds.DetailDataTable, dds.DetailDataTable.TableName + "_PR");
            }

            ////Wyszukaj identyfikator Rb-27S za ten sam kwartał
            searchresult = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-27s", this.Okres);
            // The Rb-27s for the same period is registered under its unchanged table names.
            if (searchresult is Guid)
            {
                // Utwórz Rb27s z ID
                Rb27s Rb27sBiezacy = new Rb27s((Guid)searchresult);

                // Zarejestruj tabelę Rb-27s do weryfikacji
                foreach (DBWrapper.Sprawozdania.DetailDataSource dds in Rb27sBiezacy.DetailDataSourceList)
                    _weryfikator.RejestrujTabele(dds.DetailDataTable, dds.DetailDataTable.TableName);
            }

            ////Wyszukaj identyfikator Rb-28S za ten sam kwartał
            searchresult = this.PodajIDSprawozdania((Guid)JstConstId, "Rb-28s", this.Okres);
            // The Rb-28s for the same period is registered the same way, also without a suffix.
            if (searchresult is Guid)
            {
                // Utwórz Rb28s z ID
                Rb28s Rb28sBiezacy = new Rb28s((Guid)searchresult);

                // Zarejestruj tabelę Rb-28s do weryfikacji
                foreach (DBWrapper.Sprawozdania.DetailDataSource dds in Rb28sBiezacy.DetailDataSourceList)
                    _weryfikator.RejestrujTabele(dds.DetailDataTable, dds.DetailDataTable.TableName);
            }

            #endregion

            Rb33 test = new Rb33(this.ID);
        }

        /// <summary>
        /// Writes the Rb-33 element, its signature id and the header, then up to nine sections in a
        /// fixed order. Position sections write every row. Summary and Stan sections write only
        /// rows that have a non-zero number or a note. A section is left out entirely when its
        /// table has no rows, but a summary section whose rows are all filtered out is still
        /// written as an empty element.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // Every section is nested inside this element, which is closed at the end of the
            // method.
            xml.WriteStartElement(@"Rb-33");

            // Called right after the start element, so the signature id comes before the header
            // and the sections.
            base.AddXmlIdForSignature(xml);

            // The header goes before all data sections.
            EksportXMLNaglowekSprawozdania(xml);

            #region PrzychodyPozycje

            // Rows.Count also counts rows marked Deleted, so the section appears whenever the
            // table holds any row.
            if (DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PrzychodyPozycje");

                foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");

                    // Paragraf and P4 come from the cached symbol columns Paragraf and FinPar,
                    // which the RowChanged handler fills from par_ID and fp_ID.
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33a1.Paragraf], "Paragraf", true);
                    // P4 carries FinPar. The importer resolves it back into fp_ID through the
                    // financing dictionary.
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33a1.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33a1.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33a1.W], "W");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33a1.N], "N");
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33a1.UwagaJST], "Uwagi", false);

                    xml.WriteEndElement();
                }

                xml.WriteEndElement();
            }

            #endregion

            #region PrzychodyPodsumowanie

            if (DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PrzychodyPodsumowanie");

                // Summary rows are filtered one by one; position rows above are not filtered.
                foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    // A row is written if P, W or N is a non-zero decimal, or if the note is
                    // non-empty. A row with P 0, W 0, N 0 and no note is left out, so a re-import
                    // leaves that row at its current value.
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33a2.P]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33a2.W]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33a2.N]) ||
                        ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb33a2.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");

                        // Kod and Symbol identify the fixed row. ImportXMLSprawozdania finds it
                        // again by the same pair, or by Kod alone when Symbol is empty.
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33a2.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33a2.W], "W");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33a2.N], "N");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33a2.UwagaJST], "Uwagi", false);

                        xml.WriteEndElement();
                    }
                }

                xml.WriteEndElement();
            }

            #endregion

            #region KosztyPozycje

            // The cost positions mirror the revenue ones, with Z in place of N.
            if (DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("KosztyPozycje");

                foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");

                    // Paragraf and P4 are written from the cached symbols, as for revenue.
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33b1.Paragraf], "Paragraf", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33b1.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33b1.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33b1.W], "W");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33b1.Z], "Z");
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33b1.UwagaJST], "Uwagi", false);

                    xml.WriteEndElement();
                }

                xml.WriteEndElement();
            }

            #endregion

            #region KosztyPodsumowanie

            if (DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("KosztyPodsumowanie");

                foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    // A cost summary row is written when P, W or Z is non-zero or it has a note.
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33b2.P]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33b2.W]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33b2.Z]) ||
                        ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb33b2.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");

                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33b2.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33b2.W], "W");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33b2.Z], "Z");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33b2.UwagaJST], "Uwagi", false);

                        xml.WriteEndElement();
                    }
                }

                xml.WriteEndElement();
            }

            #endregion

            #region Stan

            // Stan rows, the calculated W-070 included, are exported whenever a value or a note is
            // present.
            if (DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Stan");

                foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Rows)
                {
                    // Stan is filtered on P, K and the note only.
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33c.P]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33c.K]) ||
                        ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb33c.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");

                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33c.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33c.K], "K");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33c.UwagaJST], "Uwagi", false);

                        xml.WriteEndElement();
                    }
                }

                xml.WriteEndElement();
            }

            #endregion

            #region Naleznosci

            // Receivable positions write P and K plus the cached symbols.
            if (DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("NaleznosciPozycje");

                foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");

                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33d11.Paragraf], "Paragraf", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33d11.FinPar], "P4", true);
                    // Column P of a receivable is written as element P, and column K as element K.
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33d11.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33d11.K], "K");
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33d11.UwagaJST], "Uwagi", false);

                    xml.WriteEndElement();
                }

                xml.WriteEndElement();
            }

            #endregion

            #region NaleznosciPodsumowanie

            if (DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("NaleznosciPodsumowanie");

                foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    // A receivables summary row is written when P or K is non-zero or it has a
                    // note.
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33d12.P]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33d12.K]) ||
                        ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb33d12.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");

                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33d12.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33d12.K], "K");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33d12.UwagaJST], "Uwagi", false);

                        xml.WriteEndElement();
                    }
                }

                xml.WriteEndElement();
            }

            #endregion

            #region Zobowiazania

            // Liability positions use the same element names as receivables.
            if (DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("ZobowiazaniaPozycje");

                foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");

                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33d21.Paragraf], "Paragraf", true);
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33d21.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33d21.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33d21.K], "K");
                    EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33d21.UwagaJST], "Uwagi", false);

                    xml.WriteEndElement();
                }

                xml.WriteEndElement();
            }

            #endregion

            #region ZobowiazaniaPodsumowanie

            if (DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("ZobowiazaniaPodsumowanie");

                foreach (DataRow dr in DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Rows)
                {
                    // A liabilities summary row is written when P or K is non-zero or it has a
                    // note.
                    if (ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33d22.P]) ||
                        ObjectIsDecimalAndNotZero(dr[NameFactory.sb_Rb33d22.K]) ||
                        ObjectIsStringAndNotEmpty(dr[NameFactory.sb_Rb33d22.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");

                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33d22.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb33d22.K], "K");
                        EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb33d22.UwagaJST], "Uwagi", false);

                        xml.WriteEndElement();
                    }
                }

                xml.WriteEndElement();
            }

            #endregion

            // Closes the Rb-33 element opened at the start.
            xml.WriteEndElement();

            // Returns the same writer, so the caller can keep writing after this element.
            return xml;
        }


        /// <summary>
        /// Reads the sections that the export writes. Each section is optional and looked up by
        /// name, so their order in the file does not matter. Position sections append new rows,
        /// which the handlers then key and total. Summary and Stan sections only update existing
        /// rows found by Kod and Symbol, and log an error for each row that matches nothing. Any
        /// exception is logged and rethrown as ImportXMLException.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, Boolean rozszerzoneRaportowanie, Boolean trybDodawania = false)
        {
            try
            {
                #region PrzychodyPozycje
                // xml[name] returns the first child element with that name, or null when the
                // section is absent, in which case the section is skipped without a log entry.
                if (xml["PrzychodyPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji przychody pozycje.");

                    // Each child node of a section stands for one Pozycja.
                    foreach (XmlNode rowNode in xml["PrzychodyPozycje"].ChildNodes)
                    {
                        // Child nodes without a first child, such as an empty Pozycja, are skipped
                        // without a log entry.
                        if (rowNode.FirstChild != null)
                        {
                            // With extended reporting on, each position must contain Paragraf and
                            // P4 elements. If one is missing, the null reference ends the whole
                            // import through the catch block.
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", rowNode["Paragraf"].InnerText, rowNode["P4"].InnerText));

                            // NewRow supplies the column defaults, including this report's spr_ID
                            // and 0 for the number columns, so fields missing from the XML keep
                            // those values.
                            DataRow emptyRow = DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.NewRow();
                            foreach (XmlNode cellNode in rowNode.ChildNodes)
                            {
                                if (cellNode.FirstChild != null)
                                {
                                    switch (cellNode.Name)
                                    {
                                        #region
                                        case "Paragraf":
                                            // Tries an income paragraph, then a revenue paragraph.
                                            // An unknown symbol only logs a warning, and the row
                                            // is still added with par_ID left at its default.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy) != null)
                                                emptyRow[NameFactory.sb_Rb33a1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy);
                                            else
                                            {
                                                if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy) != null)
                                                    emptyRow[NameFactory.sb_Rb33a1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy);
                                                else
                                                    logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol paragrafu {0}.", cellNode.FirstChild.Value));
                                            }
                                            break;
                                        case "P4":
                                            // An unknown financing symbol logs a warning and
                                            // leaves fp_ID at its default.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(cellNode.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow) != null)
                                                emptyRow[NameFactory.sb_Rb33a1.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(cellNode.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", cellNode.FirstChild.Value));
                                            break;
                                        case "P":
                                            // XmlConvert.ToDecimal expects XML number format with
                                            // a dot, for example "1234.50". A comma or text
                                            // throws, and the catch block turns that into
                                            // ImportXMLException.
                                            emptyRow[NameFactory.sb_Rb33a1.P] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                            break;
                                        case "W":
                                            emptyRow[NameFactory.sb_Rb33a1.W] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                            break;
                                        case "N":
                                            emptyRow[NameFactory.sb_Rb33a1.N] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (cellNode.HasChildNodes)
                                            {
                                                emptyRow[NameFactory.sb_Rb33a1.UwagaJST] = cellNode.FirstChild.Value.ToString();
                                            }
                                            break;
                                            #endregion
                                    }
                                }
                            }
                            // Adding the row fires the Add handler, which assigns the ID, fills
                            // Paragraf and FinPar from par_ID and fp_ID, and recomputes the
                            // revenue summary.
                            DetailDataSourceList[Rb33.DDSL_PRZYCHODY_POZYCJE].DetailDataTable.Rows.Add(emptyRow);

                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", rowNode["Paragraf"].InnerText, rowNode["P4"].InnerText));
                        }
                    }

                    // Logged as a success even when some rows inside the section only produced
                    // warnings.
                    logger.LogEvent(LogEventType.success, "Sekcja przychody pozycje zaimportowana.");
                }

                #endregion

                #region PrzychodyPodsumowanie
                // Summary rows are matched, not inserted. A row that matches nothing is logged and
                // skipped.
                if (xml["PrzychodyPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji przychody podsumowanie.");

                    foreach (XmlNode rowNode in xml["PrzychodyPodsumowanie"].ChildNodes)
                    {
                        if (rowNode.FirstChild != null)
                        {
                            DataRow rowToFill = null;
                            // An empty Symbol means the row without Symbol, such as H. The lookup
                            // then uses IS NULL instead of comparing with an empty string. The Kod
                            // and Symbol elements must be present, or the null dereference ends
                            // the import.
                            if (rowNode["Symbol"].InnerText != string.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));

                                rowToFill = DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                                NameFactory.ad_SprawozdanieWiersz.Kod, rowNode["Kod"].FirstChild.Value,
                                NameFactory.ad_SprawozdanieWiersz.Symbol, rowNode["Symbol"].FirstChild.Value)).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", rowNode["Kod"].FirstChild.Value));

                                // FirstOrDefault returns null when no row matches, which leads to
                                // the error branch below rather than an exception.
                                rowToFill = DetailDataSourceList[Rb33.DDSL_PRZYCHODY_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0}='{1}' AND {2} IS NULL",
                                NameFactory.ad_SprawozdanieWiersz.Kod, rowNode["Kod"].FirstChild.Value,
                                NameFactory.ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            }

                            // Each value write raises RowChanged on the summary table, so the
                            // calculated rows are recomputed after every single field.
                            if (rowToFill != null)
                            {
                                foreach (XmlNode cellNode in rowNode.ChildNodes)
                                {
                                    if (cellNode.FirstChild != null)
                                    {
                                        switch (cellNode.Name)
                                        {
                                            #region
                                            case "P":
                                                // XML values overwrite the row, whereas the DBF
                                                // import adds to it. Importing the same file twice
                                                // therefore leaves the same values.
                                                rowToFill[NameFactory.sb_Rb33a2.P] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "W":
                                                rowToFill[NameFactory.sb_Rb33a2.W] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "N":
                                                rowToFill[NameFactory.sb_Rb33a2.N] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (cellNode.HasChildNodes)
                                                {
                                                    rowToFill[NameFactory.sb_Rb33a2.UwagaJST] = cellNode.FirstChild.Value.ToString();
                                                }
                                                break;
                                                #endregion
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (rowNode["Symbol"].InnerText != string.Empty)
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));
                                    else
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", rowNode["Kod"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                // An unmatched row is logged as an error and skipped, and the
                                // import moves on to the next row.
                                if (rowNode["Symbol"].InnerText != string.Empty)
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));
                                else
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", rowNode["Kod"].FirstChild.Value));
                            }
                        }
                    }

                    logger.LogEvent(LogEventType.success, "Sekcja przychody podsumowanie zaimportowana.");
                }
                #endregion

                #region KosztyPozycje
                // Cost positions are built like revenue positions, but with expense and outflow
                // paragraphs and expense financing.
                if (xml["KosztyPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji koszty pozycje.");

                    foreach (XmlNode rowNode in xml["KosztyPozycje"].ChildNodes)
                    {
                        if (rowNode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", rowNode["Paragraf"].InnerText, rowNode["P4"].InnerText));

                            DataRow emptyRow = DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.NewRow();
                            foreach (XmlNode cellNode in rowNode.ChildNodes)
                            {
                                if (cellNode.FirstChild != null)
                                {
                                    switch (cellNode.Name)
                                    {
                                        #region
                                        case "Paragraf":
                                            // Tries an expense paragraph, then an outflow
                                            // paragraph. If both fail, it logs a warning and
                                            // leaves par_ID at its default.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy) != null)
                                                emptyRow[NameFactory.sb_Rb33b1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy);
                                            else
                                            {
                                                if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy) != null)
                                                    emptyRow[NameFactory.sb_Rb33b1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy);
                                                else
                                                    logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol paragrafu {0}.", cellNode.FirstChild.Value));
                                            }
                                            break;
                                        case "P4":
                                            // Financing is resolved as expense financing. An
                                            // unknown symbol logs a warning.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(cellNode.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow) != null)
                                                emptyRow[NameFactory.sb_Rb33b1.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(cellNode.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", cellNode.FirstChild.Value));
                                            break;
                                        case "P":
                                            // Number parsing follows the XML format rule described
                                            // for revenue positions.
                                            emptyRow[NameFactory.sb_Rb33b1.P] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                            break;
                                        case "W":
                                            emptyRow[NameFactory.sb_Rb33b1.W] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                            break;
                                        case "Z":
                                            emptyRow[NameFactory.sb_Rb33b1.Z] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (cellNode.HasChildNodes)
                                            {
                                                emptyRow[NameFactory.sb_Rb33b1.UwagaJST] = cellNode.FirstChild.Value.ToString();
                                            }
                                            break;
                                            #endregion
                                    }
                                }
                            }
                            // Adding the row fires _detailDataTable2_RowChanged, which keys it and
                            // recomputes the cost summary.
                            DetailDataSourceList[Rb33.DDSL_KOSZTY_POZYCJE].DetailDataTable.Rows.Add(emptyRow);

                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", rowNode["Paragraf"].InnerText, rowNode["P4"].InnerText));
                        }
                    }

                    logger.LogEvent(LogEventType.success, "Sekcja koszty pozycje zaimportowana.");
                }
                #endregion

                #region KosztyPodsumowanie
                // Cost summary rows are matched by Kod and Symbol, as the revenue summary rows
                // are.
                if (xml["KosztyPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji koszty podsumowanie.");
                    foreach (XmlNode rowNode in xml["KosztyPodsumowanie"].ChildNodes)
                    {
                        if (rowNode.FirstChild != null)
                        {
                            DataRow rowToFill = null;
                            // As above, an empty Symbol selects the row without Symbol, such as N.
                            if (rowNode["Symbol"].InnerText != string.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));

                                rowToFill = DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                                NameFactory.ad_SprawozdanieWiersz.Kod, rowNode["Kod"].FirstChild.Value,
                                NameFactory.ad_SprawozdanieWiersz.Symbol, rowNode["Symbol"].FirstChild.Value)).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", rowNode["Kod"].FirstChild.Value));

                                rowToFill = DetailDataSourceList[Rb33.DDSL_KOSZTY_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0}='{1}' AND {2} IS NULL",
                                NameFactory.ad_SprawozdanieWiersz.Kod, rowNode["Kod"].FirstChild.Value,
                                NameFactory.ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            }

                            // Unmatched cost summary rows go to the error branch and are not
                            // inserted.
                            if (rowToFill != null)
                            {
                                foreach (XmlNode cellNode in rowNode.ChildNodes)
                                {
                                    if (cellNode.FirstChild != null)
                                    {
                                        switch (cellNode.Name)
                                        {
                                            #region
                                            case "P":
                                                // The value overwrites the existing one, and the
                                                // write triggers recomputation of N, P-130 and
                                                // S-190.
                                                rowToFill[NameFactory.sb_Rb33b2.P] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "W":
                                                rowToFill[NameFactory.sb_Rb33b2.W] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "Z":
                                                rowToFill[NameFactory.sb_Rb33b2.Z] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (cellNode.HasChildNodes)
                                                {
                                                    rowToFill[NameFactory.sb_Rb33b2.UwagaJST] = cellNode.FirstChild.Value.ToString();
                                                }
                                                break;
                                                #endregion
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (rowNode["Symbol"].InnerText != string.Empty)
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));
                                    else
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", rowNode["Kod"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                if (rowNode["Symbol"].InnerText != string.Empty)
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));
                                else
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", rowNode["Kod"].FirstChild.Value));
                            }
                        }
                    }

                    logger.LogEvent(LogEventType.success, "Sekcja koszty podsumowanie zaimportowana.");
                }
                #endregion

                #region Stan
                // Stan rows always need a Symbol. An empty Symbol leaves FirstChild null, and the
                // dereference ends the import through the catch.
                if (xml["Stan"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji stan.");
                    foreach (XmlNode rowNode in xml["Stan"].ChildNodes)
                    {
                        if (rowNode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));

                            // FirstOrDefault on the array from Select gives a DataRow, or null
                            // when the Kod/Symbol pair is not one of the fixed Stan rows.
                            var rowToFill = DetailDataSourceList[Rb33.DDSL_STAN].DetailDataTable.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                            NameFactory.ad_SprawozdanieWiersz.Kod, rowNode["Kod"].FirstChild.Value,
                            NameFactory.ad_SprawozdanieWiersz.Symbol, rowNode["Symbol"].FirstChild.Value)).FirstOrDefault();

                            // Each write raises the Stan handler, which recomputes W-070 and then
                            // the revenue and cost summaries.
                            if (rowToFill != null)
                            {
                                foreach (XmlNode cellNode in rowNode.ChildNodes)
                                {
                                    if (cellNode.FirstChild != null)
                                    {
                                        switch (cellNode.Name)
                                        {
                                            #region
                                            case "P":
                                                rowToFill[NameFactory.sb_Rb33c.P] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "K":
                                                rowToFill[NameFactory.sb_Rb33c.K] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (cellNode.HasChildNodes)
                                                {
                                                    rowToFill[NameFactory.sb_Rb33c.UwagaJST] = cellNode.FirstChild.Value.ToString();
                                                }
                                                break;
                                                #endregion
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                // Unlike the summary sections, Stan always reports both Kod and
                                // Symbol in its error message.
                                logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));
                            }

                        }
                    }

                    logger.LogEvent(LogEventType.success, "Sekcja stan zaimportowana.");
                }
                #endregion

                #region NaleznosciPozycje
                // Receivable positions follow the revenue-position pattern, with only P and K as
                // numbers.
                if (xml["NaleznosciPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji należności pozycje.");

                    foreach (XmlNode rowNode in xml["NaleznosciPozycje"].ChildNodes)
                    {
                        if (rowNode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", rowNode["Paragraf"].InnerText, rowNode["P4"].InnerText));

                            DataRow emptyRow = DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.NewRow();
                            foreach (XmlNode cellNode in rowNode.ChildNodes)
                            {
                                if (cellNode.FirstChild != null)
                                {
                                    switch (cellNode.Name)
                                    {
                                        #region
                                        case "Paragraf":
                                            // Tries an income paragraph, then a revenue paragraph,
                                            // as the DBF import does for receivables.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy) != null)
                                                emptyRow[NameFactory.sb_Rb33d11.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy);
                                            else
                                            {
                                                if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy) != null)
                                                    emptyRow[NameFactory.sb_Rb33d11.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy);
                                                else
                                                    logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol paragrafu {0}.", cellNode.FirstChild.Value));
                                            }
                                            break;
                                        case "P4":
                                            // Financing for receivables is resolved as income
                                            // financing.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(cellNode.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow) != null)
                                                emptyRow[NameFactory.sb_Rb33d11.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(cellNode.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", cellNode.FirstChild.Value));
                                            break;
                                        case "P":
                                            emptyRow[NameFactory.sb_Rb33d11.P] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                            break;
                                        case "K":
                                            emptyRow[NameFactory.sb_Rb33d11.K] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (cellNode.HasChildNodes)
                                            {
                                                emptyRow[NameFactory.sb_Rb33d11.UwagaJST] = cellNode.FirstChild.Value.ToString();
                                            }
                                            break;
                                            #endregion
                                    }
                                }
                            }
                            // Adding the row fires _detailDataTable5_RowChanged, which keys it and
                            // recomputes the X row.
                            DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_POZYCJE].DetailDataTable.Rows.Add(emptyRow);

                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", rowNode["Paragraf"].InnerText, rowNode["P4"].InnerText));
                        }
                    }

                    logger.LogEvent(LogEventType.success, "Sekcja należności pozycje zaimportowana.");
                }

                #endregion

                #region NaleznosciPodsumowanie
                // Receivables summary rows are matched by Kod and Symbol, or by Kod with a null
                // Symbol.
                if (xml["NaleznosciPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji należności podsumowanie.");

                    foreach (XmlNode rowNode in xml["NaleznosciPodsumowanie"].ChildNodes)
                    {
                        if (rowNode.FirstChild != null)
                        {
                            DataRow rowToFill = null;
                            // An empty Symbol selects the X row without Symbol, the calculated
                            // total.
                            if (rowNode["Symbol"].InnerText != string.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));

                                rowToFill = DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                                NameFactory.ad_SprawozdanieWiersz.Kod, rowNode["Kod"].FirstChild.Value,
                                NameFactory.ad_SprawozdanieWiersz.Symbol, rowNode["Symbol"].FirstChild.Value)).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", rowNode["Kod"].FirstChild.Value));

                                rowToFill = DetailDataSourceList[Rb33.DDSL_NALEZNOSCI_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0}='{1}' AND {2} IS NULL",
                                NameFactory.ad_SprawozdanieWiersz.Kod, rowNode["Kod"].FirstChild.Value,
                                NameFactory.ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            }

                            if (rowToFill != null)
                            {
                                foreach (XmlNode cellNode in rowNode.ChildNodes)
                                {
                                    if (cellNode.FirstChild != null)
                                    {
                                        switch (cellNode.Name)
                                        {
                                            #region
                                            // An imported value overwrites the row and triggers
                                            // the X-row recalculation.
                                            case "P":
                                                rowToFill[NameFactory.sb_Rb33d12.P] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "K":
                                                rowToFill[NameFactory.sb_Rb33d12.K] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (cellNode.HasChildNodes)
                                                {
                                                    rowToFill[NameFactory.sb_Rb33d12.UwagaJST] = cellNode.FirstChild.Value.ToString();
                                                }
                                                break;
                                                #endregion
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (rowNode["Symbol"].InnerText != string.Empty)
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));
                                    else
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", rowNode["Kod"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                if (rowNode["Symbol"].InnerText != string.Empty)
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));
                                else
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", rowNode["Kod"].FirstChild.Value));
                            }
                        }
                    }

                    logger.LogEvent(LogEventType.success, "Sekcja należności podsumowanie zaimportowana.");
                }
                #endregion

                #region ZobowiazaniaPozycje
                // Liability positions follow the cost-position pattern, with only P and K as
                // numbers.
                if (xml["ZobowiazaniaPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji zobowiązania pozycje.");

                    foreach (XmlNode rowNode in xml["ZobowiazaniaPozycje"].ChildNodes)
                    {
                        if (rowNode.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", rowNode["Paragraf"].InnerText, rowNode["P4"].InnerText));

                            DataRow emptyRow = DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.NewRow();
                            foreach (XmlNode cellNode in rowNode.ChildNodes)
                            {
                                if (cellNode.FirstChild != null)
                                {
                                    switch (cellNode.Name)
                                    {
                                        #region
                                        case "Paragraf":
                                            // Tries an expense paragraph, then an outflow
                                            // paragraph, matching the DBF import for liabilities.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy) != null)
                                                emptyRow[NameFactory.sb_Rb33d21.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy);
                                            else
                                            {
                                                if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy) != null)
                                                    emptyRow[NameFactory.sb_Rb33d21.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(cellNode.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy);
                                                else
                                                    logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol paragrafu {0}.", cellNode.FirstChild.Value));
                                            }
                                            break;
                                        case "P4":
                                            // Financing for liabilities is resolved as expense
                                            // financing.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(cellNode.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow) != null)
                                                emptyRow[NameFactory.sb_Rb33d21.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(cellNode.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow);
                                            else
                                                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", cellNode.FirstChild.Value));
                                            break;
                                        case "P":
                                            emptyRow[NameFactory.sb_Rb33d21.P] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                            break;
                                        case "K":
                                            emptyRow[NameFactory.sb_Rb33d21.K] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (cellNode.HasChildNodes)
                                            {
                                                emptyRow[NameFactory.sb_Rb33d21.UwagaJST] = cellNode.FirstChild.Value.ToString();
                                            }
                                            break;
                                            #endregion
                                    }
                                }
                            }
                            // Adding the row fires _detailDataTable7_RowChanged, which keys it and
                            // recomputes the Y row.
                            DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_POZYCJE].DetailDataTable.Rows.Add(emptyRow);

                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", rowNode["Paragraf"].InnerText, rowNode["P4"].InnerText));
                        }
                    }

                    logger.LogEvent(LogEventType.success, "Sekcja zobowiązania pozycje zaimportowana.");
                }
                #endregion

                #region ZobowiazaniaPodsumowanie
                // The liabilities summary is the last section read.
                if (xml["ZobowiazaniaPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji zobowiązania podsumowanie.");

                    foreach (XmlNode rowNode in xml["ZobowiazaniaPodsumowanie"].ChildNodes)
                    {
                        if (rowNode.FirstChild != null)
                        {
                            DataRow rowToFill = null;
                            // An empty Symbol selects the Y row without Symbol.
                            if (rowNode["Symbol"].InnerText != string.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0} {1}.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));

                                rowToFill = DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                                NameFactory.ad_SprawozdanieWiersz.Kod, rowNode["Kod"].FirstChild.Value,
                                NameFactory.ad_SprawozdanieWiersz.Symbol, rowNode["Symbol"].FirstChild.Value)).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", rowNode["Kod"].FirstChild.Value));

                                rowToFill = DetailDataSourceList[Rb33.DDSL_ZOBOWIAZANIA_PODSUMOWANIE].DetailDataTable.Select(string.Format("{0}='{1}' AND {2} IS NULL",
                                NameFactory.ad_SprawozdanieWiersz.Kod, rowNode["Kod"].FirstChild.Value,
                                NameFactory.ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            }

                            if (rowToFill != null)
                            {
                                foreach (XmlNode cellNode in rowNode.ChildNodes)
                                {
                                    if (cellNode.FirstChild != null)
                                    {
                                        switch (cellNode.Name)
                                        {
                                            #region
                                            case "P":
                                                // An imported value overwrites the row and triggers
                                                // the Y-row recalculation.
                                                rowToFill[NameFactory.sb_Rb33d22.P] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "K":
                                                rowToFill[NameFactory.sb_Rb33d22.K] = XmlConvert.ToDecimal(cellNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (cellNode.HasChildNodes)
                                                {
                                                    rowToFill[NameFactory.sb_Rb33d22.UwagaJST] = cellNode.FirstChild.Value.ToString();
                                                }
                                                break;
                                                #endregion
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (rowNode["Symbol"].InnerText != string.Empty)
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} {1} zaimportowany.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));
                                    else
                                        logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", rowNode["Kod"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                if (rowNode["Symbol"].InnerText != string.Empty)
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", rowNode["Kod"].FirstChild.Value, rowNode["Symbol"].FirstChild.Value));
                                else
                                    logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", rowNode["Kod"].FirstChild.Value));
                            }
                        }
                    }

                    logger.LogEvent(LogEventType.success, "Sekcja zobowiązania podsumowanie zaimportowana.");
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The underlying message appears only in the log.
                logger.LogEvent(LogEventType.error, string.Format("Wystąpił problem w trakcie importu sprawozdania. ({0})", ex.Message));
                // The new exception carries only a fixed message, so callers cannot tell from it
                // which section or value failed.
                throw new ImportXMLException("Wystąpił problem w trakcie importu sprawozdania.");
            }
        }
    }
}
