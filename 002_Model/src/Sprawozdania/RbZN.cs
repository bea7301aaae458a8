/*
 * Models one report of this type as a header row plus two detail tables, each holding sixteen
 * amount columns per row symbol, together with its validation, aggregation, deletion and XML
 * exchange. The constructor creates both detail sources in the order that matches
 * DDSL_TYTULY_DLUZNE and DDSL_NALEZNOSCI, zeroes fresh template rows, and only then attaches the
 * RowChanged handlers. Every later edit goes through a handler that detaches itself, recomputes
 * the derived amounts of each row and the fixed subtotal rows, and reattaches. Validation rejects
 * a second report for the same type, period, unit, dispenser and task type. The Symbol column
 * serves as the row key in recalculation, aggregation and import.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using Velletec.Library.DbWrapper;
using Model.Common;
using Model.Administracja;
using System.Linq;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Extends the dispenser report base with a task type held in the header row; together with the
    /// inherited DysponentDotacjiID it takes part in the duplicate checks in WeryfikujDane and
    /// SprawdzDysponenta, in the aggregation query and in automatic report creation.
    /// </summary>
    public class RbZN : SprawozdanieDysponent
    {
        /// <summary>
        /// Index of the first detail source in DetailDataSourceList. It holds only because the
        /// constructor adds that source first. The recalculation methods index the list with the
        /// literals 0 and 1 rather than these constants, so reordering the sources means changing
        /// both places.
        /// </summary>
        public const int DDSL_TYTULY_DLUZNE = 0;
        /// <summary>
        /// Index of the second detail source; valid only because the constructor adds it second,
        /// right after the source behind DDSL_TYTULY_DLUZNE.
        /// </summary>
        public const int DDSL_NALEZNOSCI = 1;

        #region pola prywatne dla slownikow
        /// <summary>
        /// Dictionary views stay null until WykonajPoZaladowaniuObiektu fills them, so any reader
        /// that runs before the object has loaded sees null.
        /// </summary>
        private DataView _rodzajInstrumentu;
        private DataView _waluta;
        private DataView _czyUjeto;
        #endregion pola prywatne dla slownikow

        #region Dostępne obiekty słownikowe
        /// <summary>
        /// Exposes the dictionary view that WykonajPoZaladowaniuObiektu loads as of
        /// StanSlownikaNaDzien. It returns null before that method has run.
        /// </summary>
        public DataView RodzajInstrumentu
        {
            get { return _rodzajInstrumentu; }
        }

        /// <summary>
        /// Dictionary view loaded under SlownikHelper.Kod.symbolWaluty; null until the object has
        /// loaded.
        /// </summary>
        public DataView Waluta
        {
            get { return _waluta; }
        }

        /// <summary>
        /// Dictionary view loaded under SlownikHelper.Kod.czyUjeto; null until the object has
        /// loaded.
        /// </summary>
        public DataView CzyUjeto
        {
            get { return _czyUjeto; }
        }
        #endregion

        #region Implementacja IObiektPodlegajacyWeryfikacji

        /// <summary>
        /// Guid typu obiektu używanego w procesie weryfikacji
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                // Resolves the dictionary position with code "rbZN" among the objects subject to
                // verification, using the dictionary state as of StanSlownikaNaDzien. A different
                // date can therefore resolve to a different position.
                return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rbZN");
            }
        }
        #endregion

        #region Right-Hand parameters definition
        /// <summary>
        /// Id rodzaju zadania
        /// </summary>
        public object RodzajZadaniaID
        {
            get
            {
                // Returns the raw column value, which can be a Guid, DBNull, or any other value
                // the setter stored.
                return this.Row["spr_RodzajZadania_slo_ID"];
            }
            set
            {
                // Clears the earlier error for this column before storing, so a valid value
                // removes a message left by an earlier invalid one.
                this.ErrorList.ClearErrorForProperty("spr_RodzajZadania_slo_ID");
                // The value is stored even when it is invalid; the check below only records an
                // error against the column name and does not undo the assignment.
                this.Row["spr_RodzajZadania_slo_ID"] = value;
                // Only a Guid or DBNull passes. For example, a string id is stored but flagged
                // with "Pozycja nie istnieje na liście!".
                if (!(value is Guid) && value != DBNull.Value)
                {
                    this.ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "spr_RodzajZadania_slo_ID"));
                }
            }
        }

        /// <summary>
        /// Constant false: this report type does not offer a selectable task type through this
        /// flag.
        /// </summary>
        public bool DostepnyRodzajZadania
        {
            get { return false; }
        }

        /// <summary>
        /// Sprawdzenie czy wymuszana jest wyłączna konsolidacja sprawozdania w konfiguracji pakietu 
        /// </summary>
        public override bool CzyKonfiuguracjaWymuszaWylacznaAgregacje
        {
            // Constant false: the package configuration never forces this report type into
            // aggregation only.
            get { return false; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// The parameterless form creates a report under a fresh random Guid with default
        /// parameters.
        /// </summary>
        public RbZN() : this(Guid.NewGuid()) { }

        /// <summary>
        /// Delegates to the full constructor with a new default SprawozdanieParameters.
        /// </summary>
        public RbZN(Guid id) : this(id, new SprawozdanieParameters()) { }

        /// <summary>
        /// Builds the report in a fixed order: report type, creators, the first detail source with
        /// its column setup, the second detail source, and the RowChanged handlers last. Attaching
        /// the handlers last means that zeroing template rows here triggers no recalculation or
        /// verification.
        /// </summary>
        public RbZN(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // When no type was loaded, the type falls back to the dictionary position "Rb-ZN".
            // That lookup uses SlownikHelper.GetInstance() without a date, unlike the dated
            // lookups elsewhere in the class.
            if (TypSpr == DBNull.Value)
            {
                TypSpr = Model.Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.sprawozdania, "Rb-ZN");
            }
            // The cast requires TypSpr to be a Guid at this point, which the fallback above
            // ensures when it was DBNull.
            DodajKreatory((Guid)TypSpr);

            //Inicjalizacja wlasnych tabel detalowych
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZNtd(), _sprParameters));
            // The constant index 0 points at this source only if the list was empty before the Add
            // above. The distinct table name matters later, because StworzRelacje adds both tables
            // to one DataSet, and a DataSet does not accept two tables with the same name.
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.TableName = "Rb-ZN_TytulyDluzne";
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol] as DataColumn).ReadOnly = true;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis] as DataColumn).ReadOnly = true;

            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.Z] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KO] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KFP] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KG1] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KG2] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KG3] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KG4] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KBC] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KBK] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KIF] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KPN] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KGD] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.KIN] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.ZO] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.ZSE] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.ZPZ] as DataColumn).DefaultValue = 0;


            // Template rows that are flagged Nowy = 1 and are still Unchanged get explicit zeros.
            // Unlike the defaults, these writes move the rows to Modified, so the zeros are saved
            // with the report. The Nowy column must hold a number, because Convert.ToInt32 cannot
            // convert DBNull.
            foreach (DataRow dr in DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dr["Nowy"]) == 1
                    && dr.RowState == DataRowState.Unchanged)
                {
                    //Utawieniwanie domyślnych wartości po dodaniu nowego wiersza
                    dr[DBWrapper.NameFactory.sb_RbZNtd.Z] = 0;
                    // The same sixteen columns are zeroed as received a default above. A column
                    // added to one list but not the other would leave new rows and template rows
                    // with different starting values.
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KO] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KFP] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KG1] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KG2] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KG3] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KG4] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KBC] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KBK] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KIF] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KPN] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KGD] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.KIN] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.ZO] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.ZSE] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNtd.ZPZ] = 0;
                }
            }

            // The second source lands at index 1, matching DDSL_NALEZNOSCI. It gets a different
            // table name, and its own read-only label columns and zero defaults, in the same
            // pattern as the first table.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRbZNna(), _sprParameters));
            DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.TableName = "Rb-ZN_Naleznosci";
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol] as DataColumn).ReadOnly = true;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis] as DataColumn).ReadOnly = true;

            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.N] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KO] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KFP] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KG1] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KG2] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KG3] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KG4] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KBC] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KBK] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KIF] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KPN] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KGD] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.KIN] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.ZO] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.ZSE] as DataColumn).DefaultValue = 0;
            (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.ZPZ] as DataColumn).DefaultValue = 0;

            // The same template-row zeroing as for the first table. It uses the N column in place
            // of Z, and the column names from sb_RbZNna.
            foreach (DataRow dr in DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dr["Nowy"]) == 1
                    && dr.RowState == DataRowState.Unchanged)
                {
                    //Utawieniwanie domyślnych wartości po dodaniu nowego wiersza
                    dr[DBWrapper.NameFactory.sb_RbZNna.N] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KO] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KFP] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KG1] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KG2] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KG3] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KG4] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KBC] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KBK] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KIF] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KPN] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KGD] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.KIN] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.ZO] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.ZSE] = 0;
                    dr[DBWrapper.NameFactory.sb_RbZNna.ZPZ] = 0;
                }
            }

            // Handlers are attached only once both tables are prepared. Each attach must be
            // matched by UsunZdarzeniaTabel, otherwise a second attach would run each handler
            // twice per change.
            PodepnijZdarzeniaTabel();
        }
        #endregion

        #region Publiczne metody obiektu
        /// <summary>
        /// Zdarzenie PrzedPierwszaWeryfikacją,
        /// Pobiera i przekazuje pomocnicze tabele z bazy danych
        /// do procesu weryfikacji wchodzącego w skład tego sprawozdania
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            // Finds the ids of the related Rb-27s, Rb-NDS and Rb-UZ reports for the same unit and
            // period. The Rb-NDS lookup is made without the Jednostkowe argument. A result that is
            // not a Guid means that report was not found, and its tables are simply not
            // registered.
            object spr = PodajIDSprawozdania((Guid)JstConstId, "Rb-27s", Okres, Jednostkowe);
            object nds = PodajIDSprawozdania((Guid)JstConstId, "Rb-NDS", Okres);
            object uz = PodajIDSprawozdania((Guid)JstConstId, "Rb-UZ", Okres, Jednostkowe);
            if (spr is Guid)
            {
                // Loads the related report in full only to reach its detail tables. Each table is
                // registered under its own TableName, so verification rules can address it by that
                // name.
                Rb27s Rb27S = new Rb27s((Guid)spr);
                foreach (DBWrapper.Sprawozdania.DetailDataSource detailDataSource in Rb27S.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detailDataSource.DetailDataTable, detailDataSource.DetailDataTable.TableName);
                }
            }
            if (nds is Guid)
            {
                // Same registration for Rb-NDS: every detail table of the loaded report is handed
                // to the verifier under its table name.
                RbNDS RbNDS = new RbNDS((Guid)nds);
                foreach (DBWrapper.Sprawozdania.DetailDataSource detailDataSource in RbNDS.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detailDataSource.DetailDataTable, detailDataSource.DetailDataTable.TableName);
                }
            }

            if (uz is Guid)
            {
                // Same registration for Rb-UZ. When the same table name is registered from more
                // than one report, the outcome depends on RejestrujTabele.
                RbUZ RbUZ = new RbUZ((Guid)uz);
                foreach (DBWrapper.Sprawozdania.DetailDataSource detailDataSource in RbUZ.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(detailDataSource.DetailDataTable, detailDataSource.DetailDataTable.TableName);
                }
            }

            DBWrapper.Administracja.DBDanaKontrolna dbDanaKontrolna = new DBWrapper.Administracja.DBDanaKontrolna();
            // Turns the period dictionary position into its code. That code, together with the
            // year, selects the control data below. Okres.OkresSpr must hold a Guid for the cast.
            object okres = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Okres.OkresSpr).Kod;

            // Looks up the control data of this unit for the year and period code. When it returns
            // a Guid, its position table is registered too; any other result is skipped silently.
            object danaKontrolnaID = dbDanaKontrolna.PodajGuidDanejKontrolnejDlaJSTWgOkresu((Guid)JstConstId,
                Convert.ToInt32(Okres.Rok), Convert.ToString(okres));
            if (danaKontrolnaID is Guid)
            {
                Administracja.DanaKontrolna dk = new Administracja.DanaKontrolna(((Guid)danaKontrolnaID));
                _weryfikator.RejestrujTabele(dk.PozycjeDataTable, dk.PozycjeDataTable.TableName);
            }
        }
        

        #endregion

        #region Metody wirtualne

        /// <summary>
        /// Resets every amount in both tables to zero. The base reset runs first. The handlers are
        /// detached for the duration, so the thirty-two writes per row cause no recalculation or
        /// verification. Since every component becomes 0, the derived columns and subtotal rows are
        /// consistent without recomputing.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            base.WyzerujDaneSprawozdania();
            // Detaching before the loops matters because each single cell write would otherwise
            // raise RowChanged and recompute the whole table.
            UsunZdarzeniaTabel();

            //=================================
            // Tytuly dluzne
            //=================================
            foreach (DataRow dr in DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Rows)
            {
                // Zeroes all sixteen amount columns of each row, including the derived ones and
                // the subtotal rows.
                dr[DBWrapper.NameFactory.sb_RbZNtd.Z] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KO] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KFP] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KG1] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KG2] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KG3] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KG4] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KBC] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KBK] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KIF] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KPN] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KGD] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.KIN] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.ZO] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.ZSE] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNtd.ZPZ] = 0;
            }

            //=================================
            // Naleznosci
            //=================================
            foreach (DataRow dr in DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Rows)
            {
                // Same zeroing for the second table, with N in place of Z.
                dr[DBWrapper.NameFactory.sb_RbZNna.N] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KO] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KFP] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KG1] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KG2] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KG3] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KG4] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KBC] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KBK] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KIF] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KPN] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KGD] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.KIN] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.ZO] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.ZSE] = 0;
                dr[DBWrapper.NameFactory.sb_RbZNna.ZPZ] = 0;
            }
            // Reattaches the handlers so that edits made after the reset recalculate again.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Appends the task type name to the base package description when one is set. For example,
        /// a base text "X" and a task type named "T" give "X   RZ:T". A stored value that is
        /// neither a Guid nor DBNull makes the cast throw.
        /// </summary>
        public override string PodajInfoDoPaczki()
        {
            if (RodzajZadaniaID != DBNull.Value)
            {
                return base.PodajInfoDoPaczki() + "   RZ:" +
SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)RodzajZadaniaID).Nazwa;
            }
            else
                return base.PodajInfoDoPaczki();
        }

        /// <summary>
        /// Uzupełnia dane sprawozdania potrzebne przy automatycznym tworzeniu sprawozdań
        /// </summary>
        /// <param name="stanNa"></param>
        /// <param name="jst_ID"></param>
        /// <param name="drJednostka"></param>
        /// <param name="sp"></param>
        /// <param name="force"></param>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {

            // DataView.Find searches the Sort key, so the view must be sorted by unit ID before
            // the lookup. When the dispenser from the parameters is not in the view, the method
            // returns without creating anything.
            DysponenciDataView.Sort = DBWrapper.NameFactory.ad_Jednostka.ID;
            if (DysponenciDataView.Find(sp.DysponentDotacji_jst_ID) == -1)
                return;
            // For licences other than JO, a report is created for the unit whenever the dispenser
            // check above passes. For JO, it is created only when it carries forward a report from
            // the previous period.
            if (Model.Common.Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO)
            {
                // JstId is assigned before Jednostka is read. Units that are JO and lack the
                // reporting-unit attribute are skipped after this assignment.
                JstId = drJednostka[DBWrapper.NameFactory.ad_Jednostka.ID];
                if(Jednostka.CzyJO && !Jednostka.CzyPosiadaAtrybutJednostkaSprawozdawacza)
                    return;
                // Header values come straight from the parameters. The RodzajZadaniaID setter
                // records an error if the task type is neither a Guid nor DBNull.
                DysponentDotacjiID = sp.DysponentDotacji_jst_ID;
                RodzajZadaniaID = sp.RodzajZadania_slo_ID;
                // WeakValidation set to true makes WeryfikujStatusy in this class return true at
                // once, so status checks do not block this automatic save. The flag is reset
                // straight after.
                WeakValidation = true;
                ZapiszDane();
                WeakValidation = false;

                // Runs only when the first save left no errors. The report is then fetched again
                // with action Podaj and marked as confirmed through the subsystem helper. After
                // that it is saved a second time, again with weak validation.
                if (ErrorList.Count == 0)
                {
                    Sprawozdanie spr = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, ID,
                               (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);
                    SubSystemFactory.Concrete.MakeSprawozdanieHelper(spr).UstawPotwierdzenie();
                    spr.WeakValidation = true;
                    spr.ZapiszDane();
                    spr.WeakValidation = false;
                }
                //do Rb-ZN dodawane jeśli dodawane jest Rb-27, Rb-NDS lub Rb-UZ
            }
            else // Licencja.Instance.TypJednostki == LicencjaTypJednostki.JO
            {
                // The report is created only when one exists for the previous period and none yet
                // exists for the current period. Both checks use the same type, unit flag, unit,
                // dispenser and task type. This branch neither checks ErrorList nor sets
                // confirmation before the second save.
                if (new Sprawozdanie().
                    CzySprawozdanieIstnieje((Guid)sp.TypSprawozdania_slo_ID, sp.CzySprawozdanieJednostkowe,
                    new DBWrapper.Sprawozdania.DBOkres().PodajGuidPoprzedniegoOkresu((Guid)OkresId), (Guid)drJednostka[DBWrapper.NameFactory.ad_Jednostka.ID],
                    (Guid)sp.DysponentDotacji_jst_ID, sp.RodzajZadania_slo_ID) && 
                    !new Sprawozdanie().
                    CzySprawozdanieIstnieje((Guid)sp.TypSprawozdania_slo_ID, sp.CzySprawozdanieJednostkowe,
                    (Guid)OkresId, (Guid)drJednostka[DBWrapper.NameFactory.ad_Jednostka.ID],
                    (Guid)sp.DysponentDotacji_jst_ID, sp.RodzajZadania_slo_ID))
                {
                    // From here the JO branch repeats the steps of the other branch: set the unit,
                    // skip JO units without the attribute, fill the header and save weakly twice.
                    JstId = drJednostka[DBWrapper.NameFactory.ad_Jednostka.ID];
                    if (Jednostka.CzyJO && !Jednostka.CzyPosiadaAtrybutJednostkaSprawozdawacza)
                        return;
                    DysponentDotacjiID = sp.DysponentDotacji_jst_ID;
                    RodzajZadaniaID = sp.RodzajZadania_slo_ID;                 
                    WeakValidation = true;
                    ZapiszDane();
                    WeakValidation = false;
                    // Fetches the just-saved report by ID with action Podaj and saves it again
                    // under weak validation, without the confirmation step used in the non-JO
                    // branch.
                    Sprawozdanie spr = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, ID, 
                        (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);
                    spr.WeakValidation = true;
                    spr.ZapiszDane();
                    spr.WeakValidation = false;
                }
            }
        }

        /// <summary>
        /// Sprawdza czy istnieje juz sprawozdanie dla wybranej pary (Rb_ZN - DysponentDotacji). Jeśli tak to wyświetla błąd.
        /// </summary>
        /// <param name="DysponentDotID">OD Dysponenta dotacji</param>
        public void SprawdzDysponenta(Guid DysponentDotID)
        {
            // Checks for a report of the same type, unit flag, period and unit with the given
            // dispenser, passing this report's ID and ConstId. The task type slot is passed as
            // null. A match only raises a dialog; nothing is added to ErrorList, so saving is not
            // blocked here.
            if (new DBWrapper.Sprawozdania.DBSprawozdanie().
                CzySprawozdanieIstnieje((Guid)TypSpr, (bool)Jednostkowe, (Guid)OkresId, (Guid)JstConstId, this.ID, this.ConstId,
                null, null, null,null, DysponentDotID, null))
            {
                onDomainDialog("Sprawozdanie dla podanego dysponenta dotacji już istnieje!",
            DomainDialog.MessageType.error);
            }
        }

        /// <summary>
        /// Metoda dostępna z zewnątrz (klasa Agregator) do pobierania listy sprawozdań JO poddhających agregacji
        /// </summary>
        /// <param name="typ">Typ zapytania. Metoda udostępnia możliwość wykonania trzech różnych zapytań.</param>
        /// <returns></returns>
        protected override object AgrSprawozdaniaJODoAgregacji(DBWrapper.Sprawozdania.DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania typ)
        {
            // Passes the dispenser and task type alongside the type, unit and period to the shared
            // query, so the JO reports selected also depend on this report's pair. The casts
            // require TypSpr, JstId and OkresId to hold Guids.
            return new DBWrapper.Sprawozdania.DBSprawozdanie().SprawozdaniaJODoAgregacji(typ, (Guid)this.TypSpr, (Guid)this.JstId, (Guid)this.OkresId, this.DysponentDotacjiID, this.RodzajZadaniaID);
        }

        /// <summary>
        /// Zwraca listę kolumn tworzących klucz dla pojedynczego typu tabeli detalowej (poprzez indeks w liscie DetailDataTableList),
        /// które to kolumny pozwolą na identyfikację unikalnego wiersza (typu Row w tabeli Type.GetType )
        /// </summary>
        /// <param name="tableIndex">Index tabeli w liście detali</param>
        /// <returns>Listę kolumn tworzących klucz dla pojedynczego typu tabeli detalowej</returns>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            // Both detail tables use the row Symbol alone as their logical key. For example, a row
            // E2 is matched to row E2 in another report of this type.
            ArrayList lista = new ArrayList();
            switch (tableIndex)
            {
                case DDSL_TYTULY_DLUZNE:
                    lista.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case DDSL_NALEZNOSCI:
                    lista.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                // Any other index returns an empty list, the same result as the freshly created
                // list.
                default:
                    lista = new ArrayList();
                    break;
            }
            return lista;
        }

        /// <summary>
        /// The grouping column for each table is given as a literal name, not through NameFactory.
        /// The literal must match the table's row-reference column, or grouping will find no
        /// column.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList columns;
            switch (tableIndex)
            {
                case DDSL_TYTULY_DLUZNE:
                    // Rows from different reports are grouped by their row-reference column, so
                    // all rows for the same template line merge into one.
                    columns = new ArrayList(new string[] { "rbzntd_sw_ID" });
                    break;
                case DDSL_NALEZNOSCI:
                    columns = new ArrayList(new string[] { "rbznna_sw_ID" });
                    break;
                default:
                    columns = new ArrayList();
                    break;
            }
            return columns;
        }

        /// <summary>
        /// Lists the columns summed during aggregation: all sixteen amounts of each table, in the
        /// same order as the recalculation and export. The names are literals, so a column renamed
        /// in NameFactory must also be renamed here.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList columns;
            switch (tableIndex)
            {
                case DDSL_TYTULY_DLUZNE:
                    // Derived columns such as KFP, KO, ZO and Z are summed directly too. Because
                    // each is a plain sum of components, the sum of the derived values equals the
                    // derived value of the summed components.
                    columns = new ArrayList(new string[] {
                        "rbzntd_Z",
                        "rbzntd_KO",
                        "rbzntd_KFP", 
                        "rbzntd_KG1",
                        "rbzntd_KG2",
                        "rbzntd_KG3",
                        "rbzntd_KG4",
                        "rbzntd_KBC",
                        "rbzntd_KBK",
                        "rbzntd_KIF",
                        "rbzntd_KPN",
                        "rbzntd_KGD",
                        "rbzntd_KIN",
                        "rbzntd_ZO",
                        "rbzntd_ZSE",
                        "rbzntd_ZPZ"
                    });
                    break;
                case DDSL_NALEZNOSCI:
                    // The second table sums N in place of Z; the other fifteen names differ only
                    // by their prefix.
                    columns = new ArrayList(new string[] {
                        "rbznna_N",
                        "rbznna_KO",
                        "rbznna_KFP", 
                        "rbznna_KG1",
                        "rbznna_KG2",
                        "rbznna_KG3",
                        "rbznna_KG4",
                        "rbznna_KBC",
                        "rbznna_KBK",
                        "rbznna_KIF",
                        "rbznna_KPN",
                        "rbznna_KGD",
                        "rbznna_KIN",
                        "rbznna_ZO",
                        "rbznna_ZSE",
                        "rbznna_ZPZ"
                    });
                    break;
                default:
                    columns = new ArrayList();
                    break;
            }
            return columns;
        }

        /// <summary>
        /// Subscribes one handler per table; each handler recomputes only its own table.
        /// Subscribing twice without an unsubscribe in between would make each change run the
        /// handler twice.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.RowChanged +=
                new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.RowChanged +=
                new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
        }

        /// <summary>
        /// Removing with a new delegate instance works, because delegates compare equal when they
        /// point at the same method on the same object.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.RowChanged -=
                new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.RowChanged -=
                new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
        }
        #endregion

        #region Metody prywatne

        /// <summary>
        /// Handles edits of the first table. It detaches both handlers first, so the many cell
        /// writes made by the recalculation raise no nested RowChanged calls, and it reattaches at
        /// the end. Only Add and Change start work; deletes, commits and rollbacks pass straight
        /// through.
        /// </summary>
        private void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add ||
                e.Action == DataRowAction.Change)
            {
                // The changed row is handled first, then all rows and subtotals of the table are
                // recomputed, and verification starts last, so it sees the updated totals.
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaTytulowDluznych();
                // Verification is started asynchronously only when online verification is enabled.
                // Otherwise edits only recalculate.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    //wymuszenie weryfikacji w trybie asynchronicznym
                    if (e.Action == DataRowAction.Change ||
                        e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            // Reattaching in the same handler restores the subscription that was removed at its
            // start.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Same flow for the second table: detach, handle the changed row, recompute the second
        /// table and its subtotal rows, optionally start verification, reattach.
        /// </summary>
        private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add ||
                e.Action == DataRowAction.Change)
            {
                // The changed row is handled before _przeliczPolaWyliczenioweDlaNaleznosci
                // recomputes every row of the table.
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaNaleznosci();
                if (Weryfikator.WeryfikacjaOnline)
                {
                    //wymuszenie weryfikacji w trybie asynchronicznym
                    if (e.Action == DataRowAction.Change ||
                        e.Action == DataRowAction.Add)
                    {
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// _przeliczPolaWyliczenioweDlaTytulowDluznych
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaTytulowDluznych()
        {
            #region Tytuly dluzne
            // A read-only document keeps its stored amounts; no derived values or subtotals are
            // rewritten.
            if (DokumentReadOnly) return;
            // The per-row formulas run first over every row, then three subtotal steps overwrite
            // the E2 and E4 rows with sums of their subrows. The order inside the loop matters,
            // because KO uses the KFP computed just before and Z uses both KO and ZO.
            foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                // KFP is the sum of KG1 to KG4. For example, KG1 = 1, KG2 = 2, KG3 = 3 and KG4 = 4
                // gives KFP = 10.
                dr[DBWrapper.NameFactory.sb_RbZNtd.KFP] = _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG1]) +
                _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG2]) + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG3]) +
                _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG4]);

                // KO is the fresh KFP plus KBC, KBK, KIF, KPN, KGD and KIN. With KFP = 10, KBC = 5
                // and the others 0, KO = 15.
                dr[DBWrapper.NameFactory.sb_RbZNtd.KO] = _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KFP])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KBC]) + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KBK])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KIF]) + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KPN])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KGD]) + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KIN]);

                // ZO is ZSE plus ZPZ. For example, ZSE = 7 and ZPZ = 3 give ZO = 10.
                dr[DBWrapper.NameFactory.sb_RbZNtd.ZO] = _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.ZSE])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.ZPZ]);

                // Z is KO plus ZO, both computed just above. Continuing the example, 15 + 10 = 25.
                dr[DBWrapper.NameFactory.sb_RbZNtd.Z] = _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KO])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.ZO]);


            }//foreach

            // Accumulators for the E2 subtotal, one per amount column, all starting at 0.
            decimal Z_e21 = 0;
            decimal KO_e21 = 0;
            decimal KFP_e21 = 0;
            decimal KG1_e21 = 0;
            decimal KG2_e21 = 0;
            decimal KG3_e21 = 0;
            decimal KG4_e21 = 0;
            decimal KBC_e21 = 0;
            decimal KBK_e21 = 0;
            decimal KIF_e21 = 0;
            decimal KPN_e21 = 0;
            decimal KGD_e21 = 0;
            decimal KIN_e21 = 0;
            decimal ZO_e21 = 0;
            decimal ZSE_e21 = 0;
            decimal ZPZ_e21 = 0;
            // Sums each amount over the rows with symbol E2.1 or E2.2. Those rows already hold
            // their recomputed derived values, so the subtotal's KFP, KO, ZO and Z agree with its
            // own components.
            foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                if (dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E2.1" ||
                    dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E2.2")
                {
                    Z_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.Z]);
                    KO_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KO]);
                    KFP_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KFP]);
                    KG1_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG1]);
                    KG2_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG2]);
                    KG3_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG3]);
                    KG4_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG4]);
                    KBC_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KBC]);
                    KBK_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KBK]);
                    KIF_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KIF]);
                    KPN_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KPN]);
                    KGD_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KGD]);
                    KIN_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KIN]);
                    ZO_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.ZO]);
                    ZSE_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.ZSE]);
                    ZPZ_e21 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.ZPZ]);
                }
            }
            // Exactly the row with symbol E2 receives the totals. The template must contain such a
            // row, because indexing the first element of an empty Select result throws.
            DataRow[] drs1 = DetailDataSourceList[0].DetailDataTable.Select(
                    string.Format("{0} = 'E2'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol));
            DataRow dr_e21 = drs1[0];
            // Overwrites all sixteen amounts of E2, including whatever the per-row formulas wrote
            // there moments earlier. For example, E2.1 with Z = 25 and E2.2 with Z = 5 leave E2
            // with Z = 30.
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.Z] = Z_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KO] = KO_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KFP] = KFP_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KG1] = KG1_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KG2] = KG2_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KG3] = KG3_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KG4] = KG4_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KBC] = KBC_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KBK] = KBK_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KIF] = KIF_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KPN] = KPN_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KGD] = KGD_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.KIN] = KIN_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.ZO] = ZO_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.ZSE] = ZSE_e21;
            dr_e21[DBWrapper.NameFactory.sb_RbZNtd.ZPZ] = ZPZ_e21;

            // Accumulators for the E4 subtotal, filled from rows E4.1 and E4.2 in the loop below.
            decimal Z_e41 = 0;
            decimal KO_e41 = 0;
            decimal KFP_e41 = 0;
            decimal KG1_e41 = 0;
            decimal KG2_e41 = 0;
            decimal KG3_e41 = 0;
            decimal KG4_e41 = 0;
            decimal KBC_e41 = 0;
            decimal KBK_e41 = 0;
            decimal KIF_e41 = 0;
            decimal KPN_e41 = 0;
            decimal KGD_e41 = 0;
            decimal KIN_e41 = 0;
            decimal ZO_e41 = 0;
            decimal ZSE_e41 = 0;
            decimal ZPZ_e41 = 0;
            // Only rows E4.1 and E4.2 count. For example, KO = 100 and KO = 50 give E4 a KO of
            // 150.
            foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                if (dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E4.1" ||
                    dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "E4.2")
                {
                    Z_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.Z]);
                    KO_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KO]);
                    KFP_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KFP]);
                    KG1_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG1]);
                    KG2_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG2]);
                    KG3_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG3]);
                    KG4_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KG4]);
                    KBC_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KBC]);
                    KBK_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KBK]);
                    KIF_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KIF]);
                    KPN_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KPN]);
                    KGD_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KGD]);
                    KIN_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.KIN]);
                    ZO_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.ZO]);
                    ZSE_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.ZSE]);
                    ZPZ_e41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNtd.ZPZ]);
                }
            }
            // The E4 row must exist in the template; otherwise the index into the empty result
            // throws before any E4 total is written.
            DataRow[] drs2 = DetailDataSourceList[0].DetailDataTable.Select(
                    string.Format("{0} = 'E4'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol));
            DataRow dr_e41 = drs2[0];
            // All sixteen E4 amounts are replaced by the subtotals, in the same column order as
            // E2.
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.Z] = Z_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KO] = KO_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KFP] = KFP_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KG1] = KG1_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KG2] = KG2_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KG3] = KG3_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KG4] = KG4_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KBC] = KBC_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KBK] = KBK_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KIF] = KIF_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KPN] = KPN_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KGD] = KGD_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.KIN] = KIN_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.ZO] = ZO_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.ZSE] = ZSE_e41;
            dr_e41[DBWrapper.NameFactory.sb_RbZNtd.ZPZ] = ZPZ_e41;
            #endregion
        }

        /// <summary>
        /// Same scheme for the second table: per-row formulas first, then the subtotal rows N3, N4
        /// and N5 are overwritten with the sums of their subrows.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaNaleznosci()
        {
            #region Naleznosci
            // A read-only document is left untouched here as well.
            if (DokumentReadOnly) return;
            foreach (DataRow dr in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                // KFP is again KG1 to KG4 summed per row. KO, ZO and N below depend on it, in the
                // same order as in the first table.
                dr[DBWrapper.NameFactory.sb_RbZNna.KFP] = _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG1])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG2]) + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG3])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG4]);

                // KO is the fresh KFP plus the six remaining K columns, exactly as in the first
                // table.
                dr[DBWrapper.NameFactory.sb_RbZNna.KO] = _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KFP])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KBC]) + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KBK])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KIF]) + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KPN])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KGD]) + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KIN]);

                // ZO is ZSE plus ZPZ.
                dr[DBWrapper.NameFactory.sb_RbZNna.ZO] = _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZSE])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZPZ]);

                // N takes the role Z has in the first table: KO plus ZO. For example, KO = 15 and
                // ZO = 10 give N = 25.
                dr[DBWrapper.NameFactory.sb_RbZNna.N] = _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KO])
                + _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZO]);


            }//foreach

            // Accumulators for the N3 subtotal. Unlike E2 and E4, this one draws from three
            // subrows.
            decimal N_n31 = 0;
            decimal KO_n31 = 0;
            decimal KFP_n31 = 0;
            decimal KG1_n31 = 0;
            decimal KG2_n31 = 0;
            decimal KG3_n31 = 0;
            decimal KG4_n31 = 0;
            decimal KBC_n31 = 0;
            decimal KBK_n31 = 0;
            decimal KIF_n31 = 0;
            decimal KPN_n31 = 0;
            decimal KGD_n31 = 0;
            decimal KIN_n31 = 0;
            decimal ZO_n31 = 0;
            decimal ZSE_n31 = 0;
            decimal ZPZ_n31 = 0;
            // Rows N3.1, N3.2 and N3.3 are summed. For example, N values of 10, 20 and 5 give N3
            // an N of 35.
            foreach (DataRow dr in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "N3.1" ||
                    dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "N3.2" ||
                    dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "N3.3")
                {
                    N_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.N]);
                    KO_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KO]);
                    KFP_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KFP]);
                    KG1_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG1]);
                    KG2_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG2]);
                    KG3_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG3]);
                    KG4_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG4]);
                    KBC_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KBC]);
                    KBK_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KBK]);
                    KIF_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KIF]);
                    KPN_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KPN]);
                    KGD_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KGD]);
                    KIN_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KIN]);
                    ZO_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZO]);
                    ZSE_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZSE]);
                    ZPZ_n31 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZPZ]);
                }
            }
            // Requires a row with symbol N3; an empty selection makes the first-element access
            // throw.
            DataRow[] drs1 = DetailDataSourceList[1].DetailDataTable.Select(
                    string.Format("{0} = 'N3'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol));
            DataRow dr_n31 = drs1[0];
            // Replaces all sixteen N3 amounts with the subtotals just accumulated.
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.N] = N_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KO] = KO_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KFP] = KFP_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KG1] = KG1_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KG2] = KG2_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KG3] = KG3_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KG4] = KG4_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KBC] = KBC_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KBK] = KBK_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KIF] = KIF_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KPN] = KPN_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KGD] = KGD_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.KIN] = KIN_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.ZO] = ZO_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.ZSE] = ZSE_n31;
            dr_n31[DBWrapper.NameFactory.sb_RbZNna.ZPZ] = ZPZ_n31;

            // Accumulators for the N4 subtotal, fed by two subrows.
            decimal N_n41 = 0;
            decimal KO_n41 = 0;
            decimal KFP_n41 = 0;
            decimal KG1_n41 = 0;
            decimal KG2_n41 = 0;
            decimal KG3_n41 = 0;
            decimal KG4_n41 = 0;
            decimal KBC_n41 = 0;
            decimal KBK_n41 = 0;
            decimal KIF_n41 = 0;
            decimal KPN_n41 = 0;
            decimal KGD_n41 = 0;
            decimal KIN_n41 = 0;
            decimal ZO_n41 = 0;
            decimal ZSE_n41 = 0;
            decimal ZPZ_n41 = 0;
            // Only N4.1 and N4.2 feed N4.
            foreach (DataRow dr in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "N4.1" ||
                    dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "N4.2")
                {
                    N_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.N]);
                    KO_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KO]);
                    KFP_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KFP]);
                    KG1_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG1]);
                    KG2_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG2]);
                    KG3_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG3]);
                    KG4_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG4]);
                    KBC_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KBC]);
                    KBK_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KBK]);
                    KIF_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KIF]);
                    KPN_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KPN]);
                    KGD_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KGD]);
                    KIN_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KIN]);
                    ZO_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZO]);
                    ZSE_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZSE]);
                    ZPZ_n41 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZPZ]);
                }
            }
            // Requires a row with symbol N4 in the second table.
            DataRow[] drs2 = DetailDataSourceList[1].DetailDataTable.Select(
                    string.Format("{0} = 'N4'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol));
            DataRow dr_n41 = drs2[0];
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.N] = N_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KO] = KO_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KFP] = KFP_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KG1] = KG1_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KG2] = KG2_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KG3] = KG3_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KG4] = KG4_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KBC] = KBC_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KBK] = KBK_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KIF] = KIF_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KPN] = KPN_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KGD] = KGD_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.KIN] = KIN_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.ZO] = ZO_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.ZSE] = ZSE_n41;
            dr_n41[DBWrapper.NameFactory.sb_RbZNna.ZPZ] = ZPZ_n41;

            // Accumulators for the N5 subtotal, fed by three subrows.
            decimal N_n51 = 0;
            decimal KO_n51 = 0;
            decimal KFP_n51 = 0;
            decimal KG1_n51 = 0;
            decimal KG2_n51 = 0;
            decimal KG3_n51 = 0;
            decimal KG4_n51 = 0;
            decimal KBC_n51 = 0;
            decimal KBK_n51 = 0;
            decimal KIF_n51 = 0;
            decimal KPN_n51 = 0;
            decimal KGD_n51 = 0;
            decimal KIN_n51 = 0;
            decimal ZO_n51 = 0;
            decimal ZSE_n51 = 0;
            decimal ZPZ_n51 = 0;
            // Rows N5.1, N5.2 and N5.3 are summed into N5.
            foreach (DataRow dr in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "N5.1" ||
                    dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "N5.2" ||
                    dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "N5.3")
                {
                    N_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.N]);
                    KO_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KO]);
                    KFP_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KFP]);
                    KG1_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG1]);
                    KG2_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG2]);
                    KG3_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG3]);
                    KG4_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KG4]);
                    KBC_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KBC]);
                    KBK_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KBK]);
                    KIF_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KIF]);
                    KPN_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KPN]);
                    KGD_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KGD]);
                    KIN_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.KIN]);
                    ZO_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZO]);
                    ZSE_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZSE]);
                    ZPZ_n51 += _convertToDecimal(dr[DBWrapper.NameFactory.sb_RbZNna.ZPZ]);
                }
            }
            // Requires a row with symbol N5. Its sixteen amounts are overwritten below, after the
            // N3 and N4 subtotals have been written.
            DataRow[] drs3 = DetailDataSourceList[1].DetailDataTable.Select(
                    string.Format("{0} = 'N5'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol));
            DataRow dr_n51 = drs3[0];
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.N] = N_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KO] = KO_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KFP] = KFP_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KG1] = KG1_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KG2] = KG2_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KG3] = KG3_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KG4] = KG4_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KBC] = KBC_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KBK] = KBK_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KIF] = KIF_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KPN] = KPN_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KGD] = KGD_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.KIN] = KIN_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.ZO] = ZO_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.ZSE] = ZSE_n51;
            dr_n51[DBWrapper.NameFactory.sb_RbZNna.ZPZ] = ZPZ_n51;
            #endregion
        }

        /// <summary>
        /// Na sztywno tworzy relacje pomiędzy tabelami detalowymi i nagłownego sprawozdania
        /// </summary>
        protected override void StworzRelacje()
        {
            // Builds the DataSet after the base step: the header table, then each detail table,
            // then one relation from the header ID to each detail table's spr_ID. Adding a
            // relation this way also creates the default constraints, so every detail spr_ID must
            // match a header ID.
            try
            {
                base.StworzRelacje();
                // A DataTable can belong to only one DataSet, and the names of these tables must
                // differ. The constructor sets those distinct names for the two detail tables.
                SprDataSet.Tables.Add(_sourceDataTable);
                foreach (DBWrapper.Sprawozdania.DetailDataSource detDataSource in this.DetailDataSourceList)
                {
                    SprDataSet.Tables.Add(detDataSource.DetailDataTable);
                }

                // Links the first detail table to the header through its spr_ID column.
                SprDataSet.Relations.Add(_sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNtd.spr_ID]);//Relacja na FKGuid

                // Links the second detail table to the header in the same way.
                SprDataSet.Relations.Add(_sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_RbZNna.spr_ID]);//Relacja na FKGuid

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// After the base load step, the three dictionary views are read as of StanSlownikaNaDzien.
        /// Until this runs, the public view properties return null.
        /// </summary>
        protected override void WykonajPoZaladowaniuObiektu()
        {
            base.WykonajPoZaladowaniuObiektu();
            //DataView inicjalizacja danych słownikowych
            _rodzajInstrumentu = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.rodzajInstrumentu);
            _waluta = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.symbolWaluty);
            _czyUjeto = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.czyUjeto);
        }
        #endregion Metody prywatne

        #region Pozostałe wymagane publiczne metody obiektu

        /// <summary>
        /// Metoda odpowiedzialna za sprawdzenie poprawności przechowywanych w obiecie danych.
        /// </summary>
        /// <returns>Zwraca <c>false</c> w przypadku, jeżeli w ErrorListi są obiekty należące do kolekcji</returns>
        public override bool WeryfikujDane()
        {
            // Clearing first means that only errors from this run remain. Base validation then
            // adds its own header errors before the checks of this class.
            this.ErrorList.Clear();
            //sprawdzenie danych podstawowych sprawozdania
            base.WeryfikujDane();

            // Repeats the setter's check, but records the error under the name "RodzajZadaniaID",
            // while the setter uses the column name spr_RodzajZadania_slo_ID.
            if (!(RodzajZadaniaID is Guid) && RodzajZadaniaID != DBNull.Value)
            {
                this.ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "RodzajZadaniaID"));
            }
            // The duplicate checks run only when both the dispenser and the unit hold Guids. With
            // a task type set, the check covers the dispenser and task type together; without one,
            // it covers the dispenser alone.
            if (DysponentDotacjiID is Guid && DysponentDotacjiID != DBNull.Value 
                && JstConstId is Guid && JstConstId != DBNull.Value)
            {
                if (RodzajZadaniaID is Guid && RodzajZadaniaID != DBNull.Value)
                {
                    // A match adds the same message twice, once under each property name, so both
                    // fields carry an error.
                    if (new DBWrapper.Sprawozdania.DBSprawozdanie().
                        CzySprawozdanieIstnieje((Guid)TypSpr, (bool)Jednostkowe, (Guid)OkresId, (Guid)JstConstId, this.ID, this.ConstId,
                        null, null, null, null, (Guid)DysponentDotacjiID, (Guid)RodzajZadaniaID))
                    {
                        this.ErrorList.Add(new Error("Sprawozdanie dla podanego dysponenta dotacji i rodzaju zadania już istnieje!", ErrorTypes.Error, "DysponentDotacjiID"));
                        this.ErrorList.Add(new Error("Sprawozdanie dla podanego dysponenta dotacji i rodzaju zadania już istnieje!", ErrorTypes.Error, "RodzajZadaniaID"));
                    }
                }
                else if (new DBWrapper.Sprawozdania.DBSprawozdanie().
                    CzySprawozdanieIstnieje((Guid)TypSpr, (bool)Jednostkowe, (Guid)OkresId, (Guid)JstConstId, this.ID, this.ConstId, 
                    null, null, null,null, (Guid)DysponentDotacjiID, null))
                {
                    // Without a task type, a report of the same type, period, unit and dispenser
                    // is treated as a duplicate.
                    this.ErrorList.Add(new Error("Sprawozdanie dla podanego dysponenta dotacji już istnieje!", ErrorTypes.Error, "DysponentDotacjiID"));
                }
            }
            // Status checks run without a dialog. Their return value is not used here; only the
            // entries they add to ErrorList affect the result below.
            WeryfikujStatusy(false);
            // Any error, from this class or the base, raises the error-list event, tells the user
            // that saving is not possible, and returns false.
            if (this.ErrorList.Count > 0)
            {
                this.onErrorListChanged(this, new ErrorListChangedEventArgs(this.ErrorList));
                this.PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Weryfikuje statusy na wierszach tabel detalowych
        /// default = true
        /// </summary>
        /// <returns>True jest ok</returns>
        public override bool WeryfikujStatusy()
        {
            // The parameterless form shows the dialog.
            return WeryfikujStatusy(true);
        }

        /// <summary>
        /// Wykonuje proces weryfikacji statusow sprawozdania
        /// </summary>
        /// <param name="showDialog">If true, the dialog will show</param>
        /// <returns></returns>
        public override bool WeryfikujStatusy(bool showDialog)
        {
            // Under WeakValidation the status check passes at once. UzupelnijDaneSprawozdania
            // relies on this during its automatic saves.
            if (WeakValidation)
                return true;
            // A failed base status check is returned as is, without any further checks here.
            if (!base.WeryfikujStatusy(showDialog))
                return false;

            int errorListCount = this.ErrorList.Count;
            if (this.ErrorList.Count > errorListCount)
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
        /// Deletes the report by id. The RbZN is built from the id before the rows are removed, so
        /// the change event carries the loaded object. The base delete receives the data wrappers
        /// of both detail tables, and the static change event is raised after the deletion.
        /// </summary>
        public static void Usun(Guid id)
        {
            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            args.ModifiedObject = new RbZN(id);
            args.ID = id;
            args.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            //===============================================================
            DBWrapper.Sprawozdania.DBRbZNtd dbRbZNtdW = new DBWrapper.Sprawozdania.DBRbZNtd();
            DBWrapper.Sprawozdania.DBRbZNna dbRbZNnaW = new DBWrapper.Sprawozdania.DBRbZNna();
            new DBWrapper.Sprawozdania.DBSprawozdanie().
                Usun(id, dbRbZNtdW, dbRbZNnaW);//kasowanie sprawozdania
            Sprawozdanie.OnDatabaseChangedStatic(args);
        }
        #endregion Pozostałe wymagane publiczne metody obiektu

        #region Eksport i import XML
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // Writes the report element, the signature id, the header and the aggregation data,
            // then one element per non-empty detail table. Every element opened here or in the
            // sections is closed before the writer is returned.
            xml.WriteStartElement("Rb-ZN");

            AddXmlIdForSignature(xml);

            EksportXMLNaglowekSprawozdania(xml);
            EksportXMLAgregacje(xml);
            // sekcja tytuły dłużne
            if(DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("TytulyDluzne");
                foreach(DataRow dr in DetailDataSourceList[DDSL_TYTULY_DLUZNE].DetailDataTable.Rows)
                {
                    // A row is written only when one of its sixteen amounts passes
                    // ObjectIsDecimalAndNotZero or its remark passes ObjectIsStringAndNotEmpty.
                    // When no row qualifies, the section element is still written, but empty.
                    if (this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.Z]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KO]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KFP]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KG1]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KG2]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KG3]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KG4]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KBC]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KBK]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KIF]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KPN]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KGD]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.KIN]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.ZO]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.ZSE]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNtd.ZPZ]) ||
                    this.ObjectIsStringAndNotEmpty(dr[DBWrapper.NameFactory.sb_RbZNtd.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        // Symbol goes first inside each Pozycja. ImportXMLSprawozdania reads the
                        // row symbol from the first child element, so this order has to stay.
                        EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.Z], "Z");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KO], "KO");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KFP], "KFP");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KG1], "KG1");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KG2], "KG2");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KG3], "KG3");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KG4], "KG4");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KBC], "KBC");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KBK], "KBK");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KIF], "KIF");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KPN], "KPN");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KGD], "KGD");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.KIN], "KIN");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.ZO], "ZO");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.ZSE], "ZSE");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.ZPZ], "ZPZ");
                        // The remark column UwagaJST is exported under the element name "Uwagi",
                        // the name the import switch looks for.
                        EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_RbZNtd.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }

                }
                // Closes the section element, which was opened only because the table had rows.
                xml.WriteEndElement();
            }
            // sekcja Naleznosci
            if (DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Rows.Count > 0)
            {
                // The second section follows the same rules: written only when the table has rows,
                // with one Pozycja per row that has a non-zero amount or a remark.
                xml.WriteStartElement("Naleznosci");
                foreach (DataRow dr in DetailDataSourceList[DDSL_NALEZNOSCI].DetailDataTable.Rows)
                {
                    if (this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.N]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KO]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KFP]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KG1]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KG2]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KG3]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KG4]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KBC]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KBK]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KIF]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KPN]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KGD]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.KIN]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.ZO]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.ZSE]) ||
                    this.ObjectIsDecimalAndNotZero(dr[DBWrapper.NameFactory.sb_RbZNna.ZPZ]) ||
                    this.ObjectIsStringAndNotEmpty(dr[DBWrapper.NameFactory.sb_RbZNna.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        // Again Symbol is the first child, as the import expects.
                        EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.N], "N");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KO], "KO");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KFP], "KFP");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KG1], "KG1");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KG2], "KG2");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KG3], "KG3");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KG4], "KG4");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KBC], "KBC");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KBK], "KBK");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KIF], "KIF");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KPN], "KPN");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KGD], "KGD");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.KIN], "KIN");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.ZO], "ZO");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.ZSE], "ZSE");
                        EksportXMLElementuTypuDecimal(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.ZPZ], "ZPZ");
                        EksportXMLElementuTypuString(ref xml, dr[DBWrapper.NameFactory.sb_RbZNna.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }

                }
                xml.WriteEndElement();
            }

            // Closes the report element opened at the start.
            xml.WriteEndElement();
            return xml;
        }

        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // Aggregation data is imported first, then each section. Each Pozycja is matched to an
            // existing row by the text of its first child, used as the symbol. Elements that match
            // no row are logged as errors and skipped, so import never adds rows.
            ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie, false);
            PowtarzajKlasyfikacje = false;
            if (xml["TytulyDluzne"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji tytyły dłużne.");
                foreach (XmlNode ndPozycja in xml["TytulyDluzne"].ChildNodes)
                {
                    if (ndPozycja.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                            logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", ndPozycja.FirstChild.FirstChild.Value));
                        // Single quotes in the symbol are doubled for the Select filter; for
                        // example A'B becomes 'A''B'. A missing text value becomes an empty
                        // string, which matches no row.
                        DataRow row = this.DetailDataSourceList[RbZN.DDSL_TYTULY_DLUZNE].DetailDataTable.
                            Select(string.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, (ndPozycja.FirstChild.FirstChild.Value ?? string.Empty).Replace("'", "''"))).FirstOrDefault();
                        if (row != null)
                        {
                            // Each child element sets the column of the same name. Names not
                            // listed, including Symbol itself, are ignored. XmlConvert.ToDecimal
                            // reads invariant-culture text and throws on anything else, which ends
                            // the import.
                            foreach (XmlNode ndKolumna in ndPozycja.ChildNodes)
                            {
                                if (ndKolumna.FirstChild != null)
                                {
                                    switch (ndKolumna.Name)
                                    {
                                        case "Z":
                                            // Each write raises RowChanged while the handlers are
                                            // attached, so derived columns and subtotals are
                                            // recomputed from the components. A later component
                                            // write can therefore replace an imported KFP, KO, ZO
                                            // or Z.
                                            row[DBWrapper.NameFactory.sb_RbZNtd.Z] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KO":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KO] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KFP":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KFP] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KG1":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KG1] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KG2":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KG2] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KG3":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KG3] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KG4":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KG4] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KBC":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KBC] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KBK":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KBK] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KIF":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KIF] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KPN":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KPN] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KGD":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KGD] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KIN":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.KIN] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "ZO":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.ZO] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "ZSE":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.ZSE] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "ZPZ":
                                            row[DBWrapper.NameFactory.sb_RbZNtd.ZPZ] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (ndKolumna.HasChildNodes)
                                                row[DBWrapper.NameFactory.sb_RbZNtd.UwagaJST] = ndKolumna.FirstChild.Value.ToString();
                                            break;
                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", ndPozycja.FirstChild.FirstChild.Value));
                        }
                        else
                            logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", ndPozycja.FirstChild.FirstChild.Value));

                    }
                }
                // Logged after the loop, even when some rows could not be matched.
                logger.LogEvent(LogEventType.success, "Sekcja tytuły dłużne zaimportowana.");
            }
            if (xml["Naleznosci"] != null)
            {
                // The second section is imported the same way, matched by symbol in the second
                // table.
                logger.LogEvent(LogEventType.info, "Import sekcji należności");
                foreach (XmlNode ndPozycja in xml["Naleznosci"].ChildNodes)
                {
                    if (ndPozycja.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                            logger.LogEvent(LogEventType.info, string.Format("Import wiersza {0}.", ndPozycja.FirstChild.FirstChild.Value));
                        // The same quote doubling and empty-string fallback apply to the symbol
                        // filter here.
                        DataRow row = this.DetailDataSourceList[RbZN.DDSL_NALEZNOSCI].DetailDataTable.
                            Select(string.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, (ndPozycja.FirstChild.FirstChild.Value ?? string.Empty).Replace("'", "''"))).FirstOrDefault();
                        if (row != null)
                        {
                            // Column writes trigger the second table's handler, so N, KO, KFP and
                            // ZO are recomputed after each component write.
                            foreach (XmlNode ndKolumna in ndPozycja.ChildNodes)
                            {
                                if (ndKolumna.FirstChild != null)
                                {
                                    switch (ndKolumna.Name)
                                    {
                                        case "N":
                                            row[DBWrapper.NameFactory.sb_RbZNna.N] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KO":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KO] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KFP":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KFP] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KG1":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KG1] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KG2":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KG2] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KG3":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KG3] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KG4":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KG4] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KBC":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KBC] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KBK":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KBK] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KIF":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KIF] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KPN":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KPN] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KGD":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KGD] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "KIN":
                                            row[DBWrapper.NameFactory.sb_RbZNna.KIN] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "ZO":
                                            row[DBWrapper.NameFactory.sb_RbZNna.ZO] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "ZSE":
                                            row[DBWrapper.NameFactory.sb_RbZNna.ZSE] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "ZPZ":
                                            row[DBWrapper.NameFactory.sb_RbZNna.ZPZ] = XmlConvert.ToDecimal(ndKolumna.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (ndKolumna.HasChildNodes)
                                                row[DBWrapper.NameFactory.sb_RbZNna.UwagaJST] = ndKolumna.FirstChild.Value.ToString();
                                            break;
                                    }
                                }
                            }
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, string.Format("Wiersz {0} zaimportowany.", ndPozycja.FirstChild.FirstChild.Value));
                        }
                        else
                            logger.LogEvent(LogEventType.error, string.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", ndPozycja.FirstChild.FirstChild.Value));
                    }
                }
                // Logs success for the section regardless of rows rejected inside it.
                logger.LogEvent(LogEventType.success, "Sekcja należności zaimportowana.");
            }

        }

        #endregion Eksport i import XML
    }
}
