/*
 * Extends Zalacznik to manage a document's WPF data as a grid of template positions held in a
 * ComputableDataTable. Column-list properties turn the budget year, the last table year and the
 * historical view mode into comma-separated column names, and NazwaKolumnyPrognoza names the
 * forecast columns PrognozaYYYY. The technical-row and emission-section flags rebuild the grid's
 * DefaultView row filter in UstalFiltrowanie. When one of them is switched from true to false with
 * AutoPrzeliczanie on, they also call Recompute. DetailWPFDataTable_AfterRecompute overwrites
 * derived rows, located by their Symbol, with formulas chosen by Tag and by Dokument.RokBudzetowy,
 * and uses WyliczSredniaLimitSplatyZobowiazan for the multi-year averages in rows 8.3 and 8.3.1. A
 * missing template row stops that pass with a ConstraintException, while in most loops a cell
 * whose calculation fails is set to 0 and marked with a column error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;
using DBWrapper.UchwalyWPF;
using Model.Administracja;
using Model.Common;
using Model.Planowanie;
using Model.Uchwaly;
using Velletec.Library.DbWrapper;

namespace Model.UchwalyWPF
{
    public class AbstractWPF : Zalacznik
    {
        /// <summary>
        /// Holds one of the TrybyWidokuDanychHistorycznych codes and decides which execution and
        /// plan columns VisibleColumns lists. A string that is none of those codes matches no
        /// branch there, so it behaves like UKRYJ_WSZYSKIE and no historical column is listed.
        /// Changing it neither refilters nor recomputes anything; the next read of VisibleColumns
        /// simply reflects it.
        /// </summary>
        public string AktualnyTrybWidokuKolumnHistorycznych { get; set; } = TrybyWidokuDanychHistorycznych.WSZYSTKIE_7;
        // podstawa prawna procedury naprawczej: "nie dotyczy"
        public const string KOD_PODSTAWY_PRAWNEJ_PROC_NAPRAWCZEJ_NIE_DOTYCZY = "0";

        // Tabele i kolumny są specyficzne dla wzorca ale naming jest bardziej ogólny, ma mniejszą szansę na błędy niż pisanie 4-5 razy niżej np. Row[DBWPFPozycja.wykonanie07].
        // Gdybym używał starego namingu DetailWPFDataTable zależałoby od wzorca => musiałbym mieć na tyle detail tabel na ile wspieraniu wzorców.
        // Dodatkowo używałbym przestażłego DBWPFPozycja.wykonanie07 np. gdzie pojawi się nowy wzorzec i zniknie wykonanie 2007
        protected DataTable jg;
        /// <summary>
        /// The grid that the row filter and the derived-row formulas in this class act on. The
        /// PokazWierszeTechniczne and PokazPozycjeEmisjiObligacjiPrzychodowych setters,
        /// UstalFiltrowanie and DetailWPFDataTable_AfterRecompute all dereference it without a null
        /// check, so it must be assigned before any of them runs. Rows are found by the value in
        /// the uch_WPFPozycjaWzorca.Symbol column, and cells by column names such as those
        /// NazwaKolumnyPrognoza builds.
        /// </summary>
        protected ComputableDataTable _detailWPFDataTable;
        /// <summary>
        /// Starts false. Once UstalFiltrowanie has run, rows flagged as technical stay hidden for
        /// as long as this is false.
        /// </summary>
        private bool _PokazWierszeTechniczne = false;
        /// <summary>
        /// Backs both PokazPozycjeEmisjiObligacjiPrzychodowych and
        /// PokazSekcjeEmisjiObligacjiPrzychodowych. While it is false, UstalFiltrowanie hides rows
        /// whose Symbol starts with 11 under the 2020 and 2022 tags, or with 15 under any other
        /// tag.
        /// </summary>
        private bool _PokazPozycjeEmisjiObligacjiPrzychodowych = false;
        private bool _DoUsuniecia = false;
        protected bool _PokazPozycjeWPFRoznicowo;  // nie uzywane w wpfwzorzec 2022 poniewaz poprawki sa stworzone na podglad wydruku
        protected bool _PokazPozycjeInformatoraRoznicowo; // j.w.
        /// <summary>
        /// Read and written only through PokazDaneHierarchicznie; changing it touches neither the
        /// filter nor the table.
        /// </summary>
        private bool _PokazWierszeHierarchicznie;
        /// <summary>
        /// Last forecast year that the column lists cover. VisibleColumns, KolumnyWartosci,
        /// KolumnyWartosciPrzyZmienieRoku and KolumnyPoprzWartosci each add one forecast column per
        /// year, from Dokument.RokBudzetowy up to this value inclusive. A value below RokBudzetowy
        /// gives lists with no forecast columns at all.
        /// </summary>
        protected int _OstRokTabeli;
        #region Constants

        protected const string nazwaKolumnyNowy = "_nowy_";
        public string NazwaKolumnyTyp
        {
            get { return "_typ"; }
        }
        public string NazwaKolumnyZerowy
        {
            get { return "_zerowy"; }
        }
        public string NazwaRelacjiDoPozycjaRozn
        {
            get { return "pozycjaRoznicowo"; }
        }
        /// <summary>
        /// Defaults to true. The two Pokaz setters recompute the table after a true-to-false switch
        /// only while this is true. With it false, they only refilter the view and the table stays
        /// as it was last computed.
        /// </summary>
        protected bool _AutoPrzeliczanie = true;

        /// <summary>
        /// KasujDane sets this to true and does nothing else, so removing the data is left to
        /// whoever reads the flag.
        /// </summary>
        public bool DoUsuniecia
        {
            get { return _DoUsuniecia; }
            set { _DoUsuniecia = value; }
        }

        public bool AutoPrzeliczanie
        {
            get { return _AutoPrzeliczanie; }
            set { _AutoPrzeliczanie = value; }
        }

        /// <summary>
        /// Every assignment rebuilds the row filter. A Recompute happens only on a real switch from
        /// true to false while AutoPrzeliczanie is on; switching to true, or assigning the current
        /// value again, only refilters. Either way SkipRecomputeSpecialRow on the table ends up
        /// equal to the new value, so it is true while technical rows are shown and false while
        /// they are hidden.
        /// </summary>
        public bool PokazWierszeTechniczne
        {
            get { return _PokazWierszeTechniczne; }
            set
            {
                // The old value is captured before the field changes, so assigning false when the
                // field was already false is detected and causes no second recompute.
                bool poprzedniaWartosc = _PokazWierszeTechniczne;
                _PokazWierszeTechniczne = value;
                if (value)
                {
                    UstalFiltrowanie();
                }
                else
                {
                    UstalFiltrowanie();
                    // Only a real true-to-false change recomputes. Because value is false in this
                    // branch, SkipRecomputeSpecialRow is false while Recompute runs.
                    if (poprzedniaWartosc != value && AutoPrzeliczanie)
                    {
                        _detailWPFDataTable.SkipRecomputeSpecialRow = value;
                        _detailWPFDataTable.Recompute();
                    }

                }
                // Leaves the table flag equal to the new value, which also covers the paths that
                // did not recompute.
                _detailWPFDataTable.SkipRecomputeSpecialRow = value;
            }
        }

        /// <summary>
        /// Follows the same rules as PokazWierszeTechniczne: every assignment refilters, and only a
        /// true-to-false change with AutoPrzeliczanie on recomputes. The filter it drives hides the
        /// section whose Symbol starts with 11 or 15, depending on Tag, instead of technical rows.
        /// </summary>
        public bool PokazPozycjeEmisjiObligacjiPrzychodowych
        {
            get { return _PokazPozycjeEmisjiObligacjiPrzychodowych; }
            set
            {
                bool poprzedniaWartosc = _PokazPozycjeEmisjiObligacjiPrzychodowych;
                _PokazPozycjeEmisjiObligacjiPrzychodowych = value;

                if (value)
                {
                    UstalFiltrowanie();
                }
                else
                {
                    UstalFiltrowanie();
                    if (poprzedniaWartosc != value && AutoPrzeliczanie)
                    {
                        _detailWPFDataTable.SkipRecomputeSpecialRow = value;
                        _detailWPFDataTable.Recompute();
                    }

                }
                _detailWPFDataTable.SkipRecomputeSpecialRow = value;
            }
        }


        /// <summary>
        /// A stored flag only: setting it neither refilters nor recomputes the grid.
        /// </summary>
        public bool PokazDaneHierarchicznie
        {
            get
            {
                return _PokazWierszeHierarchicznie;
            }

            set
            {
                _PokazWierszeHierarchicznie = value;
            }
        }

        /// <summary>
        /// Reads and writes the same field as PokazPozycjeEmisjiObligacjiPrzychodowych, but through
        /// this property the row filter is not rebuilt and no recompute happens. The view keeps its
        /// previous rows until UstalFiltrowanie runs again through one of the two refiltering
        /// setters.
        /// </summary>
        public bool PokazSekcjeEmisjiObligacjiPrzychodowych
        {
            get
            {
                return _PokazPozycjeEmisjiObligacjiPrzychodowych;
            }

            set
            {
                _PokazPozycjeEmisjiObligacjiPrzychodowych = value;
            }
        }



        /// <summary>
        /// Builds the comma-separated list of grid columns to display. It starts with the Symbol,
        /// Wyszczegolnienie and FormulaOpis template columns, adds the execution and plan columns
        /// that AktualnyTrybWidokuKolumnHistorycznych selects, and ends with one forecast column
        /// per year. With mode POKAZ_3, RokBudzetowy 2024 and OstRokTabeli 2026 the result is
        /// Symbol, Wyszczegolnienie, FormulaOpis, Wykonanie03, Wykonanie02, Plan3Kwartal01,
        /// PrzewidywaneWykonanie01, Prognoza2024, Prognoza2025, Prognoza2026, in that order. The
        /// list is rebuilt on every read.
        /// </summary>
        public string VisibleColumns
        {
            get
            {
                string columns = DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "," +
                    DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie + ",";
                columns += DBWrapper.NameFactory.uch_WPFPozycjaWzorca.FormulaOpis;

                // Mode W appends the four oldest execution columns followed by a trailing comma,
                // and mode 3 appends only the comma, so the shared block below needs no separator
                // of its own. Mode U appends nothing, and the forecast loop then supplies its own
                // leading comma.
                if (AktualnyTrybWidokuKolumnHistorycznych == TrybyWidokuDanychHistorycznych.WSZYSTKIE_7)
                    columns += "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04 + ",";
                else if (AktualnyTrybWidokuKolumnHistorycznych == TrybyWidokuDanychHistorycznych.POKAZ_3)
                    columns += ",";

                // W and 3 both list the two most recent execution years and the two prior-year
                // plan columns. Under W these follow Wykonanie04, which makes eight historical and
                // plan columns in all.
                if (AktualnyTrybWidokuKolumnHistorycznych == TrybyWidokuDanychHistorycznych.WSZYSTKIE_7 || AktualnyTrybWidokuKolumnHistorycznych == TrybyWidokuDanychHistorycznych.POKAZ_3)
                    columns += DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01;


                // Adds one PrognozaYYYY column per year from RokBudzetowy to OstRokTabeli
                // inclusive. Each name gets a leading comma, which in mode U is also what
                // separates the first forecast column from FormulaOpis.
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeli; i++)
                {
                    columns += "," + NazwaKolumnyPrognoza(i);
                }
                return columns;
            }
        }

        /// <summary>
        /// Lists the eight execution and plan columns, oldest to newest, without forecast columns.
        /// DetailWPFDataTable_AfterRecompute splits this string on commas to fill these cells of
        /// rows 7.2 and 8.2, so every name listed here has to be a column of the grid.
        /// </summary>
        public string KolumnyWykonaniaIPlanu
        {
            get
            {
                return DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01;
            }
        }

        /// <summary>
        /// KolumnyWykonaniaIPlanu followed by the forecast columns. For RokBudzetowy 2024 and
        /// OstRokTabeli 2025 that gives the eight execution and plan columns, then Prognoza2024 and
        /// Prognoza2025.
        /// </summary>
        public string KolumnyWartosci
        {
            get
            {
                string kol = KolumnyWykonaniaIPlanu;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeli; i++)
                {
                    kol += "," + NazwaKolumnyPrognoza(i);
                }
                return kol;
            }
        }

        /// <summary>
        /// Starts with Wykonanie02 and PrzewidywaneWykonanie01, then two literal 0 entries, then
        /// the forecast columns. Its fixed part has four items where KolumnyWartosci has eight, so
        /// the two lists do not line up position by position.
        /// </summary>
        public string KolumnyWartosciPrzyZmienieRoku
        {
            get
            {
                string kol = DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01 + ",0,0";
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeli; i++)
                {
                    kol += "," + NazwaKolumnyPrognoza(i);
                }
                return kol;
            }
        }

        /// <summary>
        /// Has the same shape as KolumnyWartosci, with each column replaced by its Poprz
        /// counterpart and the forecasts named by NazwaKolumnyPoprzPrognoza. Both lists have the
        /// same length and order, so the n-th item here pairs with the n-th item there; for year
        /// 2025, PoprzPrognoza2025 pairs with Prognoza2025.
        /// </summary>
        public string KolumnyPoprzWartosci
        {
            get
            {
                string kol = DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie07 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie06 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie05 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie04 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie03 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.PoprzWykonanie02 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.PoprzPlan3Kwartal01 + "," +
                    DBWrapper.NameFactory.uch_WPFPozycja.PoprzPrzewidywaneWykonanie01;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeli; i++)
                {
                    kol += "," + NazwaKolumnyPoprzPrognoza(i);
                }
                return kol;
            }
        }

        #endregion

        #region Properties

        public int OstRokTabeli
        {
            get { return _OstRokTabeli; }
        }

        /// <summary>
        /// True only when three conditions hold: the grid's last forecast year equals the
        /// document's OstRokPrognozyDluguWPF, this row's debt-forecast year equals the same value,
        /// and this row's OstRokLimituWydatkow equals the document's OstRokLimituWydatkowWPF. For
        /// example, a table ending in 2035, row values 2035 and 2030, and document values 2035 and
        /// 2030 give true; a row limit year of 2029 gives false.
        /// </summary>
        public bool SpojnyZakresLat
        {
            get { return OstRokTabeli == Dokument.OstRokPrognozyDluguWPF && OstRokPrognozyDlugu == Dokument.OstRokPrognozyDluguWPF && OstRokLimituWydatkow == Dokument.OstRokLimituWydatkowWPF; }
        }

        public ComputableDataTable DetailDataTable
        {
            get
            {
                return _detailWPFDataTable;
            }
        }

        /// <summary>
        /// True unless the document names a legal basis and that basis is the dictionary entry
        /// whose code is KOD_PODSTAWY_PRAWNEJ_PROC_NAPRAWCZEJ_NIE_DOTYCZY, looked up as of
        /// StanSlownikaNaDzien. A DBNull basis therefore counts as visible. UstalFiltrowanie uses
        /// the result to hide the rows with Symbol prefix 12 or 16.
        /// DetailWPFDataTable_AfterRecompute uses it to choose between computing rows 12.1 to 12.3
        /// and zeroing them, and it reads it once per forecast year, each read repeating the
        /// dictionary lookup.
        /// </summary>
        public bool CzyWidocznaSekcjaStopniaNiezachowaniaRelacji
        {
            get
            {
                // A non-null basis is unboxed as a Guid, so a cell holding any other type throws
                // InvalidCastException here.
                return Dokument.PodstawaPrawnaProcNaprawczejWPF == DBNull.Value || (Dokument.PodstawaPrawnaProcNaprawczejWPF != DBNull.Value && (Guid)Dokument.PodstawaPrawnaProcNaprawczejWPF != SlownikHelper.GetInstance(this.StanSlownikaNaDzien
                    ).PodajGuidPozycjiSlownika(SlownikHelper.Kod.podstawaPrawnaProcNaprawczejWPF, KOD_PODSTAWY_PRAWNEJ_PROC_NAPRAWCZEJ_NIE_DOTYCZY));
            }
        }

        /// <summary>
        /// Unboxes the plan_ID cell of the attachment's Row. A DBNull cell throws
        /// InvalidCastException on read, so the plan must be assigned before this is read.
        /// </summary>
        public Guid PlanID
        {
            get { return (Guid)Row[DBWrapper.NameFactory.uch_WPF.plan_ID]; }
            set { Row[DBWrapper.NameFactory.uch_WPF.plan_ID] = value; }
        }

        /// <summary>
        /// Same unboxing for the wpfw_ID cell, with the same DBNull rule.
        /// </summary>
        public Guid WzorzecID
        {
            get { return (Guid)Row[DBWrapper.NameFactory.uch_WPF.wpfw_ID]; }
            set { Row[DBWrapper.NameFactory.uch_WPF.wpfw_ID] = value; }
        }

        /// <summary>
        /// Unlike PlanID this returns the raw cell, so callers get DBNull.Value rather than an
        /// exception when no type is set.
        /// </summary>
        public object Typ_wpf_slo_ID
        {
            get { return Row[DBWrapper.NameFactory.uch_WPF.Typ_wpf_slo_ID]; }
            set { Row[DBWrapper.NameFactory.uch_WPF.Typ_wpf_slo_ID] = value; }
        }

        public string Opis
        {
            get { return Utils.ConvertDBNullToStr(Row[DBWrapper.NameFactory.uch_WPF.Opis]); }
            set { Row[DBWrapper.NameFactory.uch_WPF.Opis] = value; }
        }

        /// <summary>
        /// Converted with Convert.ToInt16 and widened to int, so a DBNull cell throws and a value
        /// above 32767 overflows. SpojnyZakresLat compares this with the document's limit year.
        /// </summary>
        public int OstRokLimituWydatkow
        {
            get { return Convert.ToInt16(Row[DBWrapper.NameFactory.uch_WPF.OstRokLimituWydatkow]); }
            set { Row[DBWrapper.NameFactory.uch_WPF.OstRokLimituWydatkow] = value; }
        }

        /// <summary>
        /// Uses the same Int16 conversion. Every forecast loop in DetailWPFDataTable_AfterRecompute
        /// starts at this year and counts down to RokBudzetowy, so a value below RokBudzetowy makes
        /// those loops run zero times.
        /// </summary>
        public int OstRokPrognozyDlugu
        {
            get { return Convert.ToInt16(Row[DBWrapper.NameFactory.uch_WPF.OstRokPrognozyDlugu]); }
            set { Row[DBWrapper.NameFactory.uch_WPF.OstRokPrognozyDlugu] = value; }
        }

        #endregion

        #region Constructor

        public AbstractWPF(Dokument dokument)
            : base(dokument, dokument.ID, new DBWPF(), false)
        {
            // When the document has a stored seven-year-average choice, the mode is set to
            // WSZYSTKIE_7, which is the same value as the property initializer. A DBNull choice
            // leaves the initial value unchanged.
            if (Dokument.WyborSredniejSiedmioletniej != DBNull.Value)
                AktualnyTrybWidokuKolumnHistorycznych = TrybyWidokuDanychHistorycznych.WSZYSTKIE_7;

        }

        #endregion

        #region Helpers

        /// <summary>
        /// Returns the ID of the single template that DBWPFWzorzec.PodajWzorceNaDzien reports for
        /// table dlaTabeli, year rok, date dataWejscia and RozporzadzenieID.
        /// </summary>
        protected object _znajdzWzorzec(string dlaTabeli, int rok, object dataWejscia, object RozporzadzenieID)
        {
            object znalezionyWzorzecID = null;
            // This check reads Dokument.DataWejscia, while the query below uses the dataWejscia
            // argument after a cast to DateTime. A null argument therefore throws
            // NullReferenceException, and a DBNull argument throws InvalidCastException, at that
            // cast.
            if (Dokument.DataWejscia == null)
                throw new NotImplementedException("Data Wejścia w życie dokumentu jest pusta.");

            DataTable wzorce = new DBWPFWzorzec().PodajWzorceNaDzien(dlaTabeli, rok, (DateTime)dataWejscia, RozporzadzenieID);
            // Only a result of exactly one row is accepted. Zero matches and two or more matches
            // both leave the ID null and end in the exception below.
            if (wzorce.Rows.Count == 1)
                znalezionyWzorzecID = wzorce.Rows[0][DBWrapper.NameFactory.uch_WPFWzorzec.ID];

            // The missing-date and missing-template cases both throw NotImplementedException, so
            // callers can tell them apart only by the message.
            if (znalezionyWzorzecID == null)
                throw new NotImplementedException("Brak aktualnego wzorca dla " + dlaTabeli);

            return znalezionyWzorzecID;
        }

        /// <summary>
        /// Codes stored in AktualnyTrybWidokuKolumnHistorycznych. As VisibleColumns reads them, W
        /// lists six execution years plus the two prior-year plan columns; 3 lists Wykonanie03,
        /// Wykonanie02 and those two plan columns; U lists none of them.
        /// </summary>
        public static class TrybyWidokuDanychHistorycznych
        {
            public const string WSZYSTKIE_7 = "W";
            public const string POKAZ_3 = "3";
            public const string UKRYJ_WSZYSKIE = "U";
        }

        public static class KodRodzajuKwoty
        {
            public const int PRZED_ZMIANA = 0;
            public const int ZMIANA = 1;
            public const int PO_ZMIANIE = 2;
        }
        public static class WarunekWypelnieniaKomorki
        {
            // ustawiane w xmlu wzorca <Wyszczegolnienie content="{&lt;=n}">, <Wyszczegolnienie content="{&gt;2019}">
            public const string NIEZEROWE = "{!0}"; // dziala poprawnie tylko dla kolumn z prognoza wiecej niz 3 lata do przodu; wzorcuwpf2013 nie supportuje (przydaloby sie cos w rodzaju {!0 && &lt;=n} lub {!0 && &gt;2019}). wzorcown2019 nie supportuje (przydaloby sie cos w rodzaju {!0 && &lt;=n} lub {!0 && &gt;2019})
            public const string MNIEJSZELUBROWNEROKBUDZETOWY = "{<=n}"; // dziala poprawnie tylko dla kolumn z prognoza wiecej niz 3 lata do przodu; wzorcuwpf2013 nie supportuje (przydaloby sie cos w rodzaju {!0 && &lt;=n} lub {!0 && &gt;2019}). wzorcown2019 nie supportuje (przydaloby sie cos w rodzaju {!0 && &lt;=n} lub {!0 && &gt;2019})
            public const string WIEKSZE_NIZ_ROK_2019 = "{>2019}";
            public const string ROWNEROKBUDZETOWY = "{n}";
            public const string ROWNEROK_2020 = "{=2020}";
        }

        /// <summary>
        /// Template tag values. DetailWPFDataTable_AfterRecompute and UstalFiltrowanie compare Tag
        /// against string literals with the same text, not against these constants, so a value
        /// changed here must also be changed at each of those comparisons.
        /// </summary>
        public static class Wzorzec
        {
            public const string WPF2013_1 = "WPF2013_1";
            public const string WPF2013_2 = "WPF2013_2";
            public const string WPF2013_3 = "WPF2013_3";
            public const string WPF2013_4 = "WPF2013_4";
            public const string WPF2014_1 = "WPF2014_1";
            public const string WPF2020_1 = "WPF2020_1";
            public const string WPF2020_2 = "WPF2020_2";
            public const string WPF2020_3 = "WPF2020_3";
            public const string WPF2022_1 = "WPF2022_1";
            public const string WPF2022_2 = "WPF2022_2";
        }
        public static class ParametrWyszczegolnienia
        {
            public const string par16_1 = "@par16_1";
        }
        /// <summary>
        /// Averages one row's values over the 3 or 7 years before rokPrognozy and passes the
        /// quotient and precyzja to Utils.Zaokraglij. Each year is mapped to a column by its
        /// distance from Dokument.RokBudzetowy: RokBudzetowy-7 to RokBudzetowy-2 read Wykonanie07
        /// to Wykonanie02, RokBudzetowy-1 reads the column named by nazwaKolumnyPlanWykonanie, and
        /// any other year reads its PrognozaYYYY column. A DBNull cell or a missing column throws,
        /// and each caller in this class catches that per cell. Every call in this class passes
        /// Dokument.RokBudzetowy as rokBazowy.
        /// </summary>
        protected decimal WyliczSredniaLimitSplatyZobowiazan(int precyzja, int rokPrognozy, DataRow dr2020, DataRow dr2026, string nazwaKolumnyPlanWykonanie, int rokBazowy, bool czySredniaSiedmoletnia)
        {
            List<decimal> listRok = new List<decimal>();

            // Three years are used when rokPrognozy is 2025 or earlier and either rokBazowy is
            // 2021 or earlier or the seven-year average is not chosen; every other case uses
            // seven. So forecast years from 2026 on always average seven years. A base year after
            // 2021 with the seven-year choice also averages seven, even for 2025.
            int iloscLat = ((rokBazowy <= 2021 || (rokBazowy > 2021 && !czySredniaSiedmoletnia)) && rokPrognozy <= 2025) ? 3 : 7;

            // wybierz odpowiedni wzorzec zma
            DataRow dr2026or2020 = rokPrognozy <= 2025 ? dr2020 : dr2026;
            // Walks back from rokPrognozy-1 for iloscLat years, reading dr2020 when rokPrognozy is
            // 2025 or earlier and dr2026 otherwise. Example with RokBudzetowy 2024, rokPrognozy
            // 2026 and seven years: dr2026 gives 2025 and 2024 from Prognoza2025 and Prognoza2024,
            // 2023 from nazwaKolumnyPlanWykonanie, and 2022 to 2019 from Wykonanie02 to
            // Wykonanie05, and the sum is divided by 7.
            for (int i = rokPrognozy - 1; i >= rokPrognozy - iloscLat; i--)
            {
                // A three-year example: with RokBudzetowy 2024 and rokPrognozy 2025, dr2020 gives
                // 2024 from Prognoza2024, 2023 from nazwaKolumnyPlanWykonanie and 2022 from
                // Wykonanie02.
                if (i == Dokument.RokBudzetowy - 7)
                    listRok.Add(Convert.ToDecimal(dr2026or2020[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie07]));
                else if (i == Dokument.RokBudzetowy - 6)
                    listRok.Add(Convert.ToDecimal(dr2026or2020[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie06]));
                else if (i == Dokument.RokBudzetowy - 5)
                    listRok.Add(Convert.ToDecimal(dr2026or2020[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie05]));
                else if (i == Dokument.RokBudzetowy - 4)
                    listRok.Add(Convert.ToDecimal(dr2026or2020[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie04]));
                else if (i == Dokument.RokBudzetowy - 3)
                    listRok.Add(Convert.ToDecimal(dr2026or2020[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie03]));
                else if (i == Dokument.RokBudzetowy - 2)
                    listRok.Add(Convert.ToDecimal(dr2026or2020[DBWrapper.NameFactory.uch_WPFPozycja.Wykonanie02]));
                else if (i == Dokument.RokBudzetowy - 1)
                    listRok.Add(Convert.ToDecimal(dr2026or2020[nazwaKolumnyPlanWykonanie]));
                else
                    listRok.Add(Convert.ToDecimal(dr2026or2020[NazwaKolumnyPrognoza(i)]));
            }

            decimal suma = new decimal(0);
            foreach (decimal value in listRok) suma += value;
            // The loop adds exactly one value per year, so dividing by iloscLat is dividing by the
            // count of values read. For example, 100, 120 and 140 over three years give 120 before
            // rounding.
            return Utils.Zaokraglij(suma / iloscLat, precyzja);
        }

        #endregion

        #region Enumerators

        /// <summary>
        /// Overwrites derived rows of the grid, but only for Tag WPF2020_1, WPF2020_2, WPF2020_3,
        /// WPF2022_1 or WPF2022_2; for any other Tag it does nothing. The blocks run in a fixed
        /// order. For WPF2022_2 it first zeroes rows art7_1 and 8.1_vROD_2023 outside the years
        /// 2023 to 2025. It then fills row 7.2, then 8.1 and 8.2 from their variant rows, then 8.3,
        /// 8.3.1, 8.4 and 8.4.1, then the art15zoc rows for WPF2020_3 and the 2022 tags, and
        /// finally 12.1 to 12.3. Later blocks read rows filled by earlier ones, so reordering them
        /// would make those rows feed stale values forward.
        /// </summary>
        protected void DetailWPFDataTable_AfterRecompute()
        {
            // DefaultPrecision is nullable and 4 is used when the table has none. This is the
            // precision passed to every WyliczSredniaLimitSplatyZobowiazan call below.
            int precision = _detailWPFDataTable.DefaultPrecision == null ? 4 : _detailWPFDataTable.DefaultPrecision.Value;

            if (this.Tag == "WPF2020_1" || this.Tag == "WPF2020_2" || this.Tag == "WPF2020_3" || this.Tag == "WPF2022_1"
                || this.Tag == "WPF2022_2")
            {
                DataRow rod, realizacjaProGrant, realizacjaPpp, splataZad, splZobProg, splZobPpp;

                // For WPF2022_2, rows art7_1 and 8.1_vROD_2023, held in locals art19_1 and
                // art19_3, keep their values only for years 2023 to 2025 and are zeroed for all
                // other years.
                if (this.Tag == "WPF2022_2")
                {
                    DataRow art19_1, art19_3;
                    // DataTable.Select returns an empty array when a Symbol is missing, so
                    // indexing [0] throws IndexOutOfRangeException. It is rethrown as a
                    // ConstraintException naming the expected symbols, which stops the whole pass;
                    // every row lookup in this method follows this pattern.
                    try
                    {
                        art19_1 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='art7_1'")[0];
                        art19_3 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.1_vROD_2023'")[0];

                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji art7_1,8.1_vROD_2023 we wzorcu załącznika WPF", ex);
                    }
                    var alldata = new List<DataRow>();
                    alldata.Add(art19_1);
                    alldata.Add(art19_3);
                    foreach (var oneRow in alldata)
                    {
                        // This cascade keeps a historical column only when the year it stands for
                        // lies in 2023 to 2025. PrzewidywaneWykonanie01 and Plan3Kwartal01 count
                        // as RokBudzetowy-1, and WykonanieNN counts as RokBudzetowy-NN. For
                        // RokBudzetowy 2027, Wykonanie02, Wykonanie03 and Wykonanie04 (2025, 2024,
                        // 2023) keep their values and the other five are zeroed. Up to 2023 and
                        // from 2033 on, all eight are zeroed.
                        if (Dokument.RokBudzetowy <= 2023)
                        {
                            oneRow["wpfp_PrzewidywaneWykonanie01"] = 0.0M;
                            oneRow["wpfp_Plan3Kwartal01"] = 0.0M;
                            oneRow["wpfp_Wykonanie02"] = 0.0M;
                            oneRow["wpfp_Wykonanie03"] = 0.0M;
                            oneRow["wpfp_Wykonanie04"] = 0.0M;
                            oneRow["wpfp_Wykonanie05"] = 0.0M;
                            oneRow["wpfp_Wykonanie06"] = 0.0M;
                            oneRow["wpfp_Wykonanie07"] = 0.0M;
                        }
                        else if (Dokument.RokBudzetowy == 2024)
                        {
                            oneRow["wpfp_Wykonanie02"] = 0.0M;
                            oneRow["wpfp_Wykonanie03"] = 0.0M;
                            oneRow["wpfp_Wykonanie04"] = 0.0M;
                            oneRow["wpfp_Wykonanie05"] = 0.0M;
                            oneRow["wpfp_Wykonanie06"] = 0.0M;
                            oneRow["wpfp_Wykonanie07"] = 0.0M;
                        }
                        else if (Dokument.RokBudzetowy == 2025)
                        {
                            oneRow["wpfp_Wykonanie03"] = 0.0M;
                            oneRow["wpfp_Wykonanie04"] = 0.0M;
                            oneRow["wpfp_Wykonanie05"] = 0.0M;
                            oneRow["wpfp_Wykonanie06"] = 0.0M;
                            oneRow["wpfp_Wykonanie07"] = 0.0M;
                        }
                        else if (Dokument.RokBudzetowy == 2026)
                        {
                            oneRow["wpfp_Wykonanie04"] = 0.0M;
                            oneRow["wpfp_Wykonanie05"] = 0.0M;
                            oneRow["wpfp_Wykonanie06"] = 0.0M;
                            oneRow["wpfp_Wykonanie07"] = 0.0M;
                        }
                        else if (Dokument.RokBudzetowy == 2027)
                        {
                            oneRow["wpfp_PrzewidywaneWykonanie01"] = 0.0M;
                            oneRow["wpfp_Plan3Kwartal01"] = 0.0M;
                            oneRow["wpfp_Wykonanie05"] = 0.0M;
                            oneRow["wpfp_Wykonanie06"] = 0.0M;
                            oneRow["wpfp_Wykonanie07"] = 0.0M;
                        }
                        else if (Dokument.RokBudzetowy == 2028)
                        {
                            oneRow["wpfp_PrzewidywaneWykonanie01"] = 0.0M;
                            oneRow["wpfp_Plan3Kwartal01"] = 0.0M;
                            oneRow["wpfp_Wykonanie02"] = 0.0M;
                            oneRow["wpfp_Wykonanie06"] = 0.0M;
                            oneRow["wpfp_Wykonanie07"] = 0.0M;
                        }
                        else if (Dokument.RokBudzetowy == 2029)
                        {
                            oneRow["wpfp_PrzewidywaneWykonanie01"] = 0.0M;
                            oneRow["wpfp_Plan3Kwartal01"] = 0.0M;
                            oneRow["wpfp_Wykonanie02"] = 0.0M;
                            oneRow["wpfp_Wykonanie03"] = 0.0M;
                            oneRow["wpfp_Wykonanie07"] = 0.0M;
                        }
                        else if (Dokument.RokBudzetowy == 2030)
                        {
                            oneRow["wpfp_PrzewidywaneWykonanie01"] = 0.0M;
                            oneRow["wpfp_Plan3Kwartal01"] = 0.0M;
                            oneRow["wpfp_Wykonanie02"] = 0.0M;
                            oneRow["wpfp_Wykonanie03"] = 0.0M;
                            oneRow["wpfp_Wykonanie04"] = 0.0M;
                        }
                        else if (Dokument.RokBudzetowy == 2031)
                        {
                            oneRow["wpfp_PrzewidywaneWykonanie01"] = 0.0M;
                            oneRow["wpfp_Plan3Kwartal01"] = 0.0M;
                            oneRow["wpfp_Wykonanie02"] = 0.0M;
                            oneRow["wpfp_Wykonanie03"] = 0.0M;
                            oneRow["wpfp_Wykonanie04"] = 0.0M;
                            oneRow["wpfp_Wykonanie05"] = 0.0M;
                        }
                        else if (Dokument.RokBudzetowy == 2032)
                        {
                            oneRow["wpfp_PrzewidywaneWykonanie01"] = 0.0M;
                            oneRow["wpfp_Plan3Kwartal01"] = 0.0M;
                            oneRow["wpfp_Wykonanie02"] = 0.0M;
                            oneRow["wpfp_Wykonanie03"] = 0.0M;
                            oneRow["wpfp_Wykonanie04"] = 0.0M;
                            oneRow["wpfp_Wykonanie05"] = 0.0M;
                            oneRow["wpfp_Wykonanie06"] = 0.0M;
                        }
                        else
                        {
                            oneRow["wpfp_PrzewidywaneWykonanie01"] = 0.0M;
                            oneRow["wpfp_Plan3Kwartal01"] = 0.0M;
                            oneRow["wpfp_Wykonanie02"] = 0.0M;
                            oneRow["wpfp_Wykonanie03"] = 0.0M;
                            oneRow["wpfp_Wykonanie04"] = 0.0M;
                            oneRow["wpfp_Wykonanie05"] = 0.0M;
                            oneRow["wpfp_Wykonanie06"] = 0.0M;
                            oneRow["wpfp_Wykonanie07"] = 0.0M;
                        }
                        // rok rozne puste wartosci prognoz POZA okresem czasu realizacji programu zerujemy
                        for (int iRok = OstRokPrognozyDlugu; iRok >= Dokument.RokBudzetowy; iRok--)
                        {
                            // Forecast columns are walked from OstRokPrognozyDlugu down to
                            // RokBudzetowy under the same 2023-to-2025 window. Years up to 2022
                            // and from 2026 on are set to 0; 2023, 2024 and 2025 keep what was
                            // entered.
                            string nazwaKolumny = NazwaKolumnyPrognoza(iRok);
                            // Clearing the column error first means a flag left by an earlier pass
                            // disappears once the cell is processed without failing.
                            oneRow.SetColumnError(nazwaKolumny, "");
                            try
                            {
                                if (iRok <= 2021)
                                {
                                    // ustaw zero

                                    oneRow[nazwaKolumny] = 0.0M;
                                }
                                else if (iRok < 2023 || iRok > 2025)
                                {
                                    // ustaw zero
                                    oneRow[nazwaKolumny] = 0.0M;
                                }
                            }
                            catch (Exception e)
                            {
                                // A failed write leaves the cell at 0 with an error text on that
                                // column, and the loop goes on with the next year.
                                oneRow[nazwaKolumny] = 0.0M;
                                oneRow.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                            }
                        }
                    }


                }
                // Both 2022 tags fill row 7.2 from rows 1.1, 2.1, 4.2, 4.3 and 4.4. They differ
                // only in which column years include 4.3 and which include 4.4.
                if (this.Tag == "WPF2022_1" || this.Tag == "WPF2022_2")
                {
                    try
                    {
                        rod = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='7.2'")[0];
                        realizacjaProGrant = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1'")[0];
                        realizacjaPpp = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='2.1'")[0];
                        splataZad = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.2'")[0];
                        splZobProg = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.3'")[0];
                        splZobPpp = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.4'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 7.2, 1.1, 2.1, 4.2, 4.3, 4.4 we wzorcu załącznika WPF", ex);
                    }


                    #region liczenie pozycji PrzewidywaneWykonanie01
                    // The locals are offset by one row from their names. rodPrevWykon01 holds 1.1,
                    // realizacjaProGrantPrevWykon01 holds 2.1, realizacjaPppPrevWykon01 holds 4.2,
                    // splataZadPrevWykon01 holds 4.3 and splZobProgPrevWykon01 holds 4.4, and the
                    // same offset applies to every column group below. So rodWyk02 -
                    // realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02 means 1.1 -
                    // 2.1 + 4.2 + 4.3 in Wykonanie02. These reads are outside any try, so a DBNull
                    // in one of these cells ends the pass with an exception.
                    decimal rodPrevWykon01 = Convert.ToDecimal(realizacjaProGrant["wpfp_PrzewidywaneWykonanie01"]);
                    decimal realizacjaProGrantPrevWykon01 = Convert.ToDecimal(realizacjaPpp["wpfp_PrzewidywaneWykonanie01"]);
                    decimal realizacjaPppPrevWykon01 = Convert.ToDecimal(splataZad["wpfp_PrzewidywaneWykonanie01"]);
                    decimal splataZadPrevWykon01 = Convert.ToDecimal(splZobProg["wpfp_PrzewidywaneWykonanie01"]);
                    decimal splZobProgPrevWykon01 = Convert.ToDecimal(splZobPpp["wpfp_PrzewidywaneWykonanie01"]);
                    #endregion liczenie pozycji PrzewidywaneWykonanie01

                    #region liczenie pozycji Plan3Kwartal01
                    decimal rodPlan3Kwart = Convert.ToDecimal(realizacjaProGrant["wpfp_Plan3Kwartal01"]);
                    decimal realizacjaProGrantPlan3Kwart = Convert.ToDecimal(realizacjaPpp["wpfp_Plan3Kwartal01"]);
                    decimal realizacjaPppPlan3Kwart = Convert.ToDecimal(splataZad["wpfp_Plan3Kwartal01"]);
                    decimal splataZadPlan3Kwart = Convert.ToDecimal(splZobProg["wpfp_Plan3Kwartal01"]);
                    decimal splZobProgPlan3Kwart = Convert.ToDecimal(splZobPpp["wpfp_Plan3Kwartal01"]);
                    #endregion liczenie pozycji Plan3Kwartal01

                    #region liczenie pozycji Wykonanie02
                    decimal rodWyk02 = Convert.ToDecimal(realizacjaProGrant["wpfp_Wykonanie02"]);
                    decimal realizacjaProGrantWyk02 = Convert.ToDecimal(realizacjaPpp["wpfp_Wykonanie02"]);
                    decimal realizacjaPppWyk02 = Convert.ToDecimal(splataZad["wpfp_Wykonanie02"]);
                    decimal splataZadWyk02 = Convert.ToDecimal(splZobProg["wpfp_Wykonanie02"]);
                    decimal splZobProgWyk02 = Convert.ToDecimal(splZobPpp["wpfp_Wykonanie02"]);
                    #endregion liczenie pozycji Wykonanie02

                    #region liczenie pozycji Wykonanie03
                    decimal rodWyk03 = Convert.ToDecimal(realizacjaProGrant["wpfp_Wykonanie03"]);
                    decimal realizacjaProGrantWyk03 = Convert.ToDecimal(realizacjaPpp["wpfp_Wykonanie03"]);
                    decimal realizacjaPppWyk03 = Convert.ToDecimal(splataZad["wpfp_Wykonanie03"]);
                    decimal splataZadWyk03 = Convert.ToDecimal(splZobProg["wpfp_Wykonanie03"]);
                    decimal splZobProgWyk03 = Convert.ToDecimal(splZobPpp["wpfp_Wykonanie03"]);
                    #endregion liczenie pozycji Wykonanie03

                    #region liczenie pozycji Wykonanie04
                    decimal rodWyk04 = Convert.ToDecimal(realizacjaProGrant["wpfp_Wykonanie04"]);
                    decimal realizacjaProGrantWyk04 = Convert.ToDecimal(realizacjaPpp["wpfp_Wykonanie04"]);
                    decimal realizacjaPppWyk04 = Convert.ToDecimal(splataZad["wpfp_Wykonanie04"]);
                    decimal splataZadWyk04 = Convert.ToDecimal(splZobProg["wpfp_Wykonanie04"]);
                    decimal splZobProgWyk04 = Convert.ToDecimal(splZobPpp["wpfp_Wykonanie04"]);
                    #endregion liczenie pozycji Wykonanie04

                    #region liczenie pozycji Wykonanie05
                    decimal rodWyk05 = Convert.ToDecimal(realizacjaProGrant["wpfp_Wykonanie05"]);
                    decimal realizacjaProGrantWyk05 = Convert.ToDecimal(realizacjaPpp["wpfp_Wykonanie05"]);
                    decimal realizacjaPppWyk05 = Convert.ToDecimal(splataZad["wpfp_Wykonanie05"]);
                    decimal splataZadWyk05 = Convert.ToDecimal(splZobProg["wpfp_Wykonanie05"]);
                    decimal splZobProgWyk05 = Convert.ToDecimal(splZobPpp["wpfp_Wykonanie05"]);
                    #endregion liczenie pozycji Wykonanie05

                    #region liczenie pozycji Wykonanie06
                    decimal rodWyk06 = Convert.ToDecimal(realizacjaProGrant["wpfp_Wykonanie06"]);
                    decimal realizacjaProGrantWyk06 = Convert.ToDecimal(realizacjaPpp["wpfp_Wykonanie06"]);
                    decimal realizacjaPppWyk06 = Convert.ToDecimal(splataZad["wpfp_Wykonanie06"]);
                    decimal splataZadWyk06 = Convert.ToDecimal(splZobProg["wpfp_Wykonanie06"]);
                    decimal splZobProgWyk06 = Convert.ToDecimal(splZobPpp["wpfp_Wykonanie06"]);
                    #endregion liczenie pozycji Wykonanie06

                    #region liczenie pozycji Wykonanie07
                    decimal rodWyk07 = Convert.ToDecimal(realizacjaProGrant["wpfp_Wykonanie07"]);
                    decimal realizacjaProGrantWyk07 = Convert.ToDecimal(realizacjaPpp["wpfp_Wykonanie07"]);
                    decimal realizacjaPppWyk07 = Convert.ToDecimal(splataZad["wpfp_Wykonanie07"]);
                    decimal splataZadWyk07 = Convert.ToDecimal(splZobProg["wpfp_Wykonanie07"]);
                    decimal splZobProgWyk07 = Convert.ToDecimal(splZobPpp["wpfp_Wykonanie07"]);
                    #endregion liczenie pozycji Wykonanie07
                    // For WPF2022_2, each historical cell of 7.2 is 1.1 - 2.1 + 4.2, plus 4.3 when
                    // the column's year is 2025 or earlier and plus 4.4 when it is 2022 or later.
                    // The year is RokBudzetowy-1 for the two plan columns and RokBudzetowy-NN for
                    // WykonanieNN. For RokBudzetowy 2027, PrzewidywaneWykonanie01 (2026) adds only
                    // 4.4, Wykonanie02 to Wykonanie05 (2025 to 2022) add both, and Wykonanie06 and
                    // Wykonanie07 (2021, 2020) add only 4.3.
                    if (Tag == "WPF2022_2")
                    {
                        // Up to 2022 every column stands for 2021 or earlier, so each one adds
                        // only 4.3.
                        if (Dokument.RokBudzetowy <= 2022)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splataZadPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splataZadPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;
                        }
                        else if (Dokument.RokBudzetowy == 2023)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splataZadPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splataZadPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;
                        }
                        else if (Dokument.RokBudzetowy == 2024)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splataZadPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splataZadPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;

                        }
                        else if (Dokument.RokBudzetowy == 2025)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splataZadPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splataZadPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;
                        }
                        else if (Dokument.RokBudzetowy == 2026)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splataZadPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splataZadPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;
                        }
                        else if (Dokument.RokBudzetowy == 2027)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05 + splZobProgWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;

                        }
                        else if (Dokument.RokBudzetowy == 2028)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05 + splZobProgWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06 + splZobProgWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;

                        }
                        else if (Dokument.RokBudzetowy == 2029)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05 + splZobProgWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06 + splZobProgWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07 + splZobProgWyk07;

                        }
                        else if (Dokument.RokBudzetowy == 2030)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05 + splZobProgWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06 + splZobProgWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07 + splZobProgWyk07;

                        }
                        else if (Dokument.RokBudzetowy == 2031)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splZobProgWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06 + splZobProgWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07 + splZobProgWyk07;

                        }
                        else if (Dokument.RokBudzetowy == 2032)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splZobProgWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splZobProgWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07 + splZobProgWyk07;

                        }
                        else // od 2033
                        {
                            // From 2033 the oldest column, Wykonanie07, stands for 2026 or later,
                            // so every column adds 4.4 and none adds 4.3.
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splZobProgWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splZobProgWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splZobProgWyk07;

                        }

                        #region wypelniaj rok rozne puste wartosci prognoz POZA okresem czasu realizacji programu
                        // Forecast years follow the same windows as the historical columns: up to
                        // 2021 they add 4.3, 2022 to 2025 add both 4.3 and 4.4, and 2026 on add
                        // only 4.4. These expressions read the rows directly, so each name here is
                        // the row it reads. For example, Prognoza2024 becomes 1.1 - 2.1 + 4.2 +
                        // 4.3 + 4.4, all taken from that column.
                        for (int iRok = OstRokPrognozyDlugu; iRok >= Dokument.RokBudzetowy; iRok--)
                        {
                            string nazwaKolumny = NazwaKolumnyPrognoza(iRok);
                            rod.SetColumnError(nazwaKolumny, "");
                            try
                            {
                                if (iRok <= 2021)
                                {
                                    rod[nazwaKolumny] = Convert.ToDecimal(realizacjaProGrant[nazwaKolumny]) -
                                        Convert.ToDecimal(realizacjaPpp[nazwaKolumny]) +
                                        Convert.ToDecimal(splataZad[nazwaKolumny]) +
                                        Convert.ToDecimal(splZobProg[nazwaKolumny]);
                                }
                                else if (iRok >= 2022 && iRok <= 2025)
                                {
                                    rod[nazwaKolumny] = Convert.ToDecimal(realizacjaProGrant[nazwaKolumny]) -
                                       Convert.ToDecimal(realizacjaPpp[nazwaKolumny]) +
                                       Convert.ToDecimal(splataZad[nazwaKolumny]) +
                                       Convert.ToDecimal(splZobProg[nazwaKolumny]) +
                                       Convert.ToDecimal(splZobPpp[nazwaKolumny]);
                                }
                                else // iRok >= 2026
                                {
                                    rod[nazwaKolumny] = Convert.ToDecimal(realizacjaProGrant[nazwaKolumny]) -
                                     Convert.ToDecimal(realizacjaPpp[nazwaKolumny]) +
                                     Convert.ToDecimal(splataZad[nazwaKolumny]) +
                                     Convert.ToDecimal(splZobPpp[nazwaKolumny]);
                                }
                            }
                            catch (Exception e)
                            {
                                // A failing conversion, such as a DBNull in one of the source
                                // rows, sets this 7.2 cell to 0 and flags it, and the loop
                                // continues with the next year.
                                rod[nazwaKolumny] = 0.0M;
                                rod.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                            }
                        }
                        #endregion okresem czasu realizacji programu
                    }
                    else
                    {
                        // WPF2022_1 uses narrower windows: 4.3 is added only for years up to 2022
                        // and 4.4 only from 2022 on, so only a 2022 column adds both. For
                        // RokBudzetowy 2025, the two plan columns and Wykonanie02 (2024, 2023) add
                        // 4.4, Wykonanie03 (2022) adds both, and Wykonanie04 to Wykonanie07 (2021
                        // to 2018) add 4.3.
                        if (Dokument.RokBudzetowy <= 2022)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splataZadPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splataZadPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;
                        }
                        else if (Dokument.RokBudzetowy == 2023)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splataZadPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splataZadPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;
                        }
                        else if (Dokument.RokBudzetowy == 2024)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;

                        }
                        else if (Dokument.RokBudzetowy == 2025)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;
                        }
                        else if (Dokument.RokBudzetowy == 2026)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splataZadWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;

                        }
                        else if (Dokument.RokBudzetowy == 2027)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splataZadWyk05 + splZobProgWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;

                        }
                        else if (Dokument.RokBudzetowy == 2028)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splZobProgWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splataZadWyk06 + splZobProgWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;

                        }
                        else if (Dokument.RokBudzetowy == 2029)
                        {
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splZobProgWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splZobProgWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splataZadWyk07;

                        }
                        else // od 2030
                        {
                            // From 2030 the oldest column stands for 2023 or later, so every
                            // column adds only 4.4.
                            rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                            rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                            rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                            rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splZobProgWyk03;
                            rod["wpfp_Wykonanie04"] = rodWyk04 - realizacjaProGrantWyk04 + realizacjaPppWyk04 + splZobProgWyk04;
                            rod["wpfp_Wykonanie05"] = rodWyk05 - realizacjaProGrantWyk05 + realizacjaPppWyk05 + splZobProgWyk05;
                            rod["wpfp_Wykonanie06"] = rodWyk06 - realizacjaProGrantWyk06 + realizacjaPppWyk06 + splZobProgWyk06;
                            rod["wpfp_Wykonanie07"] = rodWyk07 - realizacjaProGrantWyk07 + realizacjaPppWyk07 + splZobProgWyk07;

                        }

                        #region wypelniaj rok rozne puste wartosci prognoz POZA okresem czasu realizacji programu
                        // Forecast years use the WPF2022_1 rule: up to 2021 they add 4.3, exactly
                        // 2022 adds both, and later years add 4.4.
                        for (int iRok = OstRokPrognozyDlugu; iRok >= Dokument.RokBudzetowy; iRok--)
                        {
                            string nazwaKolumny = NazwaKolumnyPrognoza(iRok);
                            rod.SetColumnError(nazwaKolumny, "");
                            try
                            {
                                if (iRok <= 2021)
                                {
                                    rod[nazwaKolumny] = Convert.ToDecimal(realizacjaProGrant[nazwaKolumny]) -
                                        Convert.ToDecimal(realizacjaPpp[nazwaKolumny]) +
                                        Convert.ToDecimal(splataZad[nazwaKolumny]) +
                                        Convert.ToDecimal(splZobProg[nazwaKolumny]);
                                }
                                else if (iRok == 2022)
                                {
                                    rod[nazwaKolumny] = Convert.ToDecimal(realizacjaProGrant[nazwaKolumny]) -
                                        Convert.ToDecimal(realizacjaPpp[nazwaKolumny]) +
                                        Convert.ToDecimal(splataZad[nazwaKolumny]) +
                                        Convert.ToDecimal(splZobProg[nazwaKolumny]) +
                                        Convert.ToDecimal(splZobPpp[nazwaKolumny]);
                                }
                                else
                                {
                                    rod[nazwaKolumny] = Convert.ToDecimal(realizacjaProGrant[nazwaKolumny]) -
                                        Convert.ToDecimal(realizacjaPpp[nazwaKolumny]) +
                                        Convert.ToDecimal(splataZad[nazwaKolumny]) +
                                        Convert.ToDecimal(splZobPpp[nazwaKolumny]);
                                }
                            }
                            catch (Exception e)
                            {
                                rod[nazwaKolumny] = 0.0M;
                                rod.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                            }
                        }
                        #endregion okresem czasu realizacji programu
                    }
                }
                else
                {
                    // The WPF2020 tags need the same six rows, with the same lookup failure
                    // handling as the 2022 branch.
                    try
                    {
                        rod = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='7.2'")[0];
                        realizacjaProGrant = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1'")[0];
                        realizacjaPpp = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='2.1'")[0];
                        splataZad = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.2'")[0];
                        splZobProg = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.3'")[0];
                        splZobPpp = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.4'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 7.2, 1.1, 2.1, 4.2, 4.3, 4.4 we wzorcu załącznika WPF", ex);
                    }

                    // The same one-row offset between local names and rows applies here. Only the
                    // two plan columns, Wykonanie02 and Wykonanie03, are read in this branch.
                    decimal rodPrevWykon01 = Convert.ToDecimal(realizacjaProGrant["wpfp_PrzewidywaneWykonanie01"]);
                    decimal realizacjaProGrantPrevWykon01 = Convert.ToDecimal(realizacjaPpp["wpfp_PrzewidywaneWykonanie01"]);
                    decimal realizacjaPppPrevWykon01 = Convert.ToDecimal(splataZad["wpfp_PrzewidywaneWykonanie01"]);
                    decimal splataZadPrevWykon01 = Convert.ToDecimal(splZobProg["wpfp_PrzewidywaneWykonanie01"]);
                    decimal splZobProgPrevWykon01 = Convert.ToDecimal(splZobPpp["wpfp_PrzewidywaneWykonanie01"]);

                    decimal rodPlan3Kwart = Convert.ToDecimal(realizacjaProGrant["wpfp_Plan3Kwartal01"]);
                    decimal realizacjaProGrantPlan3Kwart = Convert.ToDecimal(realizacjaPpp["wpfp_Plan3Kwartal01"]);
                    decimal realizacjaPppPlan3Kwart = Convert.ToDecimal(splataZad["wpfp_Plan3Kwartal01"]);
                    decimal splataZadPlan3Kwart = Convert.ToDecimal(splZobProg["wpfp_Plan3Kwartal01"]);
                    decimal splZobProgPlan3Kwart = Convert.ToDecimal(splZobPpp["wpfp_Plan3Kwartal01"]);

                    decimal rodWyk02 = Convert.ToDecimal(realizacjaProGrant["wpfp_Wykonanie02"]);
                    decimal realizacjaProGrantWyk02 = Convert.ToDecimal(realizacjaPpp["wpfp_Wykonanie02"]);
                    decimal realizacjaPppWyk02 = Convert.ToDecimal(splataZad["wpfp_Wykonanie02"]);
                    decimal splataZadWyk02 = Convert.ToDecimal(splZobProg["wpfp_Wykonanie02"]);
                    decimal splZobProgWyk02 = Convert.ToDecimal(splZobPpp["wpfp_Wykonanie02"]);

                    decimal rodWyk03 = Convert.ToDecimal(realizacjaProGrant["wpfp_Wykonanie03"]);
                    decimal realizacjaProGrantWyk03 = Convert.ToDecimal(realizacjaPpp["wpfp_Wykonanie03"]);
                    decimal realizacjaPppWyk03 = Convert.ToDecimal(splataZad["wpfp_Wykonanie03"]);
                    decimal splataZadWyk03 = Convert.ToDecimal(splZobProg["wpfp_Wykonanie03"]);
                    decimal splZobProgWyk03 = Convert.ToDecimal(splZobPpp["wpfp_Wykonanie03"]);

                    // Here 4.3 is added for columns whose year is 2021 or earlier and 4.4 for 2022
                    // and later, and no column adds both. For RokBudzetowy 2024, the plan columns
                    // (2023) and Wykonanie02 (2022) add 4.4, and Wykonanie03 (2021) adds 4.3.
                    if (Dokument.RokBudzetowy <= 2022)
                    {
                        rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splataZadPrevWykon01;
                        rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splataZadPlan3Kwart;
                        rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02;
                        rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03;
                    }
                    else if (Dokument.RokBudzetowy == 2023)
                    {
                        rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                        rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                        rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splataZadWyk02;
                        rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03;
                    }
                    else if (Dokument.RokBudzetowy == 2024)
                    {
                        rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                        rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                        rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                        rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splataZadWyk03;
                    }
                    else
                    {
                        rod["wpfp_PrzewidywaneWykonanie01"] = rodPrevWykon01 - realizacjaProGrantPrevWykon01 + realizacjaPppPrevWykon01 + splZobProgPrevWykon01;
                        rod["wpfp_Plan3Kwartal01"] = rodPlan3Kwart - realizacjaProGrantPlan3Kwart + realizacjaPppPlan3Kwart + splZobProgPlan3Kwart;
                        rod["wpfp_Wykonanie02"] = rodWyk02 - realizacjaProGrantWyk02 + realizacjaPppWyk02 + splZobProgWyk02;
                        rod["wpfp_Wykonanie03"] = rodWyk03 - realizacjaProGrantWyk03 + realizacjaPppWyk03 + splZobProgWyk03;
                    }

                    #region wypelniaj kol z wykonaniem i planem z 3 kwartalu

                    // Writes all eight execution and plan columns of 7.2 by a rule chosen from
                    // RokBudzetowy alone, not from each column's year. Up to 2021 every column
                    // gets 1.1 - 2.1 + 4.2 + 4.3; from 2022 on every column gets 1.1 - 2.1 + 4.2 +
                    // 4.4.
                    foreach (string nazwaKolumny in KolumnyWykonaniaIPlanu.Split(','))
                    {
                        rod.SetColumnError(nazwaKolumny, "");
                        try
                        {
                            if (Dokument.RokBudzetowy <= 2021)
                            {
                                rod[nazwaKolumny] = Convert.ToDecimal(realizacjaProGrant[nazwaKolumny]) -
                                   Convert.ToDecimal(realizacjaPpp[nazwaKolumny]) +
                                   Convert.ToDecimal(splataZad[nazwaKolumny]) +
                                   Convert.ToDecimal(splZobProg[nazwaKolumny]);
                            }
                            else
                            {
                                rod[nazwaKolumny] = Convert.ToDecimal(realizacjaProGrant[nazwaKolumny]) -
                                   Convert.ToDecimal(realizacjaPpp[nazwaKolumny]) +
                                   Convert.ToDecimal(splataZad[nazwaKolumny]) +
                                   Convert.ToDecimal(splZobPpp[nazwaKolumny]);
                            }
                        }
                        catch (Exception e)
                        {
                            rod[nazwaKolumny] = 0.0M;
                            rod.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                        }
                    }
                    #endregion wypelniaj kol z wykonaniem i planem z 3 kwartalu

                    #region wypelniaj rok rozne puste wartosci prognoz POZA okresem czasu realizacji programu
                    // Under the WPF2020 tags, forecast cells of 7.2 add 4.3 for years up to 2021
                    // and 4.4 for later years.
                    for (int iRok = OstRokPrognozyDlugu; iRok >= Dokument.RokBudzetowy; iRok--)
                    {
                        string nazwaKolumny = NazwaKolumnyPrognoza(iRok);
                        rod.SetColumnError(nazwaKolumny, "");
                        try
                        {
                            if (iRok <= 2021)
                            {
                                rod[nazwaKolumny] = Convert.ToDecimal(realizacjaProGrant[nazwaKolumny]) -
                                    Convert.ToDecimal(realizacjaPpp[nazwaKolumny]) +
                                    Convert.ToDecimal(splataZad[nazwaKolumny]) +
                                    Convert.ToDecimal(splZobProg[nazwaKolumny]);
                            }
                            else
                            {
                                rod[nazwaKolumny] = Convert.ToDecimal(realizacjaProGrant[nazwaKolumny]) -
                                    Convert.ToDecimal(realizacjaPpp[nazwaKolumny]) +
                                    Convert.ToDecimal(splataZad[nazwaKolumny]) +
                                    Convert.ToDecimal(splZobPpp[nazwaKolumny]);
                            }
                        }
                        catch (Exception e)
                        {
                            rod[nazwaKolumny] = 0.0M;
                            rod.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                        }
                    }
                    #endregion okresem czasu realizacji programu
                }

                #region wypelnij prognoza 8.1

                DataRow kwota8_1, kwota8_1_vROD2020, kwota8_1_vROD2026;
                // For WPF2022_2, row 8.1 copies each forecast year from a variant row:
                // 8.1_vROD_2020 up to 2022, 8.1_vROD_2023 for 2023 to 2025, and 8.1_vROD_2026 from
                // 2026 on. Only the 2023-to-2025 years of 8.1_vROD_2023 are copied, and those are
                // the years the first block left unzeroed.
                if (Tag == "WPF2022_2")
                {
                    DataRow kwota8_1_vROD2023;
                    try
                    {
                        kwota8_1 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.1'")[0];
                        kwota8_1_vROD2020 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.1_vROD_2020'")[0];
                        kwota8_1_vROD2026 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.1_vROD_2026'")[0];
                        kwota8_1_vROD2023 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.1_vROD_2023'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 8.1, 8.1_vROD_2020, 8.1_vROD_2026,1_vROD_2023 we wzorcu załącznika WPF", ex);
                    }

                    for (int iRok = OstRokPrognozyDlugu; iRok >= Dokument.RokBudzetowy; iRok--)
                    {
                        string nazwaKolumny = NazwaKolumnyPrognoza(iRok);
                        kwota8_1.SetColumnError(nazwaKolumny, "");
                        try
                        {
                            if (iRok <= 2022)
                                kwota8_1[nazwaKolumny] = Convert.ToDecimal(kwota8_1_vROD2020[nazwaKolumny]);
                            else if (iRok >= 2023 && iRok <= 2025)
                                kwota8_1[nazwaKolumny] = Convert.ToDecimal(kwota8_1_vROD2023[nazwaKolumny]);
                            else
                                kwota8_1[nazwaKolumny] = Convert.ToDecimal(kwota8_1_vROD2026[nazwaKolumny]);
                        }
                        catch (Exception)
                        {
                            kwota8_1[nazwaKolumny] = 0.0M;
                            kwota8_1.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                        }
                    }
                }
                else
                {
                    try
                    {
                        kwota8_1 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.1'")[0];
                        kwota8_1_vROD2020 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.1_vROD_2020'")[0];
                        kwota8_1_vROD2026 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.1_vROD_2026'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 8.1, 8.1_vROD_2020, 8.1_vROD_2026 we wzorcu załącznika WPF", ex);
                    }

                    // Under the other tags there is no 2023 variant: years up to 2025 come from
                    // 8.1_vROD_2020 and later years from 8.1_vROD_2026. In both branches only the
                    // forecast columns of 8.1 are written.
                    for (int iRok = OstRokPrognozyDlugu; iRok >= Dokument.RokBudzetowy; iRok--)
                    {
                        string nazwaKolumny = NazwaKolumnyPrognoza(iRok);
                        kwota8_1.SetColumnError(nazwaKolumny, "");
                        try
                        {
                            if (iRok <= 2025)
                                kwota8_1[nazwaKolumny] = Convert.ToDecimal(kwota8_1_vROD2020[nazwaKolumny]);
                            else
                                kwota8_1[nazwaKolumny] = Convert.ToDecimal(kwota8_1_vROD2026[nazwaKolumny]);
                        }
                        catch (Exception)
                        {
                            kwota8_1[nazwaKolumny] = 0.0M;
                            kwota8_1.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                        }
                    }
                }

                #endregion wypelnij prognoza 8.1

                #region wypelnij prognoza 8.2_v

                DataRow kwota8_2, kwota8_2_v2020, kwota8_2_v2026;
                try
                {
                    kwota8_2 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.2'")[0];
                    kwota8_2_v2020 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.2_v2020'")[0];
                    kwota8_2_v2026 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.2_v2026'")[0];
                }
                catch (Exception ex)
                {
                    throw new ConstraintException("Brak pozycji 8.2, 8.2_v2020, 8.2_v2026 we wzorcu załącznika WPF", ex);
                }

                // Row 8.2 is copied from 8.2_v2026 in the eight execution and plan columns here
                // and in every forecast column below; 8.2_v2020 is never copied into 8.2.
                foreach (string nazwaKolumny in KolumnyWykonaniaIPlanu.Split(','))
                {
                    kwota8_2.SetColumnError(nazwaKolumny, "");
                    try
                    {
                        kwota8_2[nazwaKolumny] = Convert.ToDecimal(kwota8_2_v2026[nazwaKolumny]);
                    }
                    catch (Exception e)
                    {
                        kwota8_2[nazwaKolumny] = 0.0M;
                        kwota8_2.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                    }
                }

                for (int iRok = OstRokPrognozyDlugu; iRok >= Dokument.RokBudzetowy; iRok--)
                {
                    string nazwaKolumny = NazwaKolumnyPrognoza(iRok);
                    kwota8_2.SetColumnError(nazwaKolumny, "");
                    try
                    {
                        kwota8_2[nazwaKolumny] = Convert.ToDecimal(kwota8_2_v2026[nazwaKolumny]);
                        // For forecast years after 2024, the 8.2_v2020 cell is cleared to 0.
                        // WyliczSredniaLimitSplatyZobowiazan reads 8.2_v2020 only for forecast
                        // years up to 2025, and those look back no further than 2024, so the
                        // cleared cells are not among its inputs. If the copy above throws, the
                        // clear is skipped for that year.
                        if (iRok > 2024)
                            kwota8_2_v2020[nazwaKolumny] = 0.0M;
                    }
                    catch (Exception e)
                    {
                        kwota8_2[nazwaKolumny] = 0.0M;
                        kwota8_2.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                    }
                }

                #endregion wypelnij prognoza 8.2_v

                #region wypelnij prognoza 8.3, 8.3.1, 8.4, 8.4.1

                DataRow kwota8_3, kwota8_3_1, kwota8_4, kwota8_4_1;
                try
                {
                    kwota8_3 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.3'")[0];
                    kwota8_3_1 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.3.1'")[0];
                    kwota8_4 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.4'")[0];
                    kwota8_4_1 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.4.1'")[0];

                }
                catch (Exception ex)
                {
                    throw new ConstraintException("Brak pozycji 8.3, 8.3.1, 8.4, 8.4.1 we wzorcu załącznika WPF", ex);
                }

                // For each forecast year, 8.3 and 8.3.1 average 8.2_v2020 or 8.2_v2026 and differ
                // only in the column used for RokBudzetowy-1: Plan3Kwartal01 for 8.3 and
                // PrzewidywaneWykonanie01 for 8.3.1. 8.4 and 8.4.1 are each average minus that
                // year's 8.1, multiplied by 10000, which is why 8.1 is filled before this loop.
                // With 8.3 at 0.1234 and 8.1 at 0.1000, 8.4 is 10000 × 0.0234 = 234.
                for (int iRok = OstRokPrognozyDlugu; iRok >= Dokument.RokBudzetowy; iRok--)
                {
                    #region wypelnij prognoza 8.3 i 8.3.1

                    string nazwaKolumny = NazwaKolumnyPrognoza(iRok);
                    kwota8_3.SetColumnError(nazwaKolumny, "");
                    kwota8_3_1.SetColumnError(nazwaKolumny, "");
                    kwota8_4.SetColumnError(nazwaKolumny, "");
                    kwota8_4_1.SetColumnError(nazwaKolumny, "");

                    try
                    {
                        kwota8_3[nazwaKolumny] =
                            WyliczSredniaLimitSplatyZobowiazan(precision, iRok, kwota8_2_v2020, kwota8_2_v2026, DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01, Dokument.RokBudzetowy, Dokument.CzyWyborSredniejSiedmioletniej);
                        kwota8_3_1[nazwaKolumny] =
                            WyliczSredniaLimitSplatyZobowiazan(precision, iRok, kwota8_2_v2020, kwota8_2_v2026, DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01, Dokument.RokBudzetowy, Dokument.CzyWyborSredniejSiedmioletniej);

                        kwota8_4[nazwaKolumny] =
                            (10000) * (Convert.ToDecimal(kwota8_3[nazwaKolumny]) - Convert.ToDecimal(kwota8_1[nazwaKolumny]));
                        kwota8_4_1[nazwaKolumny] =
                            (10000) * (Convert.ToDecimal(kwota8_3_1[nazwaKolumny]) - Convert.ToDecimal(kwota8_1[nazwaKolumny]));

                    }
                    catch (Exception e)
                    {
                        // Any failure in the year, in either average or in reading 8.1, zeroes and
                        // flags all four cells, including those that had already been written.
                        kwota8_3[nazwaKolumny] = 0.0M;
                        kwota8_3.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                        kwota8_3_1[nazwaKolumny] = 0.0M;
                        kwota8_3_1.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                        kwota8_4[nazwaKolumny] = 0.0M;
                        kwota8_4.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                        kwota8_4_1[nazwaKolumny] = 0.0M;
                        kwota8_4_1.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                    }
                    #endregion

                    #region wypelnij prognoza 15.4, 15.4.1

                }

                // Under WPF2020_3, WPF2022_1 and WPF2022_2 the three art15zoc rows must exist, or
                // the pass stops with a ConstraintException.
                if (Tag == "WPF2020_3" || Tag == "WPF2022_1" || Tag == "WPF2022_2")
                {
                    DataRow kwot15_8_1, kwot15_4, kwot15_4_1;
                    try
                    {
                        kwot15_8_1 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='art15zoc_8.1_ROD'")[0];
                        kwot15_4 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='art15zoc_8.4'")[0];
                        kwot15_4_1 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='art15zoc_8.4.1'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji art15zoc_8.1_ROD, art15zoc_8.4 , art15zoc_8.4.1  we wzorcu załącznika WPF", ex);
                    }

                    for (int iRok = OstRokPrognozyDlugu; iRok >= Dokument.RokBudzetowy; iRok--)
                    {
                        string nazwaKolumny = NazwaKolumnyPrognoza(iRok);

                        kwot15_4.SetColumnError(nazwaKolumny, "");
                        kwot15_4_1.SetColumnError(nazwaKolumny, "");

                        try
                        {
                            kwota8_3[nazwaKolumny] =
                                WyliczSredniaLimitSplatyZobowiazan(precision, iRok, kwota8_2_v2020, kwota8_2_v2026, DBWrapper.NameFactory.uch_WPFPozycja.Plan3Kwartal01, Dokument.RokBudzetowy, Dokument.CzyWyborSredniejSiedmioletniej);
                            kwota8_3_1[nazwaKolumny] =
                               WyliczSredniaLimitSplatyZobowiazan(precision, iRok, kwota8_2_v2020, kwota8_2_v2026, DBWrapper.NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01, Dokument.RokBudzetowy, Dokument.CzyWyborSredniejSiedmioletniej);

                            // Under WPF2022_2 this condition fails, so the art15zoc_8.4 and
                            // art15zoc_8.4.1 cells are not written here and only their column
                            // errors are cleared.
                            if (Tag == "WPF2020_3" || Tag == "WPF2022_1")
                            {
                                // These rows use art15zoc_8.1_ROD where 8.4 uses 8.1. With 8.3 at
                                // 0.1234 and art15zoc_8.1_ROD at 0.1000, art15zoc_8.4 is 10000 ×
                                // 0.0234 = 234.
                                kwot15_4[nazwaKolumny] =
                                    (10000) * (Convert.ToDecimal(kwota8_3[nazwaKolumny]) - Convert.ToDecimal(kwot15_8_1[nazwaKolumny]));
                                kwot15_4_1[nazwaKolumny] =
                                    (10000) * (Convert.ToDecimal(kwota8_3_1[nazwaKolumny]) - Convert.ToDecimal(kwot15_8_1[nazwaKolumny]));
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure zeroes and flags the two art15zoc cells for that year.
                            kwot15_4[nazwaKolumny] = 0.0M;
                            kwot15_4.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                            kwot15_4_1[nazwaKolumny] = 0.0M;
                            kwot15_4_1.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                        }
                    }
                }




                #endregion wypelnij prognoza 8.4, 8.4.1

                #region wypelnij prognoza 12.1, 12.2, 12.3

                // Rows 12.1, 12.2 and 12.3 are looked up again in every year of this loop, so a
                // missing row stops the pass even when the year would only be set to zero. The
                // Convert.ToDecimal calls below are not inside a try, so a DBNull in 7.2, 8.1, 8.3
                // or 8.3.1 ends the pass with an exception instead of flagging a cell.
                for (int iRok = OstRokPrognozyDlugu; iRok >= Dokument.RokBudzetowy; iRok--)
                {
                    string nazwaKolumny = NazwaKolumnyPrognoza(iRok);

                    DataRow kwota12_1, kwota12_2, kwota12_3;
                    try
                    {
                        kwota12_1 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='12.1'")[0];
                        kwota12_2 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='12.2'")[0];
                        kwota12_3 = _detailWPFDataTable.Select(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + "='12.3'")[0];
                    }
                    catch (Exception ex)
                    {
                        throw new ConstraintException("Brak pozycji 12.1, 12.2 lub 12.3 we wzorcu załącznika WPF", ex);
                    }

                    // 12.1 to 12.3 are computed only while
                    // CzyWidocznaSekcjaStopniaNiezachowaniaRelacji is true; otherwise all three
                    // are set to 0. In that case UstalFiltrowanie also hides them under the 2020
                    // and 2022 tags through the Symbol prefix 12.
                    if (CzyWidocznaSekcjaStopniaNiezachowaniaRelacji)
                    {
                        // 12.1 keeps the 7.2 value only when it is negative: -50 stays -50, while
                        // 20 or 0 stores 0.
                        kwota12_1[nazwaKolumny] =

                            (Convert.ToDecimal(rod[nazwaKolumny]) < 0) ? Convert.ToDecimal(rod[nazwaKolumny]) : 0;

                        decimal kwota12_32 = 0;
                        // Example: with 8.3 at 0.09 and 8.1 at 0.10 the difference is -0.01, and
                        // 12.2 stores -0.01.
                        kwota12_32 = (Convert.ToDecimal(kwota8_3[nazwaKolumny]) - Convert.ToDecimal(kwota8_1[nazwaKolumny]));
                        // 12.2 takes the difference when it is negative. When it is zero or
                        // positive the cell is set to 0.
                        kwota12_2[nazwaKolumny] = (kwota12_32 < 0) ? kwota12_32 : 0;

                        decimal kwota12_33 = 0;
                        kwota12_33 = (Convert.ToDecimal(kwota8_3_1[nazwaKolumny]) - Convert.ToDecimal(kwota8_1[nazwaKolumny]));
                        // 12.3 follows the same rule against 8.3.1, so a non-negative difference
                        // stores 0.
                        kwota12_3[nazwaKolumny] = (kwota12_33 < 0) ? kwota12_33 : 0;


                    }
                    else
                    {
                        // ustaw prognoza na 0
                        kwota12_1[nazwaKolumny] = 0.0M;
                        kwota12_2[nazwaKolumny] = 0.0M;
                        kwota12_3[nazwaKolumny] = 0.0M;
                    }


                }

                #endregion wypelnij prognoza 12.1, 12.2, 12.3


            }
        }

        #endregion

        /// <summary>
        /// Only raises the DoUsuniecia flag; no row or table changes here.
        /// </summary>
        public override void KasujDane()
        {
            DoUsuniecia = true;
        }

        public override void PobierzXml(XmlWriter xml)
        {

        }

        public override void WczytajZXml(XmlReader xml)
        {
        }

        protected override void UstawTyp()
        {
        }

        /// <summary>
        /// Rebuilds the DefaultView row filter from scratch on each call. Hidden template rows are
        /// always excluded; technical rows are excluded unless shown; the emission section is
        /// excluded unless shown; and the 12 or 16 section is excluded when
        /// CzyWidocznaSekcjaStopniaNiezachowaniaRelacji is false. For WPF2022_1 with both flags off
        /// and the section hidden, the filter reads Ukryty=false AND Techniczny=false AND Symbol
        /// not like '11%' AND Symbol not like '12%', with the real column names taken from
        /// NameFactory.
        /// </summary>
        private void UstalFiltrowanie()
        {
            #region Budowanie filtra kolumn wyswietlanych
            StringBuilder filterStr = new StringBuilder();

            // filtr na ukryty
            if (filterStr.Length > 0)
                filterStr.Append(" AND ");
            filterStr.Append(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Ukryty + "=false");

            // filtr na techniczny
            if (!_PokazWierszeTechniczne)
            {
                if (filterStr.Length > 0)
                    filterStr.Append(" AND ");
                filterStr.Append(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Techniczny + "=false");
            }

            // filtr na emisje papierow wartosciowych [w 15->11 itp.] co w formie wzorcow WPF2020_3/2017 WPF2013-2016 jest odpowiednikiem sekcji Przychody z emisji obligacji przychodowych 
            if (!_PokazPozycjeEmisjiObligacjiPrzychodowych)
            {
                if (filterStr.Length > 0)
                    filterStr.Append(" AND ");

                // LIKE matches by prefix, so '11%' also drops symbols such as 11.1 or 110. The
                // 2020 and 2022 tags use prefix 11 for this section, and every other tag uses 15.
                if (Tag == "WPF2020_1" || Tag == "WPF2020_2" || Tag == "WPF2020_3" || Tag == "WPF2022_1" || Tag == "WPF2022_2")
                {
                    filterStr.Append(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + " not like '11%'");
                }
                else
                {
                    filterStr.Append(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + " not like '15%'");
                }
            }
            // filtr na sekcje rozliczenia Stopnia niezachowania
            if (!CzyWidocznaSekcjaStopniaNiezachowaniaRelacji)
            {
                if (filterStr.Length > 0)
                    filterStr.Append(" AND ");
                // By the same rule, the 2020 and 2022 tags hide prefix 12 and every other tag
                // hides 16.
                if (Tag == "WPF2020_1" || Tag == "WPF2020_2" || Tag == "WPF2020_3" || Tag == "WPF2022_1" || Tag == "WPF2022_2")
                {
                    filterStr.Append(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + " not like '12%'");
                }
                else
                {
                    filterStr.Append(DBWrapper.NameFactory.uch_WPFPozycjaWzorca.Symbol + " not like '16%'");
                }


            }

            #endregion Budowanie filtra kolumn wyswietlanych

            // Only the view is filtered. DataTable.Select in DetailWPFDataTable_AfterRecompute
            // searches the whole table, so rows hidden here are still found and written there.
            _detailWPFDataTable.DefaultView.RowFilter = filterStr.ToString();

        }

        /// <summary>
        /// Returns the uch_Rozporzadzenie.Symbol value from the first row that
        /// DBWPF.PodajOpisWzorcaWgDok gives for ID, as a string. With no rows it returns
        /// string.Empty, and with several rows the first one is used.
        /// </summary>
        public static string PodajTag(Guid ID)
        {
            DataTable dt = new DBWPF().PodajOpisWzorcaWgDok(ID);

            if (dt.Rows.Count == 0)
                return string.Empty;
            else
                return dt.Rows[0][DBWrapper.NameFactory.uch_Rozporzadzenie.Symbol].ToString();
        }

        /// <summary>
        /// DetailWPFDataTable_AfterRecompute and UstalFiltrowanie branch on Tag, so they follow a
        /// changed document tag only after this copy runs.
        /// </summary>
        public void OdswiezOpisWzorca()
        {
            Tag = Dokument.Tag;
        }


        #endregion Enumerators

        #region KolumnyPrognoz

        /// <summary>
        /// Forecast column names are Prognoza followed by the year as written by ToString, so 2026
        /// gives Prognoza2026. Every forecast loop and column list depends on this name matching a
        /// grid column, and a year with no such column makes the DataRow indexer throw.
        /// </summary>
        public string NazwaKolumnyPrognoza(int rok)
        {
            return "Prognoza" + rok.ToString();
        }

        /// <summary>
        /// Name of the previous-value counterpart for the same year: 2026 gives PoprzPrognoza2026,
        /// which KolumnyPoprzWartosci pairs with Prognoza2026.
        /// </summary>
        public string NazwaKolumnyPoprzPrognoza(int rok)
        {
            return "PoprzPrognoza" + rok.ToString();
        }

        #endregion KolumnyPrognoz
    }
}
