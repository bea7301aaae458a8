/*
 * Models one SP-1 report as four detail DataTables in DetailDataSourceList, at positions
 * DDSL_NIERUCHOMOSCI to DDSL_UCHWALY. The constructor loads them through one shared parameter
 * collection, sets column defaults and only then attaches row event handlers. Each table mixes
 * dictionary rows (Uszczeg false) with detail rows (Uszczeg true) tied to a parent by sw_ID and
 * SymbolNadrzedny. The RowChanged handlers on tables 0 and 3 fill IDs and copy parent layout onto
 * new detail rows, and the RowDeleting handlers renumber the sibling detail rows that remain.
 * UaktualnijCzescA, offered as a creator when the period is P2, merges the period-A SP-1 of the
 * same JST into tables 0 to 2, and the verifier registers that report's tables. The class also
 * zeroes data, checks detail rows before saving, builds DataSet relations, deletes the report and
 * writes and reads its XML form.
 */
using System;
using System.Data;
using System.Collections;
using Velletec.Library.DbWrapper;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using Model.Common;
using Model.Sprawozdania.Kreatory;
using Model.Administracja;
using DBWrapper.Sprawozdania;

namespace Model.Sprawozdania
{   

    /// <summary>
    /// SP-1 report built on Sprawozdanie. Detail data lives in the four tables the constructor
    /// adds, and every index-based member below relies on that add order.
    /// </summary>
    public class /*sp-1*/SP1 : Sprawozdanie
    {
        #region stałe

        /// <summary>
        /// Definicja sekcji w sprawozdaniu SP-1 (podstawowych)
        /// </summary>
        public const int DDSL_NIERUCHOMOSCI = 0;
        /// <summary>
        /// These values are used as indexes into DetailDataSourceList and into the four _kolumna
        /// lists. They hold only because the constructor adds the nieruchomości, rolny, leśny and
        /// uchwały tables in exactly this order, so reordering those adds breaks every lookup by
        /// constant.
        /// </summary>
        public const int DDSL_ROLNY = 1;
        public const int DDSL_LESNY = 2;
        public const int DDSL_UCHWALY = 3;



        /// <summary>
        /// Name of the column that holds the zero-padded sort key built by DajWartoscKolejnosc2. It
        /// is rewritten when detail rows in table 0 are renumbered after a deletion.
        /// </summary>
        public const string NAZWA_KOLUMNY_KOLEJNOSC2 = "Kolejnosc2";
        #endregion

        /// <summary>
        /// Cached dictionary view, null until SlownikDziennikow is first read.
        /// </summary>
        private DataView _slownikDziennikow;

