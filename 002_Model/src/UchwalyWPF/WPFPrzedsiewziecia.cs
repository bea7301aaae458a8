/*
 * Holds the undertakings attachment of a planning document as three linked in-memory tables.
 * Template item rows sit in a ComputableDataTable that evaluates formulas, undertaking rows hang
 * under each item, and task rows under each undertaking, each with a current and a previous limit
 * column per year. PobierzPozycje builds the tables, year columns and relations. Row events then
 * replace nulls with zero, roll task sums into undertakings and undertaking sums into items, and
 * refresh optional difference tables. For amending documents OdswiezWartosciPoprzednie copies the
 * previous document's values into the previous-value columns, and ZapiszDoBazy writes everything
 * in one transaction.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using Velletec.Library.DbWrapper;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly;
using Model;
using System.Linq;
using Model.EF;
using Dokument = Model.Uchwaly.Dokument;
using Model.UchwalyWPF.Kreatory;

namespace Model.UchwalyWPF
{
    /// <summary>
    /// The base constructor receives the document's ID. The constructor loads dictionaries and rows
    /// at once. Two static DatabaseChanged events keep a reference to the instance until Close
    /// removes them, so every instance has to be closed.
    /// </summary>
    public class WPFPrzedsiewziecia : Zalacznik
    {
        /// <summary>
        /// Template tags. Only WPF2013Przeds_1 is tested in this class, by ObslugaZadan, against
        /// the Tag that OdswiezOpisWzorca copies from the document.
        /// </summary>
        public static class Wzorzec
        {
            public const string WPF2013Przeds_1 = "uch_WPFPrzeds2013_1";
            public const string WPF2013Przeds_2 = "uch_WPFPrzeds2013_2";
            public const string WPF2013Przeds_3 = "uch_WPFPrzeds2013_3";

        }
        #region Stałe

        /// <summary>
        /// Names of the two DataSet relations made in PobierzPozycje: item ID to undertaking
        /// wppp_ID, and undertaking ID to task wpppw_ID. WeryfikujDane walks parent rows through
        /// these names, so a rename has to be made everywhere at once.
        /// </summary>
        public string NazwaRelacjiDoPrzedsiewziec { get { return "przedsiewziecia"; } }
        public string NazwaRelacjiDoZadan { get { return "zadania"; } }

        /// <summary>
        /// Written into the NazwaCel column of the type 2 difference row: the first when an
        /// undertaking's NazwaCel differs from its PoprzNazwaCel, the second when they match.
        /// </summary>
        public const string NAZWA_I_CEL_ZMIENIONO = "(zmieniono)";
        public const string NAZWA_I_CEL_BEZZMIAN = "";
        /// <summary>
        /// Difference-table column that tells apart the three rows kept per source row: 1 holds the
        /// previous values, 2 the change, 3 the current values.
        /// </summary>
        public string NazwaKolumnyTyp { get { return "_typ"; } }
        /// <summary>
        /// Difference-table column set to "0" when all value columns of that difference row are
        /// zero, and to an empty string otherwise.
        /// </summary>
        public string NazwaKolumnyZerowy { get { return "_zerowy"; } }
        /// <summary>
        /// Flag column added to all three source tables. AktualizujPozycjeRoznicowo sets it when
        /// any value or the name differs from the previous document, and an undertaking with a
        /// changed name also flags its item.
        /// </summary>
        public string NazwaKolumnyZmieniony { get { return "_zmieniony"; } }
        /// <summary>
        /// Flag set on undertaking rows by ZliczPrzedsiewziecia when the row's outlays, commitment
        /// limit and year limits add up to zero. PobierzXml leaves it out of the XML.
        /// </summary>
        public string NazwaKolumnyUkryjZerowe { get { return "_ukryjZerowe"; } }
        /// <summary>
        /// Relation names that link each source table to its difference table while
        /// PokazPozycjeRoznicowo is on. UsunTabeleRoznicowe finds the relations to remove by these
        /// names.
        /// </summary>
        public string NazwaRelacjiDoPozycjaRozn { get { return "pozycjaRoznicowo"; } }
        public string NazwaRelacjiDoPrzedsiewziecieRozn { get { return "przedsiewziecieRoznicowo"; } }
        public string NazwaRelacjiDoZadanieRozn { get { return "zadanieRoznicowo"; } }
        /// <summary>
        /// Marks item rows created in memory for template positions that have no stored row. They
        /// are accepted as unchanged on load, so IsDirty ignores them, and ZapiszDoBazy turns them
        /// into Added rows so they get inserted.
        /// </summary>
        private const string nazwaKolumnyNowy = "_nowy_";

        /// <summary>
        /// True for budget years before 2012, and for 2013 only under the first 2013 template tag.
        /// For example 2011 gives true, 2013 with the second tag gives false, and 2012 or 2014 give
        /// false. When it is false, refreshing previous values and row identity leaves task rows
        /// alone.
        /// </summary>
        public bool ObslugaZadan { get { return Dokument.RokBudzetowy < 2012 || (Dokument.RokBudzetowy == 2013 && this.Tag == Wzorzec.WPF2013Przeds_1); } }
        #endregion

        #region Dirty

        /// <summary>
        /// Dirty when the base reports it, or when any table in the attachment's DataSet,
        /// difference tables included, has a row that is not Unchanged.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                if (base.IsDirty)
                    return true;
                else
                {
                    foreach (DataTable table in _detailDataTable.DataSet.Tables)
                    {
                        DataView dv = new DataView(table);
                        // The view counts only unchanged rows, while Rows.Count also includes
                        // added, modified and deleted ones. So 10 rows with one edited give 9
                        // against 10 and the attachment is dirty. Difference rows are accepted
                        // after each update, so they stay Unchanged.
                        dv.RowStateFilter = DataViewRowState.Unchanged;
                        if (dv.Count != table.Rows.Count)
                            return true;
                    }
                }
                return false;
            }
        }
        #endregion

        #region Skasowanie wartości

        private bool _DoUsuniecia = false;
        /// <summary>
        /// Set by KasujDane. The data is cleared only by ZapiszDoBazy, which resets the flag
        /// afterwards. InicjujDlaFormatki also resets it when the form opens.
        /// </summary>
        public bool DoUsuniecia
        {
            get { return _DoUsuniecia; }
            set { _DoUsuniecia = value; }
        }

        #endregion

        #region Autoprzeliczanie

        private bool _AutoPrzeliczanie = true;
        /// <summary>
        /// Forwarded to the computable table's AutoCompute. PobierzPozycje copies it into each
        /// newly built table, so the setting survives a reload.
        /// </summary>
        public bool AutoPrzeliczanie
        {
            get { return this._AutoPrzeliczanie; }
            set
            {
                this._AutoPrzeliczanie = value;
                _detailDataTable.AutoCompute = value;
            }
        }
        #endregion

        #region Pokaż wszystkie pozycje / Pokaż pozycje wymagane

        private bool _TylkoWymagalne = false;
        /// <summary>
        /// Setting true filters the item table's DefaultView to required rows, and setting false
        /// clears the filter. SkipRecomputeSpecialRow always ends equal to the new value.
        /// </summary>
        public bool TylkoWymagalne
        {
            get { return _TylkoWymagalne; }
            set
            {
                bool staryFilter;
                if (value)
                    _detailDataTable.DefaultView.RowFilter =
                        DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Wymagane + "=true";
                else
                {
                    _detailDataTable.DefaultView.RowFilter = "";
                    staryFilter = _TylkoWymagalne;
                    // A recompute happens only on a switch from true to false with auto recompute
                    // on, and it runs with special rows no longer skipped. Switching on, or
                    // setting false twice, does not recompute.
                    if (staryFilter != value && this.AutoPrzeliczanie)
                    {
                        this._detailDataTable.SkipRecomputeSpecialRow = value;
                        this._detailDataTable.Recompute();
                    }
                }
                _detailDataTable.SkipRecomputeSpecialRow = value;
                _TylkoWymagalne = value;
            }
        }
        #endregion

        #region PokazPozycjeRoznicowo
        private bool _PokazPozycjeRoznicowo = false;

        /// <summary>
        /// Switching on builds the three difference tables. Switching off removes their relations
        /// and clears their rows. Setting true while the view is already on does nothing.
        /// </summary>
        public bool PokazPozycjeRoznicowo
        {
            get { return _PokazPozycjeRoznicowo; }
            set
            {
                if (value && !_PokazPozycjeRoznicowo)
                {
                    // Handlers are detached under the old flag and re-attached under the new one.
                    // ObslugaZdarzenDataTable touches the difference-table handlers only while the
                    // flag is set, so this order keeps those subscriptions matched to the tables
                    // that exist.
                    ObslugaZdarzenDataTable(false);
                    UtworzTabeleRoznicowe();
                    _PokazPozycjeRoznicowo = value;
                    ObslugaZdarzenDataTable(true);
                }
                else if (!value)
                {
                    ObslugaZdarzenDataTable(false);
                    UsunTabeleRoznicowe();
                    _PokazPozycjeRoznicowo = value;
                    ObslugaZdarzenDataTable(true);
                }
            }
        }

        #endregion

        #region Kolumny

        /// <summary>
        /// Comma-separated grid columns: symbol, description and formula, followed by the current
        /// value columns.
        /// </summary>
        public string VisibleColumns
        {
            get
            {
                return DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol +
                 "," +
                 DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie + "," +
                DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Formula + "," +
                KolumnyWartosci;
            }
        }

        /// <summary>
        /// Builds the current value column list: outlays, limit, then one Limit column per year
        /// from the budget year to OstRokTabeli. For budget year 2024 and last year 2026 it ends
        /// with Limit2024,Limit2025,Limit2026. Position i pairs with position i of
        /// KolumnyPoprzWartosci, and the comparison and copy loops rely on that pairing.
        /// </summary>
        public string KolumnyWartosci
        {
            get
            {
                string kolumny = DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady + "," + DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeli; i++)
                    kolumny += "," + NazwaKolumnyLimit(i);
                return kolumny;
            }
        }

        /// <summary>
        /// Previous-value counterpart of KolumnyWartosci, with the same length and order, built
        /// from PoprzLimit year columns.
        /// </summary>
        public string KolumnyPoprzWartosci
        {
            get
            {
                string kolumny = DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.PoprzNaklady + "," + DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.PoprzLimit;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeli; i++)
                    kolumny += "," + NazwaKolumnyPoprzLimit(i);
                return kolumny;
            }
        }
        /// <summary>
        /// Same shape for undertaking rows. Only the first two names differ; the year columns share
        /// the Limit names of the item table.
        /// </summary>
        public string KolumnyWartosciPrzedsiewziecie
        {
            get
            {
                string kolumny = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady + "," + DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeli; i++)
                    kolumny += "," + NazwaKolumnyLimit(i);
                return kolumny;
            }
        }

        /// <summary>
        /// Previous-value list for undertakings, paired index by index with
        /// KolumnyWartosciPrzedsiewziecie.
        /// </summary>
        public string KolumnyPoprzWartosciPrzedsiewziecie
        {
            get
            {
                string kolumny = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzNaklady + "," + DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzLimitZobowiazan;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeli; i++)
                    kolumny += "," + NazwaKolumnyPoprzLimit(i);
                return kolumny;
            }
        }
        /// <summary>
        /// Same shape for task rows, starting with the task outlay and commitment limit columns.
        /// </summary>
        public string KolumnyWartosciZadanie
        {
            get
            {
                string kolumny = DBWrapper.NameFactory.uch_WPFZadanie.Naklady + "," + DBWrapper.NameFactory.uch_WPFZadanie.LimitZobowiazan;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeli; i++)
                    kolumny += "," + NazwaKolumnyLimit(i);
                return kolumny;
            }
        }

        /// <summary>
        /// Previous-value list for tasks, paired index by index with KolumnyWartosciZadanie.
        /// </summary>
        public string KolumnyPoprzWartosciZadanie
        {
            get
            {
                string kolumny = DBWrapper.NameFactory.uch_WPFZadanie.PoprzNaklady + "," + DBWrapper.NameFactory.uch_WPFZadanie.PoprzLimitZobowiazan;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeli; i++)
                    kolumny += "," + NazwaKolumnyPoprzLimit(i);
                return kolumny;
            }
        }

        /// <summary>
        /// Last year for which year columns exist in the tables. Only PobierzPozycje and
        /// DostosujPoZmianieLat set it, and every column list above reads it.
        /// </summary>
        private int _OstRokTabeli;
        public int OstRokTabeli
        {
            get { return _OstRokTabeli; }
        }

        /// <summary>
        /// True when both the column range and the stored last year equal the document's current
        /// last year. InicjujDlaFormatki reloads the rows when it is false.
        /// </summary>
        public bool SpojnyZakresLat
        {
            get { return (OstRokTabeli == Dokument.OstRokLimituWydatkowWPF && OstRokLimituWydatkow == Dokument.OstRokLimituWydatkowWPF); }
        }

        #endregion

        #region Tabele

        /// <summary>
        /// Item rows of the template with their values; this table evaluates the formulas.
        /// </summary>
        private Model.Common.ComputableDataTable _detailDataTable;
        /// <summary>
        /// Undertaking rows, which are children of item rows through wppp_ID.
        /// </summary>
        private System.Data.DataTable _pozycjaPrzedsiewziecieTable;
        /// <summary>
        /// Task rows, which are children of undertaking rows through wpppw_ID.
        /// </summary>
        private System.Data.DataTable _pozycjaZadanieTable;
        /// <summary>
        /// Difference tables, built only while PokazPozycjeRoznicowo is on. Each holds three rows
        /// per source row.
        /// </summary>
        private System.Data.DataTable _pozycjaRoznicowoTable;
        private System.Data.DataTable _przedsiewziecieRoznicowoTable;
        private System.Data.DataTable _zadanieRoznicowoTable;

        public Model.Common.ComputableDataTable DetailDataTable { get { return _detailDataTable; } }
        public System.Data.DataTable PozycjaPrzedsiewziecieTable { get { return _pozycjaPrzedsiewziecieTable; } }
        public System.Data.DataTable PozycjaZadanieTable { get { return _pozycjaZadanieTable; } }

        #endregion

        #region Widoki

        private DataView _detailDataView1;
        /// <summary>
        /// Created lazily over the item table, and its group filter is set again on every read, so
        /// a caller's change to the filter lasts only until the next read. PobierzPozycjePonownie
        /// nulls the field so the next view binds to the new table.
        /// </summary>
        public DataView DetailDataView1
        {
            get
            {
                if (_detailDataView1 == null)
                    _detailDataView1 = new DataView(_detailDataTable);
                _detailDataView1.RowFilter = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Grupa + " =1 ";
                return _detailDataView1;
            }
        }

        private DataView _detailDataView2;
        /// <summary>
        /// Same as DetailDataView1, for group 2.
        /// </summary>
        public DataView DetailDataView2
        {
            get
            {
                if (_detailDataView2 == null)
                    _detailDataView2 = new DataView(_detailDataTable);
                _detailDataView2.RowFilter = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Grupa + " =2 ";
                return _detailDataView2;
            }
        }

        private DataView _detailDataView3;
        /// <summary>
        /// Same as DetailDataView1, for group 3.
        /// </summary>
        public DataView DetailDataView3
        {
            get
            {
                if (_detailDataView3 == null)
                    _detailDataView3 = new DataView(_detailDataTable);
                _detailDataView3.RowFilter = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Grupa + "=3 ";
                return _detailDataView3;
            }
        }

        private DataView _detailDataView4;
        /// <summary>
        /// Unlike the other group views, this one gets its filter only when it is created.
        /// </summary>
        public DataView DetailDataView4
        {
            get
            {
                if (_detailDataView4 == null)
                {
                    _detailDataView4 = new DataView(_detailDataTable);
                    _detailDataView4.RowFilter = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Grupa + "=4 ";
                }
                return _detailDataView4;
            }
        }

        private DataView _detailDataView5;
        /// <summary>
        /// Same as DetailDataView1, for group 5.
        /// </summary>
        public DataView DetailDataView5
        {
            get
            {
                if (_detailDataView5 == null)
                    _detailDataView5 = new DataView(_detailDataTable);
                _detailDataView5.RowFilter = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Grupa + "=5 ";
                return _detailDataView5;
            }
        }

        private DataView _detailDataView6;
        /// <summary>
        /// Same as DetailDataView1, for group 6.
        /// </summary>
        public DataView DetailDataView6
        {
            get
            {
                if (_detailDataView6 == null)
                    _detailDataView6 = new DataView(_detailDataTable);
                _detailDataView6.RowFilter = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Grupa + " =6 ";
                return _detailDataView6;
            }
        }
        #endregion
        #region Pokaż tylko zmiany

        /// <summary>
        /// Shown only for amending documents.
        /// </summary>
        public bool PokazTylkoZmianyVisible { get { return Dokument.CzyDokumentZmieniajacy; } }

        private bool _pokazTylkoZmiany = false;
        public bool PokazTylkoZmiany
        {
            get { return _pokazTylkoZmiany; }
            set { _pokazTylkoZmiany = value; }
        }
        #endregion

        #region Słowniki

        private DataView _SlownikPrzedsiewziecJst;
        /// <summary>
        /// Undertaking dictionary of the document's unit, reloaded by ZaladujSlowniki. Eksportuj
        /// and Importuj use its table for lookups.
        /// </summary>
        public DataView SlownikPrzedsiewziecJst
        {
            get
            {
                return _SlownikPrzedsiewziecJst;
            }
        }

        private DataView _PrzedsiewzieciaDlaPozycji;
        /// <summary>
        /// View over the same dictionary table, sorted by name. BiezacaKategoriaDlaPrzedsiewziecia
        /// sets its filter.
        /// </summary>
        public DataView PrzedsiewzieciaDlaPozycji
        {
            get
            {
                return _PrzedsiewzieciaDlaPozycji;
            }
        }

        private DataView _ZadaniaWszystkie;
        /// <summary>
        /// All tasks of the unit at StanSlownikaNaDzien. Importuj looks tasks up in its table.
        /// </summary>
        public DataView ZadaniaWszystkie { get { return _ZadaniaWszystkie; } }

        private DataView _ZadaniaDlaPrzedsiewziecia;
        /// <summary>
        /// Tasks of one undertaking, filtered through BiezacePrzedsiewziecieDlaZadania.
        /// </summary>
        public DataView ZadaniaDlaPrzedsiewziecia { get { return _ZadaniaDlaPrzedsiewziecia; } }

        private DataView _rozdzialy;
        public DataView Rozdzialy { get { return _rozdzialy; } }

        private int _BiezacaKategoriaDlaPrzedsiewziecia = -1;
        /// <summary>
        /// Keeps undertakings that still run in the budget year or have no end year, and whose
        /// category bit value equals the given value. For budget year 2024 and value 2 the filter
        /// reads (RokDo &gt;=2024 OR RokDo IS NULL) AND WartoscBitowa=2, with the real column
        /// names. The setter always rewrites the filter.
        /// </summary>
        public int BiezacaKategoriaDlaPrzedsiewziecia
        {
            get { return _BiezacaKategoriaDlaPrzedsiewziecia; }
            set
            {
                this._BiezacaKategoriaDlaPrzedsiewziecia = value;
                string filter = " (" + DBWrapper.NameFactory.uch_Przedsiewziecie.RokDo + " >=" + Dokument.RokBudzetowy.ToString() + " OR " + DBWrapper.NameFactory.uch_Przedsiewziecie.RokDo + " IS NULL)  AND " + DBWrapper.NameFactory.ad_Slownik.WartoscBitowa + "=" + value.ToString();
                _PrzedsiewzieciaDlaPozycji.RowFilter = filter;
            }
        }

        private Guid _BiezacePrzedsiewziecieDlaZadania = Guid.NewGuid();
        /// <summary>
        /// Starts as a random Guid so that the first assignment of Guid.Empty from ZaladujSlowniki
        /// differs and sets the task filter. After that the filter is rewritten only when the value
        /// changes.
        /// </summary>
        public Guid BiezacePrzedsiewziecieDlaZadania
        {
            get { return _BiezacePrzedsiewziecieDlaZadania; }
            set
            {
                if (value != _BiezacePrzedsiewziecieDlaZadania)
                {
                    this._BiezacePrzedsiewziecieDlaZadania = value;
                    this._ZadaniaDlaPrzedsiewziecia.RowFilter = DBWrapper.NameFactory.uch_Zadanie.pds_ID + "='" + value.ToString() + "'";
                }
            }
        }

        #endregion

        #region Podstawowe dane

        /// <summary>
        /// Stored in the attachment row; the cast requires a non-null Guid there.
        /// </summary>
        public Guid PlanID
        {
            get { return (Guid)this.Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecia.plan_ID]; }
            set { this.Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecia.plan_ID] = value; }
        }
        public Guid WzorzecID
        {
            get { return (Guid)this.Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecia.wpfw_ID]; }
            set { this.Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecia.wpfw_ID] = value; }
        }

        public string Opis
        {
            get { return Utils.ConvertDBNullToStr(this.Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecia.Opis]); }
            set { this.Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecia.Opis] = value; }
        }
        /// <summary>
        /// Read through Convert.ToInt16, so a DBNull in the row makes the getter throw.
        /// PobierzPozycje and DostosujPoZmianieLat write the document's last year here.
        /// </summary>
        public int OstRokLimituWydatkow
        {
            get { return Convert.ToInt16(this.Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecia.OstRokLimituWydatkow]); }
            set { this.Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecia.OstRokLimituWydatkow] = value; }
        }
        #endregion

        #region Zdarzenia

        /// <summary>
        /// Raised at the end of each ZaladujSlowniki, including the call in the constructor, which
        /// runs before any outside subscriber can attach.
        /// </summary>
        public event EventHandler SlownikiChanged;

        #endregion

        #region Konstruktor i Destruktor

        /// <summary>
        /// Order matters here. Dictionaries come first because ZaladujSlowniki sets filters on its
        /// views. PobierzPozycje then creates the tables, and only after that can handlers be
        /// attached to them.
        /// </summary>
        public WPFPrzedsiewziecia(Dokument dokument) :
            base(dokument, dokument.ID, new DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecia(), false)
        {
            ZaladujSlowniki();

            // These are static events, so the subscription keeps this instance reachable until
            // Close removes it.
            Model.Uchwaly.Zadanie.DatabaseChanged +=
                new DomainObjectChangedEventHandler(Zadanie_DatabaseChanged);
            Przedsiewziecie.DatabaseChanged +=
                new DomainObjectChangedEventHandler(Przedsiewziecie_DatabaseChanged);

            PobierzPozycje();
            ObslugaZdarzenDataTable(true);

            // The item table's RowChanged and AfterRecompute handlers are managed here and in
            // PobierzPozycjePonownie, not by ObslugaZdarzenDataTable.
            _detailDataTable.RowChanged += _detailDataTable_RowChanged;
            _detailDataTable.AfterRecompute += _detailDataTable_AfterRecompute;
            _detailDataTable.AutoVerify = true;
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal by target and
        /// method.
        /// </summary>
        public override void Close(bool ClosingDokument)
        {
            Model.Uchwaly.Zadanie.DatabaseChanged -=
                new DomainObjectChangedEventHandler(Zadanie_DatabaseChanged);
            Przedsiewziecie.DatabaseChanged -=
                new DomainObjectChangedEventHandler(Przedsiewziecie_DatabaseChanged);
            base.Close(ClosingDokument);
        }
        /// <summary>
        /// Same unsubscription for the parameterless close.
        /// </summary>
        public override void Close()
        {
            Model.Uchwaly.Zadanie.DatabaseChanged -=
                new DomainObjectChangedEventHandler(Zadanie_DatabaseChanged);
            Przedsiewziecie.DatabaseChanged -=
                new DomainObjectChangedEventHandler(Przedsiewziecie_DatabaseChanged);
            base.Close();
        }

        #endregion

        #region Porownanie

        /// <summary>
        /// Reports whether this attachment differs from the previous document. First it checks this
        /// attachment alone: any item or undertaking row whose current value differs from its
        /// previous value is a change. Next it loads the previous attachment; a missing attachment,
        /// another template or another last year is a change. Finally each previous undertaking
        /// must exist here under the matching item, with equal unit name, order, name, start year
        /// and end year.
        /// </summary>
        public bool CzyZmieniono()
        {
            WPFPrzedsiewziecia czescBudzetu = this;
            DataView dvPozycjePrzed = new DataView(czescBudzetu.PozycjaPrzedsiewziecieTable);
            string[] columnsVal = czescBudzetu.KolumnyWartosci.Split(',');
            string[] columnsPoprzVal = czescBudzetu.KolumnyPoprzWartosci.Split(',');

            foreach (DataRow drPoz in czescBudzetu.DetailDataTable.Rows)
            {
                foreach (string column in columnsVal)
                {
                    // Pairs each current column with the previous one at the same position, for
                    // example Limit2025 with PoprzLimit2025.
                    string column2 = columnsPoprzVal[Array.IndexOf(columnsVal, column)];
                    // Both sides go through Utils.ConvertObjectToDecimal, so the values are
                    // compared as numbers and not as boxed objects.
                    if (Utils.ConvertObjectToDecimal(drPoz[column]) != Utils.ConvertObjectToDecimal(drPoz[column2]))
                    {
                        return true;
                    }
                }

                // The lists are rebuilt for every item but have the same content each time.
                string[] columnsValPrz = czescBudzetu.KolumnyWartosciPrzedsiewziecie.Split(',');
                string[] columnsPoprzValPrz = czescBudzetu.KolumnyPoprzWartosciPrzedsiewziecie.Split(',');
                // Limits the view to the undertakings under this item.
                dvPozycjePrzed.RowFilter = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + " = '" + drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID] + "'";

                foreach (DataRowView drv in dvPozycjePrzed)
                {
                    foreach (string column in columnsValPrz)
                    {
                        string column2 = columnsPoprzValPrz[Array.IndexOf(columnsValPrz, column)];
                        if (Utils.ConvertObjectToDecimal(drv[column]) != Utils.ConvertObjectToDecimal(drv[column2]))
                        {
                            return true;
                        }
                    }
                }
            }

            WPFPrzedsiewziecia czescBudzetuPoprz = null;
            // Loads the previous document only when it is not loaded yet.
            if (Dokument.PoprzedniDokument != null || Dokument.ZaladujPoprzedniDokument(false))
                czescBudzetuPoprz = (WPFPrzedsiewziecia)Dokument.PoprzedniDokument.WPFPrzedsiewziecia;
            if (czescBudzetuPoprz == null)
                return true;

            if (czescBudzetuPoprz.WzorzecID != WzorzecID)
                return true;
            if (czescBudzetuPoprz.OstRokLimituWydatkow != OstRokLimituWydatkow)
                return true;

            // Items are matched by template position ID, and undertakings by item ID plus
            // undertaking ID.
            DataView dv1 = new DataView(_detailDataTable);
            dv1.Sort = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID;
            DataView dv2 = new DataView(_pozycjaPrzedsiewziecieTable);
            dv2.Sort = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "," + DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID;
            DataView dv2a = new DataView(czescBudzetuPoprz.PozycjaPrzedsiewziecieTable);
            dv2a.Sort = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "," + DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID;

            foreach (DataRow drPoz in czescBudzetuPoprz.DetailDataTable.Rows)
            {
                int rowNo;
                // The templates are equal at this point. A previous position missing here would
                // make Find return -1, and the indexer would then throw.
                DataRowView drv = dv1[dv1.Find(drPoz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID])];
                // The previous and the current item rows have different IDs, so each one is read
                // from its own row.
                Guid idPoz = (Guid)drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];
                Guid idPozSkl = (Guid)drv[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];
                // Select on the previous table returns this item's undertakings in their current
                // state, without deleted rows.
                foreach (DataRow drPrzed in dv2a.Table.Select(DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + idPoz.ToString() + "'"))
                {
                    Guid idPrzed = (Guid)drPrzed[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID];
                    // A previous undertaking with no counterpart under the matching current item
                    // counts as a change.
                    if ((rowNo = dv2.Find(new object[] { idPozSkl, idPrzed })) < 0)
                        return true;

                    // Equals compares the boxed values, so DBNull equals DBNull, while a null
                    // against a value counts as a change.
                    if (!drPrzed[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa].Equals(dv2[rowNo].Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa]))
                        return true;
                    if (!drPrzed[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc].Equals(dv2[rowNo].Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc]))
                        return true;
                    if (!drPrzed[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel].Equals(dv2[rowNo].Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel]))
                        return true;
                    if (!drPrzed[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd].Equals(dv2[rowNo].Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd]))
                        return true;
                    if (!drPrzed[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo].Equals(dv2[rowNo].Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo]))
                        return true;
                    if (!drPrzed[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa].Equals(dv2[rowNo].Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa]))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares this attachment with the template attachment wzorz and can repair differing
        /// values. The item and undertaking counts must match. Items are matched by Symbol, and
        /// undertakings by item plus undertaking ID. Each difference is logged. With naprawiaj the
        /// value is copied from wzorz when autonaprawa is already true or the user agrees, and
        /// autonaprawa then stays true. The first unrepaired difference returns false.
        /// </summary>
        public override bool PorownajDane(Zalacznik wzorz, Logger logger, bool naprawiaj, ref bool autonaprawa)
        {
            // View over the undertakings of wzorz, filtered again for each item below.
            DataView dvPozycjePrzed = new DataView(((WPFPrzedsiewziecia)wzorz).PozycjaPrzedsiewziecieTable);

            // Item events stay suspended for the whole comparison and are resumed in finally on
            // every exit.
            DetailDataTable.SuspendEvents();
            try
            {

                int p1 = DetailDataTable.Rows.Count;
                int p2 = ((WPFPrzedsiewziecia)wzorz).DetailDataTable.Rows.Count;

                // Different row counts cannot be repaired, so the method returns at once.
                if (p1 != p2)
                {
                    if (logger != null)
                        logger.LogEvent(LogEventType.error, "Liczba pozycji dokumentu w załaczniku 'Przedsięwzięcia WPF' jest inna niż w dokumencie wzorcowym.");
                    return false;
                }

                // The undertaking counts must match too; a difference returns false without any
                // repair.
                p1 = PozycjaPrzedsiewziecieTable.Rows.Count;
                p2 = ((WPFPrzedsiewziecia)wzorz).PozycjaPrzedsiewziecieTable.Rows.Count;

                if (p1 != p2)
                {
                    if (logger != null)
                        logger.LogEvent(LogEventType.error, "Liczba pozycji przedsięwzięć dokumentu w załaczniku 'Przedsięwzięcia WPF' jest inna niż w dokumencie wzorcowym.");
                    return false;
                }

                // The column list comes from wzorz, so its year range decides which columns are
                // compared. A year missing here makes the indexer throw.
                string[] columns = ((WPFPrzedsiewziecia)wzorz).KolumnyWartosci.Split(',');
                foreach (DataRow drPoz in ((WPFPrzedsiewziecia)wzorz).DetailDataTable.Rows)
                {
                    string fSym = drPoz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString();
                    // Finds this attachment's row with the same symbol. When several rows match,
                    // only the first is used.
                    DataRow[] drF = DetailDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + fSym + "'");
                    if (drF.Length == 0)
                    {
                        if (logger != null)
                            logger.LogEvent(LogEventType.error, "Nie znaleziono w załaczniku 'Przedsięwzięcia WPF' wiersza o symbolu: " + fSym);

                        return false;
                    }

                    DataRow drFc = drF[0];
                    foreach (string column in columns)
                    {
                        if (Utils.ConvertObjectToDecimal(drPoz[column]) != Utils.ConvertObjectToDecimal(drFc[column]))
                        {
                            string msg;
                            msg = "Wykryto różnice w danych w załaczniku 'Przedsięwzięcia WPF' w wierszu o symbolu: " + fSym;
                            if (logger != null)
                                logger.LogEvent(LogEventType.error, msg);
                            if (naprawiaj)
                            {
                                // Once set, autonaprawa also reaches the caller through ref, so
                                // later attachments can be repaired without asking again.
                                if (autonaprawa || onDomainDialog(msg + Environment.NewLine + "Czy naprawić dane w tym załączniku ?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                                {
                                    autonaprawa = true;
                                    drFc.BeginEdit();
                                    drFc[column] = drPoz[column];
                                    drFc.EndEdit();
                                    if (logger != null)
                                        logger.LogEvent(LogEventType.info, "Poprawiono dane w załączniku 'Przedsięwzięcia WPF' w wierszu o symbolu: " + fSym);
                                }
                            }
                            // Without a repair, because naprawiaj is false or the user declined,
                            // the first difference ends the comparison.
                            if (!autonaprawa)
                                return false;
                        }
                    }

                    string[] columnsPrz = ((WPFPrzedsiewziecia)wzorz).KolumnyWartosciPrzedsiewziecie.Split(',');
                    // Only undertakings of wzorz under the current item are checked.
                    dvPozycjePrzed.RowFilter = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + " = '" + drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID] + "'";

                    foreach (DataRowView drv in dvPozycjePrzed)
                    {
                        // This attachment's item ID together with the undertaking ID from wzorz
                        // identify the matching row, and exactly one row must match.
                        string IdFc = drFc[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID].ToString();
                        string IdSkl = drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID].ToString();
                        DataRow[] drFPrzed = PozycjaPrzedsiewziecieTable.Select(DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID + "='" + IdSkl + "' and " + DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + IdFc + "'");

                        if (drFPrzed.Length > 1)
                        {
                            if (logger != null)
                                logger.LogEvent(LogEventType.error, "Wykryto niejednoznaczną identyfikację wiersza przedsięwzięć WPF");
                            return false;
                        }
                        if (drFPrzed.Length == 0)
                        {
                            if (logger != null)
                                logger.LogEvent(LogEventType.error, "Nie znaleziono w załaczniku 'Przedsięwzięcia WPF' wiersza o symbolu: " + IdFc);
                            return false;
                        }
                        DataRow drFPrzedFc = drFPrzed[0];

                        foreach (string column in columnsPrz)
                        {
                            if (Utils.ConvertObjectToDecimal(drv[column]) != Utils.ConvertObjectToDecimal(drFPrzedFc[column]))
                            {
                                string msg;
                                msg = "Wykryto różnice w danych w załaczniku 'Przedsięwzięcia WPF' w wierszu o symbolu: " + IdFc;
                                if (logger != null)
                                    logger.LogEvent(LogEventType.error, msg);
                                if (naprawiaj)
                                {
                                    if (autonaprawa || onDomainDialog(msg + Environment.NewLine + "Czy naprawić dane w tym załączniku ?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                                    {
                                        autonaprawa = true;
                                        drFPrzedFc.BeginEdit();
                                        drFPrzedFc[column] = drv[column];
                                        drFPrzedFc.EndEdit();
                                        if (logger != null)
                                            logger.LogEvent(LogEventType.info, "Poprawiono dane w załączniku 'Przedsięwzięcia WPF' w wierszu o symbolu: " + IdFc);
                                    }
                                }
                                if (!autonaprawa)
                                    return false;
                            }
                        }
                    }
                }
                // Saves when autonaprawa is true, which also covers a true value passed in by the
                // caller. Both flags let the save skip verification, and finally resets them even
                // if saving throws.
                if (autonaprawa)
                {
                    this.PozwolZapisacPoprawioneDane = true;
                    Dokument.ZapisBezWeryfikacji = true;
                    try
                    {
                        ZapiszDane();
                    }
                    finally
                    {
                        this.PozwolZapisacPoprawioneDane = false;
                        Dokument.ZapisBezWeryfikacji = false;
                    }
                    if (logger != null)
                        logger.LogEvent(LogEventType.info, "Zapisano poprawiony załącznik 'Przedsięwzięcia WPF'");
                }
                return true;
            }
            finally
            {
                DetailDataTable.ResumeEvents();
            }
        }
        #endregion

        #region Uzupełnienie danych sprostowania

        /// <summary>
        /// Copies both the current and the previous values of the earlier attachment into this one:
        /// items by Symbol, undertakings by this item's ID and the undertaking ID. No count check
        /// is made. A symbol or undertaking that cannot be found returns false and keeps whatever
        /// was already copied. The earlier attachment's year range must exist here, or the indexer
        /// throws.
        /// </summary>
        public override bool UzupełnijDaneSprostowania(Zalacznik poprzedni)
        {
            DataView dvPozycjePrzed = new DataView(((WPFPrzedsiewziecia)poprzedni).PozycjaPrzedsiewziecieTable);
            DetailDataTable.SuspendEvents();
            try
            {
                string[] columns = ((WPFPrzedsiewziecia)poprzedni).KolumnyWartosci.Split(',');
                string[] columnsPrev = ((WPFPrzedsiewziecia)poprzedni).KolumnyPoprzWartosci.Split(',');
                foreach (DataRow drPoz in ((WPFPrzedsiewziecia)poprzedni).DetailDataTable.Rows)
                {
                    string fSym = drPoz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString();
                    DataRow[] drF = DetailDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + fSym + "'");
                    if (drF.Length == 0)
                        return false;
                    DataRow drFc = drF[0];
                    // Grouped in one edit, so the row raises its change once at EndEdit instead of
                    // once per column.
                    drFc.BeginEdit();
                    foreach (string column in columns)
                        drFc[column] = drPoz[column];
                    foreach (string column in columnsPrev)
                        drFc[column] = drPoz[column];
                    drFc.EndEdit();

                    string[] columnsPrz = ((WPFPrzedsiewziecia)poprzedni).KolumnyWartosciPrzedsiewziecie.Split(',');
                    string[] columnsPrzPrev = ((WPFPrzedsiewziecia)poprzedni).KolumnyPoprzWartosciPrzedsiewziecie.Split(',');
                    // Only the earlier attachment's undertakings under this item are copied.
                    dvPozycjePrzed.RowFilter = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + " = '" + drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID] + "'";

                    foreach (DataRowView drv in dvPozycjePrzed)
                    {
                        string IdFc = drFc[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID].ToString();
                        string IdSkl = drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID].ToString();
                        // Both zero and several matching rows end the copy with false.
                        DataRow[] drFPrzed = PozycjaPrzedsiewziecieTable.Select(DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID + "='" + IdSkl + "' and " + DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + IdFc + "'");
                        if (drFPrzed.Length > 1)
                            return false;
                        if (drFPrzed.Length == 0)
                            return false;
                        DataRow drFPrzedFc = drFPrzed[0];
                        drFPrzedFc.BeginEdit();

                        foreach (string column in columnsPrz)
                            drFPrzedFc[column] = drv[column];
                        foreach (string column in columnsPrzPrev)
                            drFPrzedFc[column] = drv[column];
                        drFPrzedFc.EndEdit();
                    }
                }
                return true;
            }
            finally
            {
                DetailDataTable.ResumeEvents();
            }
        }
        #endregion

        #region Metody Public

        /// <summary>
        /// Raises SlownikiChanged only when someone is subscribed.
        /// </summary>
        public void onSlownikiChanged()
        {
            if (SlownikiChanged != null)
                SlownikiChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reloads the undertaking dictionary of the document's unit, the unit's tasks at
        /// StanSlownikaNaDzien, and the chapters. Views that already exist are kept and pointed at
        /// the new tables, so controls bound to them keep the same view object. Both selection
        /// filters are then reset and SlownikiChanged is raised. It runs in the constructor and
        /// whenever an undertaking or task changes in the database.
        /// </summary>
        public virtual void ZaladujSlowniki()
        {
            _SlownikPrzedsiewziecJst = Klasyfikacja.GetInstance().PodajPrzedsiewziecia(
                (Guid)Dokument.jstConstId);
            if (_PrzedsiewzieciaDlaPozycji == null)
                _PrzedsiewzieciaDlaPozycji = new DataView(
                    _SlownikPrzedsiewziecJst.Table, null,
                    DBWrapper.NameFactory.uch_Przedsiewziecie.Nazwa,
                    DataViewRowState.CurrentRows);
            else
                _PrzedsiewzieciaDlaPozycji.Table = _SlownikPrzedsiewziecJst.Table;

            _ZadaniaWszystkie = new DBWrapper.Uchwaly.DBZadanie().PodajZadaniaDlaPrzedsiewziecia(
                StanSlownikaNaDzien, (Guid)Dokument.jstConstId, null).DefaultView;
            if (_ZadaniaDlaPrzedsiewziecia == null)
                _ZadaniaDlaPrzedsiewziecia = new DataView(
                    _ZadaniaWszystkie.Table, null,
                    DBWrapper.NameFactory.uch_Zadanie.Nazwa,
                    DataViewRowState.CurrentRows);
            else
                _ZadaniaDlaPrzedsiewziecia.Table = _ZadaniaWszystkie.Table;
            _rozdzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy();

            // Resets both selection filters before subscribers learn that the dictionaries
            // changed.
            this.BiezacePrzedsiewziecieDlaZadania = Guid.Empty;
            this.BiezacaKategoriaDlaPrzedsiewziecia = -1;
            onSlownikiChanged();
        }

        protected override void UstawTyp()
        {
            // Type becomes the Guid of the dictionary position with code PrzedsiewzieciaWPF.
            Typ = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PrzedsiewzieciaWPF");
        }


        /// <summary>
        /// Returns the Symbol of the first template description found for the given document ID, or
        /// an empty string when there is none.
        /// </summary>
        public static string PodajTag(Guid ID)
        {
            DataTable dt = new DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecia().PodajOpisWzorcaWgDok(ID);
            if (dt.Rows.Count == 0)
                return string.Empty;
            else
                return dt.Rows[0][DBWrapper.NameFactory.uch_Rozporzadzenie.Symbol].ToString();
        }


        /// <summary>
        /// Rejects the changes of the attachment row and of every table in the item DataSet. The
        /// difference tables sit in that DataSet, so the difference view is switched off and its
        /// relations are removed before the reject. It is not switched back on here.
        /// </summary>
        public override void OdrzucZmiany()
        {
            _sourceDataTable.RejectChanges();
            if (PokazPozycjeRoznicowo)
                PokazPozycjeRoznicowo = false; // na czas odrzucania zmian
            _detailDataTable.DataSet.RejectChanges();
        }

        /// <summary>
        /// The template tag comes from the document, and ObslugaZadan reads it.
        /// </summary>
        public void OdswiezOpisWzorca()
        {
            Tag = Dokument.Tag;
        }

        /// <summary>
        /// Only flags the attachment; ZapiszDoBazy does the clearing and deleting on the next save.
        /// </summary>
        public override void KasujDane()
        {
            DoUsuniecia = true;
        }

        #endregion

        #region Metody Public do Inicjacji

        /// <summary>
        /// Wykonuje po wczytaniu rekordu Przedsięwzięć do edytowania. Sprawdza czy trzeba zainicjować wartości z poprzedniej części budżetu.
        /// </summary>
        public void InicjujDlaFormatki(bool cicho = false)
        {
            // Opening the form cancels a pending deletion.
            if (_DoUsuniecia)
                DoUsuniecia = false;

            // The reload and refresh below run without difference tables. For amending documents
            // the tables are built again at the end.
            PokazPozycjeRoznicowo = false;
            // Reloads everything when the year range no longer matches the document.
            if (!SpojnyZakresLat)
            {
                PobierzPozycjePonownie();
                if (!cicho)
                    onDomainDialog("Zawartość załącznika została dostosowana do aktualnego zakresu lat", DomainDialog.MessageType.information);
            }
            if (Dokument.CzyDokumentZmieniajacy)
            {

                // ObslugaZdarzenDataTable does not touch the item table's RowChanged handler, so
                // it is detached by hand here and re-attached after the refresh.
                DataRowChangeEventHandler saveeventhandler = _detailDataTable_RowChanged;
                var czyInicjujZalacznik = this.CzyNowy;

                Dokument.ZaladujPoprzedniDokument(false);
                // The condition assigns !ReadOnly to czyInicjujZalacznik and then tests it. An
                // editable attachment starts as a candidate for initialisation, and a read-only
                // one never is.
                if (czyInicjujZalacznik = !ReadOnly)
                {
                    foreach (DataRow dr in this.DetailDataTable.Rows)
                    {
                        // Any non-zero current or previous value means the attachment already
                        // holds data and is not initialised.
                        if (!Utils.IsRowZeroed(dr, KolumnyWartosci) || !Utils.IsRowZeroed(dr, KolumnyPoprzWartosci))
                        {
                            czyInicjujZalacznik = false;
                            break;
                        }
                    }

                    // A non-empty description that differs from the previous attachment's also
                    // blocks initialisation; an empty description does not.
                    if (czyInicjujZalacznik && this.Opis != "" && this.Opis.ToString() != ((WPFPrzedsiewziecia)Dokument.PoprzedniDokument.WPFPrzedsiewziecia).Opis.ToString())
                        czyInicjujZalacznik = false;
                }

                // Row events, the suspended item events and the collection handlers are switched
                // off in this order and restored in reverse order below.
                _detailDataTable.RowChanged -= saveeventhandler;
                _detailDataTable.SuspendEvents();
                ObslugaZdarzenDataTable(false);
                // A read-only attachment is only checked, and an editable one is written. A check
                // writes nothing, so no message follows it, and cicho suppresses both messages.
                if (OdswiezWartosciPoprzednie(ReadOnly, czyInicjujZalacznik) && !cicho)
                {
                    if (czyInicjujZalacznik)
                        onDomainDialog("Załącznik został zainicjowany wartościami poprzedniego dokumentu", DomainDialog.MessageType.information);
                    else
                        if (!ReadOnly)
                        onDomainDialog("Odświeżono wartości pochodzące z poprzednich dokumentów", DomainDialog.MessageType.information);
                }
                ObslugaZdarzenDataTable(true);
                _detailDataTable.ResumeEvents();
                _detailDataTable.RowChanged += saveeventhandler;
                // The copy ran with the roll-up handlers detached, so after an initialisation the
                // task and undertaking sums are rebuilt here.
                if (czyInicjujZalacznik)
                    ZliczZadania(true);
                // The difference rows are built from the current and previous columns, so they can
                // only be built after the refresh has written those columns.
                PokazPozycjeRoznicowo = true; //musi być ostatnie
            }

            // From budget year 2023 on, the creator list holds only the renumbering creator for
            // this attachment.
            if (Dokument.RokBudzetowy >= 2023)
            {
                kreatory.Clear();
                kreatory.Add(new PrzenumerujPrzedsiewziecia(this));
            }
        }


        #endregion

        #region PobierzPozycje
        /// <summary>
        /// Builds the three tables from the database and ties them into one new DataSet. New table
        /// objects are created on each call, so old views and handlers stay on the old tables,
        /// which PobierzPozycjePonownie deals with. For a new attachment it also picks the template
        /// and writes the plan ID and the last year into the attachment row.
        /// </summary>
        public void PobierzPozycje()
        {
            _detailDataTable = new ComputableDataTable();
            _pozycjaPrzedsiewziecieTable = new DataTable();
            _pozycjaZadanieTable = new DataTable();
            DataColumn dc;
            string columnName;
            int iRok;
            DataView dvRoczne;
            DataSet dsCzescBudzetu = new DataSet();
            _detailDataTable.AutoCompute = this.AutoPrzeliczanie;

            // A new attachment is tied to its own document as the plan.
            if (this.IsNew)
                PlanID = Dokument.ID;

            bool pobierzLimity = true;
            // A new attachment of a document that has a parent copies the parent's template
            // instead of looking one up.
            if (this.IsNew && Dokument.Parent != null)
            {
                WzorzecID = ((WPFPrzedsiewziecia)Dokument.Parent.WPFPrzedsiewziecia).WzorzecID;
                pobierzLimity = false;
            }

            if (this.IsNew && pobierzLimity)
            {
                TylkoWymagalne = false;
                // The template lookup needs the document's effective date.
                if (Dokument.DataWejscia == null)
                    throw new NotImplementedException("Data Wejścia w życie dokumentu jest pusta.");
                DataTable dtWzorce = new DBWrapper.UchwalyWPF.DBWPFWzorzec().PodajWzorceNaDzien(
                    "uch_WPFPrzedsiewziecia", Dokument.RokBudzetowy,
                    (DateTime)Dokument.DataWejscia, Dokument.RozporzadzenieID);
                object wzorzecID = null;

                // Exactly one template must be valid for the year, date and regulation. Zero or
                // several leave wzorzecID null and throw.
                if (dtWzorce.Rows.Count == 1)
                    wzorzecID = dtWzorce.Rows[0][DBWrapper.NameFactory.uch_WPFWzorzec.ID];
                if (wzorzecID == null)
                    throw new NotImplementedException("Brak aktualnego wzorca Przedsiewziec WPF");
                WzorzecID = (Guid)wzorzecID;
            }

            // The last year is reset to the document's value on every load, for existing
            // attachments too. OstRokTabeli must be set before KolumnyWartosci is read on the next
            // line.
            OstRokLimituWydatkow = Dokument.OstRokLimituWydatkowWPF;
            _OstRokTabeli = this.OstRokLimituWydatkow;

            this._detailDataTable.ComputedColumns = KolumnyWartosci;
            // The Formula and Symbol columns are handed to the computable table as its formula and
            // variable columns.
            this._detailDataTable.FormulaColumn = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Formula;
            this._detailDataTable.VariableColumn = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol;

            // Events stay suspended until all rows are loaded and adjusted.
            _detailDataTable.SuspendEvents();
            ((DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecia)dbWrapper).PodajTabelePozycjiDlaWPFPrzedsiewziecia(this.ID, this.WzorzecID, _detailDataTable);
            // New rows get zero outlays and zero limit.
            _detailDataTable.Columns[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady].DefaultValue = 0;
            _detailDataTable.Columns[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit].DefaultValue = 0;

            dc = new DataColumn(this.NazwaKolumnyZmieniony, typeof(bool));
            dc.DefaultValue = false;
            _detailDataTable.Columns.Add(dc);
            dc = new DataColumn(this.NazwaKolumnyUkryjZerowe, typeof(bool));
            dc.DefaultValue = false;
            _detailDataTable.Columns.Add(dc);

            // Adds a current and a previous decimal column per year, defaulting to zero. For
            // example 2024 to 2026 adds Limit2024, PoprzLimit2024 and so on, six columns in all.
            for (int rok = Dokument.RokBudzetowy; rok <= OstRokLimituWydatkow; rok++)
            {
                columnName = this.NazwaKolumnyLimit(rok);
                dc = new DataColumn(columnName, typeof(decimal));
                dc.DefaultValue = 0;
                _detailDataTable.Columns.Add(dc);

                columnName = this.NazwaKolumnyPoprzLimit(rok);
                dc = new DataColumn(columnName, typeof(decimal));
                dc.DefaultValue = 0;
                _detailDataTable.Columns.Add(dc);
            }

            // Year values are stored as separate rows and spread here into the year columns of the
            // matching item. Years after the last year are dropped.
            dvRoczne = new DBWrapper.UchwalyWPF.DBWPFPrzedsiewzieciaPozycjaRok().PodajTabeleLatDlaWPFPrzedsiewziecia(this.ID).DefaultView;
            foreach (DataRow dr in _detailDataTable.Rows)
            {
                dvRoczne.RowFilter = DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.wppp_ID + "='" + dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID].ToString() + "'";
                foreach (DataRowView drv in dvRoczne)
                {
                    iRok = Convert.ToInt16(drv[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.Rok]);
                    if (iRok <= OstRokLimituWydatkow)
                    {
                        dr[NazwaKolumnyLimit(iRok)] = drv[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.LimitWydatkow];
                        dr[NazwaKolumnyPoprzLimit(iRok)] = drv[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.PoprzLimitWydatkow];
                    }
                }
            }
            // Loaded values become the unchanged baseline that IsDirty and the difference rows
            // compare against.
            _detailDataTable.AcceptChanges();

            // Added after accepting changes, so the flag column itself is not recorded as a
            // change.
            dc = new DataColumn(nazwaKolumnyNowy, typeof(bool));
            dc.DefaultValue = false;
            _detailDataTable.Columns.Add(dc);

            // Template positions without a stored item row get a new ID linked to this attachment
            // and to the template position, zero amounts, and the _nowy_ flag. AcceptChanges keeps
            // them out of IsDirty until ZapiszDoBazy inserts them.
            foreach (DataRow dr in _detailDataTable.Select("isnull(" + DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID + ",'')=''"))
            {
                dr[nazwaKolumnyNowy] = true;
                dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID] = Guid.NewGuid();
                dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.wpp_ID] = this.ID;
                dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.wpfpw_ID] = dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID];
                dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.PoprzLimit] = 0;
                dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.PoprzNaklady] = 0;
                dr.AcceptChanges();
            }
            _detailDataTable.ResumeEvents();
            // Names of the columns that mark a row as computed, verified, read-only or required,
            // for use by the computable table.
            this._detailDataTable.IsRowComputedColumnName = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Wyliczany;
            this._detailDataTable.IsVerifiedColumnName = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Weryfikowany;
            this._detailDataTable.RowSpecialReadOnlyColumnName = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt;
            this._detailDataTable.RowSpecialRequireColumnName = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Wymagane;

            // Undertakings are loaded the same way as items, with their own year table.
            new DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecieWPF().PodajTabelePozycjiDlaWPFPrzedsiewziecia(this.ID, this._pozycjaPrzedsiewziecieTable);
            _pozycjaPrzedsiewziecieTable.Columns[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzNaklady].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzLimitZobowiazan].DefaultValue = 0;

            dc = new DataColumn(this.NazwaKolumnyZmieniony, typeof(bool));
            dc.DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns.Add(dc);
            dc = new DataColumn(this.NazwaKolumnyUkryjZerowe, typeof(bool));
            dc.DefaultValue = false;
            _pozycjaPrzedsiewziecieTable.Columns.Add(dc);

            for (int rok = Dokument.RokBudzetowy; rok <= OstRokLimituWydatkow; rok++)
            {
                columnName = this.NazwaKolumnyLimit(rok);
                dc = new DataColumn(columnName, typeof(decimal));
                dc.DefaultValue = 0;
                _pozycjaPrzedsiewziecieTable.Columns.Add(dc);
                // Each existing undertaking row gets zero in the new current year column. The
                // previous year column is filled only from stored year rows below.
                for (int iPoz = 0; iPoz < _pozycjaPrzedsiewziecieTable.Rows.Count; iPoz++)
                    _pozycjaPrzedsiewziecieTable.Rows[iPoz][columnName] = 0;
                columnName = this.NazwaKolumnyPoprzLimit(rok);
                dc = new DataColumn(columnName, typeof(decimal));
                dc.DefaultValue = 0;
                _pozycjaPrzedsiewziecieTable.Columns.Add(dc);
            }

            // Stored undertaking year rows are spread into the year columns by undertaking ID, and
            // years after the last year are dropped.
            dvRoczne = new DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecieWPFRok().PodajTabeleLatDlaWPFPrzedsiewziecia(this.ID).DefaultView;
            foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Rows)
            {
                dvRoczne.RowFilter = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPFRok.wpppw_ID + "='" + dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID].ToString() + "'";
                foreach (DataRowView drv in dvRoczne)
                {
                    iRok = Convert.ToInt16(drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPFRok.Rok]);
                    if (iRok <= OstRokLimituWydatkow)
                    {
                        dr[NazwaKolumnyLimit(iRok)] = drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPFRok.LimitWydatkow];
                        dr[NazwaKolumnyPoprzLimit(iRok)] = drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPFRok.PoprzLimitWydatkow];
                    }
                }
            }
            _pozycjaPrzedsiewziecieTable.AcceptChanges();

            // Tasks are loaded the same way, with their own year table.
            new DBWrapper.UchwalyWPF.DBWPFZadanie().PodajTabelePozycjiDlaWPFPrzedsiewziecia(this.ID, this._pozycjaZadanieTable);
            _pozycjaZadanieTable.Columns[DBWrapper.NameFactory.uch_WPFZadanie.Naklady].DefaultValue = 0;
            _pozycjaZadanieTable.Columns[DBWrapper.NameFactory.uch_WPFZadanie.LimitZobowiazan].DefaultValue = 0;
            _pozycjaZadanieTable.Columns[DBWrapper.NameFactory.uch_WPFZadanie.JestPoprzWersja].DefaultValue = 0;
            _pozycjaZadanieTable.Columns[DBWrapper.NameFactory.uch_WPFZadanie.PoprzNaklady].DefaultValue = 0;
            _pozycjaZadanieTable.Columns[DBWrapper.NameFactory.uch_WPFZadanie.PoprzLimitZobowiazan].DefaultValue = 0;

            dc = new DataColumn(this.NazwaKolumnyZmieniony, typeof(bool));
            dc.DefaultValue = 0;
            _pozycjaZadanieTable.Columns.Add(dc);
            dc = new DataColumn(this.NazwaKolumnyUkryjZerowe, typeof(bool));
            dc.DefaultValue = false;
            _pozycjaZadanieTable.Columns.Add(dc);

            for (int rok = Dokument.RokBudzetowy; rok <= OstRokLimituWydatkow; rok++)
            {
                columnName = this.NazwaKolumnyLimit(rok);
                dc = new DataColumn(columnName, typeof(decimal));
                dc.DefaultValue = 0;
                _pozycjaZadanieTable.Columns.Add(dc);
                for (int iPoz = 0; iPoz < _pozycjaZadanieTable.Rows.Count; iPoz++)
                    _pozycjaZadanieTable.Rows[iPoz][columnName] = 0;
                columnName = this.NazwaKolumnyPoprzLimit(rok);
                dc = new DataColumn(columnName, typeof(decimal));
                dc.DefaultValue = 0;
                _pozycjaZadanieTable.Columns.Add(dc);
            }

            dvRoczne = new DBWrapper.UchwalyWPF.DBWPFZadanieRok().PodajTabeleLatDlaWPFPrzedsiewziecia(this.ID).DefaultView;
            foreach (DataRow dr in _pozycjaZadanieTable.Rows)
            {
                dvRoczne.RowFilter = DBWrapper.NameFactory.uch_WPFZadanieRok.wppz_ID + "='" + dr[DBWrapper.NameFactory.uch_WPFZadanie.ID].ToString() + "'";
                foreach (DataRowView drv in dvRoczne)
                {
                    iRok = Convert.ToInt16(drv[DBWrapper.NameFactory.uch_WPFZadanieRok.Rok]);
                    if (iRok <= OstRokLimituWydatkow)
                    {
                        dr[NazwaKolumnyLimit(iRok)] = drv[DBWrapper.NameFactory.uch_WPFZadanieRok.LimitWydatkow];
                        dr[NazwaKolumnyPoprzLimit(iRok)] = drv[DBWrapper.NameFactory.uch_WPFZadanieRok.PoprzLimitWydatkow];
                    }
                }
            }
            _pozycjaZadanieTable.AcceptChanges();

            // All three tables go into one new DataSet, so relations, RejectChanges and HasErrors
            // cover them together.
            dsCzescBudzetu.Tables.Add(_detailDataTable);
            dsCzescBudzetu.Tables.Add(_pozycjaPrzedsiewziecieTable);
            dsCzescBudzetu.Tables.Add(_pozycjaZadanieTable);

            // This overload also creates a unique constraint on the parent ID and a foreign key on
            // the child column. A loaded child whose key is not found among the parents makes the
            // add throw.
            dsCzescBudzetu.Relations.Add(NazwaRelacjiDoPrzedsiewziec,
                _detailDataTable.Columns[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID],
                _pozycjaPrzedsiewziecieTable.Columns[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID]);
            dsCzescBudzetu.Relations.Add(NazwaRelacjiDoZadan,
                _pozycjaPrzedsiewziecieTable.Columns[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID],
                _pozycjaZadanieTable.Columns[DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID]);
    

            OdswiezOpisWzorca();
        }
        #endregion
        #region PobierzPozycjePonownie

        /// <summary>
        /// Rebuilds the tables after the year range changed and moves the handlers from the old
        /// tables to the new ones.
        /// </summary>
        public void PobierzPozycjePonownie()
        {
            DataRowChangeEventHandler saveeventhandler = _detailDataTable_RowChanged;
            // Removed from the old table before PobierzPozycje replaces it.
            _detailDataTable.RowChanged -= saveeventhandler;

            // Stores the new last year before the reload reads it.
            OstRokLimituWydatkow = Dokument.OstRokLimituWydatkowWPF;

            // The cached group views point at the old table, so they are dropped and rebuilt on
            // their next read.
            _detailDataView1 = null;
            _detailDataView2 = null;
            _detailDataView3 = null;
            _detailDataView4 = null;
            _detailDataView5 = null;
            _detailDataView6 = null;

            // Detaches from the old tables while the fields still refer to them, then attaches to
            // the new ones once PobierzPozycje has replaced the fields.
            ObslugaZdarzenDataTable(false);
            PobierzPozycje();
            ObslugaZdarzenDataTable(true);
            _detailDataTable.RowChanged += saveeventhandler;
            _detailDataTable.AfterRecompute += _detailDataTable_AfterRecompute;
            _detailDataTable.AutoVerify = true;
        }
        #endregion

        #region DostosujPoZmianieLat

        /// <summary>
        /// Adjusts the year columns of all three tables in place instead of reloading. When the
        /// last year shrank, the columns of dropped years are removed along with their values. When
        /// it grew, columns for the new years are added with zero; stored 2026 and document 2028
        /// add Limit2027, PoprzLimit2027, Limit2028 and PoprzLimit2028 to each table. Equal years
        /// change nothing.
        /// </summary>
        public void DostosujPoZmianieLat()
        {
            string nazwaKolumny;
            DataColumn dc;
            if (OstRokLimituWydatkow > Dokument.OstRokLimituWydatkowWPF)
            {
                for (int rok = OstRokLimituWydatkow; rok > Dokument.OstRokLimituWydatkowWPF; rok--)
                {
                    nazwaKolumny = this.NazwaKolumnyLimit(rok);
                    if (_detailDataTable.Columns.Contains(nazwaKolumny))
                        _detailDataTable.Columns.Remove(nazwaKolumny);
                    if (_pozycjaPrzedsiewziecieTable.Columns.Contains(nazwaKolumny))
                        _pozycjaPrzedsiewziecieTable.Columns.Remove(nazwaKolumny);
                    if (_pozycjaZadanieTable.Columns.Contains(nazwaKolumny))
                        _pozycjaZadanieTable.Columns.Remove(nazwaKolumny);
                    nazwaKolumny = this.NazwaKolumnyPoprzLimit(rok);
                    if (_detailDataTable.Columns.Contains(nazwaKolumny))
                        _detailDataTable.Columns.Remove(nazwaKolumny);
                    if (_pozycjaPrzedsiewziecieTable.Columns.Contains(nazwaKolumny))
                        _pozycjaPrzedsiewziecieTable.Columns.Remove(nazwaKolumny);
                    if (_pozycjaZadanieTable.Columns.Contains(nazwaKolumny))
                        _pozycjaZadanieTable.Columns.Remove(nazwaKolumny);
                }
            }
            else
            {
                for (int rok = OstRokLimituWydatkow+1; rok <= Dokument.OstRokLimituWydatkowWPF; rok++)
                {
                    nazwaKolumny = this.NazwaKolumnyLimit(rok);
                    dc = new DataColumn(nazwaKolumny, typeof(decimal));
                    dc.DefaultValue = 0;
                    _detailDataTable.Columns.Add(dc);
                    nazwaKolumny = this.NazwaKolumnyPoprzLimit(rok);
                    dc = new DataColumn(nazwaKolumny, typeof(decimal));
                    dc.DefaultValue = 0;
                    _detailDataTable.Columns.Add(dc);

                    nazwaKolumny = this.NazwaKolumnyLimit(rok);
                    dc = new DataColumn(nazwaKolumny, typeof(decimal));
                    dc.DefaultValue = 0;
                    _pozycjaPrzedsiewziecieTable.Columns.Add(dc);
                    // Existing undertaking and task rows get zero in the new current column
                    // explicitly.
                    for (int iPoz = 0; iPoz < _pozycjaPrzedsiewziecieTable.Rows.Count; iPoz++)
                        _pozycjaPrzedsiewziecieTable.Rows[iPoz][nazwaKolumny] = 0;
                    nazwaKolumny = this.NazwaKolumnyPoprzLimit(rok);
                    dc = new DataColumn(nazwaKolumny, typeof(decimal));
                    dc.DefaultValue = 0;
                    _pozycjaPrzedsiewziecieTable.Columns.Add(dc);

                    nazwaKolumny = this.NazwaKolumnyLimit(rok);
                    dc = new DataColumn(nazwaKolumny, typeof(decimal));
                    dc.DefaultValue = 0;
                    _pozycjaZadanieTable.Columns.Add(dc);
                    for (int iPoz = 0; iPoz < _pozycjaZadanieTable.Rows.Count; iPoz++)
                        _pozycjaZadanieTable.Rows[iPoz][nazwaKolumny] = 0;
                    nazwaKolumny = this.NazwaKolumnyPoprzLimit(rok);
                    dc = new DataColumn(nazwaKolumny, typeof(decimal));
                    dc.DefaultValue = 0;
                    _pozycjaZadanieTable.Columns.Add(dc);
                }
            }
            // Both the stored year and the column range now end at the document's year, so
            // SpojnyZakresLat becomes true and the computed column list is rebuilt to match.
            OstRokLimituWydatkow = Dokument.OstRokLimituWydatkowWPF;
            _OstRokTabeli = Dokument.OstRokLimituWydatkowWPF;
            this._detailDataTable.ComputedColumns = KolumnyWartosci;
        }

        #endregion

        #region Odswiezanie wartosci poprzednich

        /// <summary>
        /// Copies values from the previous document's attachment into this one's previous-value
        /// columns. With tylkoSprawdz it only reports whether such a copy would change anything,
        /// returning at the first difference. With inicjujZalacznik the description and current
        /// values are also taken over. Returns whether anything was changed, or in check mode would
        /// be.
        /// </summary>
        public bool OdswiezWartosciPoprzednie(bool tylkoSprawdz, bool inicjujZalacznik)
        {
            // A check made in a change project of the WPF reports no difference.
            if (tylkoSprawdz && Dokument.CzyProjektZmianyWPF)
                return false;

            bool wykonanoZmiany = false;

            WPFPrzedsiewziecia czescBudzetu = this;
            WPFPrzedsiewziecia czescBudzetuPoprz = null;
            if (Dokument.PoprzedniDokument != null || Dokument.ZaladujPoprzedniDokument(false))
                czescBudzetuPoprz = (WPFPrzedsiewziecia)Dokument.PoprzedniDokument.WPFPrzedsiewziecia;
            // Without a previous attachment, every previous value is zeroed and each undertaking
            // and task loses its previous-version flag. In check mode, any non-zero previous value
            // or set flag reports a difference at once.
            if (czescBudzetuPoprz == null)
            {
                foreach (DataRow drPoz in DetailDataTable.Rows)
                {
                    if (tylkoSprawdz)
                        if (Utils.IsRowZeroed(drPoz, KolumnyPoprzWartosci))
                            continue;
                        else
                        {
                            return true;
                        }
                    // The result of MakeRowZeroed is ORed into the total, so the method reports a
                    // change when any row reported one.
                    wykonanoZmiany |= Utils.MakeRowZeroed(drPoz, KolumnyPoprzWartosci);
                }

                foreach (DataRow drPrzed in PozycjaPrzedsiewziecieTable.Rows)
                {
                    if (tylkoSprawdz)
                        if (!(bool)drPrzed[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja] && Utils.IsRowZeroed(drPrzed, KolumnyPoprzWartosciPrzedsiewziecie))
                            continue;
                        else
                        {
                            return true;
                        }
                    wykonanoZmiany |= Utils.MakeRowZeroed(drPrzed, KolumnyPoprzWartosciPrzedsiewziecie);
                    if ((bool)drPrzed[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja])
                    {
                        wykonanoZmiany = true;
                        drPrzed[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja] = 0;
                    }
                }

                foreach (DataRow drZadanie in PozycjaZadanieTable.Rows)
                {
                    if (tylkoSprawdz)
                        if (!(bool)drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.JestPoprzWersja] && Utils.IsRowZeroed(drZadanie, KolumnyPoprzWartosciZadanie))
                            continue;
                        else
                        {
                            return true;
                        }
                    wykonanoZmiany |= Utils.MakeRowZeroed(drZadanie, KolumnyPoprzWartosciZadanie);
                    if ((bool)drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.JestPoprzWersja])
                    {
                        wykonanoZmiany = true;
                        drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.JestPoprzWersja] = 0;
                    }
                }
                return wykonanoZmiany;
            }


            // Sorted views let Find locate rows by item ID, by item plus undertaking, and by
            // undertaking plus task plus chapter.
            DataView dvPozycje = new DataView(_detailDataTable);
            dvPozycje.Sort = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID;
            DataView dvPozycjePrzed = new DataView(_pozycjaPrzedsiewziecieTable);
            dvPozycjePrzed.Sort = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "," + DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID;
            DataView dvPozycjePrzedPrzed = new DataView(czescBudzetuPoprz.PozycjaPrzedsiewziecieTable);
            dvPozycjePrzedPrzed.Sort = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "," + DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID;

            DataView dvZadania = new DataView(_pozycjaZadanieTable);
            dvZadania.Sort = DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID + "," + DBWrapper.NameFactory.uch_WPFZadanie.zad_ID + "," + DBWrapper.NameFactory.uch_WPFZadanie.roz_ID;
            DataView dvZadaniaPoprz = new DataView(czescBudzetuPoprz.PozycjaZadanieTable);
            dvZadaniaPoprz.Sort = DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID + "," + DBWrapper.NameFactory.uch_WPFZadanie.zad_ID + "," + DBWrapper.NameFactory.uch_WPFZadanie.roz_ID;

            DBWrapper.UchwalyWPF.DBWPFPrzejsciaWzorca dbPrzejscia = null;
            DataView dvPrzejsciaWzorca = null;
            // With different templates, a transition table maps each old template position
            // (wpfpw_ID_1) to a new one (wpfpw_ID_2). Positions without a mapping are skipped
            // below.
            if (czescBudzetuPoprz.WzorzecID != WzorzecID)
            {
                dbPrzejscia = new DBWrapper.UchwalyWPF.DBWPFPrzejsciaWzorca();
                dvPrzejsciaWzorca = new DataView(dbPrzejscia.PodajTabelePrzejsc(czescBudzetuPoprz.WzorzecID, WzorzecID));
                dvPrzejsciaWzorca.Sort = "wpfpw_ID_1";
            }
            // Initialisation always counts as a change and takes over the previous description.
            if (inicjujZalacznik)
            {
                wykonanoZmiany = true;

                Opis = czescBudzetuPoprz.Opis;
            }
            string[] columns;
            // When the previous document is a change project and this one is not a project, the
            // previous document's previous-value columns are the source; otherwise its current
            // values are. Either way they go into this attachment's previous-value columns,
            // position by position.
            if (Dokument.PoprzedniDokument.CzyProjektZmianyWPF && !Dokument.CzyToProjekt)
                columns = this.KolumnyPoprzWartosci.Split(',');
            else
                columns = this.KolumnyWartosci.Split(',');
            string[] columnsPrev = this.KolumnyPoprzWartosci.Split(',');
            foreach (DataRow drPoz in czescBudzetuPoprz.DetailDataTable.Rows)
            {
                DataRowView drv;
                if (dbPrzejscia != null)
                {
                    int j = dvPrzejsciaWzorca.Find(drPoz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID]);
                    if (j == -1) continue;
                    DataRowView drvPrzejscieWzoca = dvPrzejsciaWzorca[j];
                    if (drvPrzejscieWzoca == null) continue;
                    // The mapped template position is looked up among this attachment's items.
                    drv = dvPozycje[dvPozycje.Find(drvPrzejscieWzoca["wpfpw_ID_2"])];
                }
                else
                    drv = dvPozycje[dvPozycje.Find(drPoz[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.ID])];
                for (int counter = 0; counter < columns.Length; counter++)
                {
                    // A column missing on either side, such as a year outside the other document's
                    // range, raises ArgumentException. It is ignored so the remaining columns are
                    // still copied.
                    try
                    {
                        // Compares the source column with this attachment's previous column at the
                        // same index, for example previous Limit2025 against PoprzLimit2025, and
                        // copies it when they differ.
                        if (!drPoz[columns[counter]].Equals(drv[columnsPrev[counter]]))
                        {
                            if (tylkoSprawdz)
                                return true;
                            else
                            {
                                wykonanoZmiany = true;
                                drv[columnsPrev[counter]] = drPoz[columns[counter]];
                            }
                        }
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                // Years after the previous document's last year have no previous value, so they
                // are forced to zero. A previous last year of 2026 and this one 2028 clear
                // PoprzLimit2027 and PoprzLimit2028.
                for (int iRok = czescBudzetuPoprz.OstRokLimituWydatkow + 1; iRok <= OstRokLimituWydatkow; iRok++)
                    if (Utils.ConvertObjectToDecimal(drv[NazwaKolumnyPoprzLimit(iRok)]) != 0)
                    {
                        if (tylkoSprawdz)
                            return true;
                        else
                        {
                            wykonanoZmiany = true;
                            drv[NazwaKolumnyPoprzLimit(iRok)] = 0;
                        }
                    }
                // On initialisation the row's current and previous value lists are passed to
                // Utils.CopyColumns on the same row.
                if (inicjujZalacznik)
                    Utils.CopyColumns(drv.Row, KolumnyWartosci, drv.Row, this.KolumnyPoprzWartosci);
                // Recurses into this item's undertakings, passing both the current and the
                // previous item ID.
                wykonanoZmiany |= OdswiezWartosciPoprzednichPrzedsiewziec(
                    czescBudzetuPoprz, (Guid)drv[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID], (Guid)drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID], dvPozycjePrzed, dvPozycjePrzedPrzed,
                    dvZadania, dvZadaniaPoprz, tylkoSprawdz, inicjujZalacznik);
                // In check mode a change found below ends the loop at once.
                if (tylkoSprawdz & wykonanoZmiany)
                    return true;
            }

            return wykonanoZmiany;
        }


        /// <summary>
        /// Refreshes the undertakings under one item pair, and their tasks when ObslugaZadan holds.
        /// Previous undertakings missing here are added with the previous-version flag, unless they
        /// ended before the budget year in a change project, or are all zero and no initialisation
        /// runs. Matched undertakings get the flag, from 2017 the previous name, and the previous
        /// values. A second pass handles flagged undertakings whose previous counterpart is gone.
        /// </summary>
        public bool OdswiezWartosciPoprzednichPrzedsiewziec(WPFPrzedsiewziecia zalacznikPoprz,
            Guid pozNadrzID, Guid pozNadrzIDPoprz, DataView dvPrzeds, DataView dvPrzedsPoprz,
            DataView dvZadanie, DataView dvZadaniePoprz, bool tylkoSprawdz, bool inicjujZalacznik)
        {
            bool wykonanoZmiany = false;
            int rowNo;
            DataRow drPrzeds;
            string[] columns;
            // Same source-column rule as in OdswiezWartosciPoprzednie.
            if (Dokument.PoprzedniDokument.CzyProjektZmianyWPF && !Dokument.CzyToProjekt)
                columns = this.KolumnyPoprzWartosciPrzedsiewziecie.Split(',');
            else
                columns = this.KolumnyWartosciPrzedsiewziecie.Split(',');
            string[] columnsPrev = this.KolumnyPoprzWartosciPrzedsiewziecie.Split(',');
            foreach (DataRow drPoz in dvPrzedsPoprz.Table.Select(DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + pozNadrzIDPoprz.ToString() + "'"))
            {
                // Looks up the undertaking under the current item by item ID and undertaking ID.
                if ((rowNo = dvPrzeds.Find(new object[] { pozNadrzID, drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] })) < 0)
                {
                    // In a change project, a previous undertaking whose end year is before the
                    // budget year is not carried over. An end year of 2023 with budget year 2024
                    // is skipped.
                    if (drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] != DBNull.Value && Convert.ToInt16(drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo]) < Dokument.RokBudzetowy && Dokument.CzyProjektZmianyWPF)
                        continue;

                    else if (!inicjujZalacznik && Utils.IsRowZeroed(drPoz, columns))
                        continue;
                    if (tylkoSprawdz)
                        return true;
                    wykonanoZmiany = true;
                    // The new row copies the identity and descriptive fields and is marked as
                    // coming from the previous version; its values are filled below.
                    drPrzeds = PozycjaPrzedsiewziecieTable.NewRow();
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID] = Guid.NewGuid();
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] = pozNadrzID;
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID];
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] = drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc];
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel];
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID];
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] = drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa];
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] = drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd];
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] = drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo];
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja] = 1;
                    PozycjaPrzedsiewziecieTable.Rows.Add(drPrzeds);
                }
                else
                    drPrzeds = dvPrzeds[rowNo].Row;

                // An existing undertaking found in the previous document must carry the
                // previous-version flag.
                if (!Convert.ToBoolean(drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja]))
                {
                    if (tylkoSprawdz)
                        return true;
                    wykonanoZmiany = true;
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja] = 1;
                }
                // From budget year 2017 on, the previous name and purpose are kept in
                // PoprzNazwaCel.
                if (Dokument.RokBudzetowy >= 2017)
                {
                    if (!drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzNazwaCel].Equals(drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel]))
                    {
                        if (tylkoSprawdz)
                            return true;
                        wykonanoZmiany = true;
                        drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzNazwaCel] = drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel];
                    }
                }
                for (int counter = 0; counter < columns.Length; counter++)
                {
                    // Missing columns are ignored here as on the item level.
                    try
                    {
                        if (!drPrzeds[columnsPrev[counter]].Equals(drPoz[columns[counter]]))
                        {
                            if (tylkoSprawdz)
                                return true;
                            else
                            {
                                wykonanoZmiany = true;
                                drPrzeds[columnsPrev[counter]] = drPoz[columns[counter]];
                            }
                        }
                    }
                    catch (ArgumentException)
                    {

                    }
                }
                // Year columns after the previous attachment's last year are cleared, as for
                // items.
                for (int iRok = zalacznikPoprz.OstRokLimituWydatkow + 1; iRok <= OstRokLimituWydatkow; iRok++)
                    if (Utils.ConvertObjectToDecimal(drPrzeds[NazwaKolumnyPoprzLimit(iRok)]) != 0)
                    {
                        if (tylkoSprawdz)
                            return true;
                        else
                        {
                            wykonanoZmiany = true;
                            drPrzeds[NazwaKolumnyPoprzLimit(iRok)] = 0;
                        }
                    }
                if (inicjujZalacznik)
                {
                    Utils.CopyColumns(
                        drPrzeds, KolumnyWartosciPrzedsiewziecie, drPrzeds, KolumnyPoprzWartosciPrzedsiewziecie);
                    drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzNazwaCel] = drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel];
                }
                // Tasks are refreshed only when ObslugaZadan holds.
                if (ObslugaZadan)
                    wykonanoZmiany |= OdswiezWartosciPoprzednichZadan(zalacznikPoprz, (Guid)drPrzeds[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID], (Guid)drPoz[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID],
                        dvZadanie, dvZadaniePoprz, tylkoSprawdz, inicjujZalacznik);
                if (tylkoSprawdz & wykonanoZmiany)
                    return true;
            }

            // Second pass: undertakings here that carry the previous-version flag but no longer
            // exist under the previous item.
            foreach (DataRow drPrzeds2 in dvPrzeds.Table.Select(
                DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" +
                pozNadrzID.ToString() + "' and " + DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja + "<>0"))
            {
                if ((rowNo = dvPrzedsPoprz.Find(new object[] { pozNadrzIDPoprz, drPrzeds2[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] })) < 0)
                {
                    // In check mode this returns at once. Otherwise it goes on to mark a change
                    // and edit the rows.
                    if (tylkoSprawdz)
                        return true;
                    wykonanoZmiany = true;
                    // The tasks of such an undertaking are refreshed with Guid.Empty as the
                    // previous parent before the undertaking itself is decided on.
                    if (ObslugaZadan)
                        OdswiezWartosciPoprzednichZadan(zalacznikPoprz, (Guid)drPrzeds2[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID], Guid.Empty, dvZadanie, dvZadaniePoprz, tylkoSprawdz, inicjujZalacznik);
                    // An undertaking with zero values and no remaining tasks is deleted, and
                    // Select does not count tasks deleted by the refresh above. Otherwise it stays
                    // as a row of this document only: the flag is cleared and its previous values
                    // are zeroed.
                    if (Utils.IsRowZeroed(drPrzeds2, KolumnyWartosciPrzedsiewziecie) &&
                        dvZadanie.Table.Select(DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID + "='" + drPrzeds2[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID].ToString() + "'").Length == 0)
                        drPrzeds2.Delete();
                    else
                    {
                        drPrzeds2[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja] = 0;
                        Utils.MakeRowZeroed(drPrzeds2, KolumnyPoprzWartosciPrzedsiewziecie);
                    }
                }
            }
            return wykonanoZmiany;
        }

        /// <summary>
        /// The same refresh one level down, for tasks identified by undertaking, task and chapter.
        /// Missing previous tasks are always added, with no zero or end-year exception. Flagged
        /// tasks whose previous counterpart is gone are deleted when zero; otherwise they lose the
        /// flag and their previous values are zeroed.
        /// </summary>
        public bool OdswiezWartosciPoprzednichZadan(WPFPrzedsiewziecia zalacznikPoprz,
            Guid pozNadrzID, Guid pozNadrzIDPoprz, DataView dvZadanie, DataView dvZadaniePoprz, bool tylkoSprawdz, bool inicjujZalacznik)
        {
            bool wykonanoZmiany = false;
            int rowNo;
            DataRow drZadanie;
            string[] columns = this.KolumnyWartosciZadanie.Split(',');
            string[] columnsPrev = this.KolumnyPoprzWartosciZadanie.Split(',');
            foreach (DataRow drPoz in dvZadaniePoprz.Table.Select(DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID + "='" + pozNadrzIDPoprz.ToString() + "'"))
            {
                // Three-part key: this undertaking's ID, the task ID and the chapter ID.
                if ((rowNo = dvZadanie.Find(new object[] { pozNadrzID, drPoz[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID], drPoz[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID] })) < 0)
                {
                    if (tylkoSprawdz)
                        return true;
                    wykonanoZmiany = true;
                    drZadanie = PozycjaZadanieTable.NewRow();
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.ID] = Guid.NewGuid();
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID] = pozNadrzID;
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID] = drPoz[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID];
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.Nazwa] = drPoz[DBWrapper.NameFactory.uch_WPFZadanie.Nazwa];
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.jst_ConstID] = drPoz[DBWrapper.NameFactory.uch_WPFZadanie.jst_ConstID];
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.jst_Nazwa] = drPoz[DBWrapper.NameFactory.uch_WPFZadanie.jst_Nazwa];
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.RokOd] = drPoz[DBWrapper.NameFactory.uch_WPFZadanie.RokOd];
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.RokDo] = drPoz[DBWrapper.NameFactory.uch_WPFZadanie.RokDo];
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID] = drPoz[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID];
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.Rozdzial] = drPoz[DBWrapper.NameFactory.uch_WPFZadanie.Rozdzial];
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.JestPoprzWersja] = 1;
                    PozycjaZadanieTable.Rows.Add(drZadanie);
                }
                else
                    drZadanie = dvZadanie[rowNo].Row;

                if (!Convert.ToBoolean(drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.JestPoprzWersja]))
                {
                    if (tylkoSprawdz)
                        return true;
                    wykonanoZmiany = true;
                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.JestPoprzWersja] = 1;
                }
                for (int counter = 0; counter < columns.Length; counter++)
                {
                    // Missing columns are ignored, as on the levels above.
                    try
                    {
                        if (!drZadanie[columnsPrev[counter]].Equals(drPoz[columns[counter]]))
                        {
                            if (tylkoSprawdz)
                                return true;
                            else
                            {
                                wykonanoZmiany = true;
                                drZadanie[columnsPrev[counter]] = drPoz[columns[counter]];
                            }
                        }
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                // Year columns after the previous attachment's last year are cleared.
                for (int iRok = zalacznikPoprz.OstRokLimituWydatkow + 1; iRok <= OstRokLimituWydatkow; iRok++)
                    if (Utils.ConvertObjectToDecimal(drZadanie[NazwaKolumnyPoprzLimit(iRok)]) != 0)
                    {
                        if (tylkoSprawdz)
                            return true;
                        else
                        {
                            wykonanoZmiany = true;
                            drZadanie[NazwaKolumnyPoprzLimit(iRok)] = 0;
                        }
                    }
                if (inicjujZalacznik)
                    Utils.CopyColumns(drZadanie, KolumnyWartosciZadanie, drZadanie, KolumnyPoprzWartosciZadanie);
            }

            foreach (DataRow drZadanie2 in dvZadanie.Table.Select(DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID + "='" + pozNadrzID.ToString() + "' and " + DBWrapper.NameFactory.uch_WPFZadanie.JestPoprzWersja + "<>0"))
            {
                if ((rowNo = dvZadaniePoprz.Find(new object[] { pozNadrzIDPoprz, drZadanie2[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID], drZadanie2[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID] })) < 0)
                {
                    if (tylkoSprawdz)
                        return true;
                    wykonanoZmiany = true;
                    // A zero task is deleted, and a non-zero one stays as a row of this document
                    // only.
                    if (Utils.IsRowZeroed(drZadanie2, KolumnyWartosciZadanie))
                        drZadanie2.Delete();
                    else
                    {
                        drZadanie2[DBWrapper.NameFactory.uch_WPFZadanie.JestPoprzWersja] = 0;
                        Utils.MakeRowZeroed(drZadanie2, KolumnyPoprzWartosciZadanie);
                    }
                }
            }
            return wykonanoZmiany;
        }

        #endregion

        #region Pozycje Roznicowo
        /// <summary>
        /// Builds the difference tables for items, undertakings and tasks, each keyed by its own ID
        /// column and using its own value lists.
        /// </summary>
        private void UtworzTabeleRoznicowe()
        {
            _pozycjaRoznicowoTable = UtworzTabeleRoznicowe(_detailDataTable,
                this.NazwaRelacjiDoPozycjaRozn, DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID,
                KolumnyPoprzWartosci, KolumnyWartosci);
            _przedsiewziecieRoznicowoTable = UtworzTabeleRoznicowe(_pozycjaPrzedsiewziecieTable,
                this.NazwaRelacjiDoPrzedsiewziecieRozn, DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID,
                KolumnyPoprzWartosciPrzedsiewziecie, KolumnyWartosciPrzedsiewziecie);
            _zadanieRoznicowoTable = UtworzTabeleRoznicowe(_pozycjaZadanieTable,
                this.NazwaRelacjiDoZadanieRozn, DBWrapper.NameFactory.uch_WPFZadanie.ID,
                KolumnyPoprzWartosciZadanie, KolumnyWartosciZadanie);
        }

        /// <summary>
        /// Creates a table with the ID, the row type, the zero marker and one decimal column per
        /// current value column, plus NazwaCel for undertakings. It fills three rows per
        /// non-deleted source row, then adds the table to the shared DataSet with a relation from
        /// the source ID to the difference ID.
        /// </summary>
        private DataTable UtworzTabeleRoznicowe(DataTable tabela, string nazwaRelacji, string kolumnaID, string kolumnyPrzed, string kolumnyPo)
        {
            DataColumn dc;
            DataSet dsCzescBudzetu = this.DetailDataTable.DataSet;
            DataTable tabelaRoznicowo;
            string[] kolumnyPrzedArr = kolumnyPrzed.Split(',');
            string[] kolumnyPoArr = kolumnyPo.Split(',');
            tabelaRoznicowo = new DataTable();
            dc = new DataColumn(kolumnaID, typeof(Guid));
            tabelaRoznicowo.Columns.Add(dc);
            dc = new DataColumn(this.NazwaKolumnyTyp, typeof(int));
            tabelaRoznicowo.Columns.Add(dc);
            dc = new DataColumn(this.NazwaKolumnyZerowy, typeof(string));
            tabelaRoznicowo.Columns.Add(dc);
            foreach (string kol in kolumnyPoArr)
                tabelaRoznicowo.Columns.Add(new DataColumn(kol, typeof(decimal)));
            // Only undertakings have a name column in their difference table, and
            // AktualizujPozycjeRoznicowo checks for it.
            if (nazwaRelacji == NazwaRelacjiDoPrzedsiewziecieRozn)
                tabelaRoznicowo.Columns.Add(new DataColumn(DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel, typeof(string)));

            // Select without arguments skips deleted rows, so deleted rows get no difference rows.
            foreach (DataRow dr in tabela.Select())
                AktualizujPozycjeRoznicowo(dr, tabelaRoznicowo, kolumnaID, kolumnyPrzedArr, kolumnyPoArr);
            dsCzescBudzetu.Tables.Add(tabelaRoznicowo);
            // The rows are added before the relation, whose constraints then check that every
            // difference ID exists in the source table.
            dsCzescBudzetu.Relations.Add(nazwaRelacji, tabela.Columns[kolumnaID], tabelaRoznicowo.Columns[kolumnaID]);
            return tabelaRoznicowo;
        }

        /// <summary>
        /// Removes each relation that exists and clears the rows of its difference table. The table
        /// objects stay in the DataSet.
        /// </summary>
        private void UsunTabeleRoznicowe()
        {
            DataSet dsCzescBudzetu = this.DetailDataTable.DataSet;
            if (dsCzescBudzetu.Relations.Contains(NazwaRelacjiDoPozycjaRozn))
            {
                dsCzescBudzetu.Relations.Remove(NazwaRelacjiDoPozycjaRozn);
                _pozycjaRoznicowoTable.Clear();
            }
            if (dsCzescBudzetu.Relations.Contains(NazwaRelacjiDoPrzedsiewziecieRozn))
            {
                dsCzescBudzetu.Relations.Remove(NazwaRelacjiDoPrzedsiewziecieRozn);
                _przedsiewziecieRoznicowoTable.Clear();
            }
            if (dsCzescBudzetu.Relations.Contains(NazwaRelacjiDoZadanieRozn))
            {
                dsCzescBudzetu.Relations.Remove(NazwaRelacjiDoZadanieRozn);
                _zadanieRoznicowoTable.Clear();
            }
        }

        /// <summary>
        /// Picks the difference table and column lists from the row's table. A row of any other
        /// table throws NotImplementedException.
        /// </summary>
        private void AktualizujPozycjeRoznicowo(DataRow dr)
        {
            if (dr.Table == _detailDataTable)
                AktualizujPozycjeRoznicowo(dr, _pozycjaRoznicowoTable, DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID, KolumnyPoprzWartosci.Split(','), KolumnyWartosci.Split(','));
            else if (dr.Table == _pozycjaPrzedsiewziecieTable)
                AktualizujPozycjeRoznicowo(dr, _przedsiewziecieRoznicowoTable, DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID, KolumnyPoprzWartosciPrzedsiewziecie.Split(','), KolumnyWartosciPrzedsiewziecie.Split(','));
            else if (dr.Table == _pozycjaZadanieTable)
                AktualizujPozycjeRoznicowo(dr, _zadanieRoznicowoTable, DBWrapper.NameFactory.uch_WPFZadanie.ID, KolumnyPoprzWartosciZadanie.Split(','), KolumnyWartosciZadanie.Split(','));
            else throw new NotImplementedException("AktualizujPozycjeRoznicowo");
        }

        private void AktualizujPozycjeRoznicowo(DataRow dr, DataTable tblRoznicowo, string kolumnaID, string kolumnyPrzed, string kolumnyPo)
        {
            AktualizujPozycjeRoznicowo(dr, tblRoznicowo, kolumnaID, kolumnyPrzed.Split(','), kolumnyPo.Split(','));
        }

        /// <summary>
        /// Finds or creates the three difference rows of one source row, all under the current
        /// column names. Type 1 gets the previous values, type 2 current minus previous, and type 3
        /// the current values. For example PoprzNaklady 100 and Naklady 120 give 100, 20 and 120,
        /// and _zmieniony becomes true. The casts need decimal values in both columns, and a DBNull
        /// makes them throw.
        /// </summary>
        private void AktualizujPozycjeRoznicowo(DataRow dr, DataTable tblRoznicowo, string kolumnaID, string[] kolumnyPrzed, string[] kolumnyPo)
        {
            bool cel;
            DataRow drUchwalona, drWykonanie, drRoznica;
            DataRow[] foundRows;
            if ((foundRows = tblRoznicowo.Select(
                kolumnaID + "='" + dr[kolumnaID].ToString() + "' and " + NazwaKolumnyTyp + "=" + "1")).Length != 0)
                drUchwalona = foundRows[0];
            else
                drUchwalona = tblRoznicowo.NewRow();
            if ((foundRows = tblRoznicowo.Select(
                kolumnaID + "='" + dr[kolumnaID].ToString() + "' and " + NazwaKolumnyTyp + "=" + "2")).Length != 0)
                drWykonanie = foundRows[0];
            else
                drWykonanie = tblRoznicowo.NewRow();
            if ((foundRows = tblRoznicowo.Select(
                kolumnaID + "='" + dr[kolumnaID].ToString() + "' and " + NazwaKolumnyTyp + "=" + "3")).Length != 0)
                drRoznica = foundRows[0];
            else
                drRoznica = tblRoznicowo.NewRow();
            // Edits are opened on all three rows, which may still be detached new rows.
            drUchwalona.BeginEdit();
            drWykonanie.BeginEdit();
            drRoznica.BeginEdit();
            // Reset first; after that, the name check and each value column can only set it back
            // to true.
            dr[NazwaKolumnyZmieniony] = false;
            if (drUchwalona.Table.Columns.Contains(DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel))
            {
                drUchwalona[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzNazwaCel];
                cel = drUchwalona[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel].Equals(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel]);
                drWykonanie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = cel ? NAZWA_I_CEL_BEZZMIAN : NAZWA_I_CEL_ZMIENIONO;
                drRoznica[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel];
                if (!cel)
                {
                    dr[this.NazwaKolumnyZmieniony] = true;
                    // The undertaking's first parent relation leads to its item, which is flagged
                    // as changed too.
                    dr.GetParentRow(dr.Table.ParentRelations?[0])[this.NazwaKolumnyZmieniony] = true;
                }
            }
            // All three rows take the source row's ID, which links them to it through the
            // relation.
            drUchwalona[kolumnaID] = drWykonanie[kolumnaID] = drRoznica[kolumnaID] = dr[kolumnaID];
            drUchwalona[NazwaKolumnyTyp] = 1;
            drWykonanie[NazwaKolumnyTyp] = 2;
            drRoznica[NazwaKolumnyTyp] = 3;
            for (int iKol = 0; iKol < kolumnyPo.Length; iKol++)
            {
                drUchwalona[kolumnyPo[iKol]] = dr[kolumnyPrzed[iKol]];
                // Type 2 holds the change. For example PoprzLimit2025 40 and Limit2025 25 give
                // -15.
                drWykonanie[kolumnyPo[iKol]] = (decimal)(dr[kolumnyPo[iKol]]) - (decimal)(dr[kolumnyPrzed[iKol]]);
                if (dr.Table.Columns.Contains(NazwaKolumnyZmieniony) && !(bool)(dr[NazwaKolumnyZmieniony])) // nie ustawiaj na false
                    dr[NazwaKolumnyZmieniony] = (decimal)(drWykonanie[kolumnyPo[iKol]]) != 0;
                drRoznica[kolumnyPo[iKol]] = dr[kolumnyPo[iKol]];
            }

            // _zerowy is "0" for a difference row whose values are all zero according to
            // Utils.IsRowZeroed.
            drUchwalona[NazwaKolumnyZerowy] = Utils.IsRowZeroed(drUchwalona, kolumnyPo) ? "0" : "";
            drWykonanie[NazwaKolumnyZerowy] = Utils.IsRowZeroed(drWykonanie, kolumnyPo) ? "0" : "";
            drRoznica[NazwaKolumnyZerowy] = Utils.IsRowZeroed(drRoznica, kolumnyPo) ? "0" : "";

            // When existing difference rows are edited, EndEdit raises Change events. The values
            // then already agree with the source row, so the difference-table handlers write
            // nothing back.
            drUchwalona.EndEdit();
            drWykonanie.EndEdit();
            drRoznica.EndEdit();
            // New rows are added only now, after their edits are complete.
            if (drUchwalona.RowState == DataRowState.Detached)
                tblRoznicowo.Rows.Add(drUchwalona);
            if (drWykonanie.RowState == DataRowState.Detached)
                tblRoznicowo.Rows.Add(drWykonanie);
            if (drRoznica.RowState == DataRowState.Detached)
                tblRoznicowo.Rows.Add(drRoznica);

            // Accepted at once, so difference rows never count as changes in IsDirty, and the
            // commit is ignored by handlers that react only to Change.
            drUchwalona.AcceptChanges();
            drWykonanie.AcceptChanges();
            drRoznica.AcceptChanges();
        }
        #endregion

        #region Przelicz

        /// <summary>
        /// Full recalculation: task sums go into undertakings, undertaking sums go into items, and
        /// then the formulas are recomputed.
        /// </summary>
        public void Przelicz()
        {
            ZliczZadania(true);
        }

        /// <summary>
        /// For each item flagged MaPodrzedne that has undertakings, replaces its outlays, limit and
        /// year limits with the sums over those undertakings, and hides zero undertakings.
        /// Undertakings with outlays 50 and 70 and Limit2025 of 10 and 0 give the item 120 and 10.
        /// With iWyzej the formulas are recomputed afterwards.
        /// </summary>
        public void ZliczPrzedsiewziecia(bool iWyzej)
        {
            int kol;
            // Number of year columns; budget year 2024 to last year 2027 gives 4.
            int l = OstRokLimituWydatkow - Dokument.RokBudzetowy + 1;
            decimal suma1;
            decimal suma2 = 0;
            decimal[] sumaLat = new decimal[l];
            // Works on the undertaking table's DefaultView and changes its sort, state filter and
            // row filter. The filter of the last processed item stays in place afterwards.
            DataView dvPrzedsiewzieciaPozycjaRok = this._pozycjaPrzedsiewziecieTable.DefaultView;

            // The item table's events are suspended and the collection handlers detached while
            // sums are written, so the writes do not start another roll-up.
            this._detailDataTable.SuspendEvents();
            ObslugaZdarzenDataTable(false);
            dvPrzedsiewzieciaPozycjaRok.Sort = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID;
            dvPrzedsiewzieciaPozycjaRok.RowStateFilter = DataViewRowState.CurrentRows;

            foreach (DataRow dr in _detailDataTable.Rows)
            {
                if (Convert.ToBoolean(dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.MaPodrzedne]))
                {
                    // Only undertakings of the current item are summed.
                    dvPrzedsiewzieciaPozycjaRok.RowFilter = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID].ToString() + "'";
                    // An item without undertakings keeps the amounts typed in it, as an undertaking
                    // without tasks does in ZliczZadania.
                    if (dvPrzedsiewzieciaPozycjaRok.Count == 0)
                        continue;
                    suma1 = suma2 = 0;
                    for (kol = 0; kol < l; kol++)
                        sumaLat[kol] = 0;
                    foreach (DataRowView drv in dvPrzedsiewzieciaPozycjaRok)
                    {
                        decimal wiersz;
                        wiersz = 0;
                        suma1 += Utils.ConvertObjectToDecimal(drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady]);
                        wiersz += Utils.ConvertObjectToDecimal(drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady]);
                        suma2 += Utils.ConvertObjectToDecimal(drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan]);
                        wiersz += Utils.ConvertObjectToDecimal(drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan]);
                        for (kol = 0; kol < l; kol++)
                        {
                            sumaLat[kol] += Utils.ConvertObjectToDecimal(drv[NazwaKolumnyLimit(Dokument.RokBudzetowy + kol)]);
                            wiersz += Utils.ConvertObjectToDecimal(drv[NazwaKolumnyLimit(Dokument.RokBudzetowy + kol)]);
                        }
                        // The row total includes outlays, limit and all year limits, and a total
                        // of zero hides the row.
                        if (wiersz != 0)
                            drv[NazwaKolumnyUkryjZerowe] = false;
                        else
                            drv[NazwaKolumnyUkryjZerowe] = true;
                    }
                    // The item's own amounts are overwritten with the sums, so typed values on
                    // such an item are replaced.
                    dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady] = suma1;
                    dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit] = suma2;
                    for (kol = 0; kol < l; kol++)
                        dr[NazwaKolumnyLimit(Dokument.RokBudzetowy + kol)] = sumaLat[kol];
                    // Difference rows are updated by hand because the handlers are off.
                    if (PokazPozycjeRoznicowo)
                        AktualizujPozycjeRoznicowo(dr);
                }
            }
            ObslugaZdarzenDataTable(true);
            _detailDataTable.ResumeEvents();
            // Recomputing afterwards lets formula rows pick up the new item sums.
            if (iWyzej)
                _detailDataTable.Recompute();
        }

        /// <summary>
        /// For each item flagged Ma3Poziomy, replaces the outlays, commitment limit and year limits
        /// of each of its undertakings that has tasks with the sums over those tasks. Undertakings
        /// without tasks keep their own amounts. With iWyzej it continues with
        /// ZliczPrzedsiewziecia, which also recomputes the formulas.
        /// </summary>
        public void ZliczZadania(bool iWyzej)
        {
            int suma;
            int l = OstRokLimituWydatkow - Dokument.RokBudzetowy + 1;
            decimal suma1;
            decimal suma2 = 0;
            decimal[] sumaLat = new decimal[l];

            DataView dvPrzedsiewzieciaPozycjaRok = this._pozycjaPrzedsiewziecieTable.DefaultView;
            DataView dvZadania = this._pozycjaZadanieTable.DefaultView;
            // Handlers are detached so the sums written below do not start this roll-up again.
            ObslugaZdarzenDataTable(false);
            dvPrzedsiewzieciaPozycjaRok.Sort = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID;
            dvPrzedsiewzieciaPozycjaRok.RowStateFilter = DataViewRowState.CurrentRows;
            dvZadania.Sort = DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID;
            dvZadania.RowStateFilter = DataViewRowState.CurrentRows;
            foreach (DataRow dr in _detailDataTable.Rows)
            {
                if (Convert.ToBoolean(dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Ma3Poziomy]))
                {
                    dvPrzedsiewzieciaPozycjaRok.RowFilter = DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID].ToString() + "'";
                    foreach (DataRowView drv in dvPrzedsiewzieciaPozycjaRok)
                    {
                        // Only tasks of the current undertaking are summed.
                        dvZadania.RowFilter = DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID + "='" + drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID].ToString() + "'";
                        if (dvZadania.Count != 0)
                        {
                            suma1 = suma2 = 0;
                            for (suma = 0; suma < l; suma++)
                                sumaLat[suma] = 0;
                            foreach (DataRowView drv2 in dvZadania)
                            {
                                suma1 += Utils.ConvertObjectToDecimal(drv2.Row[DBWrapper.NameFactory.uch_WPFZadanie.Naklady]);
                                suma2 += Utils.ConvertObjectToDecimal(drv2[DBWrapper.NameFactory.uch_WPFZadanie.LimitZobowiazan]);
                                for (suma = 0; suma < l; suma++)
                                    sumaLat[suma] += Utils.ConvertObjectToDecimal(drv2[NazwaKolumnyLimit(Dokument.RokBudzetowy + suma)]);
                            }
                            // Writing through the DataRowView replaces the undertaking's amounts
                            // with the task sums.
                            drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = suma1;
                            drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = suma2;
                            for (suma = 0; suma < l; suma++)
                                drv[NazwaKolumnyLimit(Dokument.RokBudzetowy + suma)] = sumaLat[suma];
                            if (PokazPozycjeRoznicowo)
                                AktualizujPozycjeRoznicowo(drv.Row);
                        }
                    }
                }
            }
            ObslugaZdarzenDataTable(true);
            // The item level is summed only after every undertaking is up to date.
            if (iWyzej)
                ZliczPrzedsiewziecia(true);
        }

        #endregion

        #region CzyMoznaUsunac

        /// <summary>
        /// Decides whether a row may be deleted, then asks the user. An undertaking from the
        /// previous version with any non-zero outlay or commitment limit, current or previous, is
        /// refused. In a change project that check is skipped for undertakings that ended before
        /// the budget year. Task rows from the previous version are always refused. Anything else
        /// is deleted unless the user answers No.
        /// </summary>
        public bool CzyMoznaUsunac(DataRow dr, bool WyswietlicKomunikat)
        {
            DomainDialogEventArgs args;
            if (dr.Table == _pozycjaPrzedsiewziecieTable)
            {
                // For example, in a change project with budget year 2024 and end year 2023 the
                // condition is false, and the row goes straight to the confirmation.
                if (!Dokument.CzyProjektZmianyWPF || dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] == DBNull.Value || Convert.ToInt16(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo]) >= Dokument.RokBudzetowy)
                    if (Convert.ToBoolean(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja]))
                    {
                        decimal suma1 = 0;
                        decimal suma2;
                        suma2 = 0;
                        decimal suma3 = 0;
                        decimal suma4 = 0;

                        suma1 += Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan]);
                        suma2 += Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzLimitZobowiazan]);

                        suma3 += Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady]);
                        suma4 += Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzNaklady]);

                        if (suma1 != 0 || suma2 != 0 ||
                            suma3 != 0 || suma4 != 0)
                        {
                            if (WyswietlicKomunikat)
                                onDomainDialog("Tego wiersza nie można usunąć, gdyż pochodzi z poprzedniego dokumentu lub nie jest on zerowy", DomainDialog.MessageType.error);
                            return false;
                        }
                    }
            }
            if (dr.Table == _pozycjaZadanieTable)
                if (Convert.ToBoolean(dr[DBWrapper.NameFactory.uch_WPFZadanie.JestPoprzWersja]))
                {
                    if (WyswietlicKomunikat)
                        onDomainDialog("Tego wiersza nie można usunąć, gdyż pochodzi z poprzedniego dokumentu", DomainDialog.MessageType.error);
                    return false;
                }

            args = new DomainDialogEventArgs("Czy chcesz usunąć ten wiersz?", DomainDialog.MessageType.question);
            onDomainDialog(this, args);
            if (args.DomainDialog.DialogResult == DomainDialog.Result.No)
                return false;
            return true;
        }
        #endregion

        #region WeryfikujDane

        /// <summary>
        /// Skipped entirely when the document saves without verification. Otherwise it combines the
        /// base verification with row errors set here on undertakings and tasks: an empty
        /// undertaking, duplicates, and identity changes in rows from the previous version. In a
        /// read-only amending document under the unit factory, outdated previous values throw
        /// instead of returning false.
        /// </summary>
        public override bool WeryfikujDane()
        {
            if (Dokument.ZapisBezWeryfikacji)
                return true;

            bool czyWerfikacjaPozycji = base.WeryfikujDane();
            // Item row errors are cleared before the checks below may set them again.
            foreach (DataRow dr in _detailDataTable.Rows)
                dr.RowError = "";
            new DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecieWPF().SprawdzKolumnyNotNull(_pozycjaPrzedsiewziecieTable, Dokument.RokBudzetowy);
            foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Rows)
            {
                // Deleted rows are excluded because their values cannot be read.
                if (dr.RowState != DataRowState.Deleted && dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] == DBNull.Value)
                {
                    dr.RowError = "Nie wszystkie kolumny są wypełnione";
                    dr.SetColumnError(DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID, "kolumna musi zostać wypełniona");
                }
            }
            new DBWrapper.UchwalyWPF.DBWPFZadanie().SprawdzKolumnyNotNull(_pozycjaZadanieTable);
            DataView dvPrzedsiewziecia = new DataView(_pozycjaPrzedsiewziecieTable, null, DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "," + DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID, DataViewRowState.CurrentRows);
            // The view is sorted by item and undertaking, so duplicates are neighbours. A sequence
            // (A,x),(A,x),(A,y) flags both (A,x) rows and their item.
            for (int cnt = 1; cnt < dvPrzedsiewziecia.Count; cnt++)
            {
                if (dvPrzedsiewziecia[cnt][DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID].ToString() == dvPrzedsiewziecia[cnt - 1][DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID].ToString()
                    && dvPrzedsiewziecia[cnt][DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID].ToString() == dvPrzedsiewziecia[cnt - 1][DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID].ToString())
                {
                    foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Select(DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + dvPrzedsiewziecia[cnt][DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] + "' And " + DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID + "='" + dvPrzedsiewziecia[cnt][DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] + "'"))
                    {
                        dr.RowError = "To przedsięwzięcie występuje więcej niż 1 raz";
                        dr.GetParentRow(this.NazwaRelacjiDoPrzedsiewziec).RowError = "Podrzędne wiersze zawierają błędy";
                    }
                }
            }
            DataView dvZadania = new DataView(_pozycjaZadanieTable, null, DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID + "," + DBWrapper.NameFactory.uch_WPFZadanie.zad_ID + "," + DBWrapper.NameFactory.uch_WPFZadanie.roz_ID, DataViewRowState.CurrentRows);
            // Tasks are sorted by undertaking, task and chapter. Each equal neighbour pair is
            // flagged, along with both parents up the chain.
            for (int cnt = 1; cnt < dvZadania.Count; cnt++)
            {
                if (dvZadania[cnt].Row[DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID].Equals(dvZadania[cnt - 1].Row[DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID])
                    && dvZadania[cnt].Row[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID].Equals(dvZadania[cnt - 1].Row[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID])
                    && dvZadania[cnt].Row[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID].Equals(dvZadania[cnt - 1].Row[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID]))
                {
                    foreach (DataRow dr in new DataRow[] { dvZadania[cnt - 1].Row, dvZadania[cnt].Row })
                    {
                        dr.RowError = "To zadanie występuje więcej niż 1 raz";
                        dr.GetParentRow(this.NazwaRelacjiDoZadan).RowError = "Podrzędne wiersze zawierają błędy";
                        dr.GetParentRow(this.NazwaRelacjiDoZadan).GetParentRow(this.NazwaRelacjiDoPrzedsiewziec).RowError = "Podrzędne wiersze zawierają błędy";
                    }
                }
            }

            // Only modified rows have an Original version to compare the undertaking ID against.
            foreach (DataRow dr in PozycjaPrzedsiewziecieTable.Select(null, null, DataViewRowState.ModifiedCurrent))
                if (!dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID, DataRowVersion.Current].Equals(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID, DataRowVersion.Original]))
                {
                    if (Convert.ToBoolean(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja]))
                    {
                        dr.SetColumnError(DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID, "W pozycjach pochodzących z poprzednich wersji dokumentu nie można zmieniać przedsięwzięcia. Zamiast tego należy dodać nową pozycję");
                    }
                    // Tasks are looked up in their Original version, so the check uses the
                    // undertaking's task list as it was before the edit.
                    if (dr.GetChildRows(this.NazwaRelacjiDoZadan, DataRowVersion.Original).Length != 0)
                    {
                        dr.SetColumnError(DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID, "W pozycjach zawierających zadania nie można zmieniać przedsięwzięcia. Zamiast tego należy dodać nową pozycję");
                    }
                }
            // Tasks from the previous version may not change their task or chapter.
            foreach (DataRow dr in PozycjaZadanieTable.Select(DBWrapper.NameFactory.uch_WPFZadanie.JestPoprzWersja + "<>0", null, DataViewRowState.ModifiedCurrent))
            {
                if (!dr[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID, DataRowVersion.Current].Equals(dr[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID, DataRowVersion.Original]))
                {
                    dr.SetColumnError(DBWrapper.NameFactory.uch_WPFZadanie.zad_ID, "W pozycjach pochodzących z poprzednich wersji dokumentu nie można zmieniać zadania. Zamiast tego należy dodać nową pozycję");
                }
                if (!dr[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID, DataRowVersion.Current].Equals(dr[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID, DataRowVersion.Original]))
                {
                    dr.SetColumnError(DBWrapper.NameFactory.uch_WPFZadanie.roz_ID, "W pozycjach pochodzących z poprzednich wersji dokumentu nie można zmieniać rozdziału. Zamiast tego należy dodać nową pozycję");

                }
            }

            // HasErrors covers all tables of the shared DataSet, items included.
            if (_pozycjaPrzedsiewziecieTable.DataSet.HasErrors)
            {
                onDomainDialog("Nie wszystkie wymagane kolumny załącznika są wypełnione poprawnie.", DomainDialog.MessageType.error);
            }

            // Only a check is made here through tylkoSprawdz. In that status the values cannot be
            // refreshed by editing, so saving is refused.
            if (Dokument.CzyDokumentZmieniajacy && !Dokument.zaladowanyZXml && Dokument.StatusManager.SprawdzAtrybut("ReadOnly") && SubSystemFactory.Concrete is JstFactory && this.OdswiezWartosciPoprzednie(true, false))
            {
                throw new Uchwaly.VerificationException("Załącznika 'Przedsięwzięcia WPF' nie można zapisać, gdyż ma nieaktualne poprzednie wartości a status nie pozwala na edycję", true);
            }
            return czyWerfikacjaPozycji && !_pozycjaPrzedsiewziecieTable.DataSet.HasErrors;
        }

        #endregion

        #region ZapiszDane

        /// <summary>
        /// Saves through the base directly, without the existence check of the override below.
        /// </summary>
        public bool ZapiszDaneBase()
        {
            return base.ZapiszDane();
        }

        /// <summary>
        /// When the row is Modified but no attachment exists in the database, it is turned into an
        /// Added row so the base inserts it. AcceptChanges comes first because SetAdded works only
        /// on unchanged rows.
        /// </summary>
        public override bool ZapiszDane()
        {
            try
            {
                _detailDataTable.SuspendEvents();
                DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecia dbPrzed = new DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecia();
                if (Row.RowState == DataRowState.Modified && !dbPrzed.CzyZalacznikIstnieje(this.ID))
                {
                    this.Row.AcceptChanges();
                    this.Row.SetAdded();
                }
                return base.ZapiszDane();
            }
            finally
            {
                _detailDataTable.ResumeEvents();
            }
        }

        /// <summary>
        /// Writes the attachment inside one transaction, and any exception rolls it back through
        /// RollbackTransaction.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            dbWrapper.BeginTransaction();
            try
            {
                DBWrapper.UchwalyWPF.DBWPFPrzedsiewzieciaPozycja dbPrzedPoz = new DBWrapper.UchwalyWPF.DBWPFPrzedsiewzieciaPozycja();
                DBWrapper.UchwalyWPF.DBWPFPrzedsiewzieciaPozycjaRok dbPrzedPozRok = new DBWrapper.UchwalyWPF.DBWPFPrzedsiewzieciaPozycjaRok();
                DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecieWPF dbPrzed = new DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecieWPF();
                DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecieWPFRok dbPrzedRok = new DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecieWPFRok();
                DBWrapper.UchwalyWPF.DBWPFZadanie dbZad = new DBWrapper.UchwalyWPF.DBWPFZadanie();
                DBWrapper.UchwalyWPF.DBWPFZadanieRok dbZadRok = new DBWrapper.UchwalyWPF.DBWPFZadanieRok();
                DataTable dtRok;
                DataRow drRok;

                // Rows created in memory on load are accepted and marked Added again, so the
                // update inserts them, and their flag is cleared.
                foreach (DataRow dr in _detailDataTable.Select(nazwaKolumnyNowy + "<>0"))
                {
                    dr[nazwaKolumnyNowy] = false;
                    dr.AcceptChanges();
                    dr.SetAdded();
                }

                // Deletion path: the description is emptied, item values are zeroed, all
                // undertakings and tasks are deleted and the stored year rows removed. Tasks are
                // written before undertakings and undertakings before items, and then the whole
                // attachment is removed.
                if (DoUsuniecia)
                {
                    Row[DBWrapper.NameFactory.uch_WPFPrzedsiewziecia.Opis] = "";
                    foreach (DataRow drPoz in _detailDataTable.Rows)
                        Utils.MakeRowZeroed(drPoz, KolumnyWartosci);
                    foreach (DataRow drPrz in _pozycjaPrzedsiewziecieTable.Select())
                        drPrz.Delete();
                    foreach (DataRow drZad in _pozycjaZadanieTable.Select())
                        drZad.Delete();

                    dbZadRok.UsunLataDlaWPF(ID);
                    dbPrzedRok.UsunLataDlaWPF(ID);
                    dbPrzedPozRok.UsunLataDlaWPF(ID);

                    base.ZapiszDoBazy();
                    dbZad.UpdateTable(_pozycjaZadanieTable);
                    dbPrzed.UpdateTable(_pozycjaPrzedsiewziecieTable);
                    dbPrzedPoz.UpdateTable(_detailDataTable);
                    new DBWrapper.UchwalyWPF.DBWPFPrzedsiewziecia().UsunCalyZalacznik(ID);

                    DoUsuniecia = false;
                }
                else
                {
                    // Normal path: year rows are rebuilt from the year columns on every save, so
                    // the old ones are removed first.
                    dbZadRok.UsunLataDlaWPF(ID);
                    dbPrzedRok.UsunLataDlaWPF(ID);
                    dbPrzedPozRok.UsunLataDlaWPF(ID);
                    // The deleted task rows are passed to UpdateRows before the base save.
                    dbZad.UpdateRows(_pozycjaZadanieTable.Select(null, null, DataViewRowState.Deleted));

                    base.ZapiszDoBazy();

                    dbPrzedPoz.UpdateTable(_detailDataTable);
                    dtRok = dbPrzedPozRok.GetEmptyTable();
                    // One year row per item and year up to the document's last year; 10 items and
                    // 2024 to 2027 give 40 rows. The year columns must exist for that whole range,
                    // or the indexer throws inside the transaction.
                    foreach (DataRow dr in _detailDataTable.Rows)
                        for (int iRok = Dokument.RokBudzetowy; iRok <= Dokument.OstRokLimituWydatkowWPF; iRok++)
                        {
                            drRok = dtRok.NewRow();
                            drRok[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.ID] = Guid.NewGuid();
                            drRok[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.wppp_ID] = dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];
                            drRok[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.Rok] = iRok;
                            drRok[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.LimitWydatkow] = dr[NazwaKolumnyLimit(iRok)];
                            drRok[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.PoprzLimitWydatkow] = dr[NazwaKolumnyPoprzLimit(iRok)];
                            dtRok.Rows.Add(drRok);
                        }
                    dbPrzedPozRok.UpdateTable(dtRok);
                    // Undertakings are written before their year rows and before tasks.
                    dbPrzed.UpdateTable(_pozycjaPrzedsiewziecieTable);
                    dtRok = dbPrzedRok.GetEmptyTable();
                    // Deleted undertakings are skipped because their current values cannot be
                    // read.
                    foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Rows)
                        if (dr.RowState != DataRowState.Deleted)
                            for (int iRok = Dokument.RokBudzetowy; iRok <= Dokument.OstRokLimituWydatkowWPF; iRok++)
                            {
                                drRok = dtRok.NewRow();
                                drRok[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPFRok.ID] = Guid.NewGuid();
                                drRok[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPFRok.wpppw_ID] = dr[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID];
                                drRok[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPFRok.Rok] = iRok;
                                drRok[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPFRok.LimitWydatkow] = dr[NazwaKolumnyLimit(iRok)];
                                drRok[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPFRok.PoprzLimitWydatkow] = dr[NazwaKolumnyPoprzLimit(iRok)];
                                dtRok.Rows.Add(drRok);
                            }
                    dbPrzedRok.UpdateTable(dtRok);
                    dbZad.UpdateTable(_pozycjaZadanieTable);
                    dtRok = dbZadRok.GetEmptyTable();
                    // Task year rows are built the same way, one per task and year.
                    foreach (DataRow dr in _pozycjaZadanieTable.Rows)
                        for (int iRok = Dokument.RokBudzetowy; iRok <= Dokument.OstRokLimituWydatkowWPF; iRok++)
                        {
                            drRok = dtRok.NewRow();
                            drRok[DBWrapper.NameFactory.uch_WPFZadanieRok.ID] = Guid.NewGuid();
                            drRok[DBWrapper.NameFactory.uch_WPFZadanieRok.wppz_ID] = dr[DBWrapper.NameFactory.uch_WPFZadanie.ID];
                            drRok[DBWrapper.NameFactory.uch_WPFZadanieRok.Rok] = iRok;
                            drRok[DBWrapper.NameFactory.uch_WPFZadanieRok.LimitWydatkow] = dr[NazwaKolumnyLimit(iRok)];
                            drRok[DBWrapper.NameFactory.uch_WPFZadanieRok.PoprzLimitWydatkow] = dr[NazwaKolumnyPoprzLimit(iRok)];
                            dtRok.Rows.Add(drRok);
                        }
                    dbZadRok.UpdateTable(dtRok);
                }
                this.dbWrapper.CommitTransaction();
            }
            catch (Exception e)

            {
                this.dbWrapper.RollbackTransaction(e);
            }

            return true;
        }


        #endregion

        #region Metody abstrkcyjne

        protected override void UstawWartosciDomyslne()
        {
        }

        #endregion

        #region Metody prywatne

        /// <summary>
        /// After an import the form initialisation runs without showing messages.
        /// </summary>
        public override void WykonajPoImporcieZXml()
        {
            InicjujDlaFormatki(true);
        }

        /// <summary>
        /// For example 2025 gives Limit2025. The handlers' "Limit" prefix test matches these names.
        /// </summary>
        public string NazwaKolumnyLimit(int rok)
        {
            return "Limit" + rok.ToString();
        }
        /// <summary>
        /// For example 2025 gives PoprzLimit2025. This prefix is not among those the handlers
        /// default to zero.
        /// </summary>
        public string NazwaKolumnyPoprzLimit(int rok)
        {
            return "PoprzLimit" + rok.ToString();
        }

        #endregion

        #region Obsł. zdarzeń DataTable

        /// <summary>
        /// Attaches or detaches the undertaking and task handlers, plus the difference-table
        /// handlers while the difference view is on. New delegates still detach because delegates
        /// compare by target and method. Calls must alternate, since attaching twice runs each
        /// handler twice.
        /// </summary>
        public void ObslugaZdarzenDataTable(bool wlaczyc)
        {
            DataColumnChangeEventHandler pozCHG = new DataColumnChangeEventHandler(_pozycjaPrzedsiewziecieTable_ColumnChanged);
            DataRowChangeEventHandler pozROWCHG = new DataRowChangeEventHandler(_pozycjaPrzedsiewziecieTable_RowChanged);
            DataRowChangeEventHandler pozROWDEL = new DataRowChangeEventHandler(_pozycjaPrzedsiewziecieTable_RowDeleted);
            DataRowChangeEventHandler zadROWCHG = new DataRowChangeEventHandler(_pozycjaZadanieTable_RowChanged);
            DataRowChangeEventHandler zadROWDEL = new DataRowChangeEventHandler(_pozycjaZadanieTable_RowDeleted);

            if (wlaczyc)
            {
                _pozycjaPrzedsiewziecieTable.ColumnChanged += pozCHG;
                _pozycjaPrzedsiewziecieTable.RowChanged += pozROWCHG;
                _pozycjaPrzedsiewziecieTable.RowDeleted += pozROWDEL;
                _pozycjaZadanieTable.RowChanged += zadROWCHG;
                _pozycjaZadanieTable.RowDeleted += zadROWDEL;
                if (_PokazPozycjeRoznicowo)
                {
                    this._przedsiewziecieRoznicowoTable.RowChanged += new DataRowChangeEventHandler(_przedsiewziecieRoznicowoTable_RowChanged);
                    this._zadanieRoznicowoTable.RowChanged += new DataRowChangeEventHandler(_zadanieRoznicowoTable_RowChanged);
                }
            }
            else
            {
                _pozycjaPrzedsiewziecieTable.ColumnChanged -= pozCHG;
                _pozycjaPrzedsiewziecieTable.RowChanged -= pozROWCHG;
                _pozycjaPrzedsiewziecieTable.RowDeleted -= pozROWDEL;
                _pozycjaZadanieTable.RowChanged -= zadROWCHG;
                _pozycjaZadanieTable.RowDeleted -= zadROWDEL;
                if (_PokazPozycjeRoznicowo)
                {
                    this._przedsiewziecieRoznicowoTable.RowChanged -= new DataRowChangeEventHandler(_przedsiewziecieRoznicowoTable_RowChanged);
                    this._zadanieRoznicowoTable.RowChanged -= new DataRowChangeEventHandler(_zadanieRoznicowoTable_RowChanged);
                }
            }
        }

        /// <summary>
        /// Attached and detached with the others, but its body is empty.
        /// </summary>
        private void _pozycjaPrzedsiewziecieTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {

        }

        /// <summary>
        /// Replaces DBNull with zero in the value and year columns of a changed item row and
        /// refreshes its difference rows. Rollbacks are ignored.
        /// </summary>
        private void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Rollback)
                return;
            // Detached while writing, since each assignment raises RowChanged again.
            _detailDataTable.RowChanged -= _detailDataTable_RowChanged;
            foreach (DataColumn dc in e.Row.Table.Columns)
                if (dc.ColumnName.StartsWith("wppp_Naklady") || dc.ColumnName.StartsWith("wppp_Limit")
                    || dc.ColumnName.StartsWith("Limit"))
                {
                    if (e.Row[dc.ColumnName] == DBNull.Value)
                        e.Row[dc.ColumnName] = 0;
                }
            if (_PokazPozycjeRoznicowo)
                AktualizujPozycjeRoznicowo(e.Row, _pozycjaRoznicowoTable, DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID,
                    KolumnyPoprzWartosci, KolumnyWartosci);
            _detailDataTable.RowChanged += _detailDataTable_RowChanged;
        }

        /// <summary>
        /// After the formulas are recomputed, every item's difference rows are refreshed with the
        /// row handler off, so the refresh does not recurse. Skipped when the licence is in
        /// TrybOdzyskaniaPaczek mode.
        /// </summary>
        private void _detailDataTable_AfterRecompute(object sender, EventArgs e)
        {
            if (Model.Common.Licencja.Instance.TrybOdzyskaniaPaczek) return;
            if (_PokazPozycjeRoznicowo)
                foreach (DataRow dr in this._detailDataTable.Rows)
                {
                    this._detailDataTable.RowChanged -= _detailDataTable_RowChanged;
                    AktualizujPozycjeRoznicowo(dr);
                    this._detailDataTable.RowChanged += _detailDataTable_RowChanged;
                }
        }

        /// <summary>
        /// For a changed undertaking: zero for DBNull values, then a roll-up of all undertaking
        /// sums into items when the document asks for it, then its difference rows. Rollbacks,
        /// commits from AcceptChanges, and changes made while an error is being set on the table
        /// are ignored.
        /// </summary>
        private void _pozycjaPrzedsiewziecieTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Rollback ||
              e.Action == DataRowAction.Commit)
                return;
            if (e.Row.Table != null)
                if (BestiaTableWrapper.CzyTrwaUstawianieBledu(e.Row.Table))
                    return;

            // Detached rows are not part of the table, so only rows already added get default
            // zeros.
            if (e.Row.RowState != DataRowState.Detached)
            {
                foreach (DataColumn dc in e.Row.Table.Columns)
                    if (dc.ColumnName.StartsWith("wpppw_Naklady") || dc.ColumnName.StartsWith("wpppw_Limit")
                        || dc.ColumnName.StartsWith("Limit"))
                    {
                        if (e.Row[dc.ColumnName] == DBNull.Value)
                            e.Row[dc.ColumnName] = 0;
                    }
            }

            // ZliczPrzedsiewziecia detaches and re-attaches the handlers itself.
            if (Dokument.PrzeliczajZalaczniki)
                ZliczPrzedsiewziecia(true);
            if (_PokazPozycjeRoznicowo)
            {
                _pozycjaPrzedsiewziecieTable.RowChanged -= _pozycjaPrzedsiewziecieTable_RowChanged;
                AktualizujPozycjeRoznicowo(e.Row, _przedsiewziecieRoznicowoTable, DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID,
                    KolumnyPoprzWartosciPrzedsiewziecie, KolumnyWartosciPrzedsiewziecie);
                _pozycjaPrzedsiewziecieTable.RowChanged += _pozycjaPrzedsiewziecieTable_RowChanged;
            }
        }

        /// <summary>
        /// Deleting an undertaking changes its item's sums.
        /// </summary>
        private void _pozycjaPrzedsiewziecieTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            ZliczPrzedsiewziecia(true);
        }

        /// <summary>
        /// Lets edits in the difference grid flow back into the undertaking. A changed type 2 row
        /// sets the current value to previous plus change, and a type 3 row sets it directly;
        /// previous 100 and a typed change of 30 give 130. Type 1 rows are ignored, and only Change
        /// actions count, so adds and commits do nothing.
        /// </summary>
        private void _przedsiewziecieRoznicowoTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Change)
                return;
            if (e.Row[this.NazwaKolumnyTyp].Equals(2) || e.Row[this.NazwaKolumnyTyp].Equals(3))
            {
                DataRow drParent = e.Row.GetParentRow(this.NazwaRelacjiDoPrzedsiewziecieRozn);
                string[] columnsVal = this.KolumnyWartosciPrzedsiewziecie.Split(',');
                string[] columnsPrev = this.KolumnyPoprzWartosciPrzedsiewziecie.Split(',');
                bool zapis = false;
                for (int i = 0; i < columnsVal.Length; i++)
                {
                    if (e.Row[this.NazwaKolumnyTyp].Equals(2))
                    {
                        if (Utils.ConvertObjectToDecimal(e.Row[columnsVal[i]]) !=
                            Utils.ConvertObjectToDecimal(drParent[columnsVal[i]]) - Utils.ConvertObjectToDecimal(drParent[columnsPrev[i]]))
                        {
                            drParent.BeginEdit();
                            zapis = true;
                            drParent[columnsVal[i]] = Utils.ConvertObjectToDecimal(drParent[columnsPrev[i]]) + Utils.ConvertObjectToDecimal(e.Row[columnsVal[i]]);
                        }
                    }
                    else
                    {
                        if (Utils.ConvertObjectToDecimal(e.Row[columnsVal[i]]) != Utils.ConvertObjectToDecimal(drParent[columnsVal[i]]))
                        {
                            drParent.BeginEdit();
                            zapis = true;
                            drParent[columnsVal[i]] = Utils.ConvertObjectToDecimal(e.Row[columnsVal[i]]);
                        }
                    }
                }
                // EndEdit raises the undertaking's RowChanged, which rolls the sums up and
                // rebuilds the difference rows.
                if (zapis)
                    drParent.EndEdit();
            }
        }

        /// <summary>
        /// Task counterpart of the undertaking handler. It also keeps the chapter symbol in
        /// Rozdzial in line with roz_ID, and unlike the undertaking handler it always rolls up.
        /// </summary>
        private void _pozycjaZadanieTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Rollback ||
              e.Action == DataRowAction.Commit)
                return;
            if (e.Row.Table != null)
                if (BestiaTableWrapper.CzyTrwaUstawianieBledu(e.Row.Table))
                    return;

            if (e.Row.RowState != DataRowState.Detached)
            {
                foreach (DataColumn dc in e.Row.Table.Columns)
                    if (dc.ColumnName.StartsWith("wppz_Naklady") || dc.ColumnName.StartsWith("wppz_Limit")
                        || dc.ColumnName.StartsWith("Limit"))
                    {
                        if (e.Row[dc.ColumnName] == DBNull.Value)
                            e.Row[dc.ColumnName] = 0;
                    }

                // upewnienie się, że rozdział odpowiada zadaniu
                object idDziału;
                // An empty chapter ID leads to an empty symbol; otherwise the symbol is looked up
                // at StanSlownikaNaDzien.
                if (e.Row[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID] == DBNull.Value)
                    idDziału = DBNull.Value;
                else
                    idDziału = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajSymbolRozdzialu(
                      (Guid)e.Row[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID]);

                // Rozdzial is written only when it differs from the looked-up symbol.
                if (!e.Row[DBWrapper.NameFactory.uch_WPFZadanie.Rozdzial].Equals(idDziału))
                    e.Row[DBWrapper.NameFactory.uch_WPFZadanie.Rozdzial] = idDziału;
            }
            ZliczZadania(true);
            if (_PokazPozycjeRoznicowo)
            {
                _pozycjaZadanieTable.RowChanged -= _pozycjaZadanieTable_RowChanged;
                AktualizujPozycjeRoznicowo(e.Row, _zadanieRoznicowoTable, DBWrapper.NameFactory.uch_WPFZadanie.ID,
                    KolumnyPoprzWartosciZadanie, KolumnyWartosciZadanie);
                _pozycjaZadanieTable.RowChanged += _pozycjaZadanieTable_RowChanged;
            }
        }

        private void _pozycjaZadanieTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // Deleting a task changes its undertaking's sums.
            ZliczZadania(true);
        }

        /// <summary>
        /// Task counterpart of the undertaking difference handler, with the same type 2 and type 3
        /// rules.
        /// </summary>
        private void _zadanieRoznicowoTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Change)
                return;
            if (e.Row[this.NazwaKolumnyTyp].Equals(2) || e.Row[this.NazwaKolumnyTyp].Equals(3))
            {
                DataRow drParent = e.Row.GetParentRow(this.NazwaRelacjiDoZadanieRozn);
                string[] columnsVal = this.KolumnyWartosciZadanie.Split(',');
                string[] columnsPrev = this.KolumnyPoprzWartosciZadanie.Split(',');
                bool zapis = false;
                for (int i = 0; i < columnsVal.Length; i++)
                {
                    if (e.Row[this.NazwaKolumnyTyp].Equals(2))
                    {
                        if (Utils.ConvertObjectToDecimal(e.Row[columnsVal[i]]) !=
                            Utils.ConvertObjectToDecimal(drParent[columnsVal[i]]) - Utils.ConvertObjectToDecimal(drParent[columnsPrev[i]]))
                        {
                            drParent.BeginEdit();
                            zapis = true;
                            drParent[columnsVal[i]] = Utils.ConvertObjectToDecimal(drParent[columnsPrev[i]]) + Utils.ConvertObjectToDecimal(e.Row[columnsVal[i]]);
                        }
                    }
                    else
                    {
                        if (Utils.ConvertObjectToDecimal(e.Row[columnsVal[i]]) != Utils.ConvertObjectToDecimal(drParent[columnsVal[i]]))
                        {
                            drParent.BeginEdit();
                            zapis = true;
                            drParent[columnsVal[i]] = Utils.ConvertObjectToDecimal(e.Row[columnsVal[i]]);
                        }
                    }
                }
                if (zapis)
                    drParent.EndEdit();
            }
        }

        #endregion

        private void Zadanie_DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            // Any task change in the database reloads the dictionaries.
            ZaladujSlowniki();
        }

        private void Przedsiewziecie_DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            // Any undertaking change in the database reloads the dictionaries.
            ZaladujSlowniki();
        }
        /// <summary>
        /// Writes the attachment as XML. It reloads from the database first, so unsaved edits are
        /// not written, and it switches the difference view off. Helper columns are left out, and
        /// the three tables are written as nested items, undertakings and tasks.
        /// </summary>
        public override void PobierzXml(XmlWriter xml)
        {
            this.PobierzPozycjePonownie();
            this.PokazPozycjeRoznicowo = false;
            // The element name is the dictionary code of the attachment type.
            xml.WriteStartElement(SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(this.Typ).Kod.ToString());
            xml.WriteElementString("Opis", Opis.ToString());
            xml.WriteElementString("WzorzecID", WzorzecID.ToString());
            DataTableSerializer dtsCzescBudzetu = new DataTableSerializer(_detailDataTable);
            dtsCzescBudzetu.TagTableName = "Pozycje";
            if (_detailDataTable.Columns.Contains(nazwaKolumnyNowy))
                dtsCzescBudzetu.AddIgnoredColumn(nazwaKolumnyNowy);
            if (_detailDataTable.Columns.Contains(BestiaTableWrapper.ERROR_COLUMN_NAME))
                dtsCzescBudzetu.AddIgnoredColumn(BestiaTableWrapper.ERROR_COLUMN_NAME);
            if (_detailDataTable.Columns.Contains(this.NazwaKolumnyUkryjZerowe))
                dtsCzescBudzetu.AddIgnoredColumn(this.NazwaKolumnyUkryjZerowe);

            dtsCzescBudzetu.TagChildItems = "Przedsiewziecia";
            DataTableSerializer dtsPozycjePrzedsiewziec = new DataTableSerializer(_pozycjaPrzedsiewziecieTable);
            if (_pozycjaPrzedsiewziecieTable.Columns.Contains(nazwaKolumnyNowy))
                dtsPozycjePrzedsiewziec.AddIgnoredColumn(nazwaKolumnyNowy);
            if (_pozycjaPrzedsiewziecieTable.Columns.Contains(BestiaTableWrapper.ERROR_COLUMN_NAME))
                dtsPozycjePrzedsiewziec.AddIgnoredColumn(BestiaTableWrapper.ERROR_COLUMN_NAME);
            if (_detailDataTable.Columns.Contains(this.NazwaKolumnyUkryjZerowe))
                dtsPozycjePrzedsiewziec.AddIgnoredColumn(this.NazwaKolumnyUkryjZerowe);
            dtsPozycjePrzedsiewziec.TagChildItems = "Zadania";
            DataTableSerializer dtsZadania = new DataTableSerializer(_pozycjaZadanieTable);
            if (_pozycjaZadanieTable.Columns.Contains(nazwaKolumnyNowy))
                dtsZadania.AddIgnoredColumn(nazwaKolumnyNowy);
            if (_pozycjaZadanieTable.Columns.Contains(BestiaTableWrapper.ERROR_COLUMN_NAME))
                dtsZadania.AddIgnoredColumn(BestiaTableWrapper.ERROR_COLUMN_NAME); if (_detailDataTable.Columns.Contains(this.NazwaKolumnyUkryjZerowe))
            dtsZadania.AddIgnoredColumn(this.NazwaKolumnyUkryjZerowe);
            // The three serializers are nested through their child tags, Przedsiewziecia under
            // items and Zadania under undertakings.
            DataTableSerializer.FlatRelationSerialize(xml, dtsCzescBudzetu, dtsPozycjePrzedsiewziec, dtsZadania);
            xml.WriteEndElement();
        }

        /// <summary>
        /// Reads what PobierzXml writes into the existing tables, with handlers off during
        /// deserialisation.
        /// </summary>
        public override void WczytajZXml(XmlReader xml)
        {
            // Cleared child first, so no parent is cleared while rows still refer to it under the
            // relations' foreign keys.
            _pozycjaZadanieTable.Clear();
            this._pozycjaPrzedsiewziecieTable.Clear();
            this._detailDataTable.Clear();
            // The attachment takes the document's ID as its own ID and as the plan ID.
            this.ID = Dokument.ID;
            this.PlanID = ID;
            while (xml.Read())
                if (xml.NodeType == XmlNodeType.Element)
                {
                    if (xml.Name == "Opis")
                        Opis = xml.ReadString();
                    if (xml.Name == "WzorzecID")
                        WzorzecID = new Guid(xml.ReadString());
                    if (xml.Name == "Tabela")
                    {
                        DataTableSerializer dtsCzescBudzetu = new DataTableSerializer(_detailDataTable);
                        dtsCzescBudzetu.TagChildItems = "Przedsiewziecia";
                        DataTableSerializer dtsPozycjePrzedsiewziec = new DataTableSerializer(_pozycjaPrzedsiewziecieTable);
                        dtsPozycjePrzedsiewziec.TagChildItems = "Zadania";
                        DataTableSerializer dtsZadania = new DataTableSerializer(_pozycjaZadanieTable);
                        _detailDataTable.SuspendEvents();
                        ObslugaZdarzenDataTable(false);
                        // The handlers stay off while rows arrive, so no roll-up runs on partly
                        // read data.
                        DataTableSerializer.FlatRelationDeserialize(xml, dtsCzescBudzetu, dtsPozycjePrzedsiewziec, dtsZadania);
                        ObslugaZdarzenDataTable(true);
                        _detailDataTable.ResumeEvents();
                    }
                }
        }

        /// <summary>
        /// Writes the export format that Importuj reads back: each item by Symbol with its non-zero
        /// amounts and year limits, followed by its undertakings and their tasks. Undertakings and
        /// tasks always write outlays and commitment limit, but only non-zero year limits.
        /// </summary>
        public override void Eksportuj(XmlWriter xml)
        {
            DataView dvPozPrzedsiewziecia = new DataView(_pozycjaPrzedsiewziecieTable, null, DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID, DataViewRowState.CurrentRows);
            DataView dvPozZadania = new DataView(_pozycjaZadanieTable, null, DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID, DataViewRowState.CurrentRows);
            int i;
            // Dictionary view sorted by undertaking ID, used to add symbol, name and purpose.
            DataView dvPrzedsiewziecie = new DataView(SlownikPrzedsiewziecJst.Table, null, DBWrapper.NameFactory.uch_Przedsiewziecie.ID, DataViewRowState.CurrentRows);

            xml.WriteStartElement("PrzedsiewzieciaWPF");
            xml.WriteElementString("Opis", Opis);
            foreach (DataRow dr in _detailDataTable.Rows)
            {
                xml.WriteStartElement("Pozycja");
                xml.WriteAttributeString("Symbol", (string)dr[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol]);
                if (Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady]) != 0)
                    xml.WriteElementString("Naklady", XmlConvert.ToString(
                        Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady])));
                if (Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit]) != 0)
                    xml.WriteElementString("LimitZobowiazan", XmlConvert.ToString(
                        Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit])));
                // Only non-zero year limits are written, one Limit element per year.
                for (int rok = Dokument.RokBudzetowy; rok <= OstRokTabeli; rok++)
                    if (Utils.ConvertObjectToDecimal(dr[NazwaKolumnyLimit(rok)]) != 0)
                    {
                        xml.WriteStartElement("Limit");
                        xml.WriteAttributeString("Rok", XmlConvert.ToString(rok));
                        xml.WriteValue(Utils.ConvertObjectToDecimal(dr[NazwaKolumnyLimit(rok)]));
                        xml.WriteEndElement();
                    }
                xml.WriteStartElement("Przedsiewziecia");
                // FindRows on the view sorted by wppp_ID returns this item's undertakings.
                foreach (DataRowView drv in dvPozPrzedsiewziecia.FindRows(dr[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID]))
                {
                    xml.WriteStartElement("Przedsiewziecie");
                    xml.WriteAttributeString("ID", ((Guid)drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID]).ToString());
                    // An undertaking missing from the dictionary is written with the name "?" and
                    // no symbol.
                    if ((i = dvPrzedsiewziecie.Find(drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID])) >= 0)
                    {
                        xml.WriteAttributeString("Symbol", (string)dvPrzedsiewziecie[i][DBWrapper.NameFactory.uch_Przedsiewziecie.Symbol]);
                        xml.WriteAttributeString("Nazwa", (string)dvPrzedsiewziecie[i][DBWrapper.NameFactory.uch_Przedsiewziecie.Nazwa]);
                        if (dvPrzedsiewziecie[i][DBWrapper.NameFactory.uch_Przedsiewziecie.Cel] != DBNull.Value)
                            xml.WriteAttributeString("Cel", (string)dvPrzedsiewziecie[i][DBWrapper.NameFactory.uch_Przedsiewziecie.Cel]);
                    }
                    else
                        xml.WriteAttributeString("Nazwa", "?");
                    if (drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] != DBNull.Value)
                        xml.WriteElementString("Kolejnosc", XmlConvert.ToString((int)drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc]));
                    xml.WriteElementString("NazwaCel", (string)drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel]);
                    xml.WriteStartElement("JednostkaOdpowiedzialna");
                    xml.WriteAttributeString("ID", ((Guid)drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID]).ToString());
                    if (drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] != DBNull.Value)
                        xml.WriteString((string)drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa]);
                    xml.WriteEndElement();
                    xml.WriteElementString("RokOd", XmlConvert.ToString((int)drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd]));
                    // Without an end year, the start year is written as the end year.
                    if (drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] != DBNull.Value)
                        xml.WriteElementString("RokDo", XmlConvert.ToString((int)drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo]));
                    else
                        xml.WriteElementString("RokDo", XmlConvert.ToString((int)drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd]));
                    xml.WriteElementString("Naklady", XmlConvert.ToString(Utils.ConvertObjectToDecimal(drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady])));
                    xml.WriteElementString("LimitZobowiazan", XmlConvert.ToString(Utils.ConvertObjectToDecimal(drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan])));
                    for (int rok = Dokument.RokBudzetowy; rok <= OstRokTabeli; rok++)
                        if (Utils.ConvertObjectToDecimal(drv[NazwaKolumnyLimit(rok)]) != 0)
                        {
                            xml.WriteStartElement("Limit");
                            xml.WriteAttributeString("Rok", XmlConvert.ToString(rok));
                            xml.WriteValue(Utils.ConvertObjectToDecimal(drv[NazwaKolumnyLimit(rok)]));
                            xml.WriteEndElement();
                        }
                    xml.WriteStartElement("Zadania", "");
                    // FindRows on the view sorted by wpppw_ID returns this undertaking's tasks.
                    foreach (DataRowView drv2 in dvPozZadania.FindRows(drv[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID]))
                    {
                        xml.WriteStartElement("Zadanie");
                        xml.WriteAttributeString("ID", ((Guid)drv2[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID]).ToString());
                        xml.WriteAttributeString("Nazwa", (string)drv2[DBWrapper.NameFactory.uch_WPFZadanie.Nazwa]);
                        if (drv2[DBWrapper.NameFactory.uch_WPFZadanie.Rozdzial] != DBNull.Value)
                            xml.WriteAttributeString("Rozdzial", (string)drv2[DBWrapper.NameFactory.uch_WPFZadanie.Rozdzial]);
                        xml.WriteStartElement("JednostkaOdpowiedzialna");
                        xml.WriteAttributeString("ID", ((Guid)drv2[DBWrapper.NameFactory.uch_WPFZadanie.jst_ConstID]).ToString());
                        xml.WriteString((string)drv2[DBWrapper.NameFactory.uch_WPFZadanie.jst_Nazwa]);
                        xml.WriteEndElement();
                        // Missing task years fall back to the budget year and the last table year.
                        if (drv2[DBWrapper.NameFactory.uch_WPFZadanie.RokOd] != DBNull.Value)
                            xml.WriteElementString("RokOd", XmlConvert.ToString((int)drv2[DBWrapper.NameFactory.uch_WPFZadanie.RokOd]));
                        else
                            xml.WriteElementString("RokOd", XmlConvert.ToString(Dokument.RokBudzetowy));
                        if (drv2[DBWrapper.NameFactory.uch_WPFZadanie.RokDo] != DBNull.Value)
                            xml.WriteElementString("RokDo", XmlConvert.ToString((int)drv2[DBWrapper.NameFactory.uch_WPFZadanie.RokDo]));
                        else
                            xml.WriteElementString("RokDo", XmlConvert.ToString(OstRokTabeli));
                        xml.WriteElementString("Naklady", XmlConvert.ToString(Utils.ConvertObjectToDecimal(drv2[DBWrapper.NameFactory.uch_WPFZadanie.Naklady])));
                        xml.WriteElementString("LimitZobowiazan", XmlConvert.ToString(Utils.ConvertObjectToDecimal(drv2[DBWrapper.NameFactory.uch_WPFZadanie.LimitZobowiazan])));
                        for (int rok = Dokument.RokBudzetowy; rok <= OstRokTabeli; rok++)
                            if (Utils.ConvertObjectToDecimal(drv2[NazwaKolumnyLimit(rok)]) != 0)
                            {
                                xml.WriteStartElement("Limit");
                                xml.WriteAttributeString("Rok", XmlConvert.ToString(rok));
                                xml.WriteValue(Utils.ConvertObjectToDecimal(drv2[NazwaKolumnyLimit(rok)]));
                                xml.WriteEndElement();
                            }
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                    xml.WriteEndElement();

                }
                // Closes the undertaking list and then the item element.
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        /// <summary>
        /// Reads the export format into this attachment. Items are found by Symbol, while
        /// undertakings and tasks are matched against dictionaries; an entry without a single match
        /// is dropped with a warning. Handlers are off while reading, and formulas and sums are
        /// recomputed at the end.
        /// </summary>
        public override void Importuj(XmlReader xml, Model.Common.Logger logger)
        {
            int i;
            bool czyTrzebaCzytac = false;
            DataRow drPozycja = null;
            // Lookup views: template positions by symbol, undertakings by ID, symbol, name, and
            // name plus purpose, tasks by ID and by name.
            DataView dvPozycjaWzorca = new DataView(DetailDataTable);
            dvPozycjaWzorca.Sort = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol;
            DataRowView[] foundRows;
            DataView dvPrzedsiewziecia = new DataView(SlownikPrzedsiewziecJst.Table, null, DBWrapper.NameFactory.uch_Przedsiewziecie.ID, DataViewRowState.CurrentRows);
            DataView dvPrzedsiewzieciaSymbol = new DataView(SlownikPrzedsiewziecJst.Table, null, DBWrapper.NameFactory.uch_Przedsiewziecie.Symbol, DataViewRowState.CurrentRows);
            DataView dvPrzedsiewzieciaNazwa = new DataView(SlownikPrzedsiewziecJst.Table, null, DBWrapper.NameFactory.uch_Przedsiewziecie.Nazwa, DataViewRowState.CurrentRows);
            DataView dvPrzedsiewzieciaNazwaCel = new DataView(SlownikPrzedsiewziecJst.Table, null, DBWrapper.NameFactory.uch_Przedsiewziecie.Nazwa + "," + DBWrapper.NameFactory.uch_Przedsiewziecie.Cel, DataViewRowState.CurrentRows);

            DataView dvZadaniaWsz = new DataView(ZadaniaWszystkie.Table, null, DBWrapper.NameFactory.uch_Zadanie.ID, DataViewRowState.CurrentRows);
            DataView dvZadaniaNaz = new DataView(ZadaniaWszystkie.Table, null, DBWrapper.NameFactory.uch_Zadanie.Nazwa, DataViewRowState.CurrentRows);
            // Categories sorted by bit value, to match an item's KategoriaPodrzednych.
            DataView dvKategoriaPrzedsiewzieca = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.KategoriaPrzedsiewziecia);
            dvKategoriaPrzedsiewzieca.Sort = DBWrapper.NameFactory.ad_Slownik.WartoscBitowa;

            // Units of the six listed type codes, sorted by name, are the first place to look for
            // a unit given only by name.
            ArrayList alNadJst = new ArrayList();
            alNadJst.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB"));
            alNadJst.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB"));
            alNadJst.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "GP"));
            alNadJst.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "SS"));
            alNadJst.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "FC"));
            alNadJst.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "RDW"));
            DataView dvJednostki = jstSelector.GetInstance().PodajJednostki(alNadJst, (Guid)Dokument.JstID, jstSelector.GetInstance().DataSlownika);
            dvJednostki.Sort = DBWrapper.NameFactory.ad_Jednostka.Nazwa;

            // Units of the five listed type codes, sorted by name, are the second place.
            ArrayList alPodlegleJst = new ArrayList();
            alPodlegleJst.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "W"));
            alPodlegleJst.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "P"));
            alPodlegleJst.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "G"));
            alPodlegleJst.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "M"));
            alPodlegleJst.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "Z"));
            DataView dvJednostkiPodlegle = jstSelector.GetInstance().PodajZaznaczone(alPodlegleJst);
            dvJednostkiPodlegle.Sort = DBWrapper.NameFactory.ad_Jednostka.Nazwa;

            DataView dvRozdzialySymbol = Klasyfikacja.GetInstance(this.StanSlownikaNaDzien).PodajRozdzialy(this.StanSlownikaNaDzien);
            dvRozdzialySymbol.Sort = DBWrapper.NameFactory.ad_Rozdzial.Symbol;
            _detailDataTable.SuspendEvents();
            ObslugaZdarzenDataTable(false);
            
            // After Skip the reader already stands on the next node, so czyTrzebaCzytac makes the
            // loop use that node instead of reading past it.
            while ((czyTrzebaCzytac && !xml.EOF) || xml.Read())
            {                                
                czyTrzebaCzytac = false;                
                if (xml.NodeType == XmlNodeType.Element)
                {
                    if (xml.Name == "Opis" && xml.NodeType == XmlNodeType.Element)
                    {
                        Opis = xml.ReadString();
                    }
                    if (xml.Name == "Pozycja")
                    {                        
                        // An item needs exactly one row with the symbol; otherwise its whole
                        // element is skipped.
                        foundRows = dvPozycjaWzorca.FindRows(xml.GetAttribute("Symbol"));
                        if (foundRows.Length == 1)
                        {
                            drPozycja = foundRows[0].Row;                            
                        }
                        else
                        {
                            xml.Skip();
                            czyTrzebaCzytac = true;
                            continue;
                        }
                    }

                    // These fill the current item. Inside undertakings and tasks, the inner loops
                    // read the same element names.
                    if (xml.Name == "Naklady")
                        drPozycja[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady] = XmlConvert.ToDecimal(xml.ReadString());
                    if (xml.Name == "LimitZobowiazan") 
                        drPozycja[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit] = XmlConvert.ToDecimal(xml.ReadString());
                    if (xml.Name == "Limit")
                    {
                        i = XmlConvert.ToInt16(xml.GetAttribute("Rok"));
                        // Years outside the range from the budget year to OstRokTabeli have no
                        // column and are ignored.
                        if (i >= Dokument.RokBudzetowy && i <= OstRokTabeli)
                            drPozycja[NazwaKolumnyLimit(i)] = XmlConvert.ToDecimal(xml.ReadString());
                    }
                    if (xml.Name == "Przedsiewziecia")
                    {                        
                        DataRow drPrzedsiewziecie = null;
                        // An empty list has no end element, so the outer loop simply continues.
                        if (xml.IsEmptyElement)
                            continue;
                        while ((czyTrzebaCzytac && !xml.EOF) || xml.Read())
                        {
                            czyTrzebaCzytac = false;                            
                            if (xml.Name == "Przedsiewziecia" && xml.NodeType == XmlNodeType.EndElement)
                                break;
                            // The end of an undertaking clears the current row, so stray elements
                            // are not applied to it.
                            if (xml.Name == "Przedsiewziecie" && xml.NodeType == XmlNodeType.EndElement)
                                drPrzedsiewziecie = null;
                            if (xml.NodeType == XmlNodeType.Element)
                            {
                                if (xml.Name == "Przedsiewziecie")
                                {
                                    // A new row starts with no undertaking, which is identified
                                    // below.
                                    drPrzedsiewziecie = _pozycjaPrzedsiewziecieTable.NewRow();
                                    drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID] = Guid.NewGuid();
                                    drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] = drPozycja[DBWrapper.NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];
                                    drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = DBNull.Value;
                                    // An ID is used only when it exists in the unit's undertaking
                                    // dictionary.
                                    if (xml.GetAttribute("ID") != null) //Nowy moduł jednostki
                                    {
                                        drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = new Guid(xml.GetAttribute("ID"));
                                        if (dvPrzedsiewziecia.Find(drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID]) < 0)
                                            drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = DBNull.Value;
                                    }
                                    if (drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] == DBNull.Value)
                                    {
                                        // Next comes a unique symbol, then a unique name, and for
                                        // an ambiguous name a unique name plus purpose.
                                        if (xml.GetAttribute("Symbol") != null)
                                        {
                                            foundRows = dvPrzedsiewzieciaSymbol.FindRows(xml.GetAttribute("Symbol"));
                                            if (foundRows.Length == 1)
                                                drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = foundRows[0][DBWrapper.NameFactory.uch_Przedsiewziecie.ID];
                                        }
                                        if (drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] == DBNull.Value)
                                        {
                                            if ((foundRows = dvPrzedsiewzieciaNazwa.FindRows(xml.GetAttribute("Nazwa"))).Length == 1)
                                                drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = foundRows[0][DBWrapper.NameFactory.uch_Przedsiewziecie.ID];
                                            else
                                            {
                                                if ((foundRows = dvPrzedsiewzieciaNazwa.FindRows(xml.GetAttribute("Nazwa"))).Length > 1)
                                                {
                                                    if (xml.GetAttribute("Cel") != null)
                                                    {
                                                        foundRows = dvPrzedsiewzieciaNazwaCel.FindRows(new object[] { xml.GetAttribute("Nazwa"), xml.GetAttribute("Cel") });
                                                        if (foundRows.Length == 1)
                                                            drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = foundRows[0][DBWrapper.NameFactory.uch_Przedsiewziecie.ID];
                                                    }
                                                }
                                                else
                                                    drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = DBNull.Value;
                                            }
                                        }
                                    }
                                    // Unidentified undertakings are dropped with a warning.
                                    if (drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] == DBNull.Value)
                                    {
                                        drPrzedsiewziecie = null;
                                        logger.LogEvent(LogEventType.warning, "Nie udało się jednoznacznie zidentyfikować przedsięwzięcia: " + xml.GetAttribute("Nazwa"));                                        
                                    }
                                    else
                                    {
                                        // The item's category must map to exactly one dictionary
                                        // category. Unless the document is being compared, the
                                        // undertaking's own category must equal it, or the
                                        // undertaking is dropped.
                                        DataRowView[] drKat = dvKategoriaPrzedsiewzieca.FindRows(
                                            drPozycja[DBWrapper.NameFactory.uch_WPFPozycjaWzorca.KategoriaPodrzednych]);
                                        if (drKat.Length != 1)
                                        {
                                            drPrzedsiewziecie = null;
                                            logger.LogEvent(LogEventType.warning, "Nie udało się jednoznacznie określić kategorii przedsięwzięcia: " + xml.GetAttribute("Nazwa"));
                                        }
                                        else if (!Dokument.TrybPorownywaniaDokumentu && new Przedsiewziecie(new Guid(drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID].ToString())).Kategoria_slo_ID.ToString() != drKat[0][DBWrapper.NameFactory.ad_Slownik.ID].ToString())
                                        {
                                            drPrzedsiewziecie = null;
                                            logger.LogEvent(LogEventType.warning, "Wykryto niespójność kategorii przedsięwzięcia: " + xml.GetAttribute("Nazwa"));
                                        }
                                    }
                                }
                                if (drPrzedsiewziecie != null)
                                {
                                    if (xml.Name == "Kolejnosc")
                                        drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc] = xml.ReadString();
                                    if (xml.Name == "NazwaCel")
                                        drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = xml.ReadString();

                                    // The unit ID is tried at the dictionary date and then without
                                    // a date. If neither gives a unit, the undertaking is read
                                    // from the database, and its JO_jst_ConstID is used when set,
                                    // otherwise its jst_ConstID.
                                    if (xml.Name == "JednostkaOdpowiedzialna")
                                    {
                                        if (xml.GetAttribute("ID") != null) // Obsługa zgranych plików pod nowy moduł Jednostki
                                        {
                                            var jstId = new Guid(xml.GetAttribute("ID"));
                                            Model.Administracja.Jednostka jednostka = new Model.Administracja.Jednostka(jstId, this.StanSlownikaNaDzien);
                                            if (!jednostka.CzyIstnieje) //próba identyfikacji jednostki na teraz
                                            {
                                                jednostka = new Model.Administracja.Jednostka(jstId);
                                            }
                                            
                                            if (jednostka != null && jednostka.Row != null && jednostka.ConstID != Guid.Empty)
                                                drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = jstId;
                                            else
                                                using (var ef = new Entities(Model.EF.Entities.ConnectionString))
                                                {
                                                    var pId = new Guid(drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID].ToString());
                                                    var przedsięwzięcie = ef.Przedsiewziecia.Where(p=>p.ID == pId).FirstOrDefault();
                                                    if (przedsięwzięcie != null)
                                                    {
                                                        if (przedsięwzięcie.JO_jst_ConstID.HasValue)
                                                            drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = przedsięwzięcie.JO_jst_ConstID;
                                                        else drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = przedsięwzięcie.jst_ConstID;
                                                    }
                                                    else logger.LogEvent(LogEventType.warning, $"Nieudana próba identyfikacji jednostki po ID ({xml.GetAttribute("ID")})");
                                                }
                                        }
                                        // The element text is the unit name, and an empty name
                                        // becomes DBNull.
                                        drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] = xml.ReadString();
                                        if (drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa].ToString() == string.Empty)
                                            drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] = DBNull.Value;
                                        // Without a unit ID, the name is searched among the first
                                        // units and then the second. If both fail, the licence's
                                        // unit and its name are used.
                                        if (drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] == DBNull.Value)
                                        {
                                            foundRows = dvJednostki.FindRows(drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa]);
                                            if (foundRows.Length == 1)
                                                drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = foundRows[0][DBWrapper.NameFactory.ad_Jednostka.ConstID];
                                            else
                                            {
                                                foundRows = dvJednostkiPodlegle.FindRows(drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa]);
                                                if (foundRows.Length == 1)
                                                    drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = foundRows[0][DBWrapper.NameFactory.ad_Jednostka.ConstID];
                                                else
                                                {
                                                    logger.LogEvent(LogEventType.warning, $"Nieudana próba identyfikacji jednostki ({drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa]})");
                                                    Model.Administracja.Jednostka jednostkaDomyslna = new Model.Administracja.Jednostka(Model.Common.Licencja.Instance.JstID);
                                                    drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = jednostkaDomyslna.ConstID;
                                                    drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] = jednostkaDomyslna.Nazwa;
                                                }
                                            }
                                        }
                                    }
                                    if (xml.Name == "RokOd")
                                        drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] = XmlConvert.ToInt16(xml.ReadString());
                                    if (xml.Name == "RokDo")
                                        drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] = XmlConvert.ToInt16(xml.ReadString());
                                    if (xml.Name == "Naklady")
                                        drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = XmlConvert.ToDecimal(xml.ReadString());
                                    if (xml.Name == "LimitZobowiazan")
                                        drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = XmlConvert.ToDecimal(xml.ReadString());
                                    if (xml.Name == "Limit")
                                    {
                                        
                                        i = XmlConvert.ToInt16(xml.GetAttribute("Rok"));
                                        if (i >= Dokument.RokBudzetowy && i <= OstRokTabeli)
                                            drPrzedsiewziecie[NazwaKolumnyLimit(i)] = XmlConvert.ToDecimal(xml.ReadString());
                                    }
                                }
                                // The undertaking row is added to the table only when its task
                                // list is reached, and Eksportuj always writes that list. A
                                // dropped undertaking has its whole task list skipped.
                                if (xml.Name == "Zadania")
                                {
                                    DataRow drZadanie = null;
                                    if (drPrzedsiewziecie != null)
                                        _pozycjaPrzedsiewziecieTable.Rows.Add(drPrzedsiewziecie);
                                    else
                                    {
                                        xml.Skip();
                                        czyTrzebaCzytac = true;
                                        continue;
                                    }
                                    if (xml.IsEmptyElement) continue;
                                    while ((czyTrzebaCzytac && !xml.EOF) || xml.Read())
                                    {
                                        czyTrzebaCzytac = false;
                                        if (xml.Name == "Zadania" && xml.NodeType == XmlNodeType.EndElement)
                                            break;
                                        // A task row is added at its end element unless it was
                                        // dropped.
                                        if (xml.Name == "Zadanie" && xml.NodeType == XmlNodeType.EndElement)
                                        {
                                            if (drZadanie != null)
                                                _pozycjaZadanieTable.Rows.Add(drZadanie);
                                            drZadanie = null;
                                        }
                                        if (xml.NodeType == XmlNodeType.Element)
                                        {
                                            if (xml.Name == "Zadanie")
                                            {
                                                drZadanie = _pozycjaZadanieTable.NewRow();
                                                drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.ID] = Guid.NewGuid();
                                                drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.wpppw_ID] = drPrzedsiewziecie[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID];
                                                drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID] = DBNull.Value;
                                                // An ID is used only when it is among all tasks;
                                                // otherwise a unique name decides.
                                                if (xml.GetAttribute("ID") != null) // Obsługa zgranych plików pod nowy moduł Jednostki
                                                {
                                                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID] = new Guid(xml.GetAttribute("ID"));
                                                    if (dvZadaniaWsz.Find(drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID]) < 0)
                                                        drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID] = DBNull.Value;
                                                }
                                                drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.Nazwa] = xml.GetAttribute("Nazwa");
                                                if (drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID] == DBNull.Value)
                                                {
                                                    if ((foundRows = dvZadaniaNaz.FindRows(xml.GetAttribute("Nazwa"))).Length == 1)
                                                        drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID] = foundRows[0][DBWrapper.NameFactory.uch_Zadanie.ID];
                                                }
                                                if (drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.zad_ID] == DBNull.Value)
                                                {
                                                    drZadanie = null;
                                                    logger.LogEvent(LogEventType.warning, "Nie udało się jednoznacznie zidentyfikować zadania: " + xml.GetAttribute("Nazwa"));
                                                }
                                                // A chapter symbol must resolve to a chapter, or the
                                                // task is dropped with a warning.
                                                if (drZadanie != null)
                                                    if (xml.GetAttribute("Rozdzial") != null)
                                                    {
                                                        drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.Rozdzial] = xml.GetAttribute("Rozdzial");
                                                        int y = dvRozdzialySymbol.Find(drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.Rozdzial]);
                                                        while (y >= 0)
                                                        {
                                                            // The loop runs at most once and acts as an if.
                                                            drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID] = dvRozdzialySymbol[y][DBWrapper.NameFactory.ad_Rozdzial.ID];
                                                            break;
                                                        }
                                                        if (drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.roz_ID] == DBNull.Value)
                                                        {
                                                            logger.LogEvent(LogEventType.warning, "Brak Rodziału " + drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.Rozdzial].ToString() + " dla zadania: " + xml.GetAttribute("Nazwa"));
                                                            drZadanie = null;
                                                        }
                                                    }
                                            }
                                            if (drZadanie != null)
                                            {
                                                if (xml.Name == "JednostkaOdpowiedzialna")
                                                {
                                                    // A task unit ID is used when it resolves at the
                                                    // dictionary date. Otherwise the name is searched
                                                    // among the first units only, and a task left
                                                    // without a unit is dropped.
                                                    if (xml.GetAttribute("ID") != null) // Obsługa zgranych plików pod nowy moduł Jednostki
                                                    {
                                                        var jstId = new Guid(xml.GetAttribute("ID"));
                                                        var jednostka = new Model.Administracja.Jednostka(jstId, this.StanSlownikaNaDzien);
                                                        if (jednostka != null && jednostka.ConstID != Guid.Empty)
                                                            drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.jst_ConstID] = jstId;
                                                        else logger.LogEvent(LogEventType.warning, string.Format("Nieudana próba identyfikacji jednostki po ID ({0}) dla zadania", xml.GetAttribute("ID")));
                                                    }
                                                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.jst_Nazwa] = xml.ReadString();
                                                    if (drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.jst_ConstID] == DBNull.Value)
                                                    {
                                                        foundRows = dvJednostki.FindRows(drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.jst_Nazwa]);
                                                        if (foundRows.Length == 1)
                                                            drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.jst_ConstID] = foundRows[0][DBWrapper.NameFactory.ad_Jednostka.ConstID];
                                                        else
                                                            logger.LogEvent(LogEventType.warning, string.Format("Nieudana próba identyfikacji jednostki ({0})", drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.jst_Nazwa]));
                                                    }
                                                    if (drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.jst_ConstID] == DBNull.Value)
                                                    {
                                                        drZadanie = null;
                                                    }
                                                }
                                                if (xml.Name == "RokOd")
                                                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.RokOd] = XmlConvert.ToInt16(xml.ReadString());
                                                if (xml.Name == "RokDo")
                                                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.RokDo] = XmlConvert.ToInt16(xml.ReadString());
                                                if (xml.Name == "Naklady")
                                                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.Naklady] = XmlConvert.ToDecimal(xml.ReadString());
                                                if (xml.Name == "LimitZobowiazan")
                                                    drZadanie[DBWrapper.NameFactory.uch_WPFZadanie.LimitZobowiazan] = XmlConvert.ToDecimal(xml.ReadString());
                                                if (xml.Name == "Limit")
                                                {
                                                    i = XmlConvert.ToInt16(xml.GetAttribute("Rok"));
                                                    if (i >= Dokument.RokBudzetowy && i <= OstRokTabeli)
                                                        drZadanie[NazwaKolumnyLimit(i)] = XmlConvert.ToDecimal(xml.ReadString());
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Handlers come back only after all rows are in. The formulas are then recomputed, and
            // Przelicz rolls the task and undertaking sums up and recomputes again.
            ObslugaZdarzenDataTable(true);
            DetailDataTable.ResumeEvents();            
            DetailDataTable.Recompute();
            Przelicz();
        }
    }
}