        /// <summary>
        /// Zwraca guid obiektu Sprawozdanie z tabeli słownikowej
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                // Resolves the "SP-1" entry of the verified-objects dictionary using the
                // dictionary state for StanSlownikaNaDzien, not the global instance the
                // constructor uses.
                return SlownikHelper.
                    GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "SP-1");
            }
        }
        #region Konstruktory

        /// <summary>
        /// Creates a report with a fresh Guid and default parameters, so it goes through the full
        /// loading constructor below.
        /// </summary>
        public SP1() : this(Guid.NewGuid()) { }

        public SP1(Guid id) : this(id, new SprawozdanieParameters())
        {
        }

        /// <summary>
        /// Per-table column names, indexed like DetailDataSourceList (0 nieruchomości, 1 rolny, 2
        /// leśny, 3 uchwały). UaktualnijCzescA and _uaktualnijZCzesciA pick the right table's
        /// column with the same index they use for DetailDataSourceList.
        /// </summary>
        List<String> _kolumnaUszczeg = new List<string>(new string[] { DBWrapper.NameFactory.sb_SP1na.Uszczeg, DBWrapper.NameFactory.sb_SP1ra.Uszczeg, DBWrapper.NameFactory.sb_SP1la.Uszczeg, DBWrapper.NameFactory.sb_SP1u.Uszczeg });
        List<String> _kolumnaSymbol = new List<string>(new string[] { DBWrapper.NameFactory.sb_SP1na.Symbol, DBWrapper.NameFactory.sb_SP1ra.Symbol, DBWrapper.NameFactory.sb_SP1la.Symbol, DBWrapper.NameFactory.sb_SP1u.Symbol });
        List<String> _kolumnaSw_ID = new List<string>(new string[] { DBWrapper.NameFactory.sb_SP1na.sw_ID, DBWrapper.NameFactory.sb_SP1ra.sw_ID, DBWrapper.NameFactory.sb_SP1la.sw_ID, DBWrapper.NameFactory.sb_SP1u.sw_ID });
        List<String> _kolumnaOpis = new List<string>(new string[] { DBWrapper.NameFactory.sb_SP1na.Opis, DBWrapper.NameFactory.sb_SP1ra.Opis, DBWrapper.NameFactory.sb_SP1la.Opis, DBWrapper.NameFactory.sb_SP1u.Opis });


        /// <summary>
        /// Builds the report and loads its four detail tables. _sprParameters is one shared
        /// collection: spr_czesc is rewritten before each DetailDataSource is created, so each
        /// table is built while the parameter names its own part. PodepnijZdarzeniaTabel runs last,
        /// so the default-setting and row resets done here do not trigger the row handlers.
        /// </summary>
        public SP1(Guid id, SprawozdanieParameters sp) : base(id, sp)
        {

            // spr_typ stays "SP-1" for all four loads; only spr_czesc changes between them.
            _sprParameters.Add(new SimpleParameter("spr_typ", "SP-1"));

            // A report without a type gets the "SP-1" entry of the report dictionary before
            // creators are added, because the Guid cast on the next step would fail on DBNull.
            if (this.TypSpr == DBNull.Value)
            {
                this.TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "SP-1");
            }
            // Runs before any detail table exists; the override only reads Okres and the static
            // fill flag, so it does not touch DetailDataSourceList.
            DodajKreatory((Guid)this.TypSpr);

            // The first table is loaded with spr_czesc "SP1na"; later sections overwrite this same
            // parameter entry.
            _sprParameters.Add(new SimpleParameter("spr_czesc", "SP1na"));
            // okresSprWartBitowa is added only when a period exists. It carries the WartoscBitowa
            // of that period's dictionary entry, and all four loads share it.
            if (this.Okres != null)
            {
                _sprParameters.Add(new SimpleParameter("okresSprWartBitowa", SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)this.Okres.OkresSpr).WartoscBitowa));
            }

            // ----------------- Podatek od nieruchomości  --------------------

            DetailDataSourceList.Add(new DetailDataSource(new DBSP1na(), _sprParameters, true));
            // The table name is used as the verifier's registration name (with "_A" appended for
            // the period-A copy) and as the name inside SprDataSet.
            DetailDataSourceList[0].DetailDataTable.TableName = "Rb-SP1_PodatekOdNieruchomosci";


            // Defaults make rows added later start with 0 in the numeric columns and false in the
            // flags, which the export and zeroing checks cast and compare against.
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1na.S].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1na.BrakStawki].DefaultValue = false;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1na.RoznaStawka].DefaultValue = false;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1na.P].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1na.Z].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1na.Uszczeg].DefaultValue = false;
            // ID may be null so that rows can be added without an ID; the RowChanged handler
            // assigns a new Guid on Add.
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1na.ID].AllowDBNull = true;
            // Rows flagged Nowy = 1 that are still Unchanged get their values reset, so they
            // become Modified. Convert.ToInt32 accepts a Boolean (true gives 1) but throws on
            // DBNull.
            foreach (DataRow row in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                if ((Convert.ToInt32(row["Nowy"]) == 1) && (row.RowState == DataRowState.Unchanged))
                {
                    row[DBWrapper.NameFactory.sb_SP1na.S] = 0;
                    row[DBWrapper.NameFactory.sb_SP1na.BrakStawki] = false;
                    row[DBWrapper.NameFactory.sb_SP1na.RoznaStawka] = false;
                    row[DBWrapper.NameFactory.sb_SP1na.P] = 0;
                    row[DBWrapper.NameFactory.sb_SP1na.Z] = 0;
                    row[DBWrapper.NameFactory.sb_SP1na.Uszczeg] = false;
                }
            }


            // ----------------- Podatek rolny --------------------
            _sprParameters["spr_czesc"].Value = "SP1ra";
            // Same pattern for the rolny table: spr_czesc was switched to "SP1ra" just before this
            // DetailDataSource is created.
            DetailDataSourceList.Add(new DetailDataSource(new DBSP1ra(), _sprParameters, true));
            DetailDataSourceList[1].DetailDataTable.TableName = "Rb-SP1_PodatekRolny";

            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1ra.S].DefaultValue = 0;
            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1ra.BrakStawki].DefaultValue = false;
            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1ra.RoznaStawka].DefaultValue = false;
            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1ra.P].DefaultValue = 0;
            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1ra.Z].DefaultValue = 0;
            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1ra.Uszczeg].DefaultValue = false;
            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1ra.ID].AllowDBNull = true;
            foreach (DataRow row in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if ((Convert.ToInt32(row["Nowy"]) == 1) && (row.RowState == DataRowState.Unchanged))
                {
                    row[DBWrapper.NameFactory.sb_SP1ra.S] = 0;
                    row[DBWrapper.NameFactory.sb_SP1ra.BrakStawki] = false;
                    row[DBWrapper.NameFactory.sb_SP1ra.RoznaStawka] = false;
                    row[DBWrapper.NameFactory.sb_SP1ra.P] = 0;
                    row[DBWrapper.NameFactory.sb_SP1ra.Z] = 0;
                    row[DBWrapper.NameFactory.sb_SP1ra.Uszczeg] = false;
                }
            }


            // ----------------- Podatek leśny --------------------
            _sprParameters["spr_czesc"].Value = "SP1la";
            // Leśny table, loaded with spr_czesc "SP1la"; its defaults and Nowy reset mirror the
            // two tables above.
            DetailDataSourceList.Add(new DetailDataSource(new DBSP1la(), _sprParameters, true));
            DetailDataSourceList[2].DetailDataTable.TableName = "Rb-SP1_PodatekLesny";

            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1la.S].DefaultValue = 0;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1la.BrakStawki].DefaultValue = false;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1la.RoznaStawka].DefaultValue = false;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1la.P].DefaultValue = 0;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1la.Z].DefaultValue = 0;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1la.Uszczeg].DefaultValue = false;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1la.ID].AllowDBNull = true;
            foreach (DataRow row in DetailDataSourceList[2].DetailDataTable.Rows)
            {
                if ((Convert.ToInt32(row["Nowy"]) == 1) && (row.RowState == DataRowState.Unchanged))
                {
                    row[DBWrapper.NameFactory.sb_SP1la.S] = 0;
                    row[DBWrapper.NameFactory.sb_SP1la.BrakStawki] = false;
                    row[DBWrapper.NameFactory.sb_SP1la.RoznaStawka] = false;
                    row[DBWrapper.NameFactory.sb_SP1la.P] = 0;
                    row[DBWrapper.NameFactory.sb_SP1la.Z] = 0;
                    row[DBWrapper.NameFactory.sb_SP1la.Uszczeg] = false;
                }
            }

            // ----------------- Uchwały --------------------
            _sprParameters["spr_czesc"].Value = "SP1u";
            // Uchwały table, loaded with spr_czesc "SP1u". It has no numeric columns, so only the
            // Uszczeg flag gets a default and a reset.
            DetailDataSourceList.Add(new DetailDataSource(new DBSP1u(), _sprParameters, true));
            DetailDataSourceList[3].DetailDataTable.TableName = "Rb-SP1_Uchwaly";

            // Uszczeg defaulting to false matters because WeryfikujDane, the zeroing methods and
            // the export cast this column to Boolean.
            DetailDataSourceList[3].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1u.Uszczeg].DefaultValue = false;
            DetailDataSourceList[3].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1u.ID].AllowDBNull = true;
            foreach (DataRow row in DetailDataSourceList[3].DetailDataTable.Rows)
            {
                if ((Convert.ToInt32(row["Nowy"]) == 1) && (row.RowState == DataRowState.Unchanged))
                {
                    row[DBWrapper.NameFactory.sb_SP1u.Uszczeg] = false;
                }
            }

            // Handlers go on last so that the constructor's own writes to tables 0 and 3 do not
            // run the RowChanged logic.
            PodepnijZdarzeniaTabel();
        }

        #endregion

        #region inne wlasciwosci

        /// <summary>
        /// At least one signature is required for this report type.
        /// </summary>
        public override int MinimalnaLiczbaPodpisow
        {
            get { return 1; }
        }

        public override bool CzyWeryfikowacDateSprawozdania
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Uprawnienia

        /// <summary>
        /// True jeżeli można dodawać nowe pozycje w sekcji (obie karty)
        /// </summary>
        public bool DokumentAllowMoreParticulars
        {
            // True only when the document is editable and its period is the dictionary entry coded
            // P1. It casts Okres.OkresSpr without a null check, so it throws when Okres is null.
            get { return this.DokumentAllowEdit && (Guid)this.Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "P1"); }
        }

        /// <summary>
        /// True jeżeli można dodawać nowe pozycje w sekcji (karta A)
        /// </summary>
        public bool AllowMoreParticularsPartA
        {
            get { return this.DokumentAllowEdit && (Guid)this.Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "P1"); }
        }

        /// <summary>
        /// True jeżeli można dodawać nowe pozycje w sekcji (karta B)
        /// </summary>
        public bool AllowMoreParticularsPartB
        {
            // Adding rows is never allowed on card B, whatever the period or edit state.
            get { return false; }
        }

        /// <summary>
        /// True jeżeli można dodawać nowe pozycje w sekcji (karta C)
        /// </summary>
        public bool AllowMoreParticularsPartC
        {
            get { return false; }
        }

        /// <summary>
        /// Określa czy sprawozdsanie można usunąć
        /// </summary>
        public bool DokumentAllowDelete
        {
            // Uses the same condition as DokumentAllowMoreParticulars: editable and period P1.
            get { return this.DokumentAllowEdit && (Guid)this.Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "P1"); }
        }

        /// <summary>
        /// Określa czy sprawozdanie uzupełniane jest za okres półroczny
        /// </summary>
        public bool DostepDoKreatoraMigrujacegoZOkresuA
        {
            // The only permission check here that tests Okres for null first; the && chain stops
            // before the Guid cast when Okres is missing. DodajKreatory uses it to decide whether
            // to offer the period-A update creator.
            get { return this.DokumentAllowEdit && (null != this.Okres) && (Guid)this.Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "P2"); }
        }

        public DataView WierszeDoUszczegolowianiaNa
        {
            get
            {
                // A new DataView is built on every read, so callers always see the table's current
                // rows. Nothing is cached here.
                DataView dvNa = new DataView(DetailDataSourceList[DDSL_NIERUCHOMOSCI].DetailDataTable);
                // Keeps the parent rows of table 0 that allow detailing (MoznaUszczeg true), are
                // not detail rows themselves, and are flagged RoznaStawka.
                dvNa.RowFilter = DBWrapper.NameFactory.ad_SprawozdanieWiersz.MoznaUszczeg + "=true AND " + DBWrapper.NameFactory.sb_SP1na.Uszczeg + "=false AND " + DBWrapper.NameFactory.sb_SP1na.RoznaStawka + "=true ";

                return dvNa;
            }
        }

        public DataView WierszeDoUszczegolowianiaU
        {
            get
            {
                // New view on each read over the uchwały table.
                DataView dvU = new DataView(DetailDataSourceList[DDSL_UCHWALY].DetailDataTable);
                // Same as the nieruchomości filter, except that rows qualify by NiedostepneKomorki
                // = 0 instead of a RoznaStawka flag.
                dvU.RowFilter = DBWrapper.NameFactory.ad_SprawozdanieWiersz.MoznaUszczeg + "=true AND " + DBWrapper.NameFactory.sb_SP1u.Uszczeg + "=false AND " + DBWrapper.NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki + "=0";

                return dvU;
            }
        }
        #endregion

        public DataView SlownikDziennikow
        {
            get
            {
                // Loaded from the dictionary on first access and reused for the life of this
                // object.
                if (this._slownikDziennikow == null)
                {
                    this._slownikDziennikow = SlownikHelper.Instance.PodajSlownik(SlownikHelper.Kod.DziennikiUrzedowe);
                }

                return this._slownikDziennikow;
            }
        }

        public override Boolean CzyKonfiuguracjaWymuszaWylacznaAgregacje
        {
            get
            {
                return false;
            }
        }
        #region "Events"
        public event EventHandler SP1Changed;
        /// <summary>
        /// Raises SP1Changed when at least one handler is attached. UaktualnijCzescA calls it after
        /// merging period-A data.
        /// </summary>
        public void onSP1Changed()
        {
            if (SP1Changed != null)
            {
                SP1Changed(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Control rules are always applied after an XML import of this report.
        /// </summary>
        public override bool CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML()
        {
            return true;
        }

        /// <summary>
        /// Left-pads the symbol with '0' to 25 characters, for example "12" becomes 23 zeros
        /// followed by "12", so sorting the strings orders the numbers. A symbol longer than 25
        /// characters makes the count negative and the String constructor throws; a null symbol
        /// throws on Length.
        /// </summary>
        public static string DajWartoscKolejnosc2(string symbol)
        {
            string wartoscKolejnosc2;
            wartoscKolejnosc2 = new String('0', 25 - symbol.Length) + symbol;
            return wartoscKolejnosc2;
        }

        #region pozycje podrzedne
        /// <summary>
        /// Returns the detail rows of table 0 (Uszczeg true) whose sw_ID equals the given Guid.
        /// Select skips deleted rows by default.
        /// </summary>
        private DataRow[] _podajPozycjePodrzedneN(Guid sw_ID)
        {
            return DetailDataSourceList[DDSL_NIERUCHOMOSCI].DetailDataTable.Select(DBWrapper.NameFactory.sb_SP1na.Uszczeg + " = true and " + DBWrapper.NameFactory.sb_SP1na.sw_ID + "='" + sw_ID.ToString() + "'");
        }

        /// <summary>
        /// True when the given parent sw_ID has at least one detail row in table 0.
        /// </summary>
        public Boolean CzyIstniejaPozycjePodrzedneN(Guid sw_ID)
        {
            return this._podajPozycjePodrzedneN(sw_ID).Length != 0;
        }

        /// <summary>
        /// Deletes every detail row of that parent. Each Delete fires
        /// _detailDataTableNa_RowDeleting, which renumbers the siblings still in the table.
        /// </summary>
        public void UsunPozycjePodrzedneN(Guid sw_ID)
        {
            foreach (DataRow row in this._podajPozycjePodrzedneN(sw_ID))
            {
                row.Delete();
            }
        }
        #endregion

        #region Uaktualnienie danych

        /// <summary>
        /// Pulls data from the period-A SP-1 of the same JST into tables 0 to 2 of this report.
        /// When no such report is found (the lookup does not return a Guid) nothing changes and no
        /// message is shown.
        /// </summary>
        public void UaktualnijCzescA()
        {
            // Blocked for read-only documents, with an error dialog and no changes.
            if (this.DokumentReadOnly == true)
            {
                this.onDomainDialog("Nie można wykonać operacji ponieważ nie pozwala na to status sprawozdania!", DomainDialog.MessageType.error);
                return;
            }

            this.Okres.PodajOkresPodatkowyA();
            DBSprawozdanie db = new DBSprawozdanie();

            // Looks up the ID of the SP-1 filed by this JST for the period-A tax period; anything
            // that is not a Guid means no such report.
            object obj = this.PodajIDSprawozdania((Guid)this.JstConstId, "SP-1", this.Okres.PodajOkresPodatkowyA());
            if (obj is Guid)
            {
                SP1 sp1 = new SP1((Guid)obj);
                // Loops over the loaded report's tables; the index i addresses this report's
                // table, the _kolumna lists and the column-list helpers at the same position.
                for (int i = 0; i < sp1.DetailDataSourceList.Count; i++)
                {
                    if (_czyUaktualnic(i) == false) // na razie uaktualniamy tylko dla tabel N, RA, LA
                    {
                        continue;
                    }

                    // dt is this report's table at index i; rows are deleted from it here and then
                    // merged by _uaktualnijZCzesciA.
                    DataTable dt = DetailDataSourceList[i].DetailDataTable;
                    // Only detail rows of this report are candidates for removal.
                    string filter = this._kolumnaUszczeg[i] + " = true ";
                    foreach (DataRow drow in dt.Select(filter))
                    {
                        // A local detail row is kept only if the period-A table has a detail row
                        // with the same symbol and the same SymbolNadrzedny. For example, a local
                        // row with symbol "A1" under parent "A" stays only if period A also has a
                        // detail row "A1" under "A".
                        string filter1 = this._kolumnaUszczeg[i] + " = true and " + this._kolumnaSymbol[i] + " = '" + drow[this._kolumnaSymbol[i]] + "' and SymbolNadrzedny = '" + drow["SymbolNadrzedny"] + "' ";
                        // Rows missing from period A are deleted. In table 0 each delete also runs
                        // the RowDeleting handler, which renumbers the remaining siblings.
                        if (sp1.DetailDataSourceList[i].DetailDataTable.Select(filter1).Length == 0)
                        {
                            drow.Delete();
                        }
                    }

                    // After pruning, source rows are matched by Symbol, Uszczeg and Kolejnosc;
                    // matches are overwritten and missing ones are added.
                    this._uaktualnijZCzesciA(i, ref dt, sp1.DetailDataSourceList[i].DetailDataTable, this._migrPodajListeKolumnGrupowanych(i), this._migrPodajListeKolumnUaktualnianych(i));

                }

                // Listeners are told that the report changed before the user sees the confirmation
                // dialog.
                onSP1Changed();
                this.onDomainDialog("Pobrano dane z części A", DomainDialog.MessageType.information);
            }
        }

        /// <summary>
        /// Only tables 0 to 2 are merged from period A; the uchwały table and any unknown index are
        /// skipped.
        /// </summary>
        private Boolean _czyUaktualnic(int tableIndex)
        {
            switch (tableIndex)
            {
                case DDSL_NIERUCHOMOSCI:
                    return true;
                case DDSL_ROLNY:
                    return true;
                case DDSL_LESNY:
                    return true;
                case DDSL_UCHWALY:
                    return false;
                default:
                    return false;
            }
        }

        #endregion

        #region praca na DataTable

        /// <summary>
        /// Merges dtSource into dtMain row by row. Rows are matched on the grouping columns. When
        /// no row matches, a new row is built from the source values plus layout copied from the
        /// parent row in dtMain. When a row matches, the first match gets every non-null
        /// aggregating value from the source.
        /// </summary>
        private void _uaktualnijZCzesciA(int tableIndex, ref DataTable dtMain, DataTable dtSource, ArrayList aGroupingByCols, ArrayList aAggregatingCols)
        {
            foreach (DataRow drSource in dtSource.Rows)
            {
                // The filter equates each grouping column to the source value as text; see
                // _migrZbudujFiltr.
                DataRow[] drMain = dtMain.Select(this._migrZbudujFiltr(drSource, aGroupingByCols));
                if (drMain.Length == 0)
                {
                    // NewRow picks up the column defaults set in the constructor before values are
                    // copied in.
                    DataRow drNew = dtMain.NewRow();
                    //Uzupełnij Grupowane Kolumny i Agregowane wartości....
                    foreach (String column in aGroupingByCols)
                    {
                        drNew[column] = drSource[column];
                    }
                    foreach (String column1 in aAggregatingCols)
                    {
                        drNew[column1] = drSource[column1];
                    }
                    // The parent is the dtMain row whose Symbol equals the source row's
                    // SymbolNadrzedny. drows[0] assumes one exists; with no parent row this
                    // indexing throws IndexOutOfRangeException.
                    DataRow[] drows = dtMain.Select(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol + " = '" + drSource["SymbolNadrzedny"] + "' ");
                    // The new row takes the parent's sw_ID, which ties it to the parent the way
                    // the RowDeleting and verification code expect.
                    drNew[this._kolumnaSw_ID[tableIndex]] = drows[0][this._kolumnaSw_ID[tableIndex]];

                    drNew[this._kolumnaOpis[tableIndex]] = drSource[this._kolumnaOpis[tableIndex]];

                    // Filling Uszczeg_sw_ID makes the table-0 RowChanged handler treat the row as
                    // a detail row of that parent and copy the parent's layout again when it is
                    // added.
                    drNew["Uszczeg_sw_ID"] = drows[0][this._kolumnaSw_ID[tableIndex]];

                    drNew[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis] = drSource[this._kolumnaOpis[tableIndex]];
                    // Kolejnosc, cell masks, format, mask and unit come from the parent, so the
                    // new row sorts and displays next to it.
                    drNew[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kolejnosc] = drows[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kolejnosc];
                    drNew[DBWrapper.NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki] = drows[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki];
                    drNew[DBWrapper.NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu] = drows[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu];
                    drNew[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Format] = drows[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.Format];
                    drNew[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Maska] = drows[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.Maska];
                    drNew[DBWrapper.NameFactory.ad_SprawozdanieWiersz.JednMiary] = drows[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.JednMiary];


                    // Rows.Add fires RowChanged with Add; in table 0 that handler assigns an ID,
                    // Nowy, Uszczeg and spr_ID when ID is still null.
                    try
                    {
                        dtMain.Rows.Add(drNew);
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                }
                else
                {
                    // On a match, only non-null source values overwrite the first matched row, so
                    // a DBNull in period A leaves the local value as it is.
                    foreach (String column in aAggregatingCols)
                    {
                        if (drSource[column] != System.DBNull.Value)
                            drMain[0][column] = drSource[column];
                    }
                }
            }
        }

        /// <summary>
        /// Joins one "column = 'value'" term per grouping column with AND. For columns X and Y and
        /// values 5 and true it gives "X = '5' AND Y = 'True'". An empty list gives an empty
        /// string, which DataTable.Select treats as no filter and so matches every row.
        /// </summary>
        private string _migrZbudujFiltr(DataRow dr, ArrayList aGroupingByCols)
        {
            Boolean first = true;
            string zwrot = "";
            foreach (String koumnaGrupujaca in aGroupingByCols)
            {
                if (!first)
                    zwrot += " AND ";
                else
                    first = false;

                // Values are embedded as quoted text from ToString(), so the filter compares them
                // as text against each column.
                zwrot = zwrot + koumnaGrupujaca + " = '" + dr[koumnaGrupujaca].ToString() + "'";
            }
            return zwrot;
        }



        #endregion praca na DataTable

        /// <summary>
        /// Adds the period-A update creator only when DostepDoKreatoraMigrujacegoZOkresuA is true;
        /// in every other case neither the base creators nor this one are added.
        /// </summary>
        protected override void DodajKreatory(Guid typSpr)
        {
            // While the static fill flag is set, no creators are added at all.
            if (Sprawozdanie.trwaUzupelnianieSprawozdan)
            { return; }

            if (this.DostepDoKreatoraMigrujacegoZOkresuA)
            {
                base.DodajKreatory(typSpr);
                // The creator gets a reference to this report and the edit permission verb, so it
                // is available only to users who may edit.
                UaktualnijCzescA kreatorUaktualnij = new UaktualnijCzescA(this);
                kreatorUaktualnij.Uprawnienie = edytowanieVerb;
                this.Kreatory.Add(kreatorUaktualnij);
            }
        }
        #region PodajNiedostepneKolumnyJakoAtrybut
        /// <summary>
        /// Cached result of PodajNiedostepneKolumnyJakoAtrybut; stays null when the period is
        /// neither P1 nor P2.
        /// </summary>
        private Object _niedostepneKolumnyAtrybut;
        /// <summary>
        /// pokolei dodawac 1 - sekcja 4 druku 2 - sekcja 3 , 4 druku 4 - sek 5 druku 8 - sek 6 itd....
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public override Int64 PodajNiedostepneKolumnyJakoAtrybut(String tableName)
        {
            // The value is computed once per object and reused for every tableName; the argument
            // is not read.
            if (this._niedostepneKolumnyAtrybut == null)
            {
                // For period P1 the result is 2 + 4 = 6, which sets the two flags the summary
                // lists for 2 and 4; for P2 it is 0.
                if ((Guid)this.Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "P1"))
                {
                    this._niedostepneKolumnyAtrybut = 2 + 4;
                }
                else if ((Guid)this.Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "P2"))
                {
                    this._niedostepneKolumnyAtrybut = 0;
                }
            }

            // For a period other than P1 or P2 the cache stays null, Convert.ToInt32(null) gives
            // 0, and the check repeats on the next call.
            return Convert.ToInt32(this._niedostepneKolumnyAtrybut);
        }
        #endregion

        #region Weryfikowanie danych

        /// <summary>
        ///  Rejestruje dodatkowe tabele na potrzeby regulaminu kontrolnego
        /// </summary>
        /// <param name="sender">Instancja weryfikatora </param>
        /// <param name="e"> - </param>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            // Extra tables are registered only for period P2.
            if ((Guid)this.Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "P2"))
            {
                // Same lookup as UaktualnijCzescA: the SP-1 of this JST for the period-A tax
                // period.
                object obj = this.PodajIDSprawozdania((Guid)this.JstConstId, "SP-1", this.Okres.PodajOkresPodatkowyA());
                if (obj is Guid)
                {
                    SP1 sp1 = new SP1((Guid)obj);
                    foreach (DetailDataSource ddsl in sp1.DetailDataSourceList)
                    {
                        // Each period-A table is registered under its own name plus "_A", for
                        // example "Rb-SP1_PodatekRolny_A", so control rules can refer to both
                        // copies.
                        _weryfikator.RejestrujTabele(ddsl.DetailDataTable, ddsl.DetailDataTable.TableName + "_A");
                    }

                    SP1 spr = new SP1(this.ID);
                }
            }
        }
        #endregion

        #region obsluga zdarzen

        /// <summary>
        /// Only the nieruchomości (0) and uchwały (3) tables get row handlers; tables 1 and 2 have
        /// none.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTableNa_RowChanged);
            DetailDataSourceList[0].DetailDataTable.RowDeleting += new DataRowChangeEventHandler(_detailDataTableNa_RowDeleting);

            DetailDataSourceList[3].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTableU_RowChanged);
            DetailDataSourceList[3].DetailDataTable.RowDeleting += new DataRowChangeEventHandler(_detailDataTableU_RowDeleting);
        }

        /// <summary>
        /// Removal with a new delegate works because delegates with the same target and method
        /// compare equal.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTableNa_RowChanged);
            DetailDataSourceList[0].DetailDataTable.RowDeleting -= new DataRowChangeEventHandler(_detailDataTableNa_RowDeleting);

            DetailDataSourceList[3].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTableU_RowChanged);
            DetailDataSourceList[3].DetailDataTable.RowDeleting -= new DataRowChangeEventHandler(_detailDataTableU_RowDeleting);
        }

        /// <summary>
        /// Completes rows in table 0 after Add or Change. The handler detaches itself first because
        /// the writes to e.Row below would raise RowChanged again and re-enter it; it attaches
        /// again at the end.
        /// </summary>
        private void _detailDataTableNa_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTableNa_RowChanged);

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // Called for every added or changed row before the null checks below.
                this.setDecimalFieldValueToDefault(e.Row);

                // Null cell masks become 0, so later code that copies or compares these columns
                // finds a number.
                if (e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki] == System.DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki] = 0;
                }

                if (e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu] == System.DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu] = 0;
                }

                // A row added without an ID is taken as a new detail row: it gets a fresh Guid,
                // Nowy and Uszczeg set true, and this report's ID as spr_ID, which the relation
                // built in StworzRelacje links to the report row.
                if (e.Action == DataRowAction.Add && e.Row[DBWrapper.NameFactory.sb_SP1na.ID] == System.DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_SP1na.ID] = Guid.NewGuid();
                    e.Row["Nowy"] = true;
                    e.Row[DBWrapper.NameFactory.sb_SP1na.Uszczeg] = true; ;
                    e.Row[DBWrapper.NameFactory.sb_SP1na.spr_ID] = this.ID;
                }

                // When a parent is chosen through Uszczeg_sw_ID, that value becomes sw_ID and the
                // parent's symbol, order and layout are copied onto the row.
                if (e.Row["Uszczeg_sw_ID"] != System.DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_SP1na.sw_ID] = e.Row["Uszczeg_sw_ID"];
                    DataView dv = new DataView(DetailDataSourceList[DDSL_NIERUCHOMOSCI].DetailDataTable);
                    // The parent is the row with the same sw_ID that is not a detail row; the
                    // first one in the view is used.
                    dv.RowFilter = DBWrapper.NameFactory.sb_SP1na.sw_ID + "='" + e.Row[DBWrapper.NameFactory.sb_SP1na.sw_ID].ToString() + "' AND " + DBWrapper.NameFactory.sb_SP1na.Uszczeg + "=false";
                    // With no parent in the table the row keeps its own SymbolNadrzedny and
                    // layout.
                    if (dv.Count > 0)
                    {
                        e.Row["SymbolNadrzedny"] = dv[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol];

                        e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kolejnosc] = dv[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kolejnosc];
                        e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki] = dv[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki];
                        e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu] = dv[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu];
                        e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Format] = dv[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.Format];
                        e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Maska] = dv[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.Maska];
                    }
                }

                // With online verification on, each added or changed row starts a verification
                // pass.
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change ||
                        e.Action == DataRowAction.Add)
                    {
                        this.Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            // Attached again even when the action was neither Add nor Change.
            DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTableNa_RowChanged);
        }

        /// <summary>
        /// Uchwały counterpart of the table-0 handler, detached during its own writes for the same
        /// reason. It also sets new column defaults from the row just edited.
        /// </summary>
        private void _detailDataTableU_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DetailDataSourceList[3].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTableU_RowChanged);

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                this.setDecimalFieldValueToDefault(e.Row);

                // A row added without an ID becomes a detail row. Unlike table 0, masks are zeroed
                // only here and SymbolNadrzedny is taken from the row's sw_Symbol column.
                if (e.Action == DataRowAction.Add && e.Row[DBWrapper.NameFactory.sb_SP1u.ID] == System.DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_SP1u.ID] = Guid.NewGuid();
                    e.Row["Nowy"] = true;
                    e.Row[DBWrapper.NameFactory.sb_SP1u.Uszczeg] = true; ;
                    e.Row[DBWrapper.NameFactory.sb_SP1u.spr_ID] = this.ID;
                    e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki] = 0;
                    e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu] = 0;
                    e.Row["SymbolNadrzedny"] = e.Row["sw_Symbol"];
                    // A null Opis is replaced with an empty string.
                    e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis] = (e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis] == System.DBNull.Value) ? string.Empty : e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis];

                }

                // A chosen parent sets sw_ID, but only the parent's Kolejnosc is copied, not its
                // format or masks.
                if (e.Row["Uszczeg_sw_ID"] != System.DBNull.Value)
                {
                    e.Row[DBWrapper.NameFactory.sb_SP1u.sw_ID] = e.Row["Uszczeg_sw_ID"];
                    DataView dv = new DataView(DetailDataSourceList[DDSL_UCHWALY].DetailDataTable);
                    dv.RowFilter = DBWrapper.NameFactory.sb_SP1u.sw_ID + "='" + e.Row[DBWrapper.NameFactory.sb_SP1u.sw_ID].ToString() + "' AND " + DBWrapper.NameFactory.sb_SP1u.Uszczeg + "=false";
                    if (dv.Count > 0)
                    {
                        e.Row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kolejnosc] = dv[0][DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kolejnosc];

                    }
                }
                // After every Add or Change, Organ, WKDzUrzWoj and RokDzUrzWoj of this row become
                // the column defaults, so the next new row in the table starts with the same
                // values.
                DetailDataSourceList[3].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1u.Organ].DefaultValue = e.Row[DBWrapper.NameFactory.sb_SP1u.Organ];
                DetailDataSourceList[3].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1u.WKDzUrzWoj].DefaultValue = e.Row[DBWrapper.NameFactory.sb_SP1u.WKDzUrzWoj];
                DetailDataSourceList[3].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1u.RokDzUrzWoj].DefaultValue = e.Row[DBWrapper.NameFactory.sb_SP1u.RokDzUrzWoj];

                if (Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change ||
                        e.Action == DataRowAction.Add)
                    {
                        this.Weryfikator.BeginWeryfikuj();
                    }
                }
            }

            // Attached again whatever the action was.
            DetailDataSourceList[3].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTableU_RowChanged);
        }
        /// <summary>
        /// Renumbers the detail rows that will remain under the same parent when a row is deleted
        /// from table 0. It does nothing while ReadOnly is set.
        /// </summary>
        private void _detailDataTableNa_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (this.ReadOnly)
            {
                return;
            }

            // The cast needs sw_ID to hold a Guid; a row with DBNull sw_ID throws
            // InvalidCastException here.
            Guid swID = (Guid)e.Row[DBWrapper.NameFactory.sb_SP1na.sw_ID];
            int nrPozycjiDodatkowej = 0;

            DataView dv =  new DataView(DetailDataSourceList[DDSL_NIERUCHOMOSCI].DetailDataTable);
            // Siblings are the detail rows with the same sw_ID, leaving out the row being deleted
            // by its ID. Deleting a parent row also matches the parent's detail rows here, because
            // they share its sw_ID.
            dv.RowFilter = DBWrapper.NameFactory.sb_SP1na.sw_ID + "='" + e.Row[DBWrapper.NameFactory.sb_SP1na.sw_ID].ToString() + "' AND " + 
                DBWrapper.NameFactory.sb_SP1na.Uszczeg + "=true AND " + 
                DBWrapper.NameFactory.sb_SP1na.ID + "<>'" + e.Row[DBWrapper.NameFactory.sb_SP1na.ID].ToString() + "'";

            // Siblings get numbers 1, 2, 3 in view order. With three siblings after a delete they
            // are renumbered 1 to 3, which closes the gap.
            foreach (DataRowView drvUszczeg in dv)
            {
                nrPozycjiDodatkowej++;
                // The new symbol comes from the base class helper, given the table, the sw_ID and
                // Uszczeg column names, the parent Guid and the running number.
                drvUszczeg[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol] = this.PodajWierszUszczegolawiającySymbol(DetailDataSourceList[DDSL_NIERUCHOMOSCI].DetailDataTable, DBWrapper.NameFactory.sb_SP1na.sw_ID, DBWrapper.NameFactory.sb_SP1na.Uszczeg, swID, nrPozycjiDodatkowej);
                // The padded sort key is rebuilt from the new symbol, so sorting by Kolejnosc2
                // follows the renumbered order.
                drvUszczeg[NAZWA_KOLUMNY_KOLEJNOSC2] = SP1.DajWartoscKolejnosc2(drvUszczeg[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString());
                
            }
            
        }

        /// <summary>
        /// Same renumbering for the uchwały table, but without a Kolejnosc2 key.
        /// </summary>
        private void _detailDataTableU_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (this.ReadOnly)
            {
                return;
            }

            Guid swID = (Guid)e.Row[DBWrapper.NameFactory.sb_SP1u.sw_ID];
            int nrPozycjiDodatkowej = 0;
            
            DataView dv = new DataView(DetailDataSourceList[DDSL_UCHWALY].DetailDataTable);
            dv.RowFilter = DBWrapper.NameFactory.sb_SP1u.sw_ID + "='" + e.Row[DBWrapper.NameFactory.sb_SP1u.sw_ID].ToString() + "' AND " + 
                DBWrapper.NameFactory.sb_SP1u.Uszczeg + "=true AND " + 
                DBWrapper.NameFactory.sb_SP1u.ID + "<>'" + e.Row[DBWrapper.NameFactory.sb_SP1u.ID].ToString() + "'";

            foreach (DataRowView drvUszczeg in dv)
            {
                nrPozycjiDodatkowej++;
                // Each Symbol write raises RowChanged on table 3, so the U handler runs for every
                // renumbered sibling.
                drvUszczeg[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol] = this.PodajWierszUszczegolawiającySymbol(DetailDataSourceList[DDSL_UCHWALY].DetailDataTable, DBWrapper.NameFactory.sb_SP1u.sw_ID, DBWrapper.NameFactory.sb_SP1u.Uszczeg, swID, nrPozycjiDodatkowej);
            }
        }
        #endregion

        #region inne

        /// <summary>
        /// Clears the entered data while keeping the dictionary rows. Detail rows in tables 0 and 3
        /// are deleted, values in tables 1 and 2 are zeroed.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            // Iterates a snapshot list because deleting rows in the loop changes the collection;
            // deleting an Added row removes it from Rows entirely.
            foreach (DataRow row in DetailDataSourceList[0].DetailDataTable.Rows.Cast<DataRow>().ToList())
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    row[DBWrapper.NameFactory.sb_SP1na.BrakStawki] = false;
                    row[DBWrapper.NameFactory.sb_SP1na.RoznaStawka] = false;
                    row[DBWrapper.NameFactory.sb_SP1na.S] = 0;
                    row[DBWrapper.NameFactory.sb_SP1na.P] = 0;
                    row[DBWrapper.NameFactory.sb_SP1na.Z] = 0;
                    // The Boolean cast needs Uszczeg to be non-null; the constructor's default of
                    // false covers rows added later.
                    if ((Boolean)row[DBWrapper.NameFactory.sb_SP1na.Uszczeg] == true)
                    {
                        row.Delete();
                    }
                }
            }
            // Tables 1 and 2 delete nothing, so their Rows collections are walked directly.
            foreach (DataRow row in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    row[DBWrapper.NameFactory.sb_SP1ra.S] = 0;
                    row[DBWrapper.NameFactory.sb_SP1ra.P] = 0;
                    row[DBWrapper.NameFactory.sb_SP1ra.Z] = 0;
                }
            }
            foreach (DataRow row in DetailDataSourceList[2].DetailDataTable.Rows)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    row[DBWrapper.NameFactory.sb_SP1la.S] = 0;
                    row[DBWrapper.NameFactory.sb_SP1la.P] = 0;
                    row[DBWrapper.NameFactory.sb_SP1la.Z] = 0;
                }
            }
            // Snapshot again because detail rows are deleted. Text fields become empty and the
            // date and number fields DBNull; each Delete runs the RowDeleting renumbering.
            foreach (DataRow row in DetailDataSourceList[3].DetailDataTable.Rows.Cast<DataRow>().ToList())
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    row[DBWrapper.NameFactory.sb_SP1u.NrUchwaly] = string.Empty;
                    row[DBWrapper.NameFactory.sb_SP1u.Organ] = string.Empty;
                    row[DBWrapper.NameFactory.sb_SP1u.DataPodjecia] = DBNull.Value;
                    row[DBWrapper.NameFactory.sb_SP1u.WSprawie] = string.Empty;
                    row[DBWrapper.NameFactory.sb_SP1u.WKDzUrzWoj] = string.Empty;
                    row[DBWrapper.NameFactory.sb_SP1u.RokDzUrzWoj] = DBNull.Value;
                    row[DBWrapper.NameFactory.sb_SP1u.PozDzUrzWoj] = DBNull.Value;
                    if ((Boolean)row[DBWrapper.NameFactory.sb_SP1u.Uszczeg] == true)
                    {
                        row.Delete();
                    } 
                 }
            }
        }

        /// <summary>
        /// True when every row of tables 0 to 2 counts as zeroed in S, P and Z according to
        /// Utils.IsRowZeroed. The first row that is not zeroed returns false. Table 3 is not
        /// checked.
        /// </summary>
        public Boolean CzyPusteSprawozdanie()
        {
            // Utils.IsRowZeroed takes the columns as one comma-separated string.
            String kolumny = DBWrapper.NameFactory.sb_SP1na.S + "," + DBWrapper.NameFactory.sb_SP1na.P + "," + DBWrapper.NameFactory.sb_SP1na.Z;
            foreach (DataRow row in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                if (!Utils.IsRowZeroed(row, kolumny))
                {
                    return false;
                }
            }
            kolumny = DBWrapper.NameFactory.sb_SP1ra.S + "," + DBWrapper.NameFactory.sb_SP1ra.P + "," + DBWrapper.NameFactory.sb_SP1ra.Z;
            foreach (DataRow row in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (!Utils.IsRowZeroed(row, kolumny))
                {
                    return false;
                }
            }
            kolumny = DBWrapper.NameFactory.sb_SP1la.S + "," + DBWrapper.NameFactory.sb_SP1la.P + "," + DBWrapper.NameFactory.sb_SP1la.Z;
            foreach (DataRow row in DetailDataSourceList[2].DetailDataTable.Rows)
            {
                if (!Utils.IsRowZeroed(row, kolumny))
                {
                    return false;
                }
            }
            // Also returned when all three tables are empty.
            return true;
        }

        /// <summary>
        /// Like WyzerujDaneSprawozdania, but only S and the two flags are cleared in table 0, and
        /// only S in tables 1 and 2; P and Z keep their values. Detail rows and uchwały fields are
        /// cleared exactly as in the full reset.
        /// </summary>
        public void WyzerujDaneSprawozdaniaWCzesciA()
        {
            foreach (DataRow row in DetailDataSourceList[0].DetailDataTable.Rows.Cast<DataRow>().ToList())
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    row[DBWrapper.NameFactory.sb_SP1na.BrakStawki] = false;
                    row[DBWrapper.NameFactory.sb_SP1na.RoznaStawka] = false;
                    row[DBWrapper.NameFactory.sb_SP1na.S] = 0;
                    if ((Boolean)row[DBWrapper.NameFactory.sb_SP1na.Uszczeg] == true)
                    {
                        row.Delete();
                    }
                }
            }
            foreach (DataRow row in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    row[DBWrapper.NameFactory.sb_SP1ra.S] = 0;
                }
            }
            foreach (DataRow row in DetailDataSourceList[2].DetailDataTable.Rows)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    row[DBWrapper.NameFactory.sb_SP1la.S] = 0;
                }
            }
            foreach (DataRow row in DetailDataSourceList[3].DetailDataTable.Rows.Cast<DataRow>().ToList())
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    row[DBWrapper.NameFactory.sb_SP1u.NrUchwaly] = string.Empty;
                    row[DBWrapper.NameFactory.sb_SP1u.Organ] = string.Empty;
                    row[DBWrapper.NameFactory.sb_SP1u.DataPodjecia] = DBNull.Value;
                    row[DBWrapper.NameFactory.sb_SP1u.WSprawie] = string.Empty;
                    row[DBWrapper.NameFactory.sb_SP1u.WKDzUrzWoj] = string.Empty;
                    row[DBWrapper.NameFactory.sb_SP1u.RokDzUrzWoj] = DBNull.Value;
                    row[DBWrapper.NameFactory.sb_SP1u.PozDzUrzWoj] = DBNull.Value;
                    if ((Boolean)row[DBWrapper.NameFactory.sb_SP1u.Uszczeg] == true)
                    {
                        row.Delete();
                    }
                }
            }

        }

        /// <summary>
        /// Returns an empty list for every table index.
        /// </summary>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            return new ArrayList();
        }


        /// <summary>
        /// Columns that identify a row when merging from period A: Symbol, the table's Uszczeg flag
        /// and Kolejnosc. An unknown index gives an empty list, which produces an empty filter that
        /// matches every row.
        /// </summary>
        private ArrayList _migrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList aList;
            switch (tableIndex)
            {
                case DDSL_NIERUCHOMOSCI:
                    aList = new ArrayList(new string[] { DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, DBWrapper.NameFactory.sb_SP1na.Uszczeg, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kolejnosc });
                    break;
                case DDSL_ROLNY:
                    aList = new ArrayList(new string[] { DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, DBWrapper.NameFactory.sb_SP1ra.Uszczeg, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kolejnosc });
                    break;
                case DDSL_LESNY:
                    aList = new ArrayList(new string[] { DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, DBWrapper.NameFactory.sb_SP1la.Uszczeg, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kolejnosc });
                    break;
                case DDSL_UCHWALY:
                    aList = new ArrayList(new string[] { DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, DBWrapper.NameFactory.sb_SP1u.Uszczeg, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kolejnosc });
                    break;
                default:
                    aList = new ArrayList();
                    break;
            }

            return aList;
        }

        /// <summary>
        /// Columns copied from period A, both for new rows and when overwriting matches. For tables
        /// 0 to 2 they are the two flags, both Opis columns and S, so P and Z stay local.
        /// </summary>
        private ArrayList _migrPodajListeKolumnUaktualnianych(int tableIndex)
        {
            ArrayList aList;
            switch (tableIndex)
            {
                case DDSL_NIERUCHOMOSCI:
                    aList = new ArrayList(new string[] { DBWrapper.NameFactory.sb_SP1na.RoznaStawka, DBWrapper.NameFactory.sb_SP1na.BrakStawki, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis, DBWrapper.NameFactory.sb_SP1na.Opis, DBWrapper.NameFactory.sb_SP1na.S });
                    break;
                case DDSL_ROLNY:
                    aList = new ArrayList(new string[] { DBWrapper.NameFactory.sb_SP1ra.RoznaStawka, DBWrapper.NameFactory.sb_SP1ra.BrakStawki, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis, DBWrapper.NameFactory.sb_SP1ra.Opis, DBWrapper.NameFactory.sb_SP1ra.S });
                    break;
                case DDSL_LESNY:
                    aList = new ArrayList(new string[] { DBWrapper.NameFactory.sb_SP1la.RoznaStawka, DBWrapper.NameFactory.sb_SP1la.BrakStawki, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis, DBWrapper.NameFactory.sb_SP1la.Opis, DBWrapper.NameFactory.sb_SP1la.S });
                    break;
                case DDSL_UCHWALY:
                    // The uchwały list is defined, but _czyUaktualnic keeps UaktualnijCzescA from
                    // using index 3.
                    aList = new ArrayList(new string[] { DBWrapper.NameFactory.sb_SP1u.NrUchwaly, DBWrapper.NameFactory.sb_SP1u.Organ, DBWrapper.NameFactory.sb_SP1u.DataPodjecia, DBWrapper.NameFactory.sb_SP1u.WSprawie, DBWrapper.NameFactory.sb_SP1u.WKDzUrzWoj, DBWrapper.NameFactory.sb_SP1u.RokDzUrzWoj, DBWrapper.NameFactory.sb_SP1u.PozDzUrzWoj, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis, DBWrapper.NameFactory.sb_SP1u.Opis });
                    break;
                default:
                    aList = new ArrayList();
                    break;
            }

            return aList;
        }
        /// <summary>
        /// Builds SprDataSet from the report's source table and the four detail tables, then
        /// relates each detail table to the report by its spr_ID.
        /// </summary>
        protected override void StworzRelacje()
        {
            try
            {
                base.StworzRelacje();


                // DataSet.Tables.Add throws ArgumentException if a table already belongs to
                // another DataSet, so this expects the tables not yet to be in one.
                SprDataSet.Tables.Add(this._sourceDataTable);
                foreach (DetailDataSource ddsl in DetailDataSourceList)
                {
                    SprDataSet.Tables.Add(ddsl.DetailDataTable);
                }
                // Adding a relation from two columns also creates a unique constraint on the
                // report ID and a foreign-key constraint on spr_ID, so detail rows must carry this
                // report's ID; the RowChanged handlers set it on added rows.
                SprDataSet.Relations.Add(this._sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_NIERUCHOMOSCI].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1na.spr_ID]);
                SprDataSet.Relations.Add(this._sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_ROLNY].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1ra.spr_ID]);
                SprDataSet.Relations.Add(this._sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_LESNY].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1la.spr_ID]);
                SprDataSet.Relations.Add(this._sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_UCHWALY].DetailDataTable.Columns[DBWrapper.NameFactory.sb_SP1u.spr_ID]);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region weryfikacja

        /// <summary>
        /// Checks detail rows, runs the base checks and the status checks, then reports the
        /// outcome. It returns false and shows an error when ErrorList is not empty.
        /// </summary>
        public override bool WeryfikujDane()
        {
            // ErrorList is cleared first, so only this run's problems count in the final test.
            this.ErrorList.Clear();
            bool is_uszczeg_error = false;
            // In table 0, each live detail row must have sw_ID, sw_Symbol and sw_Opis. A missing
            // sw_ID is marked on the Uszczeg_sw_ID column, the column the user picks the parent
            // from.
            foreach (DataRow row in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                if ((row.RowState != System.Data.DataRowState.Deleted) && ((Boolean)row[DBWrapper.NameFactory.sb_SP1na.Uszczeg] == true))
                {
                    if (row[DBWrapper.NameFactory.sb_SP1na.sw_ID] == DBNull.Value)
                    {
                        row.SetColumnError("Uszczeg_sw_ID", "wartość nie może być pusta");
                        is_uszczeg_error = true;
                    }
                    if (row["sw_Symbol"] == DBNull.Value)
                    {
                        row.SetColumnError("sw_Symbol", "wartość nie może być pusta");
                        is_uszczeg_error = true;
                    }
                    if (row["sw_Opis"] == DBNull.Value)
                    {
                        row.SetColumnError("sw_Opis", "wartość nie może być pusta");
                        is_uszczeg_error = true;
                    }
                }
            }
            // In table 3 only sw_ID is required, again marked on Uszczeg_sw_ID.
            foreach (DataRow row in DetailDataSourceList[3].DetailDataTable.Rows)
            {
                if ((row.RowState != System.Data.DataRowState.Deleted) && ((Boolean)row[DBWrapper.NameFactory.sb_SP1u.Uszczeg] == true) && row[DBWrapper.NameFactory.sb_SP1u.sw_ID] == System.DBNull.Value)
                {
                    row.SetColumnError("Uszczeg_sw_ID", "wartość nie może być pusta");
                    is_uszczeg_error = true;
                }
            }
            // All detail-row problems add a single entry to ErrorList, however many rows failed.
            if (is_uszczeg_error)
            {
                ErrorList.Add(new Error("Błędy", "Pozycje uszczegóławiające"));
            }
            // Base checks and status checks run even when detail rows already failed; their errors
            // join the same list.
            base.WeryfikujDane();

            // Passing false suppresses the status dialog, because this method shows its own
            // message below.
            WeryfikujStatusy(false);


            // The event carries the whole list so listeners can show the errors; the user is also
            // told that the data was not saved.
            if (this.ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(this.ErrorList));

                this.PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
            else
            {
                return true;
            }
        }


		/// <summary>
		/// Parameterless form that shows dialogs.
		/// </summary>
		public override bool WeryfikujStatusy()
		{
			return WeryfikujStatusy(true);
		}


        /// <summary>
        /// WeakValidation skips every status check and returns true. Otherwise a failure in the
        /// base check returns false.
        /// </summary>
        public override Boolean WeryfikujStatusy(Boolean showDialog)
        {
            if (this.WeakValidation)
            {
                return true;
            }
            else
            {
                if (!base.WeryfikujStatusy(showDialog))
                {
                    return false;
                }
                int errors = ErrorList.Count;

                if (ErrorList.Count > errors)
                {
                    if (showDialog)
                    {
                        this.onDomainDialog("...", DomainDialog.MessageType.error);
                    }

                    return false;
                }
                return true;
            }
        }
        #endregion

        #region usuniecie
        /// <summary>
        /// Deletes the report with the given ID through DBSprawozdanie, passing the four detail
        /// table wrappers, then broadcasts a deleted event.
        /// </summary>
        static public void Usun(Guid id)
        {
            DomainObjectChangedEventArgs obj = new DomainObjectChangedEventArgs();
            // The report is loaded before deletion, so the event's ModifiedObject still holds its
            // data.
            obj.ModifiedObject = new SP1(id);
            obj.ID = id;
            obj.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            DBSP1na dbTableNa = new DBSP1na();
            DBSP1ra dbTableRa = new DBSP1ra();
            DBSP1la dbTableLa = new DBSP1la();
            DBSP1u dbTableU = new DBSP1u();


            DBSprawozdanie dbSpr = new DBSprawozdanie();
            // All four wrappers are passed so the database layer can remove the detail data
            // together with the report.
            dbSpr.Usun(id, dbTableNa, dbTableRa, dbTableLa, dbTableU);

            // The static notification goes out only after Usun returns; an exception from the
            // delete stops it.
            Sprawozdanie.OnDatabaseChangedStatic(obj);
        }
        #endregion
        #region eksport
        /// <summary>
        /// Writes the SP-1 element holding the signature id, the header and one section element per
        /// non-empty detail table. Each kept row becomes a Pozycja element. Element names must
        /// match those read by ImportXMLSprawozdania.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // This element stays open until the final WriteEndElement, so every section ends up
            // nested inside it.
            xml.WriteStartElement("SP-1");

            AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);

            // The section element is written whenever the table has rows, even if none pass the
            // row filter, in which case it is empty.
            if (this.DetailDataSourceList[DDSL_NIERUCHOMOSCI].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PodatekOdNieruchomosci");
                foreach (DataRow row in this.DetailDataSourceList[DDSL_NIERUCHOMOSCI].DetailDataTable.Rows)
                {
                    // A row is exported when either flag is set, S, P or Z holds a non-zero
                    // decimal, the remark is non-empty, or it is a detail row. Dictionary rows
                    // with nothing entered are left out.
                    if ((Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1na.BrakStawki])) || (Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1na.RoznaStawka])) || (this.ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_SP1na.S])) || (this.ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_SP1na.P])) || (this.ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_SP1na.Z])) || this.ObjectIsStringAndNotEmpty(row[DBWrapper.NameFactory.sb_SP1na.UwagaJST]) || Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1na.Uszczeg]))
                    {

                        xml.WriteStartElement("Pozycja");
                        // Detail rows write SymbolNadrzedny first. The import relies on this: a
                        // Pozycja whose first child is SymbolNadrzedny is read as a new detail
                        // row.
                        if (Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1na.Uszczeg]))
                        {
                            this.EksportXMLElementuTypuString(ref xml, row["SymbolNadrzedny"], "SymbolNadrzedny", false);
                        }

                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);

                        if (Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1na.Uszczeg]))
                        {
                            this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis], "Opis", false);
                        }

                        if (Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1na.BrakStawki]))
                        {
                            // Flags are written only when true, and True.ToString().ToLower()
                            // gives "true", which XmlConvert.ToBoolean reads back on import.
                            xml.WriteElementString("StawkeNieUchwalono", row[DBWrapper.NameFactory.sb_SP1na.BrakStawki].ToString().ToLower());
                        }
                        if (Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1na.RoznaStawka]))
                        {
                            xml.WriteElementString("StawkeZroznicowano", row[DBWrapper.NameFactory.sb_SP1na.RoznaStawka].ToString().ToLower());
                        }
                        // The decimal helper is called for S, P and Z on every exported row; any
                        // handling of zero or null values is inside it.
                        this.EksportXMLElementuTypuDecimal2(ref xml, row[DBWrapper.NameFactory.sb_SP1na.S], "S");
                        this.EksportXMLElementuTypuDecimal2(ref xml, row[DBWrapper.NameFactory.sb_SP1na.P], "P");
                        this.EksportXMLElementuTypuDecimal2(ref xml, row[DBWrapper.NameFactory.sb_SP1na.Z], "Z");
                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_SP1na.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();

            }

            // Rolny section: same layout as above, minus the two flags, so a row is exported on a
            // non-zero value, a remark or the detail flag.
            if (this.DetailDataSourceList[DDSL_ROLNY].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PodatekRolny");
                foreach (DataRow row in this.DetailDataSourceList[DDSL_ROLNY].DetailDataTable.Rows)
                {
                    // No flag columns are tested here; only S, P, Z, the remark and Uszczeg
                    // decide.
                    if ((this.ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_SP1ra.S])) || (this.ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_SP1ra.P])) || (this.ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_SP1ra.Z])) || this.ObjectIsStringAndNotEmpty(row[DBWrapper.NameFactory.sb_SP1ra.UwagaJST]) || Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1ra.Uszczeg]))
                    {
                        xml.WriteStartElement("Pozycja");
                        if (Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1ra.Uszczeg]))
                        {
                            this.EksportXMLElementuTypuString(ref xml, row["SymbolNadrzedny"], "SymbolNadrzedny", false);
                        }
                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);

                        if (Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1ra.Uszczeg]))
                        {
                            this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis], "Opis", false);
                        }
                        this.EksportXMLElementuTypuDecimal2(ref xml, row[DBWrapper.NameFactory.sb_SP1ra.S], "S");
                        this.EksportXMLElementuTypuDecimal2(ref xml, row[DBWrapper.NameFactory.sb_SP1ra.P], "P");
                        this.EksportXMLElementuTypuDecimal2(ref xml, row[DBWrapper.NameFactory.sb_SP1ra.Z], "Z");
                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_SP1ra.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();

            }

            // Leśny section, written exactly like the rolny one.
            if (this.DetailDataSourceList[DDSL_LESNY].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("PodatekLesny");
                foreach (DataRow row in this.DetailDataSourceList[DDSL_LESNY].DetailDataTable.Rows)
                {
                    if ((this.ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_SP1la.S])) || (this.ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_SP1la.P])) || (this.ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_SP1la.Z])) || this.ObjectIsStringAndNotEmpty(row[DBWrapper.NameFactory.sb_SP1la.UwagaJST]) || Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1la.Uszczeg]))
                    {
                        xml.WriteStartElement("Pozycja");
                        if (Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1la.Uszczeg]))
                        {
                            this.EksportXMLElementuTypuString(ref xml, row["SymbolNadrzedny"], "SymbolNadrzedny", false);
                        }

                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);

                        if (Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1la.Uszczeg]))
                        {
                            this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis], "Opis", false);
                        }
                        this.EksportXMLElementuTypuDecimal2(ref xml, row[DBWrapper.NameFactory.sb_SP1la.S], "S");
                        this.EksportXMLElementuTypuDecimal2(ref xml, row[DBWrapper.NameFactory.sb_SP1la.P], "P");
                        this.EksportXMLElementuTypuDecimal2(ref xml, row[DBWrapper.NameFactory.sb_SP1la.Z], "Z");
                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_SP1la.UwagaJST], "Uwagi", false);

                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();
            }

            // Uchwały section: a row is exported when it has a resolution number, a remark or is a
            // detail row.
            if (this.DetailDataSourceList[DDSL_UCHWALY].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Uchwaly");
                foreach (DataRow row in this.DetailDataSourceList[DDSL_UCHWALY].DetailDataTable.Rows)
                {
                    // Dictionary rows without NrUchwaly and without a remark are left out.
                    if (this.ObjectIsStringAndNotEmpty(row[DBWrapper.NameFactory.sb_SP1u.NrUchwaly]) || this.ObjectIsStringAndNotEmpty(row[DBWrapper.NameFactory.sb_SP1u.UwagaJST]) || Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1u.Uszczeg]))
                    {
                        xml.WriteStartElement("Pozycja");
                        if (Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1u.Uszczeg]))
                        {
                            this.EksportXMLElementuTypuString(ref xml, row["SymbolNadrzedny"], "SymbolNadrzedny", false);
                        }

                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);

                        if (Convert.ToBoolean(row[DBWrapper.NameFactory.sb_SP1u.Uszczeg]))
                        {
                            this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis], "Opis", false);
                        }
                        // The element name "NrUchwały" contains a non-ASCII letter; the import
                        // switch matches the same spelling.
                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_SP1u.NrUchwaly], "NrUchwały", false);
                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_SP1u.Organ], "Organ", false);
                        this.EksportXMLElementuTypuDate(ref xml, row[DBWrapper.NameFactory.sb_SP1u.DataPodjecia], "DataPodjecia");
                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_SP1u.WSprawie], "WSprawie", false);
                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_SP1u.WKDzUrzWoj], "WKDzUrzWoj", false);
                        this.EksportXMLElementuTypuInt(ref xml, row[DBWrapper.NameFactory.sb_SP1u.RokDzUrzWoj], "RokDzUrzWoj");
                        this.EksportXMLElementuTypuInt(ref xml, row[DBWrapper.NameFactory.sb_SP1u.PozDzUrzWoj], "PozDzUrzWoj");
                        this.EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_SP1u.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }
                xml.WriteEndElement();

            }

            // Closes the SP-1 element opened at the start.
            xml.WriteEndElement();
            return xml;
        }
        #endregion



        #region import
        /// <summary>
        /// Reads the four sections of an SP-1 element into the detail tables. A Pozycja whose first
        /// child is a Symbol updates the existing row with that symbol. A Pozycja starting with
        /// SymbolNadrzedny becomes a new detail row under the parent with that symbol. Rows that
        /// cannot be matched are logged as errors and skipped; the trybDodawania argument is not
        /// read.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Common.Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // This flag is always true, so each Pozycja that starts with SymbolNadrzedny goes to
            // the new-detail-row branch.
            bool niePozwalajNaImportSymboluWierszaNadrzednego = true;

            // A missing section element leaves that table untouched.
            if (xml["PodatekOdNieruchomosci"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji 'Podatek od nieruchomości'");
                foreach (XmlNode row in xml["PodatekOdNieruchomosci"].ChildNodes)
                {
                    // Pozycja elements with no children are skipped without a log entry.
                    if (row.FirstChild != null)
                    {
                        // With extended reporting, the first child's text is logged; an empty
                        // first child logs "Import wiersza ." instead.
                        if (rozszerzoneRaportowanie)
                        {
                            if (row.FirstChild.HasChildNodes)
                            {
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", row.FirstChild.FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.info, "Import wiersza .");
                            }
                        }
                        DataRow dr = null;
                        Boolean isUszczegWiersz = false;

                        // Any first child other than SymbolNadrzedny is taken as the row's own
                        // symbol.
                        if (row.FirstChild.Name != "SymbolNadrzedny")
                        {

                            // The existing row is looked up by Symbol; with no match dr stays null
                            // and the row is logged as an error further down.
                            if (row.FirstChild.FirstChild != null)
                            {
                                // The symbol text goes into the filter in single quotes, so it
                                // must be a valid value inside a quoted filter literal.
                                if (DetailDataSourceList[SP1.DDSL_NIERUCHOMOSCI].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).Length != 0)
                                {
                                    dr = DetailDataSourceList[SP1.DDSL_NIERUCHOMOSCI].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).FirstOrDefault();
                                }
                            }
                            else
                            {
                                // An empty first element looks for the row whose Symbol is a
                                // single space.
                                dr = DetailDataSourceList[SP1.DDSL_NIERUCHOMOSCI].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, ' ')).FirstOrDefault();
                            }
                        }
                        else if (niePozwalajNaImportSymboluWierszaNadrzednego)
                        {
                            // Parent lookup for a new detail row. An exception from Select is
                            // swallowed and leaves the parent null, which leads to the error log
                            // below.
                            DataRow wierszNadrzedny = null;
                            try
                            {
                                wierszNadrzedny = DetailDataSourceList[SP1.DDSL_NIERUCHOMOSCI].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).FirstOrDefault();
                            }
                            catch { }
                            if (wierszNadrzedny != null)
                            {
                                // NewRow takes the constructor's column defaults; the row is added
                                // to the table only after the fill loop.
                                dr = DetailDataSourceList[SP1.DDSL_NIERUCHOMOSCI].DetailDataTable.NewRow();
                                dr[DBWrapper.NameFactory.sb_SP1na.sw_ID] = wierszNadrzedny[DBWrapper.NameFactory.sb_SP1na.sw_ID];
                                dr["Uszczeg_sw_ID"] = wierszNadrzedny[DBWrapper.NameFactory.sb_SP1na.sw_ID];
                                // The flags are set to false explicitly before any
                                // StawkeNieUchwalono or StawkeZroznicowano element can overwrite
                                // them.
                                dr[DBWrapper.NameFactory.sb_SP1na.BrakStawki] = false;
                                dr[DBWrapper.NameFactory.sb_SP1na.RoznaStawka] = false;
                                isUszczegWiersz = true;
                            }
                            else
                            {
                                // Without a parent there is nothing to attach the row to, so it is
                                // logged as an error and skipped.
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza nadrzędnego {0}.", row.FirstChild.FirstChild.Value));
                            }
                        }
                        // Reached both for an existing row to update and for a new detail row.
                        if (dr != null)
                        {
                            // Elements are applied by name in document order; unknown names and
                            // empty elements are ignored.
                            foreach (XmlNode elementy in row.ChildNodes)
                            {
                                if (elementy.FirstChild != null)
                                {
                                    switch (elementy.Name)
                                    {
                                        case "Symbol":
                                            // Symbol and Opis are written only for new detail
                                            // rows; for existing rows the XML cannot rename them
                                            // or change their text.
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol] = elementy.FirstChild.Value.ToString();
                                                dr[DBWrapper.NameFactory.sb_SP1na.Symbol] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        case "Opis":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis] = elementy.FirstChild.Value.ToString();
                                                dr[DBWrapper.NameFactory.sb_SP1na.Opis] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        // XmlConvert.ToBoolean accepts "true", "false", "1" and
                                        // "0" and throws FormatException on other text, which ends
                                        // the import.
                                        case "StawkeNieUchwalono":
                                            dr[DBWrapper.NameFactory.sb_SP1na.BrakStawki] = XmlConvert.ToBoolean(elementy.FirstChild.Value);
                                            break;
                                        case "StawkeZroznicowano":
                                            dr[DBWrapper.NameFactory.sb_SP1na.RoznaStawka] = XmlConvert.ToBoolean(elementy.FirstChild.Value);
                                            break;
                                        case "S":
                                            // XmlConvert.ToDecimal uses the invariant XML format,
                                            // for example "1234.50", whatever the machine's
                                            // culture.
                                            dr[DBWrapper.NameFactory.sb_SP1na.S] = XmlConvert.ToDecimal(elementy.FirstChild.Value);
                                            break;
                                        case "P":
                                            dr[DBWrapper.NameFactory.sb_SP1na.P] = XmlConvert.ToDecimal(elementy.FirstChild.Value);
                                            break;
                                        case "Z":
                                            dr[DBWrapper.NameFactory.sb_SP1na.Z] = XmlConvert.ToDecimal(elementy.FirstChild.Value);
                                            break;
                                        // The FirstChild check above already ensures a child node,
                                        // so this inner test never skips an element.
                                        case "Uwagi":
                                            if (elementy.HasChildNodes)
                                            {
                                                dr[DBWrapper.NameFactory.sb_SP1na.UwagaJST] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }

                            // Adding the row fires the table-0 RowChanged handler, which gives it
                            // an ID and marks it Nowy and Uszczeg, and sets spr_ID and the
                            // parent's layout.
                            if (isUszczegWiersz)
                            {
                                DetailDataSourceList[SP1.DDSL_NIERUCHOMOSCI].DetailDataTable.Rows.Add(dr);
                            }

                            if (rozszerzoneRaportowanie && row.FirstChild.FirstChild != null)
                            {
                                logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", row.FirstChild.FirstChild.Value));
                            }
                        }
                        else
                        {
                            // With an empty symbol element no error is logged, so an unmatched
                            // blank row is dropped silently.
                            if (row.FirstChild.FirstChild != null)
                            {
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", row.FirstChild.FirstChild.Value));

                            }
                        }
                    }
                }
                // Logged once the section is processed, even if some rows failed.
                logger.LogEvent(LogEventType.success, "Sekcja 'Podatek od nieruchomości' zaimportowana.");
            }

            // Rolny section, read like the nieruchomości one but without the two flag elements.
            if (xml["PodatekRolny"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji 'Podatek rolny'");
                foreach (XmlNode row in xml["PodatekRolny"].ChildNodes)
                {
                    if (row.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            if (row.FirstChild.HasChildNodes)
                            {
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", row.FirstChild.FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.info, "Import wiersza .");
                            }
                        }
                        DataRow dr = null;
                        Boolean isUszczegWiersz = false;

                        // The first child decides between updating an existing row and adding a
                        // detail row, as in the first section.
                        if (row.FirstChild.Name != "SymbolNadrzedny")
                        {

                            if (row.FirstChild.FirstChild != null)
                            {
                                if (DetailDataSourceList[SP1.DDSL_ROLNY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).Length != 0)
                                {
                                    dr = DetailDataSourceList[SP1.DDSL_ROLNY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).FirstOrDefault();
                                }
                            }
                            else
                            {
                                dr = DetailDataSourceList[SP1.DDSL_ROLNY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, ' ')).FirstOrDefault();
                            }
                        }
                        else if (niePozwalajNaImportSymboluWierszaNadrzednego)
                        {
                            DataRow wierszNadrzedny = null;
                            try
                            {
                                wierszNadrzedny = DetailDataSourceList[SP1.DDSL_ROLNY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).FirstOrDefault();
                            }
                            catch { }
                            if (wierszNadrzedny != null)
                            {
                                // New detail rows here get only sw_ID and Uszczeg_sw_ID from the
                                // parent; the flags are not preset.
                                dr = DetailDataSourceList[SP1.DDSL_ROLNY].DetailDataTable.NewRow();
                                dr[DBWrapper.NameFactory.sb_SP1ra.sw_ID] = wierszNadrzedny[DBWrapper.NameFactory.sb_SP1ra.sw_ID];
                                dr["Uszczeg_sw_ID"] = wierszNadrzedny[DBWrapper.NameFactory.sb_SP1ra.sw_ID];
                                isUszczegWiersz = true;
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza nadrzędnego {0}.", row.FirstChild.FirstChild.Value));
                            }
                        }
                        if (dr != null)
                        {
                            foreach (XmlNode elementy in row.ChildNodes)
                            {
                                if (elementy.FirstChild != null)
                                {
                                    switch (elementy.Name)
                                    {
                                        case "Symbol":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol] = elementy.FirstChild.Value.ToString();
                                                dr[DBWrapper.NameFactory.sb_SP1ra.Symbol] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        case "Opis":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis] = elementy.FirstChild.Value.ToString();
                                                dr[DBWrapper.NameFactory.sb_SP1ra.Opis] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        case "S":
                                            dr[DBWrapper.NameFactory.sb_SP1ra.S] = XmlConvert.ToDecimal(elementy.FirstChild.Value);
                                            break;
                                        case "P":
                                            dr[DBWrapper.NameFactory.sb_SP1ra.P] = XmlConvert.ToDecimal(elementy.FirstChild.Value);
                                            break;
                                        case "Z":
                                            dr[DBWrapper.NameFactory.sb_SP1ra.Z] = XmlConvert.ToDecimal(elementy.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (elementy.HasChildNodes)
                                            {
                                                dr[DBWrapper.NameFactory.sb_SP1ra.UwagaJST] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }

                            if (isUszczegWiersz)
                            {
                                // Table 1 has no RowChanged handler, so the row is added with the
                                // values set in this loop plus the column defaults.
                                DetailDataSourceList[SP1.DDSL_ROLNY].DetailDataTable.Rows.Add(dr);
                            }

                            if (rozszerzoneRaportowanie && row.FirstChild.FirstChild != null)
                            {
                                logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", row.FirstChild.FirstChild.Value));
                            }
                        }
                        else
                        {
                            if (row.FirstChild.FirstChild != null)
                            {
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", row.FirstChild.FirstChild.Value));

                            }
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja 'Podatek rolny' zaimportowana.");
            }

            // Leśny section, read exactly like the rolny one.
            if (xml["PodatekLesny"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji 'Podatek leśny'");
                foreach (XmlNode row in xml["PodatekLesny"].ChildNodes)
                {
                    if (row.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            if (row.FirstChild.HasChildNodes)
                            {
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", row.FirstChild.FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.info, "Import wiersza .");
                            }
                        }
                        DataRow dr = null;
                        Boolean isUszczegWiersz = false;

                        if (row.FirstChild.Name != "SymbolNadrzedny")
                        {

                            if (row.FirstChild.FirstChild != null)
                            {
                                if (DetailDataSourceList[SP1.DDSL_LESNY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).Length != 0)
                                {
                                    dr = DetailDataSourceList[SP1.DDSL_LESNY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).FirstOrDefault();
                                }
                            }
                            else
                            {
                                dr = DetailDataSourceList[SP1.DDSL_LESNY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, ' ')).FirstOrDefault();
                            }
                        }
                        else if (niePozwalajNaImportSymboluWierszaNadrzednego)
                        {
                            DataRow wierszNadrzedny = null;
                            try
                            {
                                wierszNadrzedny = DetailDataSourceList[SP1.DDSL_LESNY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).FirstOrDefault();
                            }
                            catch { }
                            if (wierszNadrzedny != null)
                            {
                                // Same parent linking as in the rolny section.
                                dr = DetailDataSourceList[SP1.DDSL_LESNY].DetailDataTable.NewRow();
                                dr[DBWrapper.NameFactory.sb_SP1la.sw_ID] = wierszNadrzedny[DBWrapper.NameFactory.sb_SP1la.sw_ID];
                                dr["Uszczeg_sw_ID"] = wierszNadrzedny[DBWrapper.NameFactory.sb_SP1la.sw_ID];
                                isUszczegWiersz = true;
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza nadrzędnego {0}.", row.FirstChild.FirstChild.Value));
                            }
                        }
                        if (dr != null)
                        {
                            foreach (XmlNode elementy in row.ChildNodes)
                            {
                                if (elementy.FirstChild != null)
                                {
                                    switch (elementy.Name)
                                    {
                                        case "Symbol":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol] = elementy.FirstChild.Value.ToString();
                                                dr[DBWrapper.NameFactory.sb_SP1la.Symbol] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        case "Opis":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis] = elementy.FirstChild.Value.ToString();
                                                dr[DBWrapper.NameFactory.sb_SP1la.Opis] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        case "S":
                                            dr[DBWrapper.NameFactory.sb_SP1la.S] = XmlConvert.ToDecimal(elementy.FirstChild.Value);
                                            break;
                                        case "P":
                                            dr[DBWrapper.NameFactory.sb_SP1la.P] = XmlConvert.ToDecimal(elementy.FirstChild.Value);
                                            break;
                                        case "Z":
                                            dr[DBWrapper.NameFactory.sb_SP1la.Z] = XmlConvert.ToDecimal(elementy.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (elementy.HasChildNodes)
                                            {
                                                dr[DBWrapper.NameFactory.sb_SP1la.UwagaJST] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }

                            if (isUszczegWiersz)
                            {
                                DetailDataSourceList[SP1.DDSL_LESNY].DetailDataTable.Rows.Add(dr);
                            }

                            if (rozszerzoneRaportowanie && row.FirstChild.FirstChild != null)
                            {
                                logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", row.FirstChild.FirstChild.Value));
                            }
                        }
                        else
                        {
                            if (row.FirstChild.FirstChild != null)
                            {
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", row.FirstChild.FirstChild.Value));

                            }
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja 'Podatek leśny' zaimportowana.");
            }

            // Uchwały section. Resolution fields are taken only for new detail rows; for existing
            // rows only Uwagi is applied.
            if (xml["Uchwaly"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import sekcji 'Uchwały'.");
                foreach (XmlNode row in xml["Uchwaly"].ChildNodes)
                {
                    if (row.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie)
                        {
                            if (row.FirstChild.HasChildNodes)
                            {
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", row.FirstChild.FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.info, "Import wiersza .");
                            }
                        }
                        DataRow dr = null;
                        Boolean isUszczegWiersz = false;

                        // Existing rows are found by symbol as in the other sections.
                        if (row.FirstChild.Name != "SymbolNadrzedny")
                        {

                            if (row.FirstChild.FirstChild != null)
                            {
                                if (DetailDataSourceList[SP1.DDSL_UCHWALY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).Length != 0)
                                {
                                    dr = DetailDataSourceList[SP1.DDSL_UCHWALY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).FirstOrDefault();
                                }
                            }
                            else
                            {
                                dr = DetailDataSourceList[SP1.DDSL_UCHWALY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, ' ')).FirstOrDefault();
                            }
                        }
                        else if (niePozwalajNaImportSymboluWierszaNadrzednego)
                        {
                            DataRow wierszNadrzedny = null;
                            try
                            {
                                wierszNadrzedny = DetailDataSourceList[SP1.DDSL_UCHWALY].DetailDataTable.Select(String.Format("{0}='{1}'", DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, row.FirstChild.FirstChild.Value)).FirstOrDefault();
                            }
                            catch { }
                            if (wierszNadrzedny != null)
                            {
                                // Built like the other sections' detail rows; the table-3
                                // RowChanged handler completes it when it is added.
                                dr = DetailDataSourceList[SP1.DDSL_UCHWALY].DetailDataTable.NewRow();
                                dr[DBWrapper.NameFactory.sb_SP1u.sw_ID] = wierszNadrzedny[DBWrapper.NameFactory.sb_SP1u.sw_ID];
                                dr["Uszczeg_sw_ID"] = wierszNadrzedny[DBWrapper.NameFactory.sb_SP1u.sw_ID];
                                isUszczegWiersz = true;
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza nadrzędnego {0}.", row.FirstChild.FirstChild.Value));
                            }
                        }
                        if (dr != null)
                        {
                            foreach (XmlNode elementy in row.ChildNodes)
                            {
                                if (elementy.FirstChild != null)
                                {
                                    switch (elementy.Name)
                                    {
                                        case "Symbol":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol] = elementy.FirstChild.Value.ToString();
                                                dr[DBWrapper.NameFactory.sb_SP1u.Symbol] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        case "Opis":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis] = elementy.FirstChild.Value.ToString();
                                                dr[DBWrapper.NameFactory.sb_SP1u.Opis] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        // Resolution data on existing dictionary rows is not
                                        // changed by import.
                                        case "NrUchwały":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.sb_SP1u.NrUchwaly] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        case "Organ":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.sb_SP1u.Organ] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        case "DataPodjecia":
                                            if (isUszczegWiersz)
                                            {
                                                // The date must be exactly in yyyy-MM-dd form; any
                                                // other text throws FormatException.
                                                dr[DBWrapper.NameFactory.sb_SP1u.DataPodjecia] = XmlConvert.ToDateTime(elementy.FirstChild.Value, "yyyy-MM-dd");
                                            }
                                            break;
                                        case "WSprawie":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.sb_SP1u.WSprawie] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        case "WKDzUrzWoj":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.sb_SP1u.WKDzUrzWoj] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                        case "RokDzUrzWoj":
                                            if (isUszczegWiersz)
                                            {
                                                // The year is parsed as Int16 and the position as
                                                // Int64; values out of range or not numeric throw.
                                                dr[DBWrapper.NameFactory.sb_SP1u.RokDzUrzWoj] = XmlConvert.ToInt16(elementy.FirstChild.Value.ToString());
                                            }
                                            break;
                                        case "PozDzUrzWoj":
                                            if (isUszczegWiersz)
                                            {
                                                dr[DBWrapper.NameFactory.sb_SP1u.PozDzUrzWoj] = XmlConvert.ToInt64(elementy.FirstChild.Value.ToString());
                                            }
                                            break;

                                        case "Uwagi":
                                            if (elementy.HasChildNodes)
                                            {
                                                dr[DBWrapper.NameFactory.sb_SP1u.UwagaJST] = elementy.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }

                            // Adding runs the table-3 RowChanged handler, which sets the ID, the
                            // flags, SymbolNadrzedny from sw_Symbol, and the new column defaults
                            // for Organ, WKDzUrzWoj and RokDzUrzWoj.
                            if (isUszczegWiersz)
                            {
                                DetailDataSourceList[SP1.DDSL_UCHWALY].DetailDataTable.Rows.Add(dr);
                            }

                            if (rozszerzoneRaportowanie && row.FirstChild.FirstChild != null)
                            {
                                logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", row.FirstChild.FirstChild.Value));
                            }

                        }
                        else
                        {
                            if (row.FirstChild.FirstChild != null)
                            {
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", row.FirstChild.FirstChild.Value));

                            }
                        }
                    }
                }
                logger.LogEvent(LogEventType.success, "Sekcja 'Uchwały' zaimportowana.");
            }
        }


        #endregion
    }
}
