/*
 * Holds a planning document's WPF simulation attachment in two parts. The WPF part is one
 * formula-driven table of template positions with a Prognoza/PoprzPrognoza column pair per year.
 * The projects part has three tables in one DataSet, joined by relations: template positions,
 * projects under each position, and simulation rows under each project. The constructor loads
 * dictionaries and both parts, wires row-change handlers and sets the view mode;
 * InicjujWPFDlaFormatki and InicjujPrzDlaFormatki then align year columns with the document and
 * pull values from the previous document. Project edits flow upward: zliczPrzedsiewziecia sums
 * projects into their positions, and uwzglednijLimityPrzWWpf, uwzglednijUdzialWlasny and
 * zsumujPozycjeSymulacji write per-year totals into WPF rows, whose recompute triggers
 * _detailDataTable_AfterRecompute. ZapiszDoBazy and ZapiszDoBazyPrz flatten the per-year columns
 * into one stored row per item and year, each inside its own transaction.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using Model.Common;
using Model.Administracja;
using Model.Uchwaly;
using DBWrapper;
using DBWrapper.UchwalyWPF;
using System.Collections;
using Model.UchwalyWPF;

namespace Model.UchwalyWPF
{
    /// <summary>
    /// Attachment object that owns both in-memory parts and their handlers. Handlers are detached
    /// around bulk writes so that a write does not re-enter the handler that caused it.
    /// </summary>
    public class SymulacjaWPF : Zalacznik
    {
        /// <summary>
        /// Marks rows created in memory for template positions that had no stored row. ZapiszDoBazy
        /// and ZapiszDoBazyPrz select them with the literal filter "_nowy_&lt;&gt;0", so that
        /// filter text has to change together with this name.
        /// </summary>
        const string _NAZWAKOLUMNYNOWY = "_nowy_";
        /// <summary>
        /// Symbols of project-part positions whose limits count as current. uwzglednijLimityPrzWWpf
        /// tests membership with Contains, and each get returns a fresh array.
        /// </summary>
        public static string[] Biezace { get { return new string[] { "1.1.1", "1.2.1", "1.3.1" }; } }
        /// <summary>
        /// Symbols of project-part positions whose limits count as property limits.
        /// uwzglednijLimityPrzWWpf and uwzglednijUdzialWlasny both test membership in this list.
        /// </summary>
        public static string[] Majatkowe { get { return new string[] { "1.1.2", "1.2.2", "1.3.2" }; } }
        /// <summary>
        /// Dictionary code that CzyWidocznaSekcjaStopniaNiezachowaniaRelacji resolves to a Guid and
        /// compares with the document's legal-basis value.
        /// </summary>
        public const string KOD_PODSTAWY_PRAWNEJ_PROC_NAPRAWCZEJ_NIE_DOTYCZY = "0";
        /// <summary>
        /// Boolean column of the projects table. PrzepiszSymulacje sets it on project rows it
        /// creates, and WeryfikujDane checks required fields only on rows where it is true.
        /// </summary>
        public const string NAZWA_KOLUMNY_NOWEPRZ = "NowePrz";


        /// <summary>
        /// WPF positions, one row per template position. PobierzPozycjeWPF replaces this reference
        /// with a new table on each load, so handlers and settings must be attached again after any
        /// reload.
        /// </summary>
        private ComputableDataTable _detailWPFDataTable;
        /// <summary>
        /// Difference table for the WPF part, with three rows per position.
        /// utworzWPFTabeleRoznicowe creates it when PokazPozycjeWPFRoznicowo is true.
        /// </summary>
        private DataTable _pozycjaWPFRoznicowoTable;

        /// <summary>
        /// Template tag compared with this.Tag in _detailDataTable_AfterRecompute. It decides
        /// whether rows 16.1, 16.2 and 16.3 take negative deltas or zero.
        /// </summary>
        public static class Wzorzec
        {
            public const string WPF2014_1 = "WPF2014_1";
        }

        /// <summary>
        /// String codes of the WPF view modes. ustalFiltrowanie turns them into a row filter, and
        /// Podaj_RodzajeWidokowPozycjiWPF lists them for selection.
        /// </summary>
        public static class TrybyWidokuPozycjiWPF
        {
            public const string WSZYSTKIE = "0";
            public const string ISTOTNE = "1";

            public const string GLOWNE_WSKAZNIKI = "2";
            public const String DO_RECZNEGO_UZUPELNIENIA = "3";
        }

        public static class WarunekWypelnieniaKomorki
        {
            public const string WIEKSZELUBROWNEROKBUDZETOWY = "{>=0}";
            public const string NIEZEROWE = "{!0}";
        }

        /// <summary>
        /// Template positions of the projects part. They are the parent side of the
        /// "przedsiewziecia" relation to _pozycjaPrzedsiewziecieTable.
        /// </summary>
        private ComputableDataTable _detailPrzDataTable;
        /// <summary>
        /// Projects. Each row points to its position through wppp_ID and is the parent of
        /// simulation rows through the "pozycjesymulacji" relation.
        /// </summary>
        private DataTable _pozycjaPrzedsiewziecieTable;
        /// <summary>
        /// Simulation rows. Each row points to its project through wpppw_ID and carries a Symbol
        /// naming its kind plus Wartosc/PoprzWartosc columns per year.
        /// </summary>
        private DataTable _pozycjaSymulacjiTable;
        /// <summary>
        /// Difference tables of the projects part, filled by aktualizujPrzPozycjeRoznicowo with
        /// three rows per source row typed 1, 2 and 3.
        /// </summary>
        private DataTable _pozycjaPrzRoznicowoTable;
        private DataTable _przedsiewziecieRoznicowoTable;
        private DataTable _pozycjeSymulacjiRoznicowoTable;
        private bool _TylkoWymagalne;

        /// <summary>
        /// Placeholder token that InicjujWPFDlaFormatki replaces in position descriptions with the
        /// plural name of the document's legal-basis dictionary item.
        /// </summary>
        public static class ParametrWyszczegolnienia
        {
            public const String par16_1 = "@par16_1";
        }

        /// <summary>
        /// Values matched against the Symbol column of simulation rows. uwzglednijPozycjeSymulacji
        /// sends most kinds to one WPF row symbol each. ZsumujLimityLaczneSumulacji adds
        /// UDZIAL_WLASNY, DM_NOWE, DB_NOWE and PRZ_NOWE into project limits.
        /// </summary>
        public static class RodzajePozycjiSymulacji
        {
            public const string UDZIAL_WLASNY = "Udzial_wlasny";
            public const string DBZMIANA = "Dbzmiana";
            public const string DSPRZMZMIANA = "Dsprzmzmiana";
            public const string DM_INNEZMIANA = "Dm_innezmiana";
            public const string WBZMIANA = "Wbzmiana";
            public const string WMZMIANA = "Wmzmiana";
            public const string DM_NOWE = "Dm_nowe";
            public const string DB_NOWE = "Db_nowe";
            public const string PRZ_NOWE = "Prz_nowe";
            public const string R_NOWE = "R_nowe";
            public const string O_NOWE = "O_nowe";
            public const string NOWEODSETKI = "NoweOdsetki";
            public const string NOWESPLATYRAT3 = "NoweSplatyRat3";
            public const string NOWESPLATYRAT3a = "NoweSplatyRat3a";
        }
        /// <summary>
        /// Current view mode. Set it through TrybWidokuPozycjiWPF so that the row filter is
        /// rebuilt.
        /// </summary>
        string _trybWidokuPozycjiWPF;
        private bool _UkryjPrzeniesionePrzedsWPF;
        private bool _PokazPozycjeEmisjiObligacjiPrzychodowych;
        /// <summary>
        /// Set by KasujDane. The next save then zeroes values and removes the stored attachment
        /// instead of rewriting its years. Opening either form through Inicjuj*DlaFormatki clears
        /// it again.
        /// </summary>
        private bool _DoUsuniecia;
        private bool _PokazPozycjeRoznicowo;

        /// <summary>
        /// Lazily created views over _detailPrzDataTable, one per template group.
        /// PobierzPozycjePonowniePrz resets them to null because it replaces the table they wrap.
        /// </summary>
        private DataView _detailDataView1;
        private DataView _detailDataView2;
        private DataView _detailDataView3;
        private DataView _detailDataView4;
        private DataView _detailDataView5;
        private DataView _detailDataView6;

        public bool DoUsuniecia { get { return _DoUsuniecia; } set { _DoUsuniecia = value; } }
        public bool CzyMozliwaEdycjaPozycjiWPF { get { return true; } }
        public bool CzyMozliwaEdycjaPozycjiWCzesci1_2 { get { return false; } }

        /// <summary>
        /// Dictionary views built by ZaladujSlowniki and exposed read-only for the UI.
        /// </summary>
        DataView _SlownikPrzedsiewziecJst;
        public DataView SlownikPrzedsiewziecJst { get { return _SlownikPrzedsiewziecJst; } }
        DataView _PrzedsiewzieciaDlaPozycji;
        public DataView PrzedsiewzieciaDlaPozycji { get { return _PrzedsiewzieciaDlaPozycji; } }
        DataView _JednostkiDlaPozycji;
        public DataView JednostkiDlaPozycji { get { return _JednostkiDlaPozycji; } }
        DataView _JednostkiDoWyboru;
        public DataView JednostkiDoWyboru { get { return _JednostkiDoWyboru; } }
        DataView _RodzajePozycjiSymulacjiWszystkie;
        public DataView RodzajePozycjiSymulacjiWszystkie { get { return _RodzajePozycjiSymulacjiWszystkie; } }
        DataView _RodzajePozycjiSymulacjiDoWyboru;
        public DataView RodzajePozycjiSymulacjiDoWyboru { get { return _RodzajePozycjiSymulacjiDoWyboru; } }

        public DataTable PozycjaSymulacjiTable { get { return _pozycjaSymulacjiTable; } }
        public DataTable PozycjaPrzedsiewziecieTable { get { return _pozycjaPrzedsiewziecieTable; } }

        /// <summary>
        /// A category of -1 is applied by ZaladujSlowniki, so the project picker starts filtered to
        /// bit value -1.
        /// </summary>
        private int _BiezacaKategoriaDlaPrzedsiewziecia = -1;
        /// <summary>
        /// Category of the currently edited position. The setter also narrows
        /// _PrzedsiewzieciaDlaPozycji to projects of that category that are still open in the
        /// budget year.
        /// </summary>
        public int BiezacaKategoriaDlaPrzedsiewziecia
        {
            get
            {
                return _BiezacaKategoriaDlaPrzedsiewziecia;
            }
            set
            {
                _BiezacaKategoriaDlaPrzedsiewziecia = value;
                // Example with RokBudzetowy 2024 and value 2: the filter keeps projects whose
                // RokDo column is at least 2024 or null and whose WartoscBitowa equals 2.
                // _PrzedsiewzieciaDlaPozycji must already exist; ZaladujSlowniki creates it before
                // it assigns -1.
                string filter = " (" + NameFactory.uch_Przedsiewziecie.RokDo + " >=" + Dokument.RokBudzetowy + " OR "
                    + NameFactory.uch_Przedsiewziecie.RokDo + " IS NULL)  AND "
                    + NameFactory.ad_Slownik.WartoscBitowa + "=" + value;
                _PrzedsiewzieciaDlaPozycji.RowFilter = filter;
            }
        }

        public bool UkryjPrzeniesionePrzedsWPF { get { return _UkryjPrzeniesionePrzedsWPF; } set { _UkryjPrzeniesionePrzedsWPF = value; } }

        /// <summary>
        /// Header object of the projects part. Its Row holds the template ID, plan ID, description
        /// and last limit year, and its dbWrapper owns the transaction used by ZapiszDoBazyPrz.
        /// </summary>
        WPFPrzedsiewzieciaNaglowek _wpfPrzedsiewziecia;

        private object _BiezacyRodzajSymulacji = null;
        public object BiezacyRodzajSymulacji { get { return _BiezacyRodzajSymulacji; } set { _BiezacyRodzajSymulacji = value; } }

        Guid _BiezacaPozycjaPrzedsiewziecia = Guid.Empty;
        public Guid BiezacaPozycjaPrzedsiewziecia { get { return _BiezacaPozycjaPrzedsiewziecia; } set { _BiezacaPozycjaPrzedsiewziecia = value; } }

        /// <summary>
        /// Group 1 view. The filter is reassigned on every get, so a caller's change to RowFilter
        /// lasts only until the next read.
        /// </summary>
        public DataView DetailDataView1
        {
            get
            {
                if (_detailDataView1 == null)
                {
                    _detailDataView1 = new DataView(_detailPrzDataTable);
                }
                _detailDataView1.RowFilter = NameFactory.uch_WPFPozycjaWzorca.Grupa + " =1 ";

                return _detailDataView1;
            }
        }
        public DataView DetailDataView2
        {
            get
            {
                if (_detailDataView2 == null)
                {
                    _detailDataView2 = new DataView(_detailPrzDataTable);
                }
                _detailDataView2.RowFilter = NameFactory.uch_WPFPozycjaWzorca.Grupa + " =2 ";
                return _detailDataView2;
            }
        }
        public DataView DetailDataView3
        {
            get
            {
                if (_detailDataView3 == null)
                {
                    _detailDataView3 = new DataView(_detailPrzDataTable);
                }
                _detailDataView3.RowFilter = NameFactory.uch_WPFPozycjaWzorca.Grupa + "=3 ";

                return _detailDataView3;
            }
        }
        public DataView DetailDataView4
        {
            get
            {
                if (_detailDataView4 == null)
                {
                    _detailDataView4 = new DataView(_detailPrzDataTable);
                    // Unlike the other group views, this filter is set once when the view is
                    // created and is not reapplied on later reads.
                    _detailDataView4.RowFilter = NameFactory.uch_WPFPozycjaWzorca.Grupa + "=4 ";

                }

                return _detailDataView4;
            }
        }
        public DataView DetailDataView5
        {
            get
            {
                if (_detailDataView5 == null)
                {
                    _detailDataView5 = new DataView(_detailPrzDataTable);
                }
                _detailDataView5.RowFilter = NameFactory.uch_WPFPozycjaWzorca.Grupa + "=5 ";
                return _detailDataView5;
            }
        }
        public DataView DetailDataView6
        {
            get
            {
                if (_detailDataView6 == null)
                {
                    _detailDataView6 = new DataView(_detailPrzDataTable);
                }
                _detailDataView6.RowFilter = NameFactory.uch_WPFPozycjaWzorca.Grupa + " =6 ";
                return _detailDataView6;
            }
        }

        /// <summary>
        /// Name of the relation from a source table to its difference table. The same name is used
        /// in both the WPF DataSet and the projects DataSet.
        /// </summary>
        public string NazwaRelacjiDoPozycjaRozn { get { return "pozycjaRoznicowo"; } }
        /// <summary>
        /// Column of difference rows holding the row type: 1 for the previous value, 2 for the
        /// change, 3 for the current value.
        /// </summary>
        public string NazwaKolumnyTyp { get { return "_typ"; } }
        /// <summary>
        /// Column of difference rows holding "0" when every value column of that row is zero and an
        /// empty string otherwise.
        /// </summary>
        public string NazwaKolumnyZerowy { get { return "_zerowy"; } }
        /// <summary>
        /// Flag column on source rows. The difference update sets it when any current value differs
        /// from its previous value.
        /// </summary>
        public string NazwaKolumnyZmieniony { get { return "_zmieniony"; } }
        /// <summary>
        /// Flag set by zliczPrzedsiewziecia on projects whose outlays, limit and yearly limits all
        /// sum to zero.
        /// </summary>
        public string NazwaKolumnyUkryjZerowe { get { return "_ukryjZerowe"; } }

        /// <summary>
        /// Compares the number of Unchanged rows with all rows. Rows.Count still includes rows
        /// marked Deleted, so any added, modified or deleted WPF row makes the counts differ. Only
        /// the WPF table is checked here; the rest comes from base.IsDirty.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                DataView wierszeDlaRolbacka = new DataView(_detailWPFDataTable);
                wierszeDlaRolbacka.RowStateFilter = DataViewRowState.Unchanged;
                return wierszeDlaRolbacka.Count != _detailWPFDataTable.Rows.Count || base.IsDirty;
            }
        }

        private bool _AutoPrzeliczanie = true;
        public bool AutoPrzeliczanie { get { return _AutoPrzeliczanie; } set { _AutoPrzeliczanie = value; } }

        /// <summary>
        /// Example: NazwaKolumnyLimit(2025) gives "Limit2025". The generated names must match the
        /// columns created in PobierzPozycjePrz and DostosujPrzPoZmianieLat and read in
        /// ZapiszDoBazyPrz.
        /// </summary>
        public string NazwaKolumnyLimit(int rok)
        {
            return "Limit" + rok.ToString();
        }

        public string NazwaKolumnyPoprzLimit(int rok)
        {
            return "PoprzLimit" + rok.ToString();
        }

        public string NazwaKolumnyWartosc(int rok)
        {
            return "Wartosc" + rok.ToString();
        }

        public string NazwaKolumnyPoprzWartosc(int rok)
        {
            return "PoprzWartosc" + rok.ToString();
        }

        /// <summary>
        /// Relation names passed to DataSet.Relations.Add in PobierzPozycjePrz and
        /// utworzPrzTabeleRoznicowe. GetParentRow looks them up again in the difference handlers.
        /// </summary>
        public string NazwaRelacjiDoPrzedsiewziec { get { return "przedsiewziecia"; } }
        public string NazwaRelacjiDoPozycjiSymulacji { get { return "pozycjesymulacji"; } }
        public string NazwaRelacjiDoPrzedsiewziecieRozn { get { return "przedsiewziecieRoznicowo"; } }
        public string NazwaRelacjiDoPozycjiSymulacjiRozn { get { return "pozycjesymulacjiRoznicowo"; } }

        /// <summary>
        /// Starts with a comma so it can be appended to a fixed list. Example: RokBudzetowy 2024
        /// and OstRokTabeliPrz 2026 give ",Limit2024,Limit2025,Limit2026". It is empty when the
        /// last year is before the budget year.
        /// </summary>
        public string KolumnyWartosciLimitowPrzedsiewziecie
        {
            get
            {
                string kolumny = "";
                for (int rok = Dokument.RokBudzetowy; rok <= this.OstRokTabeliPrz; rok++)
                {
                    kolumny += "," + NazwaKolumnyLimit(rok);
                }
                return kolumny;
            }
        }

        /// <summary>
        /// Current-value columns of projects. Code splits this and
        /// KolumnyPoprzWartosciPrzedsiewziecie on commas and pairs them by position, so both must
        /// keep the same order and length.
        /// </summary>
        public string KolumnyWartosciPrzedsiewziecie
        {
            get
            {
                return NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady + "," + NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan
                    + KolumnyWartosciLimitowPrzedsiewziecie;
            }
        }
        /// <summary>
        /// Previous-value counterpart of KolumnyWartosciPrzedsiewziecie, built over the same year
        /// range so that index i matches in both lists.
        /// </summary>
        public string KolumnyPoprzWartosciPrzedsiewziecie
        {
            get
            {
                string kolumny = NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzNaklady + "," + NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzLimitZobowiazan;
                for (int rok = Dokument.RokBudzetowy; rok <= this.OstRokTabeliPrz; rok++)
                {
                    kolumny += "," + NazwaKolumnyPoprzLimit(rok);
                }
                return kolumny;
            }
        }
        /// <summary>
        /// Constant false. It decides in the constructor and in ObslugaZdarzenWPFDataTable whether
        /// the WPF difference table and its handler are used.
        /// </summary>
        public bool PokazPozycjeWPFRoznicowo
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Constant false. It gates the projects difference tables and every call to
        /// aktualizujPrzPozycjeRoznicowo.
        /// </summary>
        public bool PokazPozycjePrzRoznicowo
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Set in InicjujWPFDlaFormatki from the document's print settings.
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
        /// Comma list of columns for the WPF grid: symbol, description, formula description, then
        /// the value columns.
        /// </summary>
        public string VisibleColumnsWPF
        {
            get
            {
                return NameFactory.uch_WPFPozycjaWzorca.Symbol + "," + NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie
                    + ","
                    + NameFactory.uch_WPFPozycjaWzorca.FormulaOpis + ","
                    + KolumnyWPFWartosci;
            }
        }

        /// <summary>
        /// Four fixed columns followed by Prognoza for each year up to OstRokTabeliWPF. Example:
        /// 2024 to 2026 gives four names plus Prognoza2024, Prognoza2025 and Prognoza2026. This
        /// list is the table's ComputedColumns and is paired by index with KolumnyWPFPoprzWartosci.
        /// </summary>
        public string KolumnyWPFWartosci
        {
            get
            {
                string kolumny = NameFactory.uch_WPFPozycja.Wykonanie03 + "," + NameFactory.uch_WPFPozycja.Wykonanie02 + ","
                    + NameFactory.uch_WPFPozycja.Plan3Kwartal01 + "," + NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01;
                for (int rok = Dokument.RokBudzetowy; rok <= this.OstRokTabeliWPF; rok++)
                {
                    kolumny += "," + NazwaKolumnyPrognoza(rok);
                }
                return kolumny;
            }
        }
        /// <summary>
        /// Same shape and order as KolumnyWPFWartosci, using the previous-value columns.
        /// OdswiezWartosciPoprzednie and the difference code depend on that alignment.
        /// </summary>
        public string KolumnyWPFPoprzWartosci
        {
            get
            {
                string kolumny = NameFactory.uch_WPFPozycja.PoprzWykonanie03 + "," + NameFactory.uch_WPFPozycja.PoprzWykonanie02 + ","
                    + NameFactory.uch_WPFPozycja.PoprzPlan3Kwartal01 + "," + NameFactory.uch_WPFPozycja.PoprzPrzewidywaneWykonanie01;
                for (int rok = Dokument.RokBudzetowy; rok <= this.OstRokTabeliWPF; rok++)
                {
                    kolumny += "," + NazwaKolumnyPoprzPrognoza(rok);
                }
                return kolumny;
            }
        }

        /// <summary>
        /// Outlays and limit followed by Limit{rok} up to OstRokTabeliPrz. Used as ComputedColumns
        /// of the positions table and in zero checks.
        /// </summary>
        public string KolumnyPrzWartosci
        {
            get
            {
                string kolumny = NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady + "," + NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit;
                for (int rok = Dokument.RokBudzetowy; rok <= this.OstRokTabeliPrz; rok++)
                {
                    kolumny += "," + NazwaKolumnyLimit(rok);
                }
                return kolumny;
            }
        }
        /// <summary>
        /// Previous-value counterpart of KolumnyPrzWartosci, in the same order.
        /// </summary>
        public string KolumnyPrzPoprzWartosci
        {
            get
            {
                string kolumny = NameFactory.uch_WPFPrzedsiewzieciaPozycja.PoprzNaklady + "," + NameFactory.uch_WPFPrzedsiewzieciaPozycja.PoprzLimit;
                for (int rok = Dokument.RokBudzetowy; rok <= this.OstRokTabeliPrz; rok++)
                {
                    kolumny += "," + NazwaKolumnyPoprzLimit(rok);
                }
                return kolumny;
            }
        }

        /// <summary>
        /// Uses the Formula column where VisibleColumnsWPF uses FormulaOpis.
        /// </summary>
        public string VisibleColumnsPrz
        {
            get
            {
                return NameFactory.uch_WPFPozycjaWzorca.Symbol + "," + NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie
                    + ","
                    + NameFactory.uch_WPFPozycjaWzorca.Formula + ","
                    + KolumnyPrzWartosci;
            }
        }

        /// <summary>
        /// Set from OstRokPrognozyDlugu at load and from the document by DostosujWPFPoZmianieLat.
        /// It bounds the Prognoza names in every WPF column list.
        /// </summary>
        private int _OstRokTabeliWPF;
        /// <summary>
        /// Zmienna przechowuje ostatni rok dla tabeli WPF dostępny w funkcji WidokSymulacjiWPF. Wartość ostatniego roku w tabelach WPF i Przedsięwzięć mogą być różne.
        /// Wartość ta jest większa lub równa wartości w tabeli Przedsiewzięcia
        /// </summary>
        public int OstRokTabeliWPF { get { return _OstRokTabeliWPF; } }
        /// <summary>
        /// True only when the in-memory range, the stored debt-forecast year and the stored limit
        /// year all equal the document's values. When it is false, InicjujWPFDlaFormatki reloads
        /// the WPF part.
        /// </summary>
        public bool SpojnyZakresLatWPF
        { get { return (OstRokTabeliWPF == Dokument.OstRokPrognozyDluguWPF) && (OstRokPrognozyDlugu == Dokument.OstRokPrognozyDluguWPF) && (OstRokLimituWydatkowWPF == Dokument.OstRokLimituWydatkowWPF); } }

        /// <summary>
        /// Set from OstRokLimituWydatkowPrz at load and from the document by
        /// DostosujPrzPoZmianieLat. It bounds the Limit names in the projects column lists.
        /// </summary>
        private int _OstRokTabeliPrz;
        /// <summary>
        /// Zmienna przechowuje ostatni rok dla tabeli Przedsiewzięcia dostępny w funkcji WidokSymulacjiWPF. Wartość ostatniego roku w tabelach WPF i Przedsięwzięć mogą być różne.
        /// Wartość ta jest mniejsza lub równa wartości w tabeli WPF.
        /// </summary>
        public int OstRokTabeliPrz { get { return _OstRokTabeliPrz; } }
        /// <summary>
        /// True only when the in-memory projects range and the stored limit year both equal the
        /// document's limit year. InicjujPrzDlaFormatki reloads the projects part otherwise.
        /// </summary>
        public bool SpojnyZakresLatPrz { get { return (OstRokTabeliPrz == Dokument.OstRokLimituWydatkowWPF) && (OstRokLimituWydatkowPrz == Dokument.OstRokLimituWydatkowWPF); } }

        #region Pozytcje WPF

        public ComputableDataTable DetailWPFDataTable
        {
            get { return _detailWPFDataTable; }
        }

        #endregion

        public ComputableDataTable DetailPrzDataTable
        {
            get { return _detailPrzDataTable; }
        }
        /// <summary>
        /// Zwraca true wtedy i tylko wtedy, gdy widoczna jest cześć sekcji stopnia niezachowania relacji dotyczącej progóru ostrożnościowego(spłat rat i wydatków związanych).
        /// Cześć jest widoczna wtedy gdy podstawa prawna procedury naprawczej nie jest zdefiniowana lub jest różna od 0
        /// </summary>
        public bool CzyWidocznaSekcjaStopniaNiezachowaniaRelacji
        {
            // DBNull.Value is a single shared instance, so the reference comparison detects it.
            // Any other value is cast to Guid, so it must be a boxed Guid, and the section is
            // visible unless it equals the "0" dictionary item.
            get
            {
                return Dokument.PodstawaPrawnaProcNaprawczejWPF == (object)DBNull.Value || (Dokument.PodstawaPrawnaProcNaprawczejWPF != (object)DBNull.Value && ((Guid)Dokument.PodstawaPrawnaProcNaprawczejWPF != 
                    SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.podstawaPrawnaProcNaprawczejWPF, KOD_PODSTAWY_PRAWNEJ_PROC_NAPRAWCZEJ_NIE_DOTYCZY)));
            }
        }

        /// <summary>
        /// The cast to Guid requires a non-null plan ID in the header row.
        /// </summary>
        public Guid PlanWPF_ID
        {
            get { return (Guid)Row[NameFactory.uch_WPF.plan_ID]; }
            set { Row[NameFactory.uch_WPF.plan_ID] = value; }
        }

        public Guid WzorzecWPF_ID
        {
            get { return (Guid)Row[NameFactory.uch_WPF.wpfw_ID]; }
            set { Row[NameFactory.uch_WPF.wpfw_ID] = value; }
        }
        /// <summary>
        /// Stored on the projects header row, not on this attachment's own Row.
        /// </summary>
        public Guid WzorzecPrz_ID
        {
            get { return (Guid)_wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.wpfw_ID]; }
            set { _wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.wpfw_ID] = value; }
        }

        public string OpisWPF
        {
            get { return Utils.ConvertDBNullToStr(Row[NameFactory.uch_WPF.Opis]); }
            set { Row[NameFactory.uch_WPF.Opis] = value; }
        }

        /// <summary>
        /// Read with Convert.ToInt16, so the stored value must be a number that fits in a short.
        /// </summary>
        public int OstRokLimituWydatkowWPF
        {
            get
            {
                return Convert.ToInt16(Row[NameFactory.uch_WPF.OstRokLimituWydatkow]);
            }
            set
            {
                Row[NameFactory.uch_WPF.OstRokLimituWydatkow] = value;
            }
        }

        /// <summary>
        /// Stored last year of the debt forecast. It sets the Prognoza column range in
        /// PobierzPozycjeWPF.
        /// </summary>
        public int OstRokPrognozyDlugu
        {
            get
            {
                return Convert.ToInt16(Row[NameFactory.uch_WPF.OstRokPrognozyDlugu]);
            }
            set
            {
                Row[NameFactory.uch_WPF.OstRokPrognozyDlugu] = value;
            }
        }

        public Guid PlanPrz_ID
        {
            get { return (Guid)_wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.plan_ID]; }
            set { _wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.plan_ID] = value; }
        }

        public string OpisPrz
        {
            get { return Utils.ConvertDBNullToStr(_wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.Opis]); }
            set { _wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.Opis] = value; }
        }
        /// <summary>
        /// Stored last limit year of the projects part. It sets the Limit and Wartosc column range
        /// in PobierzPozycjePrz.
        /// </summary>
        public int OstRokLimituWydatkowPrz
        {
            get
            {
                return Convert.ToInt16(_wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.OstRokLimituWydatkow]);
            }
            set
            {
                _wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.OstRokLimituWydatkow] = value;
            }
        }
        /// <summary>
        /// Setting the mode immediately refilters the WPF table's DefaultView, so the table must
        /// exist first. The constructor sets this last.
        /// </summary>
        public string TrybWidokuPozycjiWPF
        {
            get
            {
                return _trybWidokuPozycjiWPF;
            }
            set
            {
                _trybWidokuPozycjiWPF = value;
                ustalFiltrowanie();
            }
        }

        private int NazwaMaxLength
        {
            get
            {
                return 500;
            }
        }

        #region privates
        /// <summary>
        /// Order matters: the header must exist before PobierzPozycjePrz reads its Row and
        /// dbWrapper, and handlers can be wired only once the tables exist. The view mode is set
        /// last because its setter filters the loaded table.
        /// </summary>
        public SymulacjaWPF(Dokument dokument)
            : base(dokument, dokument.ID, new DBWrapper.UchwalyWPF.DBWPF(), false)
        {
            // Projects header for the same document. Its row and database wrapper are used by the
            // projects load and save.
            _wpfPrzedsiewziecia = new WPFPrzedsiewzieciaNaglowek(dokument);

            ZaladujSlowniki();
            PobierzPozycjeWPF();
            PobierzPozycjePrz();
            if (PokazPozycjeWPFRoznicowo)
            {
                utworzWPFTabeleRoznicowe();
            }
            if (PokazPozycjePrzRoznicowo)
            {
                utworzPrzTabeleRoznicowe();
            }
            // Attach row-change handlers only after both parts are loaded, so loading does not
            // trigger recomputation.
            ObslugaZdarzenWPFDataTable(true);
            ObslugaZdarzenPrzDataTable(true);

            // Hooks AfterRecompute and sets verification and precision on the WPF table.
            inicjujWPF();
            // The default view shows only required positions.
            TrybWidokuPozycjiWPF = TrybyWidokuPozycjiWPF.ISTOTNE;
        }

        /// <summary>
        /// Brings the WPF year columns to the document's debt-forecast range. Example: stored 2030
        /// and document 2032 adds Prognoza and PoprzPrognoza for 2031 and 2032. When the ranges are
        /// equal, the growth loop runs zero times.
        /// </summary>
        public void DostosujWPFPoZmianieLat()
        {
            string kolumna;
            DataColumn cn;
            if (OstRokPrognozyDlugu > Dokument.OstRokPrognozyDluguWPF)
            {
                //zmniejszenie liczby lat
                for (int rok = OstRokPrognozyDlugu; rok > Dokument.OstRokPrognozyDluguWPF; rok--)
                {
                    // Removes from the last stored year down to one past the document's year. The
                    // Contains checks tolerate columns that are already gone.
                    kolumna = NazwaKolumnyPrognoza(rok);
                    if (_detailWPFDataTable.Columns.Contains(kolumna))
                        _detailWPFDataTable.Columns.Remove(kolumna);
                    kolumna = NazwaKolumnyPoprzPrognoza(rok);
                    if (_detailWPFDataTable.Columns.Contains(kolumna))
                        _detailWPFDataTable.Columns.Remove(kolumna);
                }
            }
            else
            {
                //zwiększenie liczby lat
                for (int rok = OstRokPrognozyDlugu + 1; rok <= Dokument.OstRokPrognozyDluguWPF; rok++)
                {
                    // New year columns are decimal with default 0.
                    kolumna = NazwaKolumnyPrognoza(rok);
                    cn = new DataColumn(kolumna, typeof(Decimal));
                    cn.DefaultValue = 0;
                    _detailWPFDataTable.Columns.Add(cn);

                    kolumna = NazwaKolumnyPoprzPrognoza(rok);
                    cn = new DataColumn(kolumna, typeof(Decimal));
                    cn.DefaultValue = 0;
                    _detailWPFDataTable.Columns.Add(cn);
                }
            }
            OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;
            // The expenditure limit year of the WPF part is set to the document's limit year here.
            OstRokLimituWydatkowWPF = Dokument.OstRokLimituWydatkowWPF;
            // The in-memory range follows the document, so column lists built after this cover the
            // new columns.
            _OstRokTabeliWPF = Dokument.OstRokPrognozyDluguWPF;
            // ComputedColumns is a fixed string, so it must be reassigned for the recompute to
            // include added years and drop removed ones.
            _detailWPFDataTable.ComputedColumns = KolumnyWPFWartosci;
        }

        /// <summary>
        /// Aligns Limit/PoprzLimit in positions and projects and Wartosc/PoprzWartosc in simulation
        /// rows with the document's limit year. Shrinking removes the columns of later years;
        /// growing adds decimal columns with default 0.
        /// </summary>
        public void DostosujPrzPoZmianieLat()
        {
            string kolumna;
            DataColumn cn;
            if (OstRokLimituWydatkowPrz > Dokument.OstRokLimituWydatkowWPF)
            {
                //zmniejszenie liczby lat
                for (int rok = OstRokLimituWydatkowPrz; rok > Dokument.OstRokLimituWydatkowWPF; rok--)
                {
                    // Every removal is guarded by Contains because the three tables may not carry
                    // the same set of columns.
                    kolumna = NazwaKolumnyLimit(rok);
                    if (_detailPrzDataTable.Columns.Contains(kolumna))
                        _detailPrzDataTable.Columns.Remove(kolumna);
                    if (_pozycjaPrzedsiewziecieTable.Columns.Contains(kolumna))
                        _pozycjaPrzedsiewziecieTable.Columns.Remove(kolumna);

                    kolumna = NazwaKolumnyPoprzLimit(rok);
                    if (_detailPrzDataTable.Columns.Contains(kolumna))
                        _detailPrzDataTable.Columns.Remove(kolumna);
                    if (_pozycjaPrzedsiewziecieTable.Columns.Contains(kolumna))
                        _pozycjaPrzedsiewziecieTable.Columns.Remove(kolumna);

                    kolumna = NazwaKolumnyWartosc(rok);
                    if (_pozycjaSymulacjiTable.Columns.Contains(kolumna))
                        _pozycjaSymulacjiTable.Columns.Remove(kolumna);

                    kolumna = NazwaKolumnyPoprzWartosc(rok);
                    if (_pozycjaSymulacjiTable.Columns.Contains(kolumna))
                        _pozycjaSymulacjiTable.Columns.Remove(kolumna);
                }
            }
            else
            {
                //zwiększenie liczby lat
                for (int rok = OstRokLimituWydatkowPrz + 1; rok <= Dokument.OstRokLimituWydatkowWPF; rok++)
                {
                    kolumna = NazwaKolumnyLimit(rok);
                    cn = new DataColumn(kolumna, typeof(Decimal));
                    cn.DefaultValue = 0;
                    _detailPrzDataTable.Columns.Add(cn);

                    kolumna = NazwaKolumnyPoprzLimit(rok);
                    cn = new DataColumn(kolumna, typeof(Decimal));
                    cn.DefaultValue = 0;
                    _detailPrzDataTable.Columns.Add(cn);

                    // Limit{rok} is used under the same name in the projects table, because
                    // zliczPrzedsiewziecia reads project limits by that name.
                    kolumna = NazwaKolumnyLimit(rok);
                    cn = new DataColumn(kolumna, typeof(Decimal));
                    cn.DefaultValue = 0;
                    _pozycjaPrzedsiewziecieTable.Columns.Add(cn);

                    // The Limit cells of projects that already exist are set to 0 explicitly.
                    for (int i = 0; i < _pozycjaPrzedsiewziecieTable.Rows.Count; i++)
                    {
                        _pozycjaPrzedsiewziecieTable.Rows[i][kolumna] = 0;
                    }
                    kolumna = NazwaKolumnyPoprzLimit(rok);
                    cn = new DataColumn(kolumna, typeof(Decimal));
                    cn.DefaultValue = 0;
                    _pozycjaPrzedsiewziecieTable.Columns.Add(cn);


                    kolumna = NazwaKolumnyWartosc(rok);
                    cn = new DataColumn(kolumna, typeof(Decimal));
                    cn.DefaultValue = 0;
                    _pozycjaSymulacjiTable.Columns.Add(cn);
                    // The Wartosc cells of simulation rows that already exist are set to 0
                    // explicitly in the same way.
                    for (int i = 0; i < _pozycjaSymulacjiTable.Rows.Count; i++)
                    {
                        _pozycjaSymulacjiTable.Rows[i][kolumna] = 0;
                    }

                    kolumna = NazwaKolumnyPoprzWartosc(rok);
                    cn = new DataColumn(kolumna, typeof(Decimal));
                    cn.DefaultValue = 0;
                    _pozycjaSymulacjiTable.Columns.Add(cn);
                }
            }
            OstRokLimituWydatkowPrz = Dokument.OstRokLimituWydatkowWPF;
            // Range and ComputedColumns are updated last, after every table has its new columns.
            _OstRokTabeliPrz = Dokument.OstRokLimituWydatkowWPF;
            _detailPrzDataTable.ComputedColumns = KolumnyPrzWartosci;
        }

        /// <summary>
        /// Scans forecast years downward and returns the year after the latest one with a nonzero
        /// total in rows with symbol '6s'. It never returns less than RokBudzetowy+3. Example:
        /// budget 2024, forecast to 2035, last nonzero in 2029 gives 2030; all zero from 2035 down
        /// to 2027 gives 2027.
        /// </summary>
        public int PodajOstatniNiezerowyRokPrognozy()
        {
            int ostRokWydatkow = Dokument.RokBudzetowy + 3;
            for (int r = OstRokPrognozyDlugu; r >= ostRokWydatkow; r--)
            {
                string kolumna = NazwaKolumnyPrognoza(r);
                if (System.Convert.ToDouble(_detailWPFDataTable.Compute("Sum(" + kolumna + ")", NameFactory.uch_WPFPozycjaWzorca.Symbol + "='6s'")) != 0)
                {
                    return r + 1;
                }
            }
            return ostRokWydatkow;
        }

        /// <summary>
        /// Like the forecast scan, but it returns the year itself and sums only non-computed rows
        /// (Wyliczany=0). Only a positive total counts. Example: budget 2024, limits to 2030,
        /// positive sum last in 2028 gives 2028.
        /// </summary>
        public int PodajOstatniNiezerowyRokLimituWydatkow()
        {
            int ostRokWydatkow = Dokument.RokBudzetowy + 3;
            for (int r = OstRokLimituWydatkowPrz; r >= ostRokWydatkow; r--)
            {
                string kolumna = NazwaKolumnyLimit(r);
                if (System.Convert.ToDouble(_detailPrzDataTable.Compute("Sum(" + kolumna + ")", NameFactory.uch_WPFPozycjaWzorca.Wyliczany + "=0")) > 0)
                {
                    return r;
                }
            }
            return ostRokWydatkow;
        }

        /// <summary>
        /// Lets every row be deleted. The message flag is not used.
        /// </summary>
        public bool CzyMoznaUsunac(DataRow dr, bool WyswietlicKomunikat)
        {
            return true;
        }

        /// <summary>
        /// Has to run after every PobierzPozycjeWPF, because that method builds a new table without
        /// the AfterRecompute hook or these settings. The precision of 4 is also the fallback used
        /// in AfterRecompute.
        /// </summary>
        private void inicjujWPF()
        {
            _detailWPFDataTable.AfterRecompute += new EventHandler(_detailDataTable_AfterRecompute);
            _detailWPFDataTable.AutoVerify = true;
            _detailWPFDataTable.RecomputeAllOnColumnChanged = true;
            _detailWPFDataTable.DefaultPrecision = 4;
        }

        /// <summary>
        /// Only one mode can match, so the filter holds at most one condition. WSZYSTKIE and any
        /// unknown code leave it empty, which shows all rows.
        /// </summary>
        private void ustalFiltrowanie()
        {
            System.Text.StringBuilder warunek = new StringBuilder();

            if (_trybWidokuPozycjiWPF == TrybyWidokuPozycjiWPF.ISTOTNE)
            {
                // dodaj warunek
                if (warunek.Length > 0) warunek.Append(" AND ");
                warunek.Append(NameFactory.uch_WPFPozycjaWzorca.Wymagane + "=true");
            }
            if (_trybWidokuPozycjiWPF == TrybyWidokuPozycjiWPF.GLOWNE_WSKAZNIKI)
            {
                // dodaj warunek
                if (warunek.Length > 0) warunek.Append(" AND ");
                warunek.Append(NameFactory.uch_WPFPozycjaWzorca.Grupa + " in ('1') ");
            }
            if (_trybWidokuPozycjiWPF == TrybyWidokuPozycjiWPF.DO_RECZNEGO_UZUPELNIENIA)
            {
                // dodaj warunek
                if (warunek.Length > 0) warunek.Append(" AND ");
                warunek.Append(NameFactory.uch_WPFPozycjaWzorca.MozliwaEdycja + "=true");
            }
            // Applies only to DefaultView. Other DataViews over the same table keep their own
            // filters.
            _detailWPFDataTable.DefaultView.RowFilter = warunek.ToString();
        }
        #endregion

        /// <summary>
        /// Type Guid is looked up in the planning-attachments dictionary as of StanSlownikaNaDzien.
        /// </summary>
        protected override void UstawTyp()
        {
            this.Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "SymulacjaWPF");
        }


        /// <summary>
        /// Returns the first template row's symbol for the document, or an empty string when the
        /// query returns no rows.
        /// </summary>
        public static string PodajTag(Guid ID)
        {
            DataTable tableTag = new DBWPF().PodajOpisWzorcaWgDok(ID);
            if (tableTag.Rows.Count == 0)
                return String.Empty;
            return tableTag.Rows[0][NameFactory.uch_Rozporzadzenie.Symbol].ToString();
        }

        /// <summary>
        /// Rejects the header rows, the WPF table, and the whole projects DataSet. The last covers
        /// positions, projects, simulation rows and any difference tables.
        /// </summary>
        public override void OdrzucZmiany()
        {
            _sourceDataTable.RejectChanges();
            _detailWPFDataTable.RejectChanges();
            _detailPrzDataTable.DataSet.RejectChanges();
        }

        #region ISaveData Members

        /// <summary>
        /// Only marks the attachment. The stored data is cleared by the next ZapiszDoBazy and
        /// ZapiszDoBazyPrz.
        /// </summary>
        public override void KasujDane()
        {
            DoUsuniecia = true;
        }

        #endregion

        /// <summary>
        /// Prepares the WPF part for the form. It reloads when ranges differ, refreshes values from
        /// the previous document for amending documents, fills the placeholder in descriptions, and
        /// sets section visibility. With cicho true, the information messages are suppressed.
        /// </summary>
        public void InicjujWPFDlaFormatki(bool cicho = false)
        {
            // Opening the form cancels a pending deletion.
            if (DoUsuniecia)
                DoUsuniecia = false;
            if (!SpojnyZakresLatWPF)
            {
                // The reload rebuilds the columns for the document's range, then the recompute
                // fills computed rows in the new table.
                PobierzPozycjePonownieWPF();
                PrzeliczWPF();
                if (!cicho)
                    onDomainDialog("Zawartość załącznika w części 'WPF' została dostosowana do aktualnego zakresu lat", DomainDialog.MessageType.information);
            }
            // Previous-document values apply only to amending documents.
            if (Dokument.CzyDokumentZmieniajacy)
            {
                bool inicjuj = CzyNowy;
                // The assignment sets inicjuj to !ReadOnly, replacing the CzyNowy value. It stays
                // true only if every WPF row is zero in both current and previous columns, meaning
                // the attachment is seeded from the previous document only when it holds no values
                // yet.
                if (inicjuj = !ReadOnly)
                {
                    foreach (DataRow dr in DetailWPFDataTable.Rows)
                    {
                        if (!Utils.IsRowZeroed(dr, KolumnyWPFWartosci) || !Utils.IsRowZeroed(dr, KolumnyWPFPoprzWartosci))
                        {
                            inicjuj = false; break;
                        }
                    }
                }
                // Loads the previous document before OdswiezWartosciPoprzednie reads its WPF part.
                Dokument.ZaladujPoprzedniDokument(false);
                // Events are suspended so that each copied cell does not trigger a recompute. They
                // are resumed right after.
                _detailWPFDataTable.SuspendEvents();
                if (OdswiezWartosciPoprzednie(ReadOnly, inicjuj) && !cicho)
                {
                    if (inicjuj)
                        onDomainDialog("Załącznik został zainicjowany wartościami poprzedniego dokumentu", DomainDialog.MessageType.information);
                    else if (!ReadOnly)
                        onDomainDialog("Odświeżono wartości pochodzące z poprzednich dokumentów", DomainDialog.MessageType.information);
                }
                _detailWPFDataTable.ResumeEvents();
                // A seeded attachment is recomputed once, so formula rows reflect the copied
                // values.
                if (inicjuj)
                {
                    PrzeliczWPF();
                }
            }
            //obsługa klucza podstawy prawnej procedury naprawczej
            DataView wzorce = new DataView(new DBWPFWzorzec().PodajPozycjeWzorca(WzorzecWPF_ID));
            // The template is sorted by position ID so Find can match each WPF row. Find returns
            // -1 for an ID missing from the template, and indexing with -1 throws, so every row's
            // template ID must be present.
            wzorce.Sort = NameFactory.uch_WPFPozycjaWzorca.ID;
            _detailWPFDataTable.SuspendEvents();
            foreach (DataRow dr in _detailWPFDataTable.Rows)
            {
                int rowIndex = wzorce.Find(dr[NameFactory.uch_WPFPozycjaWzorca.ID]);
                string wyszczegolnienie=  wzorce[rowIndex][NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie].ToString();
                if (wyszczegolnienie.Contains(ParametrWyszczegolnienia.par16_1))
                {
                    // DBNull.ToString() returns an empty string, so a DBNull legal basis skips the
                    // replacement.
                    if (Dokument.PodstawaPrawnaProcNaprawczejWPF != null && Dokument.PodstawaPrawnaProcNaprawczejWPF.ToString() != String.Empty)
                    {
                        // The value is parsed from its string form as a Guid. The item is read
                        // through SlownikHelper.Instance, not the instance for
                        // StanSlownikaNaDzien.
                        PozycjaSlownika pozycjaSlownika = SlownikHelper.Instance.PodajPozycjeSlownika(new Guid(Dokument.PodstawaPrawnaProcNaprawczejWPF.ToString()));
                        dr[NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie] = wyszczegolnienie.Replace(ParametrWyszczegolnienia.par16_1, pozycjaSlownika.LiczbaMnoga);
                    }
                }
            }
            _detailWPFDataTable.ResumeEvents();

            //Uzależnienie widoczności sekcji EOP od dokumentu wpływajacego na WPF
            
            if (Dokument.WydrukZalacznikowWpfStan("WPF"))
            {
                // Visibility follows the inverse of the print setting WPFUkryjEOP, and only when
                // the document reports the "WPF" print state.
                this.PokazSekcjeEmisjiObligacjiPrzychodowych = !Dokument.UstawieniaWydruku.WPFUkryjEOP;                
            }

        }

        /// <summary>
        /// Does for the projects part what InicjujWPFDlaFormatki does for WPF. It also detaches the
        /// positions RowChanged handler and the project handlers while previous values are
        /// refreshed.
        /// </summary>
        public void InicjujPrzDlaFormatki(bool cicho = false)
        {
            if (DoUsuniecia)
                DoUsuniecia = false;
            if (!SpojnyZakresLatPrz)
            {
                PobierzPozycjePonowniePrz();
                PrzeliczPrz();
                if (!cicho)
                    onDomainDialog("Zawartość załącznika w części 'Przedsięwzięcia' została dostosowana do aktualnego zakresu lat", DomainDialog.MessageType.information);
            }
            if (Dokument.CzyDokumentZmieniajacy)
            {
                // A new delegate for the same method and instance compares equal to the one
                // attached earlier, so the -= below removes it.
                DataRowChangeEventHandler zdarzenieZmianyWierszaPrz = new DataRowChangeEventHandler(_detailPrzDataTable_RowChanged);
                bool inicjuj = CzyNowy;
                // Same seeding rule as the WPF part: seed only when every position row is zero in
                // current and previous project columns.
                if (inicjuj = !ReadOnly)
                {
                    foreach (DataRow dr in DetailPrzDataTable.Rows)
                    {
                        if (!Utils.IsRowZeroed(dr, KolumnyPrzWartosci) || !Utils.IsRowZeroed(dr, KolumnyPrzPoprzWartosci))
                        {
                            inicjuj = false; break;
                        }
                    }
                }
                Dokument.ZaladujPoprzedniDokument(false);

                // The positions handler and the project handlers are detached so that refreshed
                // values do not run the per-row totals and difference updates.
                _detailPrzDataTable.RowChanged -= zdarzenieZmianyWierszaPrz;
                _detailPrzDataTable.SuspendEvents();
                ObslugaZdarzenPrzDataTable(false);
                if (OdswiezWartosciPoprzednie(ReadOnly, inicjuj) && !cicho)
                {
                    if (inicjuj)
                        onDomainDialog("Załącznik został zainicjowany wartościami poprzedniego dokumentu", DomainDialog.MessageType.information);
                    else if (!ReadOnly)
                        onDomainDialog("Odświeżono wartości pochodzące z poprzednich dokumentów", DomainDialog.MessageType.information);
                }

                ObslugaZdarzenPrzDataTable(true);
                _detailPrzDataTable.ResumeEvents();
                // Attaches the positions RowChanged handler. From here on, edits of position rows
                // zero null values.
                _detailPrzDataTable.RowChanged += zdarzenieZmianyWierszaPrz;
                if (inicjuj)
                {
                    PrzeliczPrz();
                }
            }
        }

        /// <summary>
        /// Builds a new WPF table. For a new attachment it binds the plan and picks the template
        /// valid on the entry date. It then fills rows and year columns from the database, fixes
        /// the loaded state as the baseline, and marks template positions without a stored row as
        /// new.
        /// </summary>
        public void PobierzPozycjeWPF()
        {
            _detailWPFDataTable = new ComputableDataTable();
            DataColumn cn;

            // Local DataSet that becomes the table's owner at the end. It is reached later only
            // through DetailWPFDataTable.DataSet.
            DataSet dataSet = new DataSet();
            // Załadowanie tabeli detail
            _detailWPFDataTable.AutoCompute = false;
            if (IsNew)
            {
                PlanWPF_ID = Dokument.ID;

                // A missing entry date stops the load before the template query, which needs that
                // date.
                if (Dokument.DataWejscia == null)
                {
                    throw new NotImplementedException("Data Wejścia w życie dokumentu jest pusta.");
                }

                DataTable tabelaWzorcow = new DBWPFWzorzec().PodajWzorceNaDzien("SymulacjaWPF", Dokument.RokBudzetowy,
                    (DateTime)Dokument.DataWejscia, Dokument.RozporzadzenieID);
                object wzorzecWpf_ID = null;
                // Exactly one matching template is accepted. Zero or several leave wzorzecWpf_ID
                // null, which throws below.
                if (tabelaWzorcow.Rows.Count == 1)
                {
                    wzorzecWpf_ID = tabelaWzorcow.Rows[0][NameFactory.uch_WPFWzorzec.ID];
                }
                if (wzorzecWpf_ID == null)
                {
                    throw new NotImplementedException("Brak aktualnego wzorca WPF");
                }
                WzorzecWPF_ID = (Guid)wzorzecWpf_ID;
                OstRokLimituWydatkowWPF = Dokument.OstRokLimituWydatkowWPF;
                OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;
            }
            OdswiezOpisWzorca();
            // The column range follows the stored year, not the document. InicjujWPFDlaFormatki
            // reconciles the two afterwards.
            _OstRokTabeliWPF = OstRokPrognozyDlugu;
            _detailWPFDataTable.ComputedColumns = KolumnyWPFWartosci;
            _detailWPFDataTable.FormulaColumn = NameFactory.uch_WPFPozycjaWzorca.Formula;
            _detailWPFDataTable.VariableColumn = NameFactory.uch_WPFPozycjaWzorca.Symbol;

            // Events are suspended while rows and columns are filled so no handler or recompute
            // runs halfway through.
            _detailWPFDataTable.SuspendEvents();
            //przygotowanie tabeli
            ((DBWPF)dbWrapper).PodajTabelePozycjiDlaWPF(ID, WzorzecWPF_ID, _detailWPFDataTable);

            // One Prognoza and one PoprzPrognoza decimal column per year, from the budget year to
            // the stored last forecast year.
            for (int rok = Dokument.RokBudzetowy; rok <= OstRokPrognozyDlugu; rok++)
            {
                cn = new DataColumn(NazwaKolumnyPrognoza(rok), typeof(decimal));
                cn.DefaultValue = 0;
                _detailWPFDataTable.Columns.Add(cn);
                cn = new DataColumn(NazwaKolumnyPoprzPrognoza(rok), typeof(decimal));
                cn.DefaultValue = 0;
                _detailWPFDataTable.Columns.Add(cn);
            }
            // Stored per-year values are selected per position by its ID. Years after
            // OstRokPrognozyDlugu have no column and are skipped.
            DataView lataDane = new DBWPFPozycjaRok().PodajTabeleLatDlaWPF(ID).DefaultView;
            foreach (DataRow dr in _detailWPFDataTable.Rows)
            {
                lataDane.RowFilter = NameFactory.uch_WPFPozycjaRok.wpfp_ID + "='" + dr[NameFactory.uch_WPFPozycja.ID].ToString() + "'";
                foreach (DataRowView row in lataDane)
                {
                    int rok = Convert.ToInt16(row[NameFactory.uch_WPFPozycjaRok.Rok]);
                    if (rok <= OstRokPrognozyDlugu)
                    {
                        dr[NazwaKolumnyPrognoza(rok)] = row[NameFactory.uch_WPFPozycjaRok.Prognoza];
                        dr[NazwaKolumnyPoprzPrognoza(rok)] = row[NameFactory.uch_WPFPozycjaRok.PoprzPrognoza];
                    }
                }
            }
            // Accepting here makes the loaded values the baseline, so IsDirty and RejectChanges
            // start from the database state.
            _detailWPFDataTable.AcceptChanges();


            // Added after AcceptChanges, so the flag itself does not count as a change.
            cn = new DataColumn(_NAZWAKOLUMNYNOWY, typeof(bool));
            cn.DefaultValue = false;
            _detailWPFDataTable.Columns.Add(cn);

            // Rows whose position ID is null or empty are template positions with nothing stored
            // yet. Each gets a new ID, links to this attachment and its template position, and
            // zero values. AcceptChanges keeps it Unchanged until the save turns it into Added
            // through _nowy_.
            foreach (DataRow dr in _detailWPFDataTable.Select("isnull(" + NameFactory.uch_WPFPozycja.ID + ",'')=''"))
            {
                dr[_NAZWAKOLUMNYNOWY] = true;
                dr[NameFactory.uch_WPFPozycja.ID] = Guid.NewGuid();
                dr[NameFactory.uch_WPFPozycja.wpf_ID] = ID;
                dr[NameFactory.uch_WPFPozycja.wpfpw_ID] = dr[NameFactory.uch_WPFPozycjaWzorca.ID];
                dr[NameFactory.uch_WPFPozycja.Wykonanie03] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie02] = 0;
                dr[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
                dr[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie03] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie02] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzPlan3Kwartal01] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzPrzewidywaneWykonanie01] = 0;
                dr.AcceptChanges();
            }

            _detailWPFDataTable.ResumeEvents();
            // The computable-table roles are assigned by column name only after events resume.
            // They tell the table which rows are computed, verified, read-only or required.
            _detailWPFDataTable.IsRowComputedColumnName = NameFactory.uch_WPFPozycjaWzorca.Wyliczany;
            _detailWPFDataTable.IsVerifiedColumnName = NameFactory.uch_WPFPozycjaWzorca.Weryfikowany;
            _detailWPFDataTable.RowSpecialReadOnlyColumnName = NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt;
            _detailWPFDataTable.RowSpecialRequireColumnName = NameFactory.uch_WPFPozycjaWzorca.Wymagane;
            dataSet.Tables.Add(_detailWPFDataTable);
        }

        /// <summary>
        /// Builds the three projects tables: positions, projects and simulation rows. Each gets
        /// per-year columns filled from its own per-year query and is accepted as the baseline. The
        /// tables are then placed in one DataSet with relations between them.
        /// </summary>
        public void PobierzPozycjePrz()
        {
            _detailPrzDataTable = new ComputableDataTable();
            _pozycjaPrzedsiewziecieTable = new DataTable();
            _pozycjaSymulacjiTable = new DataTable();
            DataColumn cn;

            string kol;
            int rok;
            DataSet dataSet = new DataSet();
            // Załadowanie tabeli detail
            _detailPrzDataTable.AutoCompute = AutoPrzeliczanie;

            if (IsNew)
            {
                // New attachment: bind the plan on the projects header and choose its template.
                // The same single-template rule applies as in the WPF part.
                PlanPrz_ID = Dokument.ID;

                if (Dokument.DataWejscia == null)
                {
                    throw new NotImplementedException("Data Wejścia w życie dokumentu jest pusta.");
                }

                DataTable tabelaWzorcow = new DBWPFWzorzec().PodajWzorceNaDzien("SymulacjaWPFPrzedsiewziecia", Dokument.RokBudzetowy,
                    (DateTime)Dokument.DataWejscia, Dokument.RozporzadzenieID);
                object wzorzecWpf_ID = null;
                if (tabelaWzorcow.Rows.Count == 1)
                {
                    wzorzecWpf_ID = tabelaWzorcow.Rows[0][NameFactory.uch_WPFWzorzec.ID];
                }
                if (wzorzecWpf_ID == null)
                {
                    throw new NotImplementedException("Brak aktualnego wzorca Przedsiewziec WPF");
                }
                WzorzecPrz_ID = (Guid)wzorzecWpf_ID;
                OstRokLimituWydatkowPrz = Dokument.OstRokLimituWydatkowWPF;
            }
            // The projects column range follows the stored limit year until InicjujPrzDlaFormatki
            // reconciles it with the document.
            _OstRokTabeliPrz = OstRokLimituWydatkowPrz;
            _detailPrzDataTable.ComputedColumns = KolumnyPrzWartosci;
            _detailPrzDataTable.FormulaColumn = NameFactory.uch_WPFPozycjaWzorca.Formula;
            _detailPrzDataTable.VariableColumn = NameFactory.uch_WPFPozycjaWzorca.Symbol;


            _detailPrzDataTable.SuspendEvents();
            //przygotowanie tabeli
            ((DBWPFPrzedsiewziecia)_wpfPrzedsiewziecia.dbWrapper).PodajTabelePozycjiDlaWPFPrzedsiewziecia(ID, WzorzecPrz_ID, _detailPrzDataTable);
            // Outlays and limit default to 0 for rows added later.
            _detailPrzDataTable.Columns[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady].DefaultValue = 0;
            _detailPrzDataTable.Columns[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit].DefaultValue = 0;

            // Change and hide-zero flags are added before the year columns, so they sit outside
            // the value column lists.
            cn = new DataColumn(NazwaKolumnyZmieniony, typeof(bool));
            cn.DefaultValue = false;
            _detailPrzDataTable.Columns.Add(cn);
            cn = new DataColumn(NazwaKolumnyUkryjZerowe, typeof(bool));
            cn.DefaultValue = false;
            _detailPrzDataTable.Columns.Add(cn);

            // One Limit and one PoprzLimit decimal column per year, from the budget year to the
            // stored limit year.
            for (rok = Dokument.RokBudzetowy; rok <= OstRokLimituWydatkowPrz; rok++)
            {
                kol = NazwaKolumnyLimit(rok);
                cn = new DataColumn(kol, typeof(decimal));
                cn.DefaultValue = 0;
                _detailPrzDataTable.Columns.Add(cn);

                kol = NazwaKolumnyPoprzLimit(rok);
                cn = new DataColumn(kol, typeof(decimal));
                cn.DefaultValue = 0;
                _detailPrzDataTable.Columns.Add(cn);
            }
            DataView lataDane = new DBWPFPrzedsiewzieciaPozycjaRok().PodajTabeleLatDlaWPFPrzedsiewziecia(ID).DefaultView;
            foreach (DataRow dr in _detailPrzDataTable.Rows)
            {
                // Per-year limits are matched to a position by its ID. Years after the stored
                // limit year are ignored.
                lataDane.RowFilter = NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.wppp_ID + "='" + dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID].ToString() + "'";
                foreach (DataRowView row in lataDane)
                {
                    rok = Convert.ToInt16(row[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.Rok]);
                    if (rok <= OstRokLimituWydatkowPrz)
                    {
                        dr[NazwaKolumnyLimit(rok)] = row[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.LimitWydatkow];
                        dr[NazwaKolumnyPoprzLimit(rok)] = row[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.PoprzLimitWydatkow];
                    }
                }
            }
            _detailPrzDataTable.AcceptChanges();



            cn = new DataColumn(_NAZWAKOLUMNYNOWY, typeof(bool));
            cn.DefaultValue = false;
            _detailPrzDataTable.Columns.Add(cn);
            // Same new-row handling as in PobierzPozycjeWPF, with zero outlays and limits in both
            // current and previous columns.
            foreach (DataRow dr in _detailPrzDataTable.Select("isnull(" + NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID + ",'')=''"))
            {
                dr[_NAZWAKOLUMNYNOWY] = true;
                dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID] = Guid.NewGuid();
                dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.wpp_ID] = ID;
                dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.wpfpw_ID] = dr[NameFactory.uch_WPFPozycjaWzorca.ID];
                dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit] = 0;
                dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady] = 0;
                dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.PoprzLimit] = 0;
                dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.PoprzNaklady] = 0;
                dr.AcceptChanges();
            }

            _detailPrzDataTable.ResumeEvents();
            _detailPrzDataTable.IsRowComputedColumnName = NameFactory.uch_WPFPozycjaWzorca.Wyliczany;
            _detailPrzDataTable.IsVerifiedColumnName = NameFactory.uch_WPFPozycjaWzorca.Weryfikowany;
            _detailPrzDataTable.RowSpecialReadOnlyColumnName = NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt;
            _detailPrzDataTable.RowSpecialRequireColumnName = NameFactory.uch_WPFPozycjaWzorca.Wymagane;
            // Projects are loaded into their own table after positions, so the relation can be
            // added once both are filled.
            new DBWPFPrzedsiewziecieWPF().PodajTabelePozycjiDlaWPFPrzedsiewziecia(ID, _pozycjaPrzedsiewziecieTable);
            _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzNaklady].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzLimitZobowiazan].DefaultValue = 0;

            cn = new DataColumn(NazwaKolumnyZmieniony, typeof(bool));
            cn.DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns.Add(cn);
            cn = new DataColumn(NazwaKolumnyUkryjZerowe, typeof(bool));
            cn.DefaultValue = false;
            _pozycjaPrzedsiewziecieTable.Columns.Add(cn);

            // Existing projects get 0 in each new Limit column before the stored per-year limits
            // overwrite the years that exist.
            for (rok = Dokument.RokBudzetowy; rok <= OstRokLimituWydatkowPrz; rok++)
            {
                kol = NazwaKolumnyLimit(rok);
                cn = new DataColumn(kol, typeof(decimal));
                cn.DefaultValue = 0;
                _pozycjaPrzedsiewziecieTable.Columns.Add(cn);

                for (int i = 0; i < _pozycjaPrzedsiewziecieTable.Rows.Count; i++)
                {
                    _pozycjaPrzedsiewziecieTable.Rows[i][kol] = 0;
                }


                kol = NazwaKolumnyPoprzLimit(rok);
                cn = new DataColumn(kol, typeof(decimal));
                cn.DefaultValue = 0;
                _pozycjaPrzedsiewziecieTable.Columns.Add(cn);
            }

            // Per-year limits of each project are selected by the project's ID.
            lataDane = new DBWPFPrzedsiewziecieWPFRok().PodajTabeleLatDlaWPFPrzedsiewziecia(ID).DefaultView;
            foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Rows)
            {
                lataDane.RowFilter = NameFactory.uch_WPFPrzedsiewziecieWPFRok.wpppw_ID + "='" + dr[NameFactory.uch_WPFPrzedsiewziecieWPF.ID].ToString() + "'";
                foreach (DataRowView row in lataDane)
                {
                    rok = Convert.ToInt16(row[NameFactory.uch_WPFPrzedsiewziecieWPFRok.Rok]);
                    if (rok <= OstRokLimituWydatkowPrz)
                    {
                        dr[NazwaKolumnyLimit(rok)] = row[NameFactory.uch_WPFPrzedsiewziecieWPFRok.LimitWydatkow];
                        dr[NazwaKolumnyPoprzLimit(rok)] = row[NameFactory.uch_WPFPrzedsiewziecieWPFRok.PoprzLimitWydatkow];
                    }
                }
            }
            _pozycjaPrzedsiewziecieTable.AcceptChanges();

            // Simulation rows are loaded last, with a Wartosc and PoprzWartosc pair per year up to
            // the same limit year.
            new DBWPFPozycjaSymulacji().PodajTabelePozycjiDlaWPFPrzedsiewziecia2(ID, _pozycjaSymulacjiTable);

            cn = new DataColumn(NazwaKolumnyZmieniony, typeof(bool));
            cn.DefaultValue = 0;
            _pozycjaSymulacjiTable.Columns.Add(cn);
            cn = new DataColumn(NazwaKolumnyUkryjZerowe, typeof(bool));
            cn.DefaultValue = false;
            _pozycjaSymulacjiTable.Columns.Add(cn);


            for (rok = Dokument.RokBudzetowy; rok <= OstRokLimituWydatkowPrz; rok++)
            {
                kol = NazwaKolumnyWartosc(rok);
                cn = new DataColumn(kol, typeof(decimal));
                cn.DefaultValue = 0;
                _pozycjaSymulacjiTable.Columns.Add(cn);
                for (int i = 0; i < _pozycjaSymulacjiTable.Rows.Count; i++)
                {
                    _pozycjaSymulacjiTable.Rows[i][kol] = 0;
                }

                kol = NazwaKolumnyPoprzWartosc(rok);
                cn = new DataColumn(kol, typeof(decimal));
                cn.DefaultValue = 0;
                _pozycjaSymulacjiTable.Columns.Add(cn);
            }

            lataDane = new DBWPFPozycjaSymulacjiRok().PodajTabeleLatDlaWPFPrzedsiewziecia(ID).DefaultView;
            foreach (DataRow dr in _pozycjaSymulacjiTable.Rows)
            {
                lataDane.RowFilter = NameFactory.uch_WPFPozycjaSymulacjiRok.wpps_ID + "='" + dr[NameFactory.uch_WPFPozycjaSymulacji.ID].ToString() + "'";
                foreach (DataRowView row in lataDane)
                {
                    rok = Convert.ToInt16(row[NameFactory.uch_WPFPozycjaSymulacjiRok.Rok]);
                    if (rok <= OstRokLimituWydatkowPrz)
                    {
                        dr[NazwaKolumnyWartosc(rok)] = row[NameFactory.uch_WPFPozycjaSymulacjiRok.Wartosc];
                        dr[NazwaKolumnyPoprzWartosc(rok)] = row[NameFactory.uch_WPFPozycjaSymulacjiRok.PoprzWartosc];
                    }
                }
            }
            _pozycjaSymulacjiTable.AcceptChanges();


            // All three tables must share one DataSet for the relations. Relations.Add creates a
            // unique constraint on the parent ID and a foreign key on the child column by default,
            // so each loaded project must reference an existing position and each simulation row
            // an existing project.
            dataSet.Tables.Add(_detailPrzDataTable);
            dataSet.Tables.Add(_pozycjaPrzedsiewziecieTable);
            dataSet.Tables.Add(_pozycjaSymulacjiTable);
            dataSet.Relations.Add(NazwaRelacjiDoPrzedsiewziec, _detailPrzDataTable.Columns[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID], _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID]);
            dataSet.Relations.Add(NazwaRelacjiDoPozycjiSymulacji, _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.ID], _pozycjaSymulacjiTable.Columns[NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID]);
            OdswiezOpisWzorca();
        }

        /// <summary>
        /// Copies the document's tag. AfterRecompute compares that tag with Wzorzec.WPF2014_1.
        /// </summary>
        public void OdswiezOpisWzorca()
        {
            this.Tag = this.Dokument.Tag;
        }

        /// <summary>
        /// The handler is detached from the old table before it is replaced and attached to the new
        /// one afterwards. inicjujWPF runs again because the new table has no AfterRecompute hook.
        /// </summary>
        public void PobierzPozycjePonownieWPF()
        {
            ObslugaZdarzenWPFDataTable(false);
            OstRokLimituWydatkowWPF = Dokument.OstRokLimituWydatkowWPF;
            OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;

            PobierzPozycjeWPF();

            ObslugaZdarzenWPFDataTable(true);
            inicjujWPF();
        }
        /// <summary>
        /// Reloads the projects part. Group views are cleared because they wrap the old table, and
        /// the positions RowChanged and AfterRecompute hooks are attached to the new table. The
        /// stored limit year is set from the document first, so the new columns cover its range.
        /// </summary>
        public void PobierzPozycjePonowniePrz()
        {
            DataRowChangeEventHandler zdarzenieZmianyWierszaPrz = new DataRowChangeEventHandler(_detailPrzDataTable_RowChanged);
            _detailPrzDataTable.RowChanged -= zdarzenieZmianyWierszaPrz;
            OstRokLimituWydatkowPrz = Dokument.OstRokLimituWydatkowWPF;
            _detailDataView1 = null;
            _detailDataView2 = null;
            _detailDataView3 = null;
            _detailDataView4 = null;
            _detailDataView5 = null;
            _detailDataView6 = null;
            ObslugaZdarzenPrzDataTable(false);
            PobierzPozycjePrz();
            ObslugaZdarzenPrzDataTable(true);
            _detailPrzDataTable.RowChanged += zdarzenieZmianyWierszaPrz;
            _detailPrzDataTable.AfterRecompute += new EventHandler(_detailPrzDataTable_AfterRecompute);
            _detailPrzDataTable.AutoVerify = true;
        }
        /// <summary>
        /// Metoda odpowiada za wstawienie wartości z poprzedniego wzorca w przypadku, gdy pozycja jest na obu z nich (wzorce WPF i Symulacja WPF)
        /// </summary>
        /// <param name="tylkoSprawdz">true- tylko sprawdza, czy wartości poprzednie różnią się od wartości poprzedniego dokumentu</param>
        /// <param name="inicjujZalacznik">true- nadpisuje wszystkie komórki, które mają odpowiednika w poprzednim wzorcu</param>
        public bool OdswiezWartosciPoprzednie(bool tylkoSprawdz, bool inicjujZalacznik)
        {
            // Walks the previous document's WPF rows and finds the matching current row, directly
            // by template position ID or through a transition table when the templates differ. It
            // copies each previous current value into this row's previous-value column and zeroes
            // previous values for years the earlier document did not cover. It returns true when
            // anything differed; in check-only mode it returns at the first difference.
            bool wynikOperacji = false;
            DataRowView pozycjaPrzej;
            // View over this attachment's rows, sorted by template position ID, so both lookups
            // below can use Find.
            DataView poprzWzorzecSourceView = new DataView(_detailWPFDataTable);
            poprzWzorzecSourceView.Sort = NameFactory.uch_WPFPozycjaWzorca.ID;
            WPF poprzWzorzec = null;
            // An already loaded previous document is reused. Otherwise the method tries to load
            // one.
            if (Dokument.PoprzedniDokument != null || Dokument.ZaladujPoprzedniDokument(false))
            {
                poprzWzorzec = (WPF)Dokument.PoprzedniDokument.WPF;
            }

            if (poprzWzorzec == null)
            {
                //brak poprzedniego założenia - wyzeruj
                foreach (DataRow dr in DetailWPFDataTable.Rows)
                {
                    // Check-only mode reports true as soon as any row has a nonzero previous
                    // value. It changes nothing.
                    if (tylkoSprawdz)
                    {
                        if (!Utils.IsRowZeroed(dr, KolumnyWPFPoprzWartosci))
                            return true;
                        continue;
                    }
                    // Otherwise previous values are cleared, and the result is true if any row
                    // changed.
                    wynikOperacji |= Utils.MakeRowZeroed(dr, KolumnyWPFPoprzWartosci);
                }
                return wynikOperacji;
            }
            DBWPFPrzejsciaWzorca dbTabelePrzejsc = null;
            DataView tabelaPrzejsc = null;
            string[] kolumnyWPF, kolumnyWPFPoprz;

            // Different templates: a transition table maps old position IDs (wpfpw_ID_1) to new
            // ones (wpfpw_ID_2). It is sorted on the old ID for Find.
            if (poprzWzorzec.WzorzecID != WzorzecWPF_ID) //Przekształcenie ID starego wzorca na ID nowego wzorca
            {
                dbTabelePrzejsc = new DBWPFPrzejsciaWzorca();
                tabelaPrzejsc = new DataView(dbTabelePrzejsc.PodajTabelePrzejsc(poprzWzorzec.WzorzecID, WzorzecWPF_ID));
                tabelaPrzejsc.Sort = "wpfpw_ID_1";
            }
            // Seeding also takes over the previous description and always reports a change.
            if (inicjujZalacznik)
            {
                wynikOperacji = true;
                this.OpisWPF = poprzWzorzec.Opis;
            }
            // Both arrays come from the same year range, so index i names a current column and its
            // previous counterpart.
            kolumnyWPF = KolumnyWPFWartosci.Split(',');
            kolumnyWPFPoprz = KolumnyWPFPoprzWartosci.Split(',');
            foreach (DataRow dr in poprzWzorzec.DetailDataTable.Rows)
            {
                if (dbTabelePrzejsc != null)
                {   // w przypadku rozboru pozycji bierz po jednej z nich
                    // Old positions without a transition entry are skipped.
                    int index = tabelaPrzejsc.Find(dr[NameFactory.uch_WPFPozycjaWzorca.ID]);
                    if (index == -1)
                        continue;
                    DataRowView dRowView = tabelaPrzejsc[index];
                    if (dRowView == null)
                        continue;
                    pozycjaPrzej = (DataRowView)poprzWzorzecSourceView[poprzWzorzecSourceView.Find(dRowView["wpfpw_ID_2"])];
                }
                else
                    pozycjaPrzej = (DataRowView)poprzWzorzecSourceView[poprzWzorzecSourceView.Find(dr[NameFactory.uch_WPFPozycjaWzorca.ID])];
                for (int i = 0; i < kolumnyWPF.Length; i++)
                {
                    // An ArgumentException comes from a column missing in either row. That
                    // happens, for example, when the previous document covers fewer forecast
                    // years. The cell is then left unchanged.
                    try
                    {
                        // Boxed decimals compare by value, so 5 and 5.00 count as equal. DBNull
                        // against 0 counts as a difference.
                        if (!dr[kolumnyWPF[i]].Equals(pozycjaPrzej[kolumnyWPFPoprz[i]]))
                        {
                            if (tylkoSprawdz)
                                return true;
                            wynikOperacji = true;
                            pozycjaPrzej[kolumnyWPFPoprz[i]] = dr[kolumnyWPF[i]];
                        }
                    }
                    catch (ArgumentException)
                    {
                        //Zdarza się, gdy wzorzec przejść jest niepełny
                    }
                }
                //Wyzerowanie późniejszych lat prognozy
                for (int rok = poprzWzorzec.OstRokPrognozyDlugu + 1; rok <= OstRokPrognozyDlugu; rok++)
                {
                    // Example: previous range ending 2030 and current ending 2032 zero
                    // PoprzPrognoza2031 and PoprzPrognoza2032, which have no source in the earlier
                    // document.
                    if (Utils.ConvertObjectToDecimal(pozycjaPrzej[NazwaKolumnyPoprzPrognoza(rok)]) != 0)
                    {
                        if (tylkoSprawdz)
                            return true;
                        wynikOperacji = true;
                        pozycjaPrzej[NazwaKolumnyPoprzPrognoza(rok)] = 0;
                    }
                }
                if (inicjujZalacznik)
                {
                    // Seeding copies between this row's current-value and previous-value column
                    // sets, so the seeded attachment starts from the figures just taken over.
                    Utils.CopyColumns(pozycjaPrzej.Row, KolumnyWPFWartosci, pozycjaPrzej.Row, KolumnyWPFPoprzWartosci);
                }
            }

            return wynikOperacji;
        }

        #region wsparcie różnicy
        /// <summary>
        /// Builds the WPF difference table: the position ID, the type and zero-marker columns, and
        /// one decimal column per current-value column. It fills three rows per position and
        /// relates the table to the positions by ID.
        /// </summary>
        private void utworzWPFTabeleRoznicowe()
        {
            DataColumn cn;

            DataSet wpfDataSet = DetailWPFDataTable.DataSet;

            _pozycjaWPFRoznicowoTable = new DataTable();

            cn = new DataColumn(NameFactory.uch_WPFPozycja.ID, typeof(Guid));
            _pozycjaWPFRoznicowoTable.Columns.Add(cn);

            cn = new DataColumn(NazwaKolumnyTyp, typeof(int));
            _pozycjaWPFRoznicowoTable.Columns.Add(cn);

            cn = new DataColumn(NazwaKolumnyZerowy, typeof(string));
            _pozycjaWPFRoznicowoTable.Columns.Add(cn);

            string[] wartosci = KolumnyWPFWartosci.Split(',');
            foreach (string kolumna in wartosci)
            {
                _pozycjaWPFRoznicowoTable.Columns.Add(new DataColumn(kolumna, typeof(decimal)));
            }

            foreach (DataRow dr in _detailWPFDataTable.Rows)
            {
                aktualizujWPFPozycjeRoznicowo(dr);
            }

            wpfDataSet.Tables.Add(_pozycjaWPFRoznicowoTable);

            wpfDataSet.Relations.Add(NazwaRelacjiDoPozycjaRozn, _detailWPFDataTable.Columns[NameFactory.uch_WPFPozycja.ID], _pozycjaWPFRoznicowoTable.Columns[NameFactory.uch_WPFPozycja.ID]);
        }

        /// <summary>
        /// Drops the relation and empties the difference rows. The table itself stays in the
        /// DataSet.
        /// </summary>
        private void UsunWPFTabeleRoznicowe()
        {
            DataSet wpfDataSet = DetailWPFDataTable.DataSet;
            if (wpfDataSet.Relations.Contains(NazwaRelacjiDoPozycjaRozn))
            {
                wpfDataSet.Relations.Remove(NazwaRelacjiDoPozycjaRozn);
                _pozycjaWPFRoznicowoTable.Clear();
            }
        }

        /// <summary>
        /// Builds one difference table for positions and one for projects, each with its own
        /// relation name and column pair lists.
        /// </summary>
        private void utworzPrzTabeleRoznicowe()
        {
            _pozycjaPrzRoznicowoTable = utworzPrzTabeleRoznicowe(_detailPrzDataTable, NazwaRelacjiDoPozycjaRozn, NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID, KolumnyPrzPoprzWartosci, KolumnyPrzWartosci);
            _przedsiewziecieRoznicowoTable = utworzPrzTabeleRoznicowe(_pozycjaPrzedsiewziecieTable, NazwaRelacjiDoPrzedsiewziecieRozn, NameFactory.uch_WPFPrzedsiewziecieWPF.ID, KolumnyPoprzWartosciPrzedsiewziecie, KolumnyWartosciPrzedsiewziecie);
        }


        /// <summary>
        /// Generic form used for both projects tables. The difference table's value columns are
        /// named after the current columns, and kolPrzed[i] is read for kolPo[i].
        /// </summary>
        private DataTable utworzPrzTabeleRoznicowe(DataTable tabela, string nazwaRelacji, string kolumnaID, string kolumnyPrzed, string kolumnyPo)
        {
            DataColumn cn;

            DataSet przDataSet = DetailPrzDataTable.DataSet;
            string[] kolPrzed = kolumnyPrzed.Split(',');
            string[] kolPo = kolumnyPo.Split(',');

            DataTable table;
            table = new DataTable();

            cn = new DataColumn(kolumnaID, typeof(Guid));
            table.Columns.Add(cn);

            cn = new DataColumn(NazwaKolumnyTyp, typeof(int));
            table.Columns.Add(cn);

            cn = new DataColumn(NazwaKolumnyZerowy, typeof(string));
            table.Columns.Add(cn);

            foreach (string kolumna in kolPo)
            {
                table.Columns.Add(new DataColumn(kolumna, typeof(decimal)));
            }

            // Select() returns an array, so rows are read from a fixed snapshot while the
            // difference table is filled.
            foreach (DataRow dr in tabela.Select())
            {
                aktualizujPrzPozycjeRoznicowo(dr, table, kolumnaID, kolPrzed, kolPo);
            }

            przDataSet.Tables.Add(table);

            // The relation constrains difference rows to IDs present in the source table.
            przDataSet.Relations.Add(nazwaRelacji, tabela.Columns[kolumnaID], table.Columns[kolumnaID]);
            return table;

        }

        /// <summary>
        /// Removes whichever projects difference relations exist and empties their tables.
        /// </summary>
        private void usunPrzTabeleRoznicowe()
        {
            DataSet przDataSet = DetailPrzDataTable.DataSet;
            if (przDataSet.Relations.Contains(NazwaRelacjiDoPozycjaRozn))
            {
                przDataSet.Relations.Remove(NazwaRelacjiDoPozycjaRozn);
                _pozycjaPrzRoznicowoTable.Clear();
            }
            if (przDataSet.Relations.Contains(NazwaRelacjiDoPrzedsiewziecieRozn))
            {
                przDataSet.Relations.Remove(NazwaRelacjiDoPrzedsiewziecieRozn);
                _przedsiewziecieRoznicowoTable.Clear();
            }
        }


        /// <summary>
        /// Picks the difference table and column lists from the table that owns the row. Rows from
        /// any other table throw.
        /// </summary>
        private void aktualizujPrzPozycjeRoznicowo(DataRow dr)
        {
            if (dr.Table == _detailPrzDataTable)
            {
                aktualizujPrzPozycjeRoznicowo(dr, _pozycjaPrzRoznicowoTable, NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID, KolumnyPrzPoprzWartosci.Split(','), KolumnyPrzWartosci.Split(','));
            }
            else if (dr.Table == _pozycjaPrzedsiewziecieTable)
            {
                aktualizujPrzPozycjeRoznicowo(dr, _przedsiewziecieRoznicowoTable, NameFactory.uch_WPFPrzedsiewziecieWPF.ID, KolumnyPoprzWartosciPrzedsiewziecie.Split(','), KolumnyWartosciPrzedsiewziecie.Split(','));
            }
            else
            {
                throw new NotImplementedException("AktualizujPozycjeRoznicowo");
            }
        }

        private void aktualizujPrzPozycjeRoznicowo(DataRow dr, DataTable tblRoznicowo, string kolumnaID, string kolumnyPrzed, string kolumnyPo)
        {
            aktualizujPrzPozycjeRoznicowo(dr, tblRoznicowo, kolumnaID, kolumnyPrzed.Split(','), kolumnyPo.Split(','));
        }

        /// <summary>
        /// Finds or creates the three difference rows for the source ID. Type 1 gets the previous
        /// value, type 2 current minus previous, and type 3 the current value. Example: Limit2025
        /// 150 and PoprzLimit2025 100 give 100, 50 and 150, and set _zmieniony on the source row.
        /// </summary>
        private void aktualizujPrzPozycjeRoznicowo(DataRow dr, DataTable tblRoznicowo, string kolumnaID, string[] kolumnyPrzed, string[] kolumnyPo)
        {
            DataRow row1, row2, row3;
            DataRow[] pozycje;
            if ((pozycje = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=1")).Length != 0)
            {
                row1 = pozycje[0];
            }
            else
            {
                row1 = tblRoznicowo.NewRow();
            }
            if ((pozycje = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=2")).Length != 0)
            {
                row2 = pozycje[0];
            }
            else
            {
                row2 = tblRoznicowo.NewRow();
            }
            if ((pozycje = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=3")).Length != 0)
            {
                row3 = pozycje[0];
            }
            else
            {
                row3 = tblRoznicowo.NewRow();
            }

            // BeginEdit holds RowChanged for the three rows until EndEdit, so a difference handler
            // sees each row once.
            row1.BeginEdit();
            row2.BeginEdit();
            row3.BeginEdit();
            row2[kolumnaID] = row3[kolumnaID] = row1[kolumnaID] = dr[kolumnaID];
            row1[NazwaKolumnyTyp] = 1;
            row2[NazwaKolumnyTyp] = 2;
            row3[NazwaKolumnyTyp] = 3;

            // Written unconditionally, so the source table must have the _zmieniony column.
            dr[NazwaKolumnyZmieniony] = false;

            for (int i = 0; i < kolumnyPo.Length; i++)
            {
                row1[kolumnyPo[i]] = dr[kolumnyPrzed[i]];
                // The casts to decimal need non-null cells. The RowChanged handlers replace DBNull
                // in value columns with 0 before this runs.
                row2[kolumnyPo[i]] = (decimal)dr[kolumnyPo[i]] - (decimal)dr[kolumnyPrzed[i]];
                if (dr.Table.Columns.Contains(NazwaKolumnyZmieniony) && !(bool)dr[NazwaKolumnyZmieniony])
                {
                    // Once one column shows a nonzero change, the flag stays true for the
                    // remaining columns.
                    dr[NazwaKolumnyZmieniony] = (decimal)row2[kolumnyPo[i]] != 0;
                }
                row3[kolumnyPo[i]] = dr[kolumnyPo[i]];
            }
            row1[NazwaKolumnyZerowy] = Utils.IsRowZeroed(row1, kolumnyPo) ? "0" : "";
            row2[NazwaKolumnyZerowy] = Utils.IsRowZeroed(row2, kolumnyPo) ? "0" : "";
            row3[NazwaKolumnyZerowy] = Utils.IsRowZeroed(row3, kolumnyPo) ? "0" : "";
            row1.EndEdit();
            row2.EndEdit();
            row3.EndEdit();
            // Only new, still detached rows are added. Rows found by Select are already in the
            // table.
            if (row1.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(row1);
            }
            if (row2.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(row2);
            }
            if (row3.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(row3);
            }
            // Accepting keeps difference rows Unchanged. The Commit events this raises are ignored
            // by the difference handlers, which react only to Change.
            row1.AcceptChanges();
            row2.AcceptChanges();
            row3.AcceptChanges();
        }

        private void aktualizujWPFPozycjeRoznicowo(DataRow dr, DataTable tblRoznicowo, string kolumnaID, string kolumnyPrzed, string kolumnyPo)
        {
            aktualizujWPFPozycjeRoznicowo(dr, tblRoznicowo, kolumnaID, kolumnyPrzed.Split(','), kolumnyPo.Split(','));
        }

        /// <summary>
        /// Same algorithm as aktualizujPrzPozycjeRoznicowo, kept for the WPF part with the column
        /// lists passed in.
        /// </summary>
        private void aktualizujWPFPozycjeRoznicowo(DataRow dr, DataTable tblRoznicowo, string kolumnaID, string[] kolumnyPrzed, string[] kolumnyPo)
        {
            DataRow row1, row2, row3;
            DataRow[] pozycje;
            if ((pozycje = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=1")).Length != 0)
            {
                row1 = pozycje[0];
            }
            else
            {
                row1 = tblRoznicowo.NewRow();
            }
            if ((pozycje = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=2")).Length != 0)
            {
                row2 = pozycje[0];
            }
            else
            {
                row2 = tblRoznicowo.NewRow();
            }
            if ((pozycje = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=3")).Length != 0)
            {
                row3 = pozycje[0];
            }
            else
            {
                row3 = tblRoznicowo.NewRow();
            }

            row1.BeginEdit();
            row2.BeginEdit();
            row3.BeginEdit();
            row2[kolumnaID] = row3[kolumnaID] = row1[kolumnaID] = dr[kolumnaID];
            row1[NazwaKolumnyTyp] = 1;
            row2[NazwaKolumnyTyp] = 2;
            row3[NazwaKolumnyTyp] = 3;

            dr[NazwaKolumnyZmieniony] = false;

            for (int i = 0; i < kolumnyPo.Length; i++)
            {
                row1[kolumnyPo[i]] = dr[kolumnyPrzed[i]];
                row2[kolumnyPo[i]] = (decimal)dr[kolumnyPo[i]] - (decimal)dr[kolumnyPrzed[i]];
                if (dr.Table.Columns.Contains(NazwaKolumnyZmieniony) && !(bool)dr[NazwaKolumnyZmieniony])
                {
                    dr[NazwaKolumnyZmieniony] = (decimal)row2[kolumnyPo[i]] != 0;
                }
                row3[kolumnyPo[i]] = dr[kolumnyPo[i]];
            }
            row1[NazwaKolumnyZerowy] = Utils.IsRowZeroed(row1, kolumnyPo) ? "0" : "";
            row2[NazwaKolumnyZerowy] = Utils.IsRowZeroed(row2, kolumnyPo) ? "0" : "";
            row3[NazwaKolumnyZerowy] = Utils.IsRowZeroed(row3, kolumnyPo) ? "0" : "";
            row1.EndEdit();
            row2.EndEdit();
            row3.EndEdit();
            if (row1.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(row1);
            }
            if (row2.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(row2);
            }
            if (row3.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(row3);
            }
            row1.AcceptChanges();
            row2.AcceptChanges();
            row3.AcceptChanges();
        }

        /// <summary>
        /// WPF-specific update that reads its columns from KolumnyWPFWartosci. Rows flagged
        /// Niedostepny get no difference rows, and the cast needs that flag to be non-null.
        /// </summary>
        private void aktualizujWPFPozycjeRoznicowo(DataRow dr)
        {
            if ((bool)dr[NameFactory.uch_WPFPozycjaWzorca.Niedostepny])
                return;
            DataRow row1, row2, row3;
            DataRow[] pozycje;
            string[] wartosci = KolumnyWPFWartosci.Split(',');
            string[] poprzWartosci = KolumnyWPFPoprzWartosci.Split(',');

            // Looks up each type by position ID and type, so repeated calls update the same three
            // rows instead of adding more.
            if ((pozycje = _pozycjaWPFRoznicowoTable.Select(NameFactory.uch_WPFPozycja.ID + "='" + dr[NameFactory.uch_WPFPozycja.ID] + "' and " + NazwaKolumnyTyp + "=1")).Length != 0)
            {
                row1 = pozycje[0];
            }
            else
            {
                row1 = _pozycjaWPFRoznicowoTable.NewRow();
            }
            if ((pozycje = _pozycjaWPFRoznicowoTable.Select(NameFactory.uch_WPFPozycja.ID + "='" + dr[NameFactory.uch_WPFPozycja.ID] + "' and " + NazwaKolumnyTyp + "=2")).Length != 0)
            {
                row2 = pozycje[0];
            }
            else
            {
                row2 = _pozycjaWPFRoznicowoTable.NewRow();
            }
            if ((pozycje = _pozycjaWPFRoznicowoTable.Select(NameFactory.uch_WPFPozycja.ID + "='" + dr[NameFactory.uch_WPFPozycja.ID] + "' and " + NazwaKolumnyTyp + "=3")).Length != 0)
            {
                row3 = pozycje[0];
            }
            else
            {
                row3 = _pozycjaWPFRoznicowoTable.NewRow();
            }

            row1.BeginEdit();
            row2.BeginEdit();
            row3.BeginEdit();
            row2[NameFactory.uch_WPFPozycja.ID] = row3[NameFactory.uch_WPFPozycja.ID] = row1[NameFactory.uch_WPFPozycja.ID] = dr[NameFactory.uch_WPFPozycja.ID];
            row1[NazwaKolumnyTyp] = 1;
            row2[NazwaKolumnyTyp] = 2;
            row3[NazwaKolumnyTyp] = 3;

            for (int i = 0; i < wartosci.Length; i++)
            {
                row1[wartosci[i]] = dr[poprzWartosci[i]];
                row2[wartosci[i]] = (decimal)dr[wartosci[i]] - (decimal)dr[poprzWartosci[i]];
                row3[wartosci[i]] = dr[wartosci[i]];
            }
            row1[NazwaKolumnyZerowy] = Utils.IsRowZeroed(row1, wartosci) ? "0" : "";
            row2[NazwaKolumnyZerowy] = Utils.IsRowZeroed(row2, wartosci) ? "0" : "";
            row3[NazwaKolumnyZerowy] = Utils.IsRowZeroed(row3, wartosci) ? "0" : "";
            row1.EndEdit();
            row2.EndEdit();
            row3.EndEdit();
            if (row1.RowState == DataRowState.Detached)
            {
                _pozycjaWPFRoznicowoTable.Rows.Add(row1);
            }
            // From budget year 2012 on, rows with symbol 21a or 22a get no change row. Before that
            // year, symbol 16 is skipped the same way.
            if (Dokument.RokBudzetowy >= 2012)
            {
                if (row2.RowState == DataRowState.Detached && dr[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString() != "21a" &&
                    dr[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString() != "22a")
                {
                    _pozycjaWPFRoznicowoTable.Rows.Add(row2);
                }
            }
            else
                if (row2.RowState == DataRowState.Detached && dr[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString() != "16")
                {
                    _pozycjaWPFRoznicowoTable.Rows.Add(row2);
                }
            if (row3.RowState == DataRowState.Detached)
            {
                _pozycjaWPFRoznicowoTable.Rows.Add(row3);
            }
            row1.AcceptChanges();
            // The change row may stay detached when it was skipped, so it is accepted only when it
            // was added.
            if (row2.RowState != DataRowState.Detached)
            {
                row2.AcceptChanges();
            }
            row3.AcceptChanges();
        }

        #endregion

        #region Podliczanie WPF

        /// <summary>
        /// The row handler is detached during Recompute so that its writes do not trigger another
        /// recompute.
        /// </summary>
        public void PrzeliczWPF()
        {
            ObslugaZdarzenWPFDataTable(false);
            _detailWPFDataTable.Recompute();
            ObslugaZdarzenWPFDataTable(true);
        }

        /// <summary>
        /// Order matters: projects are first summed into positions and recomputed. The positions'
        /// yearly limits then feed WPF rows, and the own-contribution sums come last.
        /// </summary>
        public void PrzeliczPrz()
        {
            zliczPrzedsiewziecia(true);
            uwzglednijLimityPrzWWpf();
            uwzglednijUdzialWlasny();
        }

        /// <summary>
        /// Skips checking when the document is saved without verification. Otherwise it runs the
        /// base checks, marks missing unit, start and end years on projects added from simulation
        /// and missing template IDs on simulation rows, and shows an error when anything fails.
        /// </summary>
        public override bool WeryfikujDane()
        {

            if (Dokument.ZapisBezWeryfikacji)
                return true;
            bool wynikWalidacji = base.WeryfikujDane();

            List<string> listaWymaganychKolumn = new List<string>(new string[] { NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID, NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd, NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo });
            foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Rows)
            {
                // Errors from an earlier run are cleared first, so fixed rows no longer report
                // them.
                dr.ClearErrors();
                // Deleted rows are skipped before any field is read, because reading a deleted
                // row's current value throws.
                if (dr.RowState != DataRowState.Deleted && ((bool)dr[NAZWA_KOLUMNY_NOWEPRZ]))
                    foreach (string nazwaKolumny in listaWymaganychKolumn)
                    {
                        if (dr[nazwaKolumny] == DBNull.Value)
                        {
                            dr.RowError = "Nie wszystkie kolumny są wypełnione";
                            dr.SetColumnError(nazwaKolumny, "kolumna musi zostać wypełniona");
                        }
                    }
            }
            List<string> listaWymaganychKolumn2 = new List<string>(new string[] { NameFactory.uch_WPFPozycjaSymulacji.wpfpw_ID });
            foreach (DataRow dr in _pozycjaSymulacjiTable.Rows)
            {
                dr.ClearErrors();
                if (dr.RowState != DataRowState.Deleted)
                    foreach (string nazwaKolumny in listaWymaganychKolumn2)
                    {
                        if (dr[nazwaKolumny] == DBNull.Value)
                        {
                            dr.RowError = "Nie wszystkie kolumny są wypełnione";
                            dr.SetColumnError(nazwaKolumny, "kolumna musi zostać wypełniona");
                        }
                    }
            }
            // HasErrors on the projects DataSet covers every table in it, so simulation-row errors
            // also block the save.
            bool wynikRAW = wynikWalidacji && !(_pozycjaPrzedsiewziecieTable.DataSet.HasErrors);
            if (!wynikRAW)
                onDomainDialog("Załacznika Symulacje WPF nie można zapisać. Wykryto błędy.", DomainDialog.MessageType.error);
            return wynikRAW;
        }

        #endregion
        /// <summary>
        /// Saves through the base implementation only, without the projects part.
        /// </summary>
        public bool ZapiszDaneBase()
        {
            return base.ZapiszDane();
        }

        #region ISaveData Members
        /// <summary>
        /// Saves in order: this attachment via base.ZapiszDane, the projects header, then the
        /// projects tables. It stops at the first false. The finally block resumes events on both
        /// tables on every exit, including early returns.
        /// </summary>
        public override bool ZapiszDane()
        {
            try
            {
                _detailWPFDataTable.SuspendEvents();
                bool wynik = true;
                DBWPF dbWpf = new DBWPF();
                // A header row marked Modified whose record is not in the database is reset and
                // marked Added, so the save inserts it instead of updating a missing record.
                if (this.Row.RowState == DataRowState.Modified && !dbWpf.CzyZalacznikIstnieje(this.ID))
                {
                    this.Row.AcceptChanges();
                    this.Row.SetAdded();
                }
                wynik = base.ZapiszDane();
                if (!wynik)
                {
                    return false;
                }
                _detailPrzDataTable.SuspendEvents();
                DBWPFPrzedsiewziecia dbWpfpp = new DBWPFPrzedsiewziecia();
                if (this._wpfPrzedsiewziecia.Row.RowState == DataRowState.Modified && !dbWpfpp.CzyZalacznikIstnieje(this.ID))
                {
                    this._wpfPrzedsiewziecia.Row.AcceptChanges();
                    this._wpfPrzedsiewziecia.Row.SetAdded();
                }
                wynik = this._wpfPrzedsiewziecia.ZapiszDane();
                if (!wynik)
                {
                    return false;
                }
                wynik = this.ZapiszDoBazyPrz();
                if (!wynik)
                {
                    return false;
                }
                return wynik;
            }
            finally
            {
                _detailWPFDataTable.ResumeEvents();
                _detailPrzDataTable.ResumeEvents();
            }

        }
        #endregion

        /// <summary>
        /// Inside one transaction: turns rows marked new into Added, then either clears the
        /// attachment or rewrites its years. The yearly rows are deleted and rebuilt, one per
        /// position and year, up to the document's last forecast year.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            dbWrapper.BeginTransaction();
            try
            {
                DBWPFPozycja dbWpfpw = new DBWPFPozycja();
                DBWPFPozycjaRok dbWpfRok = new DBWPFPozycjaRok();
                
                foreach (DataRow dr in _detailWPFDataTable.Select("_nowy_<>0"))
                {
                    // SetAdded works only on Unchanged rows, so the row is accepted first.
                    // Clearing the flag keeps it from being added again on a later save.
                    dr[_NAZWAKOLUMNYNOWY] = false;
                    dr.AcceptChanges();
                    dr.SetAdded();
                }
                // Deletion path: empty description and zero values, saving header and positions,
                // then removing year rows and the whole attachment.
                if (DoUsuniecia)
                {
                    Row[NameFactory.uch_WPF.Opis] = "";
                    foreach (DataRow dr in _detailWPFDataTable.Rows)
                    {
                        Utils.MakeRowZeroed(dr, KolumnyWPFWartosci);
                    }
                    DoUsuniecia = false;
                    base.ZapiszDoBazy();
                    dbWpfpw.UpdateTable(_detailWPFDataTable);
                    dbWpfRok.UsunLataDlaWPF(ID);
                    new DBWrapper.UchwalyWPF.DBWPF().UsunCalyZalacznik(ID);
                }
                else
                {
                    base.ZapiszDoBazy();
                    dbWpfRok.UsunLataDlaWPF(ID);
                    dbWpfpw.UpdateTable(_detailWPFDataTable);

                    // Example: 40 positions and years 2024 to 2030 give 280 new year rows. Every
                    // Prognoza{rok} up to the document's year must exist in the table, which is
                    // why the form first aligns the ranges.
                    DataTable tabela = dbWpfRok.GetEmptyTable();
                    foreach (DataRow dr in _detailWPFDataTable.Rows)
                    {
                        for (int rok = Dokument.RokBudzetowy; rok <= Dokument.OstRokPrognozyDluguWPF; rok++)
                        {
                            DataRow pozycja = tabela.NewRow();
                            pozycja[NameFactory.uch_WPFPozycjaRok.ID] = Guid.NewGuid();
                            pozycja[NameFactory.uch_WPFPozycjaRok.wpfp_ID] = dr[NameFactory.uch_WPFPozycja.ID];
                            pozycja[NameFactory.uch_WPFPozycjaRok.Rok] = rok;
                            pozycja[NameFactory.uch_WPFPozycjaRok.Prognoza] = dr[NazwaKolumnyPrognoza(rok)];
                            pozycja[NameFactory.uch_WPFPozycjaRok.PoprzPrognoza] = dr[NazwaKolumnyPoprzPrognoza(rok)];
                            tabela.Rows.Add(pozycja);
                        }
                    }
                    dbWpfRok.UpdateTable(tabela);
                }
                dbWrapper.CommitTransaction();
            }
            catch (Exception e)
            {
                dbWrapper.RollbackTransaction(e);                
            }
            return true;
        }

        /// <summary>
        /// Saves the projects part inside the header's transaction. It either deletes everything
        /// under the attachment, or removes and rewrites year rows and simulation rows while
        /// updating positions and projects in place.
        /// </summary>
        protected bool ZapiszDoBazyPrz()
        {
            this._wpfPrzedsiewziecia.dbWrapper.BeginTransaction();
            try
            {
                //Pozycja Przedsiewziecia
                DBWPFPrzedsiewzieciaPozycja dbpprz = new DBWPFPrzedsiewzieciaPozycja();
                DBWPFPrzedsiewzieciaPozycjaRok dbpprzy = new DBWPFPrzedsiewzieciaPozycjaRok();
                //Przedsiewzięcie WPF
                DBWPFPrzedsiewziecieWPF dbpwpf = new DBWPFPrzedsiewziecieWPF();
                DBWPFPrzedsiewziecieWPFRok dbpwpfy = new DBWPFPrzedsiewziecieWPFRok();
                //Pozycja Symulacji
                DBWPFPozycjaSymulacji dbps = new DBWPFPozycjaSymulacji();
                //Pozycja Symulacji roczna
                DBWPFPozycjaSymulacjiRok dbpsy = new DBWPFPozycjaSymulacjiRok();


                // Same conversion of in-memory new rows to Added as in ZapiszDoBazy.
                foreach (DataRow dr in _detailPrzDataTable.Select("_nowy_<>0"))
                {
                    dr[_NAZWAKOLUMNYNOWY] = false;
                    dr.AcceptChanges();
                    dr.SetAdded();
                }

                // Children are deleted before parents, and the update order is simulation rows,
                // then projects, then positions, so no child references a parent already removed.
                if (this._wpfPrzedsiewziecia.DoUsuniecia)
                {
                    _wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.Opis] = "";
                    foreach (DataRow dr in _detailPrzDataTable.Rows)
                    {
                        Utils.MakeRowZeroed(dr, KolumnyPrzWartosci);
                    }
                    foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Select())
                    {
                        dr.Delete();
                    }
                    foreach (DataRow dr in _pozycjaSymulacjiTable.Select())
                    {
                        dr.Delete();
                    }

                    dbpsy.UsunLataDlaWPF(ID);
                    dbpwpfy.UsunLataDlaWPF(ID);
                    dbpprzy.UsunLataDlaWPF(ID);
                    this._wpfPrzedsiewziecia.ZapiszDoBazy();
                    dbps.UpdateTable(_pozycjaSymulacjiTable);
                    ((DBWPFPrzedsiewziecieWPF)dbpwpf).UpdateTable(_pozycjaPrzedsiewziecieTable);
                    ((DBWPFPrzedsiewzieciaPozycja)dbpprz).UpdateTable(_detailPrzDataTable);
                    new DBWPFPrzedsiewziecia().UsunCalyZalacznik(ID);
                    this._wpfPrzedsiewziecia.DoUsuniecia = false;
                }
                else
                {
                    // Stored year rows of all three tables are removed first. They are rebuilt
                    // from the in-memory columns below.
                    dbpsy.UsunLataDlaWPF(ID);
                    dbpwpfy.UsunLataDlaWPF(ID);
                    dbpprzy.UsunLataDlaWPF(ID);

                    _pozycjaSymulacjiTable.Select(null, null, DataViewRowState.Deleted);
                    _pozycjaPrzedsiewziecieTable.Select(null, null, DataViewRowState.Deleted);
                    _detailPrzDataTable.Select(null, null, DataViewRowState.Deleted);

                    // Simulation rows are removed in the database here and inserted again from a
                    // fresh table further down, keeping their IDs.
                    dbps.UsunDlaWPF(ID);
                    base.ZapiszDoBazy();
                    ((DBWPFPrzedsiewzieciaPozycja)dbpprz).UpdateTable(_detailPrzDataTable);


                    // One year row per non-deleted position for each year whose Limit column
                    // exists. Missing years are skipped by the IndexOf check.
                    DataTable tabela = dbpprzy.GetEmptyTable();
                    foreach (DataRow dr in _detailPrzDataTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            for (int rok = Dokument.RokBudzetowy; rok <= Dokument.OstRokLimituWydatkowWPF; rok++)
                            {
                                if (_detailPrzDataTable.Columns.IndexOf(NazwaKolumnyLimit(rok)) != -1)
                                {
                                    DataRow pozycja = tabela.NewRow();
                                    pozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.ID] = System.Guid.NewGuid();
                                    pozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.wppp_ID] = dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];
                                    pozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.Rok] = rok;
                                    pozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.LimitWydatkow] = dr[NazwaKolumnyLimit(rok)];
                                    pozycja[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.PoprzLimitWydatkow] = dr[NazwaKolumnyPoprzLimit(rok)];
                                    tabela.Rows.Add(pozycja);
                                }
                            }
                        }
                    }
                    dbpprzy.UpdateTable(tabela);

                    ((DBWPFPrzedsiewziecieWPF)dbpwpf).UpdateTable(_pozycjaPrzedsiewziecieTable);
                    // Projects get their year rows the same way, after the project rows themselves
                    // have been saved.
                    tabela = dbpwpfy.GetEmptyTable();
                    foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            for (int rok = Dokument.RokBudzetowy; rok <= Dokument.OstRokLimituWydatkowWPF; rok++)
                            {
                                if (_pozycjaPrzedsiewziecieTable.Columns.IndexOf(NazwaKolumnyLimit(rok)) != -1)
                                {
                                    DataRow pozycja = tabela.NewRow();
                                    pozycja[NameFactory.uch_WPFPrzedsiewziecieWPFRok.ID] = System.Guid.NewGuid();
                                    pozycja[NameFactory.uch_WPFPrzedsiewziecieWPFRok.wpppw_ID] = dr[NameFactory.uch_WPFPrzedsiewziecieWPF.ID];
                                    pozycja[NameFactory.uch_WPFPrzedsiewziecieWPFRok.Rok] = rok;
                                    pozycja[NameFactory.uch_WPFPrzedsiewziecieWPFRok.LimitWydatkow] = dr[NazwaKolumnyLimit(rok)];
                                    pozycja[NameFactory.uch_WPFPrzedsiewziecieWPFRok.PoprzLimitWydatkow] = dr[NazwaKolumnyPoprzLimit(rok)];
                                    tabela.Rows.Add(pozycja);
                                }
                            }
                        }
                    }
                    dbpwpfy.UpdateTable(tabela);

                    // Simulation rows are copied into an empty table, so every one is written as
                    // new. A null JestPoprzWersja is stored as 0.
                    tabela = dbps.GetEmptyTable();
                    foreach (DataRow dr in _pozycjaSymulacjiTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            DataRow pozycja = tabela.NewRow();
                            pozycja[NameFactory.uch_WPFPozycjaSymulacji.ID] = dr[NameFactory.uch_WPFPozycjaSymulacji.ID];
                            pozycja[NameFactory.uch_WPFPozycjaSymulacji.JestPoprzWersja] = dr[NameFactory.uch_WPFPozycjaSymulacji.JestPoprzWersja] == DBNull.Value ? (object)0 : dr[NameFactory.uch_WPFPozycjaSymulacji.JestPoprzWersja];
                            pozycja[NameFactory.uch_WPFPozycjaSymulacji.Rodzaj_slo_ID] = dr[NameFactory.uch_WPFPozycjaSymulacji.Rodzaj_slo_ID];
                            pozycja[NameFactory.uch_WPFPozycjaSymulacji.wpfpw_ID] = dr[NameFactory.uch_WPFPozycjaSymulacji.wpfpw_ID];
                            pozycja[NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID] = dr[NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID];
                            tabela.Rows.Add(pozycja);
                        }
                    }
                    dbps.UpdateTable(tabela);

                    // Per-year simulation values, one row per simulation row and year with an
                    // existing Wartosc column.
                    tabela = dbpsy.GetEmptyTable();
                    foreach (DataRow dr in _pozycjaSymulacjiTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            for (int rok = Dokument.RokBudzetowy; rok <= Dokument.OstRokLimituWydatkowWPF; rok++)
                            {
                                if (_pozycjaSymulacjiTable.Columns.IndexOf(NazwaKolumnyWartosc(rok)) != -1)
                                {
                                    DataRow pozycja = tabela.NewRow();
                                    pozycja[NameFactory.uch_WPFPozycjaSymulacjiRok.ID] = System.Guid.NewGuid();
                                    pozycja[NameFactory.uch_WPFPozycjaSymulacjiRok.wpps_ID] = dr[NameFactory.uch_WPFPozycjaSymulacji.ID];
                                    pozycja[NameFactory.uch_WPFPozycjaSymulacjiRok.Rok] = rok;
                                    pozycja[NameFactory.uch_WPFPozycjaSymulacjiRok.Wartosc] = dr[NazwaKolumnyWartosc(rok)];
                                    pozycja[NameFactory.uch_WPFPozycjaSymulacjiRok.PoprzWartosc] = dr[NazwaKolumnyPoprzWartosc(rok)];
                                    tabela.Rows.Add(pozycja);
                                }
                            }
                        }
                    }
                    dbpsy.UpdateTable(tabela);
                }
                this._wpfPrzedsiewziecia.dbWrapper.CommitTransaction();
            }
            catch (Exception e)
            {
                this._wpfPrzedsiewziecia.dbWrapper.RollbackTransaction(e);
            }
            return true;
        }

        protected override void UstawWartosciDomyslne()
        {
        }

        /// <summary>
        /// After an XML import both parts are aligned. The WPF part runs silently; the projects
        /// part shows its messages.
        /// </summary>
        public override void WykonajPoImporcieZXml()
        {
            InicjujWPFDlaFormatki(true);
            InicjujPrzDlaFormatki(false);
        }

        #region funkcje pomocnicze
        /// <summary>
        /// Example: NazwaKolumnyPrognoza(2026) gives "Prognoza2026". Load, save and every
        /// computation use these names.
        /// </summary>
        public string NazwaKolumnyPrognoza(int rok)
        {
            return "Prognoza" + rok.ToString();
        }

        public string NazwaKolumnyPoprzPrognoza(int rok)
        {
            return "PoprzPrognoza" + rok.ToString();
        }

        /// <summary>
        /// Attaches or detaches the WPF row handler, and the difference handler when difference
        /// rows are shown. Delegate equality lets a new instance remove the earlier one. Each true
        /// call adds one subscription, so callers pair every false with a later true.
        /// </summary>
        public void ObslugaZdarzenWPFDataTable(bool wlaczyc)
        {
            DataRowChangeEventHandler zdarzenieZmianyWierszaWPF = new DataRowChangeEventHandler(_detailWPFDataTable_RowChanged);
            if (wlaczyc)
            {
                _detailWPFDataTable.RowChanged += zdarzenieZmianyWierszaWPF;
                if (PokazPozycjeWPFRoznicowo)
                {
                    _pozycjaWPFRoznicowoTable.RowChanged += new System.Data.DataRowChangeEventHandler(_pozycjaWPFRoznicowoTable_RowChanged);
                }
            }
            else
            {
                _detailWPFDataTable.RowChanged -= zdarzenieZmianyWierszaWPF;
                if (PokazPozycjeWPFRoznicowo)
                {
                    _pozycjaWPFRoznicowoTable.RowChanged -= new System.Data.DataRowChangeEventHandler(_pozycjaWPFRoznicowoTable_RowChanged);
                }
            }

        }

        /// <summary>
        /// Same attach and detach pattern for the handlers of the projects table and its difference
        /// table.
        /// </summary>
        public void ObslugaZdarzenPrzDataTable(bool wlaczyc)
        {
            DataColumnChangeEventHandler zdarzenieZmianyKolumnyPrz = new DataColumnChangeEventHandler(_pozycjaPrzedsiewziecieTable_ColumnChanged);
            DataRowChangeEventHandler zdarzenieZmianyWierszaPrz = new DataRowChangeEventHandler(_pozycjaPrzedsiewziecieTable_RowChanged);
            DataRowChangeEventHandler zdarzenieUsunieciaWierszaPrz = new DataRowChangeEventHandler(_pozycjaPrzedsiewziecieTable_RowDeleted);
            if (wlaczyc)
            {
                _pozycjaPrzedsiewziecieTable.ColumnChanged += zdarzenieZmianyKolumnyPrz;
                _pozycjaPrzedsiewziecieTable.RowChanged += zdarzenieZmianyWierszaPrz;
                _pozycjaPrzedsiewziecieTable.RowDeleted += zdarzenieUsunieciaWierszaPrz;
                if (PokazPozycjePrzRoznicowo)
                {
                    _przedsiewziecieRoznicowoTable.RowChanged += new System.Data.DataRowChangeEventHandler(_przedsiewziecieRoznicowoTable_RowChanged);
                }
            }
            else
            {
                _pozycjaPrzedsiewziecieTable.ColumnChanged -= zdarzenieZmianyKolumnyPrz;
                _pozycjaPrzedsiewziecieTable.RowChanged -= zdarzenieZmianyWierszaPrz;
                _pozycjaPrzedsiewziecieTable.RowDeleted -= zdarzenieUsunieciaWierszaPrz;
                if (PokazPozycjePrzRoznicowo)
                {
                    _przedsiewziecieRoznicowoTable.RowChanged -= new System.Data.DataRowChangeEventHandler(_przedsiewziecieRoznicowoTable_RowChanged);
                }
            }
        }
        #endregion

        #region ||||| Zdarzenia ||||| DetailWPFDataTable: Pozycje WPF

        /// <summary>
        /// Skips rollbacks and the moment an error is being set on the table. Detaches itself,
        /// replaces DBNull in value columns with 0, recomputes when the document allows it, then
        /// reattaches.
        /// </summary>
        private void _detailWPFDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Rollback)
            {
                return;
            }
            if (e.Row.Table != null && BestiaTableWrapper.CzyTrwaUstawianieBledu(e.Row.Table))
                return;
            ObslugaZdarzenWPFDataTable(false);
            // zerowanie NUll
            foreach (DataColumn dc in e.Row.Table.Columns)
            {
                // Names are matched by prefix. PoprzPrognoza2025 does not start with "Prognoza",
                // so previous forecast cells stay DBNull.
                if (dc.ColumnName.StartsWith("wpfp_Wykon") || dc.ColumnName.StartsWith("wpfp_Plan") ||
                    dc.ColumnName.StartsWith("wpfp_Przewid") || dc.ColumnName.StartsWith("Prognoza"))
                    if (e.Row[dc.ColumnName] == System.DBNull.Value)
                    {
                        e.Row[dc.ColumnName] = 0;
                    }
            }
            if (Dokument != null && Dokument.PrzeliczajZalaczniki && AutoPrzeliczanie)
            {
                _detailWPFDataTable.Recompute();
            }
            ObslugaZdarzenWPFDataTable(true);
        }

        /// <summary>
        /// An edit of a change row (type 2) sets the parent's current value to its previous value
        /// plus the change. An edit of a current row (type 3) copies the value. Example: previous
        /// 100 and an entered change of 30 make the current value 130.
        /// </summary>
        private void _pozycjaWPFRoznicowoTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Change)
                return;
            if (e.Row[NazwaKolumnyTyp].Equals(2) || e.Row[NazwaKolumnyTyp].Equals(3))
            {
                DataRow rodzic = e.Row.GetParentRow(NazwaRelacjiDoPozycjaRozn);
                string[] wartosci = KolumnyWPFWartosci.Split(',');
                String[] poprzWartosci = KolumnyWPFPoprzWartosci.Split(',');
                bool zmieniony = false;
                for (int i = 0; i < wartosci.Length; i++)
                {
                    if (e.Row[NazwaKolumnyTyp].Equals(2))
                    {
                        if (Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]) != Utils.ConvertObjectToDecimal(rodzic[wartosci[i]]) - Utils.ConvertObjectToDecimal(rodzic[poprzWartosci[i]]))
                        {
                            // The parent is opened only when a value actually differs and closed
                            // once, so its RowChanged runs once per edit.
                            rodzic.BeginEdit();
                            zmieniony = true;
                            rodzic[wartosci[i]] = Utils.ConvertObjectToDecimal(rodzic[poprzWartosci[i]]) + Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]);
                        }
                    }
                    else
                    {
                        if (Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]) != Utils.ConvertObjectToDecimal(rodzic[wartosci[i]]))
                        {
                            rodzic.BeginEdit();
                            zmieniony = true;
                            rodzic[wartosci[i]] = Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]);
                        }
                    }
                }
                if (zmieniony)
                {
                    rodzic.EndEdit();
                }
            }
        }

        /// <summary>
        /// For new attachments, rows 11.3.1poza and 11.3.2poza are set to 2.1 minus 11.3.1 and 2.2
        /// minus 11.3.2 across four fixed columns and all forecast years. Example: 2.1 is 1000 and
        /// 11.3.1 is 300 in Prognoza2025, giving 700.
        /// </summary>
        private void przeliczDaneJednorazowo()
        {
            DataRow r2_11_3_1_p, r2_11_3_2_p, r2_11_3_1, r2_11_3_2, r1_1, r1_2;
            try
            {
                // Select(...)[0] throws when a symbol is missing. The catch turns that into a
                // ConstraintException naming the required rows.
                r2_11_3_1_p = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='11.3.1poza'")[0];
                r2_11_3_2_p = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='11.3.2poza'")[0];
                r2_11_3_1 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='11.3.1'")[0];
                r2_11_3_2 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='11.3.2'")[0];
                r1_1 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='2.1'")[0];
                r1_2 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='2.2'")[0];
            }
            catch (Exception e)
            {
                throw new ConstraintException("Brak pozycji 11.3.1, 11.3.2, 11.3.1poza, 11.3.2pza, 2.1, 2.2 we wzorcu załącznika Symulacje WPF", e);
            }

            List<string> kolumn = new List<string>(new string[] { NameFactory.uch_WPFPozycja.Wykonanie03, NameFactory.uch_WPFPozycja.Wykonanie02, NameFactory.uch_WPFPozycja.Plan3Kwartal01, NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01 });
            for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--) kolumn.Add(NazwaKolumnyPrognoza(rok));

            foreach (string nazwaKolumny in kolumn)
            {
                // Errors are cleared before each cell is computed. A failing conversion, such as a
                // DBNull cell, writes 0 and an error message instead.
                r2_11_3_1_p.SetColumnError(nazwaKolumny, "");
                r2_11_3_2_p.SetColumnError(nazwaKolumny, "");
                try
                {
                    r2_11_3_1_p[nazwaKolumny] = (Convert.ToDecimal(r1_1[nazwaKolumny]) - Convert.ToDecimal(r2_11_3_1[nazwaKolumny]));
                    r2_11_3_2_p[nazwaKolumny] = (Convert.ToDecimal(r1_2[nazwaKolumny]) - Convert.ToDecimal(r2_11_3_2[nazwaKolumny]));
                }
                catch (Exception)
                {
                    r2_11_3_1_p[nazwaKolumny] = 0;
                    r2_11_3_1_p.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                    r2_11_3_2_p[nazwaKolumny] = 0;
                    r2_11_3_2_p.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                }
            }

        }
        /// <summary>
        /// Runs after every WPF recompute. For budget years from 2015 it fills derived rows in five
        /// blocks; for a new attachment it then runs przeliczDaneJednorazowo and refreshes the
        /// difference rows. Each block finds its rows by symbol and throws ConstraintException when
        /// one is missing. A failing cell becomes 0 with an error.
        /// </summary>
        private void _detailDataTable_AfterRecompute(object sender, EventArgs e)
        {
            // Uses the table's precision, or 4 when none is set.
            int precization = _detailWPFDataTable.DefaultPrecision.HasValue ? _detailWPFDataTable.DefaultPrecision.Value : 4;
            //Suma wszystkich dochodów budżetu (prognoza kolejnych lat)
            if (Dokument.RokBudzetowy >= 2015)
            {
                DataRow r4, r_1_1, r_4_1, r_4_2, r_2_1, r_2_1poza, r10, r3;
                try
                {
                    r4 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.2'")[0];
                    r_1_1 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1'")[0];
                    r_4_1 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.1'")[0];
                    r_4_2 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.2'")[0];
                    r_2_1 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='2.1'")[0];
                    r_2_1poza = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='2.1.2'")[0];
                }
                catch (Exception er)
                {
                    throw new ConstraintException("Brak pozycji 8.2, 1.1, 4.1, 4.2, 2.1 i 2.1.2 we wzorcu załącznika WPF", er);
                }

                // Row 8.2 is 1.1 plus 4.1 plus 4.2 minus 2.1. For years up to 2015, 2.1.2 is taken
                // out of 2.1 first. Example: 500, 20, 30, 480 and 40 give 110 up to 2015 and 70
                // afterwards.
                for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                {
                    string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                    r4.SetColumnError(kolumnaPrognoza, "");
                    try
                    {
                        if (rok <= 2015)
                        {
                            r4[kolumnaPrognoza] = Convert.ToDecimal(r_1_1[kolumnaPrognoza]) +
                                                     Convert.ToDecimal(r_4_1[kolumnaPrognoza]) +
                                                     Convert.ToDecimal(r_4_2[kolumnaPrognoza]) -
                                                     (Convert.ToDecimal(r_2_1[kolumnaPrognoza]) -
                                                      Convert.ToDecimal(r_2_1poza[kolumnaPrognoza]));
                        }
                        else
                        {
                            r4[kolumnaPrognoza] = Convert.ToDecimal(r_1_1[kolumnaPrognoza]) +
                                                     Convert.ToDecimal(r_4_1[kolumnaPrognoza]) +
                                                     Convert.ToDecimal(r_4_2[kolumnaPrognoza]) -
                                                     Convert.ToDecimal(r_2_1[kolumnaPrognoza]);
                        }
                        DataRow r;
                        try
                        {
                            // This lookup sits inside the per-year try, so a missing 16.1 ends in
                            // the catch below, which zeroes 8.2 with an error. The
                            // ConstraintException does not leave the method.
                            r = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='16.1'")[0];
                        }
                        catch (Exception er)
                        {
                            throw new ConstraintException("Brak pozycji 16.1 we wzorcu załącznika WPF", er);
                        }
                        if (CzyWidocznaSekcjaStopniaNiezachowaniaRelacji && this.Tag == Wzorzec.WPF2014_1)
                        {
                            // Row 16.1 keeps a negative 8.2 and is 0 otherwise. Example: -40 gives
                            // -40 and 70 gives 0. When the section is hidden or the tag differs,
                            // 16.1 is always 0.
                            r[kolumnaPrognoza] = Convert.ToDecimal(r4[kolumnaPrognoza]) < 0 ? Convert.ToDecimal(r4[kolumnaPrognoza]) : 0;

                        }
                        else
                        {
                            r[kolumnaPrognoza] = 0;
                        }
                    }
                    catch (Exception)
                    {
                        r4[kolumnaPrognoza] = 0;
                        r4.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    }
                }

                try
                {
                    r10 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='10'")[0];
                    r3 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='3'")[0];
                }
                catch (Exception er)
                {
                    throw new ConstraintException("Brak pozycji 3 i 10 we wzorcu załącznika WPF", er);
                }

                // Row 10 copies row 3 when it is positive and is 0 otherwise. Example: 25 gives
                // 25, and -5 or 0 gives 0.
                for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                {
                    string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                    r10.SetColumnError(kolumnaPrognoza, "");
                    try
                    {
                        r10[kolumnaPrognoza] = 0;
                        if (Convert.ToDecimal(r3[kolumnaPrognoza]) > 0)
                            r10[kolumnaPrognoza] = r3[kolumnaPrognoza];
                    }
                    catch (Exception)
                    {
                        r10[kolumnaPrognoza] = 0;
                        r10.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    }
                }

            }

            //Prognoza wskaznika samofinansowania
            if (Dokument.RokBudzetowy >= 2015)
            {
                DataRow r_9_6, r_9_6_1, r_9_4, r_9_5, r_9_7, r_9_7_1;
                try
                {
                    r_9_6 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.6'")[0];
                    r_9_6_1 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.6.1'")[0];
                    r_9_4 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.4'")[0];
                    r_9_5 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.5'")[0];
                    r_9_7 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.7'")[0];
                    r_9_7_1 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.7.1'")[0];
                }
                catch (Exception er)
                {
                    throw new ConstraintException("Brak pozycji 9.4, 9.5, 9.6, 9.6.1, 9.7, 9.7.1 we wzorcu załącznika Symulacja WPF", er);
                }
                // Row 9.6 averages three values of 9.5 over a sliding window, and 9.6.1 uses
                // PrzewidywaneWykonanie01 where 9.6 uses Plan3Kwartal01. Example for later years:
                // Prognoza 6, 9 and 12 in the three preceding years give 9. Each year reads only
                // 9.5 and 9.4, so the loop direction does not matter.
                for (int rok = OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                {
                    string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                    r_9_6.SetColumnError(kolumnaPrognoza, "");
                    r_9_7.SetColumnError(kolumnaPrognoza, "");
                    r_9_6_1.SetColumnError(kolumnaPrognoza, "");
                    r_9_7_1.SetColumnError(kolumnaPrognoza, "");
                    try
                    {
                        if (rok == Dokument.RokBudzetowy)
                        {
                            r_9_6[kolumnaPrognoza] = Utils.Zaokraglij((Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.Wykonanie03]) + Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.Plan3Kwartal01])) / 3, precization);
                            r_9_6_1[kolumnaPrognoza] = Utils.Zaokraglij((Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.Wykonanie03]) + Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01])) / 3, precization);
                        }
                        else if (rok == Dokument.RokBudzetowy + 1)
                        {
                            r_9_6[kolumnaPrognoza] = Utils.Zaokraglij((Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(r_9_5[NazwaKolumnyPrognoza(rok - 1)])) / 3, precization);
                            r_9_6_1[kolumnaPrognoza] = Utils.Zaokraglij((Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) + Convert.ToDecimal(r_9_5[NazwaKolumnyPrognoza(rok - 1)])) / 3, precization);
                        }
                        else if (rok == Dokument.RokBudzetowy + 2)
                        {
                            r_9_6[kolumnaPrognoza] = Utils.Zaokraglij((Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(r_9_5[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(r_9_5[NazwaKolumnyPrognoza(rok - 1)])) / 3, precization);
                            r_9_6_1[kolumnaPrognoza] = Utils.Zaokraglij((Convert.ToDecimal(r_9_5[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) + Convert.ToDecimal(r_9_5[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(r_9_5[NazwaKolumnyPrognoza(rok - 1)])) / 3, precization);
                        }
                        else
                        {
                            r_9_6[kolumnaPrognoza] = Utils.Zaokraglij((Convert.ToDecimal(r_9_5[NazwaKolumnyPrognoza(rok - 3)]) + Convert.ToDecimal(r_9_5[NazwaKolumnyPrognoza(rok - 2)]) + Convert.ToDecimal(r_9_5[NazwaKolumnyPrognoza(rok - 1)])) / 3, precization);
                            r_9_6_1[kolumnaPrognoza] = r_9_6[kolumnaPrognoza];
                        }
                        // Rows 9.7 and 9.7.1 are the averages minus 9.4 for the same year.
                        r_9_7[kolumnaPrognoza] = Convert.ToDecimal(r_9_6[kolumnaPrognoza]) - Convert.ToDecimal(r_9_4[kolumnaPrognoza]);
                        r_9_7_1[kolumnaPrognoza] = Convert.ToDecimal(r_9_6_1[kolumnaPrognoza]) - Convert.ToDecimal(r_9_4[kolumnaPrognoza]);
                        DataRow r;
                        DataRow R;
                        try
                        {
                            // These lookups are inside the per-year try. A missing 16.2 or 16.3 is
                            // caught below and zeroes 9.6, 9.6.1, 9.7 and 9.7.1 for that year.
                            r = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='16.2'")[0];
                            R = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='16.3'")[0];
                        }
                        catch (Exception er)
                        {
                            throw new ConstraintException("Brak pozycji 16.2 lub 16.3 we wzorcu załącznika WPF", er);
                        }

                        // 16.2 and 16.3 take their difference when it is negative.
                        // Otherwise they are set to 0.
                        if (CzyWidocznaSekcjaStopniaNiezachowaniaRelacji && this.Tag == Wzorzec.WPF2014_1)
                        {
                            var delta = Convert.ToDecimal(r_9_6[kolumnaPrognoza]) - Convert.ToDecimal(r_9_4[kolumnaPrognoza]);
                            r[kolumnaPrognoza] = delta < 0 ? delta : 0;
                            delta = Convert.ToDecimal(r_9_6_1[kolumnaPrognoza]) - Convert.ToDecimal(r_9_4[kolumnaPrognoza]);
                            R[kolumnaPrognoza] = delta < 0 ? delta : 0;
                        }
                        else
                        {
                            r[kolumnaPrognoza] = 0;
                            R[kolumnaPrognoza] = 0;

                        }
                    }
                    catch (Exception)
                    {
                        r_9_6[kolumnaPrognoza] = 0;
                        r_9_6.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                        r_9_6_1[kolumnaPrognoza] = 0;
                        r_9_6_1.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                        r_9_7[kolumnaPrognoza] = 0;
                        r_9_7.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                        r_9_7_1[kolumnaPrognoza] = 0;
                        r_9_7_1.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    }
                }
            }
            //Prognozowanie planu na rachunku bieżącym po zmianach (linia dolna)
            if (Dokument.RokBudzetowy >= 2015)
            {
                // Builds row 6 year by year from the previous year's value.
                DataRow r_6, r_5_1, r_4_3, r_14_2, r_14_4;
                try
                {
                    r_4_3 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.3'")[0];
                    r_5_1 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='5.1'")[0];
                    r_6 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='6'")[0];
                    r_14_2 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='14.2'")[0];
                    r_14_4 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='14.4'")[0];
                }
                catch (Exception er)
                {
                    throw new ConstraintException("Brak pozycji 4.3, 5.1, 6, 14.2, 14.4 we wzorcu załącznika Symulacja WPF", er);
                }

                // Columns are assigned from the budget year forward. For year RokBudzetowy+1 the
                // code writes the Wykonanie02 column rather than that year's forecast, and for +2
                // it writes Plan3Kwartal01 and PrzewidywaneWykonanie01.
                for (int rok = Dokument.RokBudzetowy; rok <= OstRokPrognozyDlugu; rok++)
                {
                    // The loop runs upward because each year reads row 6 of the year before.
                    // Budget year itself writes nothing.
                    string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                    r_6.SetColumnError(kolumnaPrognoza, "");
                    try
                    {
                        if (rok == Dokument.RokBudzetowy + 1)
                        {
                            r_6[NameFactory.uch_WPFPozycja.Wykonanie02] = Utils.Zaokraglij(Convert.ToDecimal(r_6[NameFactory.uch_WPFPozycja.Wykonanie03]) - Convert.ToDecimal(r_5_1[NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(r_4_3[NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(r_14_2[NameFactory.uch_WPFPozycja.Wykonanie02]) - Convert.ToDecimal(r_14_2[NameFactory.uch_WPFPozycja.Wykonanie03]) + Convert.ToDecimal(r_14_4[NameFactory.uch_WPFPozycja.Wykonanie02]), precization);
                        }
                        else if (rok == Dokument.RokBudzetowy + 2)
                        {
                            r_6[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = Utils.Zaokraglij(Convert.ToDecimal(r_6[NameFactory.uch_WPFPozycja.Wykonanie02]) - Convert.ToDecimal(r_5_1[NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(r_4_3[NameFactory.uch_WPFPozycja.Plan3Kwartal01]) + Convert.ToDecimal(r_14_2[NameFactory.uch_WPFPozycja.Plan3Kwartal01]) - Convert.ToDecimal(r_14_2[NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(r_14_4[NameFactory.uch_WPFPozycja.Plan3Kwartal01]), precization);
                            r_6[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = Utils.Zaokraglij(Convert.ToDecimal(r_6[NameFactory.uch_WPFPozycja.Wykonanie02]) - Convert.ToDecimal(r_5_1[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) + Convert.ToDecimal(r_4_3[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) + Convert.ToDecimal(r_14_2[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]) - Convert.ToDecimal(r_14_2[NameFactory.uch_WPFPozycja.Wykonanie02]) + Convert.ToDecimal(r_14_4[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]), precization);
                        }
                        else if (rok != Dokument.RokBudzetowy)
                        {
                            // Example: 6 in the prior year is 100, 5.1 is 30, 4.3 is 10, 14.2 is 5
                            // now and 2 before, 14.4 is 1. The result is 100-30+10+5-2+1 = 84.
                            r_6[kolumnaPrognoza] = Utils.Zaokraglij(Convert.ToDecimal(r_6[NazwaKolumnyPrognoza(rok - 1)]) - Convert.ToDecimal(r_5_1[kolumnaPrognoza]) + Convert.ToDecimal(r_4_3[kolumnaPrognoza]) + Convert.ToDecimal(r_14_2[kolumnaPrognoza]) - Convert.ToDecimal(r_14_2[NazwaKolumnyPrognoza(rok - 1)]) + Convert.ToDecimal(r_14_4[kolumnaPrognoza]), precization);
                        }
                    }
                    catch (Exception)
                    {
                        r_6[kolumnaPrognoza] = 0;
                        r_6.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    }
                }

            }

            //Prognozy - nadwyżka/ deficyt skumulowany (bez uwzględnienie operacji finansowych) do rozchodów bieżących
            if (Dokument.RokBudzetowy >= 2015)
            {
                // The variable r_6 holds row 9.7 here. kw_sr_biez_do_dysp is 9.7 times 1s for each
                // year, for example 0.5 times 200 = 100.
                DataRow r_6n, r_6, r_1s;
                try
                {
                    r_6n = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='kw_sr_biez_do_dysp'")[0];
                    r_6 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.7'")[0];
                    r_1s = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1s'")[0];
                }
                catch (Exception er)
                {
                    throw new ConstraintException("Brak pozycji kw_sr_biez_do_dysp, 9.7, 1s we wzorcu załącznika Symulacja WPF", er);
                }

                for (int rok = this.OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                {
                    string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                    r_6n.SetColumnError(kolumnaPrognoza, "");
                    try
                    {
                        r_6n[kolumnaPrognoza] = Utils.Zaokraglij(Convert.ToDecimal(r_6[kolumnaPrognoza]) * Convert.ToDecimal(r_1s[kolumnaPrognoza]), precization);
                    }
                    catch (Exception)
                    {
                        r_6n[kolumnaPrognoza] = 0;
                        r_6n.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    }
                }

                //Prognoza bilansu - suma dostępnych środków (bez uwzględnienie operacji finansowych) na spłatę długu
                DataRow r_dost_obs_n_zob, r_9_6;

                // Example: 9.7 of 30 and 9.6 of 60 give dost_sr_obs_n_zob 0.5. A zero 9.6 throws
                // on division and ends in the error branch.
                try
                {
                    r_dost_obs_n_zob = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='dost_sr_obs_n_zob'")[0];
                    r_9_6 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.6'")[0];
                    r_6 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='9.7'")[0];
                }
                catch (Exception er)
                {
                    throw new ConstraintException("Brak pozycji 'dost_sr_obs_n_zob', 9.6, 9.7 we wzorcu załącznika Symulacja WPF", er);
                }

                for (int rok = this.OstRokPrognozyDlugu; rok >= Dokument.RokBudzetowy; rok--)
                {
                    string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                    r_dost_obs_n_zob.SetColumnError(kolumnaPrognoza, "");
                    try
                    {
                        // The first three budget years are not written in this block. Only later
                        // years get the ratio.
                        if ((rok != Dokument.RokBudzetowy) && (rok != Dokument.RokBudzetowy + 1) && (rok != Dokument.RokBudzetowy + 2))
                        {
                            r_dost_obs_n_zob[kolumnaPrognoza] = Utils.Zaokraglij(Convert.ToDecimal(r_6[NazwaKolumnyPrognoza(rok)]) / Convert.ToDecimal(r_9_6[NazwaKolumnyPrognoza(rok)]), precization);
                        }
                    }
                    catch (Exception)
                    {
                        r_dost_obs_n_zob[kolumnaPrognoza] = 0;
                        r_dost_obs_n_zob.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    }
                }
            }

            //Podliczanie narastająco
            if (Dokument.RokBudzetowy >= 2015)
            {
                // Cumulative rows: 6n adds 4.3n minus 5.1n year after year starting from 0, 6s is
                // 6 plus 6n, and 6z1 is 6s divided by 1s.
                DataRow r_4_3_n, r_5_1_n, r_6_n, r_6, r_6_s, r_6_z1, r_1s;
                try
                {
                    r_4_3_n = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.3n'")[0];
                    r_5_1_n = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='5.1n'")[0];
                    r_6_n = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='6n'")[0];
                    r_6 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='6'")[0];
                    r_6_s = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='6s'")[0];
                    r_6_z1 = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='6z1'")[0];
                    r_1s = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1s'")[0];
                }
                catch (Exception er)
                {
                    throw new ConstraintException("Brak pozycji 4.3n, 5.1n, 6n, 6s, 6z1, 1s we wzorcu załącznika Symulacja WPF", er);
                }

                // The loop runs upward because each year adds to 6n of the previous year. Example:
                // 50-20 gives 30 in the budget year and 30+(10-25) = 15 the year after.
                for (int rok = this.Dokument.RokBudzetowy; rok <= this.OstRokPrognozyDlugu; rok++)
                {
                    string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                    r_6_n.SetColumnError(kolumnaPrognoza, "");
                    try
                    {
                        if (rok == Dokument.RokBudzetowy)
                        {
                            r_6_n[kolumnaPrognoza] = Utils.Zaokraglij(0 + (Convert.ToDecimal(r_4_3_n[kolumnaPrognoza]) - Convert.ToDecimal(r_5_1_n[kolumnaPrognoza])), precization);
                        }
                        else
                        {
                            r_6_n[kolumnaPrognoza] = Utils.Zaokraglij(Convert.ToDecimal(r_6_n[NazwaKolumnyPrognoza(rok - 1)]) + (Convert.ToDecimal(r_4_3_n[kolumnaPrognoza]) - Convert.ToDecimal(r_5_1_n[kolumnaPrognoza])), precization);
                        }
                        r_6_s[kolumnaPrognoza] = Utils.Zaokraglij(Convert.ToDecimal(r_6[kolumnaPrognoza]) + Convert.ToDecimal(r_6_n[kolumnaPrognoza]), precization);
                        // A zero 1s is checked before dividing. 6z1 then gets 0 with an error, and
                        // 6n and 6s keep their values.
                        if (Convert.ToDecimal(r_1s[kolumnaPrognoza]) == 0)
                        {
                            r_6_z1[kolumnaPrognoza] = 0;
                            r_6_z1.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                        }
                        else
                            r_6_z1[kolumnaPrognoza] = Utils.Zaokraglij(Convert.ToDecimal(r_6_s[kolumnaPrognoza]) / Convert.ToDecimal(r_1s[kolumnaPrognoza]), precization);
                    }
                    catch (Exception)
                    {
                        r_6_n[kolumnaPrognoza] = 0;
                        r_6_n.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    }
                }
            }

            // IsNew limits this to attachments not yet stored.
            if (IsNew) przeliczDaneJednorazowo();

            if (PokazPozycjeWPFRoznicowo)
            {
                foreach (DataRow dr in _detailWPFDataTable.Rows)
                {
                    aktualizujWPFPozycjeRoznicowo(dr);
                }
            }
        }

        #endregion

        #region ||||| Zdarzenia ||||| DetailPrzDataTable: Pozycje Przedsiewziecia

        /// <summary>
        /// Subscribed and unsubscribed together with the other project-table handlers. It takes no
        /// action.
        /// </summary>
        private void _pozycjaPrzedsiewziecieTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
        }

        /// <summary>
        /// Detaches itself, replaces DBNull in outlay and limit columns with 0, and refreshes the
        /// difference rows when they are shown. It then reattaches, so its own writes do not call
        /// it again.
        /// </summary>
        private void _detailPrzDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Rollback)
            {
                return;
            }
            _detailPrzDataTable.RowChanged -= new DataRowChangeEventHandler(_detailPrzDataTable_RowChanged);
            // zerowanie NUll
            foreach (DataColumn dc in e.Row.Table.Columns)
            {
                if (dc.ColumnName.StartsWith("wppp_Naklady") || dc.ColumnName.StartsWith("wppp_Limit") || dc.ColumnName.StartsWith("Limit"))
                    if (e.Row[dc.ColumnName] == System.DBNull.Value)
                    {
                        e.Row[dc.ColumnName] = 0;
                    }
            }
            if (PokazPozycjePrzRoznicowo)
            {
                aktualizujPrzPozycjeRoznicowo(e.Row, _pozycjaPrzRoznicowoTable, NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID, KolumnyWPFPoprzWartosci, KolumnyWPFWartosci);
            }
            _detailPrzDataTable.RowChanged += new DataRowChangeEventHandler(_detailPrzDataTable_RowChanged);
        }

        /// <summary>
        /// After a positions recompute, difference rows are refreshed for every position. The row
        /// handler is detached around each update so the flag writes do not start it.
        /// </summary>
        private void _detailPrzDataTable_AfterRecompute(object sender, EventArgs e)
        {
            if (PokazPozycjePrzRoznicowo)
            {
                foreach (DataRow dr in _detailPrzDataTable.Rows)
                {
                    _detailPrzDataTable.RowChanged -= new DataRowChangeEventHandler(_detailPrzDataTable_RowChanged);
                    aktualizujPrzPozycjeRoznicowo(dr);
                    _detailPrzDataTable.RowChanged += new DataRowChangeEventHandler(_detailPrzDataTable_RowChanged);
                }
            }
        }

        #endregion

        #region ||||| Zdarzenia ||||| _pozycjaPrzedsiewziecieTable

        /// <summary>
        /// Ignores rollback, ignores commit (raised by AcceptChanges) and ignores the moment an
        /// error is being set. For rows in the table, null outlays and limits become 0, the
        /// position totals are recalculated when allowed, and the difference rows are refreshed
        /// with this handler detached.
        /// </summary>
        private void _pozycjaPrzedsiewziecieTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Commit)
            {
                return;
            }
            if (e.Row.Table != null && BestiaTableWrapper.CzyTrwaUstawianieBledu(e.Row.Table))
                return;
            if (e.Row.RowState != DataRowState.Detached)
                foreach (DataColumn dc in e.Row.Table.Columns)
                {
                    if (dc.ColumnName.StartsWith("wpppw_Naklady") || dc.ColumnName.StartsWith("wpppw_Limit") || dc.ColumnName.StartsWith("Limit"))
                        if (e.Row[dc.ColumnName] == System.DBNull.Value)
                        {
                            e.Row[dc.ColumnName] = 0;
                        }
                }
            if (Dokument.PrzeliczajZalaczniki)
            {
                zliczPrzedsiewziecia(true);
            }
            if (PokazPozycjePrzRoznicowo)
            {
                _pozycjaPrzedsiewziecieTable.RowChanged -= new DataRowChangeEventHandler(_pozycjaPrzedsiewziecieTable_RowChanged);
                aktualizujPrzPozycjeRoznicowo(e.Row, _przedsiewziecieRoznicowoTable, NameFactory.uch_WPFPrzedsiewziecieWPF.ID, KolumnyPoprzWartosciPrzedsiewziecie, KolumnyWartosciPrzedsiewziecie);
                _pozycjaPrzedsiewziecieTable.RowChanged += new DataRowChangeEventHandler(_pozycjaPrzedsiewziecieTable_RowChanged);
            }
        }

        /// <summary>
        /// A deleted project changes the totals. Sums read CurrentRows, so the deleted row no
        /// longer counts.
        /// </summary>
        private void _pozycjaPrzedsiewziecieTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            PrzeliczPrz();
        }

        /// <summary>
        /// Same rule as the WPF difference handler, applied to projects: a change row adds its
        /// value to the previous value, a current row copies its value.
        /// </summary>
        private void _przedsiewziecieRoznicowoTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Change)
                return;
            if (e.Row[NazwaKolumnyTyp].Equals(2) || e.Row[NazwaKolumnyTyp].Equals(3))
            {
                DataRow rodzic = e.Row.GetParentRow(NazwaRelacjiDoPrzedsiewziecieRozn);
                string[] wartosci = KolumnyWartosciPrzedsiewziecie.Split(',');
                string[] poprzWartosci = KolumnyPoprzWartosciPrzedsiewziecie.Split(',');
                bool zmieniony = false;
                for (int i = 0; i < wartosci.Length; i++)
                {
                    if (e.Row[NazwaKolumnyTyp].Equals(2))
                    {
                        if (Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]) != Utils.ConvertObjectToDecimal(rodzic[wartosci[i]]) - Utils.ConvertObjectToDecimal(rodzic[poprzWartosci[i]]))
                        {
                            rodzic.BeginEdit();
                            zmieniony = true;
                            rodzic[wartosci[i]] = Utils.ConvertObjectToDecimal(rodzic[poprzWartosci[i]]) + Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]);
                        }
                    }
                    else
                    {
                        if (Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]) != Utils.ConvertObjectToDecimal(rodzic[wartosci[i]]))
                        {
                            rodzic.BeginEdit();
                            zmieniony = true;
                            rodzic[wartosci[i]] = Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]);
                        }
                    }
                }
                if (zmieniony)
                {
                    rodzic.EndEdit();
                }
            }
        }

        /// <summary>
        /// Replaces the projects and simulation rows of one new project with rows built from the
        /// given view. Each row's position follows from the grid name and the Lp prefix, and a
        /// project row is created per position as needed. Totals are recalculated afterwards.
        /// </summary>
        public void PrzepiszSymulacje(string aktywnyGridName, DataView pozycje, DataRow wierszPrz, LimityNaklady ln)
        {
            ObslugaZdarzenPrzDataTable(false);
            // The project's NowePrz_ID must be a non-null Guid. Every row created below is keyed
            // by it.
            Guid wppp_ID, wpppw_ID, wppp_NowePrz_ID = (Guid)wierszPrz[NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID];
            string nazwaPrz = wierszPrz[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel].ToString();
            object jst_ConstID = wierszPrz[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID];
            object jst_Nazwa = string.Empty;
            if (jst_ConstID != DBNull.Value)
            {
                // The unit's name is resolved as of the document's entry date, which must be set.
                Jednostka jst = new Jednostka((Guid)jst_ConstID, (DateTime)Dokument.DataWejscia);
                jst_Nazwa = jst.Nazwa;
            }
            object rokOd = wierszPrz[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd];
            object rokDo = wierszPrz[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo];

            // usun przepisywane symulacje
            string filtrPrzeptsiano = NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID + "='" + wppp_NowePrz_ID.ToString() + "'";
            // Simulation rows are deleted before their project, matching the relation from project
            // to simulation rows.
            foreach (DataRow drSym in _pozycjaPrzedsiewziecieTable.Select(filtrPrzeptsiano))
            {
                string filtrPrzeptsianoSy = NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID + "='" + drSym[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] + "'";
                foreach (DataRow drSySy in _pozycjaSymulacjiTable.Select(filtrPrzeptsianoSy))
                {
                    drSySy.Delete();
                }
                drSym.Delete();
            }

            string wierszKolejnoscWPF = string.Empty;
            string wierszSymbolWPF = string.Empty;
            string symbolWierszaWPF = string.Empty;
            foreach (DataRowView dr in pozycje)
            {
                wierszKolejnoscWPF = dr[NameFactory.uch_WPFPozycjaWzorca.Lp].ToString();
                // Only these two grid names set the symbol prefix, so the caller must pass one of
                // them. The suffix is then appended to a fresh prefix.
                if (aktywnyGridName == "_uiPozycjeGrid2")
                {
                    symbolWierszaWPF = "1.1.";
                }
                else if (aktywnyGridName == "_uiPozycjeGrid4")
                {
                    symbolWierszaWPF = "1.3.";
                }
                // Example: grid2 with Lp "A.1.2..." gives "1.1.2"; grid4 with an Lp not starting
                // with "A" gives "1.3.3". An "A" Lp needs at least five characters, and other "A"
                // prefixes add no digit.
                if (wierszKolejnoscWPF.Substring(0, 1) == "A")
                {
                    wierszSymbolWPF = wierszKolejnoscWPF.Substring(0, 5);
                    if (wierszSymbolWPF == "A.1.1")
                    {
                        symbolWierszaWPF += "1";
                    }
                    else if (wierszSymbolWPF == "A.1.2")
                    {
                        symbolWierszaWPF += "2";
                    }
                }
                else
                {
                    symbolWierszaWPF += "3";
                }
                // pobranie ID wiersza pozycji  przedsiewziec
                string filtr = NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + symbolWierszaWPF + "'";
                // Select(...)[0] throws when no position has the derived symbol.
                wppp_ID = (Guid)_detailPrzDataTable.Select(filtr)[0][NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];



                // Earlier project rows for this NowePrz_ID were deleted above, and Select skips
                // deleted rows. A match can only be a row created earlier in this loop, so entries
                // of the same position share one project row.
                string filtr2 = NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID + "='" + wppp_NowePrz_ID + "'" +
                                " and " + NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + wppp_ID + "' ";
                DataRow[] h = _pozycjaPrzedsiewziecieTable.Select(filtr2);
                if (h.Length != 0)
                {
                    wpppw_ID = (Guid)h[0][NameFactory.uch_WPFPrzedsiewziecieWPF.ID];
                }
                else
                {
                    //dodanie wiersza przedsiewziecia jezeli nie istnieje w tabeli przedsiewziec
                    DataRow wierszPrzedsiewziecie = _pozycjaPrzedsiewziecieTable.NewRow();
                    wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] = Guid.NewGuid();
                    wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID] = wppp_NowePrz_ID;
                    wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] = wppp_ID;
                    wierszPrzedsiewziecie[NAZWA_KOLUMNY_NOWEPRZ] = true;
                    wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = nazwaPrz;
                    wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = jst_ConstID;
                    wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] = jst_Nazwa;
                    wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] = rokOd;
                    wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] = rokDo;

                    // The fifth character of the symbol chooses the figures. Example: "1.1.1"
                    // gives "1" and current figures, "1.1.2" gives "2" and property figures,
                    // "1.3.3" gives zeros.
                    if (symbolWierszaWPF.Substring(4, 1) == "1")
                    {
                        wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = ln.NakladyBiezace;
                        wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = ln.LimityBiezace;
                    }
                    else if (symbolWierszaWPF.Substring(4, 1) == "2")
                    {
                        wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = ln.NakladyMajatkowe;
                        wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = ln.LimityMajatkowe;
                    }
                    else
                    {
                        wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = 0;
                        wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = 0;
                    }
                    _pozycjaPrzedsiewziecieTable.Rows.Add(wierszPrzedsiewziecie);
                    wpppw_ID = (Guid)wierszPrzedsiewziecie[NameFactory.uch_WPFPrzedsiewziecieWPF.ID];
                }

                //dodanie wierszy symulacji dla przedsiewziec            
                DataRow wierszSymulacja = _pozycjaSymulacjiTable.NewRow();
                // Each simulation row gets a new ID, its project, its template position, order and
                // symbol, plus a Wartosc value for each year up to the limit year.
                wierszSymulacja[NameFactory.uch_WPFPozycjaSymulacji.ID] = Guid.NewGuid();
                wierszSymulacja[NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID] = wpppw_ID;
                wierszSymulacja[NameFactory.uch_WPFPozycjaSymulacji.wpfpw_ID] = dr[NameFactory.uch_WPFPozycjaWzorca.ID];
                wierszSymulacja[NameFactory.uch_WPFPozycjaWzorca.Kolejnosc] = dr[NameFactory.uch_WPFPozycjaWzorca.Kolejnosc];
                wierszSymulacja[NameFactory.uch_WPFPozycjaWzorca.Symbol] = dr[NameFactory.uch_WPFPozycjaWzorca.Symbol];
                // The source view must carry the same Wartosc{rok} columns for every year in the
                // range.
                for (int rok = Dokument.RokBudzetowy; rok <= OstRokLimituWydatkowPrz; rok++)
                {
                    string kol = NazwaKolumnyWartosc(rok);
                    wierszSymulacja[kol] = dr[kol];
                }

                _pozycjaSymulacjiTable.Rows.Add(wierszSymulacja);

            }
            // Handlers are attached again before the recalculation, which detaches and attaches
            // them itself.
            ObslugaZdarzenPrzDataTable(true);
            uwzglednijPozycjeSymulacji(wppp_NowePrz_ID);

        }

        /// <summary>
        /// Reverse of the mapping in PrzepiszSymulacje. For each project of the given NowePrz_ID,
        /// the fifth character of its position's symbol decides whether outlays and limit go to the
        /// current or property fields. Example: position "1.1.2" fills NakladyMajatkowe and
        /// LimityMajatkowe.
        /// </summary>
        public LimityNaklady PobierzLimityNaklady(Guid wpppw_NowePrz_ID)
        {
            LimityNaklady wynik = new LimityNaklady();
            string filtr = NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID + "='" + wpppw_NowePrz_ID.ToString() + "'";
            foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Select(filtr))
            {
                string filtr2 = NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID + "='" + dr[NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] + "'";
                // The position must exist and its symbol must have at least five characters.
                string procedura = _detailPrzDataTable.Select(filtr2)[0][NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString().Substring(4, 1);
                if (procedura == "1")
                {
                    wynik.NakladyBiezace = Convert.ToDouble(dr[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady]);
                    wynik.LimityBiezace = Convert.ToDouble(dr[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan]);
                }
                else if (procedura == "2")
                {
                    wynik.NakladyMajatkowe = Convert.ToDouble(dr[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady]);
                    wynik.LimityMajatkowe = Convert.ToDouble(dr[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan]);
                }
            }

            return wynik;
        }

        #endregion

        #region ||||| DetailSymTable: Pozycje symulacji

        /// <summary>
        /// Skips rollback, commit and error setting. It replaces DBNull in Wartosc columns with 0,
        /// then reruns uwzglednijPozycjeSymulacji with the row's wpppw_ID.
        /// </summary>
        private void _pozycjaPozycjaSymulacjiTable_RowChanged_(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Commit)
            {
                return;
            }
            if (e.Row.Table != null && BestiaTableWrapper.CzyTrwaUstawianieBledu(e.Row.Table))
                return;
            if (e.Row.RowState != DataRowState.Detached)
                foreach (DataColumn dc in e.Row.Table.Columns)
                {
                    if (dc.ColumnName.StartsWith("Wartosc"))
                        if (e.Row[dc.ColumnName] == System.DBNull.Value)
                        {
                            e.Row[dc.ColumnName] = 0;
                        }
                }
            uwzglednijPozycjeSymulacji((Guid)e.Row[NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID]);
        }

        /// <summary>
        /// Project limits are recomputed from simulation first. Each simulation kind is then
        /// totalled into its WPF row, and the WPF table is recomputed because the sums were written
        /// with events suspended.
        /// </summary>
        private void uwzglednijPozycjeSymulacji(Guid wpppw_NowePrz_ID)
        {
            ZsumujLimityLaczneSumulacji(wpppw_NowePrz_ID);

            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.DBZMIANA, "1.1z");        //Zmiana w dochodach bieżących                    
            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.DSPRZMZMIANA, "1.2.1z");  //Zmiana w sprzedazy majatku
            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.DM_INNEZMIANA, "1.2inne");//Zmiana innych dochodow majatkowych

            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.WBZMIANA, "2.1z");        //Zmiana w wydatkach bieżących
            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.WMZMIANA, "2.2z");        //Zmiana w wydatkach majatkowych


            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.DM_NOWE, "1.2n");  //Nowe dochody majątkowe
            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.DB_NOWE, "1.1n");        //Nowe dochody bieżące
            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.PRZ_NOWE, "4.3n");

            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.R_NOWE, "5.1n");

            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.O_NOWE, "2.1.3n");
            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.O_NOWE, "2.1.3.1n");
            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.NOWEODSETKI, "2.1.3.1{.1i.2}n");
            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.NOWESPLATYRAT3, "5.1.1.1n");
            zsumujPozycjeSymulacji(RodzajePozycjiSymulacji.NOWESPLATYRAT3a, "5.1.1.2n");

            DetailWPFDataTable.Recompute();


        }

        /// <summary>
        /// For each project of the given NowePrz_ID, Limit{rok} becomes the sum of its
        /// UDZIAL_WLASNY, DM_NOWE, DB_NOWE and PRZ_NOWE simulation values, with missing kinds
        /// counting as 0. Example: 10, 5, 0 and 20 in 2025 give Limit2025 35. Everything is
        /// recalculated at the end.
        /// </summary>
        public void ZsumujLimityLaczneSumulacji(Guid wpppw_NowePrz_ID)
        {
            ObslugaZdarzenPrzDataTable(false);
            DetailPrzDataTable.SuspendEvents();

            DataRow drTablicaPrzed = null;
            DataRow drWkladeUdzialWlasny = null;
            DataRow drDmNowe = null;
            DataRow drDbNowe = null;
            DataRow drPrzNowe = null;
            try
            {
                //tutaj wyznacz przedsiewzięcie 
                string filtrPrzed = NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID + "='" + wpppw_NowePrz_ID.ToString() + "'";
                // Starts from the first project of the group, but each pass of the loop selects
                // the row for the current project.
                DataRow[] drsPrzed = this._pozycjaPrzedsiewziecieTable.Select(filtrPrzed);
                drTablicaPrzed = (drsPrzed.Count() > 0) ? drsPrzed[0] : null;

                //wyliczanie wartosci
                foreach (DataRow drPrzed in _pozycjaPrzedsiewziecieTable.Select(filtrPrzed))
                {

                    string filtrPrzedWspolczynniki = NameFactory.uch_WPFPrzedsiewziecieWPF.ID + "='" + drPrzed[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] + "'";
                    DataRow[] drsPrzedWspolczynniki = this._pozycjaPrzedsiewziecieTable.Select(filtrPrzedWspolczynniki);
                    drTablicaPrzed = (drsPrzedWspolczynniki.Count() > 0) ? drsPrzedWspolczynniki[0] : null;

                    //wyliczamy udzial wlasny
                    string filtrSym = NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID
                        + "='" + drPrzed[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] + "'";
                    // Only the first simulation row of each kind under a project is used.
                    DataRow[] drsSymUdzial = _pozycjaSymulacjiTable.Select(filtrSym + " and " + NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + RodzajePozycjiSymulacji.UDZIAL_WLASNY + "'");
                    drWkladeUdzialWlasny = (drsSymUdzial.Count() > 0) ? drsSymUdzial[0] : null;

                    DataRow[] drsSymDmNowe = _pozycjaSymulacjiTable.Select(filtrSym + " and " + NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + RodzajePozycjiSymulacji.DM_NOWE + "'");
                    drDmNowe = (drsSymDmNowe.Count() > 0) ? drsSymDmNowe[0] : null;
                    DataRow[] drsSymDbNowe = _pozycjaSymulacjiTable.Select(filtrSym + " and " + NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + RodzajePozycjiSymulacji.DB_NOWE + "'");
                    drDbNowe = (drsSymDbNowe.Count() > 0) ? drsSymDbNowe[0] : null;
                    DataRow[] drsSymPrzNowe = _pozycjaSymulacjiTable.Select(filtrSym + " and " + NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + RodzajePozycjiSymulacji.PRZ_NOWE + "'");
                    drPrzNowe = (drsSymPrzNowe.Count() > 0) ? drsSymPrzNowe[0] : null;


                    if (drTablicaPrzed != null)
                    {
                        //wyliczanie wartosci pola
                        for (int rok = Dokument.RokBudzetowy; rok <= OstRokLimituWydatkowPrz; rok++)
                        {
                            string kolWartoscLimitu = NazwaKolumnyWartosc(rok);
                            string kolLimit = NazwaKolumnyLimit(rok);
                            drTablicaPrzed.SetColumnError(kolLimit, "");
                            try
                            {
                                // A failing cell, for example one with DBNull, is set to 0 with an
                                // error. The other years continue.
                                drTablicaPrzed[NazwaKolumnyLimit(rok)] =
                                          ((drWkladeUdzialWlasny != null) ? Convert.ToDecimal(drWkladeUdzialWlasny[kolWartoscLimitu]) : 0)
                                        + ((drDmNowe != null) ? Convert.ToDecimal(drDmNowe[kolWartoscLimitu]) : 0)
                                        + ((drDbNowe != null) ? Convert.ToDecimal(drDbNowe[kolWartoscLimitu]) : 0)
                                        + ((drPrzNowe != null) ? Convert.ToDecimal(drPrzNowe[kolWartoscLimitu]) : 0);
                            }
                            catch (Exception)
                            {
                                drTablicaPrzed[kolLimit] = 0;
                                drTablicaPrzed.SetColumnError(kolLimit, "Błąd w obliczeniach!");
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any other failure, including a failed Select, is rethrown as
                // ConstraintException.
                throw new ConstraintException("Brak pozycji o wymaganym kodzie", e);
            }

            // Handlers and events are restored before PrzeliczPrz, which suspends and restores
            // them itself.
            ObslugaZdarzenPrzDataTable(true);
            DetailPrzDataTable.ResumeEvents();
            PrzeliczPrz();
        }

        /// <summary>
        /// Totals the simulation rows of one kind across all projects, per year, and writes the
        /// totals into the WPF row with the given symbol. Example: two Db_nowe rows with
        /// Wartosc2025 10 and 15 give Prognoza2025 25 in row 1.1n.
        /// </summary>
        private void zsumujPozycjeSymulacji(string kodrodzajupozycji, string symbolWierszaWPF)
        {
            Hashtable shashtable = new Hashtable();
            DataView DVSym;
            DVSym = new DataView(_pozycjaSymulacjiTable);
            DVSym.RowFilter = NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + kodrodzajupozycji + "'";

            ObslugaZdarzenWPFDataTable(false);
            DetailWPFDataTable.SuspendEvents();

            DataRow drSuma;
            // Only years covered by both ranges are written. Example: limits to 2028 and forecast
            // to 2035 stop at 2028, and later forecast years are left unchanged.
            int ostRok = Math.Min(this.OstRokLimituWydatkowPrz, this.OstRokPrognozyDlugu);
            try
            {
                drSuma = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + symbolWierszaWPF + "'")[0];
            }
            catch (Exception e)
            {
                throw new ConstraintException("Brak pozycji " + symbolWierszaWPF + " we wzorcu załącznika WPF", e);
            }
            //wyzeruj prognoze
            for (int rok = ostRok; rok >= Dokument.RokBudzetowy; rok--)
            {

                string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                // Each year starts at a decimal zero, so the sum stays a decimal when no
                // simulation row of the kind exists.
                shashtable.Add(kolumnaPrognoza, 0M);
            }


            //Dodaj prognoze do budżetu
            foreach (DataRowView dr in DVSym)
            {
                for (int rok = ostRok; rok >= Dokument.RokBudzetowy; rok--)
                {
                    string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                    shashtable[kolumnaPrognoza] = (Decimal)shashtable[kolumnaPrognoza] + Convert.ToDecimal(dr[NazwaKolumnyWartosc(rok)]);
                }


            }
            //wpisz do formatki WPF
            for (int rok = ostRok; rok >= Dokument.RokBudzetowy; rok--)
            {
                string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                drSuma.SetColumnError(kolumnaPrognoza, "");
                try
                {
                    drSuma[kolumnaPrognoza] = Convert.ToDecimal(shashtable[kolumnaPrognoza]);
                }
                catch (Exception)
                {
                    drSuma[kolumnaPrognoza] = 0;
                    drSuma.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                }
            }
            ObslugaZdarzenWPFDataTable(true);
            DetailWPFDataTable.ResumeEvents();

        }

        /// <summary>
        /// Any deleted simulation row triggers a full recalculation.
        /// </summary>
        private void _pozycjaPozycjaSymulacjiTable_RowDeleted_(object sender, DataRowChangeEventArgs e)
        {
            PrzeliczPrz();
        }

        #endregion
        // Ladowanie slownikow

        virtual public void ZaladujSlowniki()
        {
            // Loads dictionary views for units, projects and simulation kinds. On reload, existing
            // project views are pointed at the new table so bindings keep their view. The project
            // filter is reset and SlownikiChanged is raised.
            ArrayList listaWybranychJST = new ArrayList();

            listaWybranychJST.Clear();
            // Both unit views start from an empty selection list.
            if (this._JednostkiDlaPozycji == null)
                this._JednostkiDlaPozycji = jstSelector.GetInstance().PodajZaznaczone(listaWybranychJST);
            else
                this._JednostkiDlaPozycji.Table = this._JednostkiDlaPozycji.Table;

            if (this._JednostkiDoWyboru == null)
                this._JednostkiDoWyboru = jstSelector.GetInstance().PodajZaznaczone(listaWybranychJST);
            else
                this._JednostkiDoWyboru.Table = this._JednostkiDoWyboru.Table;

            // Projects of the document's unit, which must be a non-null Guid.
            this._SlownikPrzedsiewziecJst = Klasyfikacja.GetInstance().PodajPrzedsiewziecia((Guid)this.Dokument.jstConstId);
            // Projects are sorted by name and restricted to current rows.
            if (this._PrzedsiewzieciaDlaPozycji == null)
                this._PrzedsiewzieciaDlaPozycji = new DataView(this._SlownikPrzedsiewziecJst.Table, null, NameFactory.uch_Przedsiewziecie.Nazwa, DataViewRowState.CurrentRows);
            else
                this._PrzedsiewzieciaDlaPozycji.Table = this._SlownikPrzedsiewziecJst.Table;

            this._RodzajePozycjiSymulacjiWszystkie = new DataView(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(Administracja.SlownikHelper.Kod.rodzajPozycjiSymulacjiWPF, SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajWartoscBitowaPozycjiSlownika(Administracja.SlownikHelper.Kod.AtrybutyRodzajowPozycjiSymulacji, "DoWyboru")));
            this._RodzajePozycjiSymulacjiDoWyboru = new DataView(new DBWPFPozycjaSymulacji().PodajWszystkieRodzajePozycji2());

            // Applies the category filter to the project view created above.
            BiezacaKategoriaDlaPrzedsiewziecia = -1;
            onSlownikiChanged();
        }

        /// <summary>
        /// Reloads all dictionaries when project data changes.
        /// </summary>
        private void Przedsiewziecie_DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            ZaladujSlowniki();
        }

        /// <summary>
        /// For every position with subordinate projects, sums the outlays, limits and Limit{rok} of
        /// its current projects into the position. Projects whose values all sum to zero get
        /// _ukryjZerowe. With iWyzej set, the positions are then recomputed so formula rows follow.
        /// </summary>
        private void zliczPrzedsiewziecia(bool iWyzej)
        {
            int i;
            // Example: budget 2024 and limit year 2027 give four yearly slots, index i standing
            // for year 2024+i.
            int ile = this.OstRokLimituWydatkowPrz - Dokument.RokBudzetowy + 1;
            Decimal koszty, limity;
            Decimal[] limityLata = new Decimal[ile];
            // This works on the projects table's DefaultView. Changing its Sort, RowStateFilter
            // and RowFilter also changes what views bound to DefaultView show.
            DataView dvPrzed = this._pozycjaPrzedsiewziecieTable.DefaultView;
            _detailPrzDataTable.SuspendEvents();
            ObslugaZdarzenPrzDataTable(false);
            dvPrzed.Sort = NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID;
            dvPrzed.RowStateFilter = DataViewRowState.CurrentRows;
            foreach (DataRow dr in _detailPrzDataTable.Rows)
            {
                if (Convert.ToBoolean(dr[NameFactory.uch_WPFPozycjaWzorca.MaPodrzedne]))
                {
                    dvPrzed.RowFilter = NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID] + "'";
                    koszty = limity = 0;

                    for (i = 0; i < ile; i++)
                    {
                        limityLata[i] = 0;
                    }

                    foreach (DataRowView przedRow in dvPrzed)
                    {
                        decimal naGoraSum;
                        naGoraSum = 0;
                        koszty += Utils.ConvertObjectToDecimal(przedRow[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady]);
                        naGoraSum += Utils.ConvertObjectToDecimal(przedRow[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady]);
                        limity += Utils.ConvertObjectToDecimal(przedRow[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan]);
                        naGoraSum += Utils.ConvertObjectToDecimal(przedRow[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan]);
                        for (i = 0; i < ile; i++)
                        {
                            limityLata[i] += Utils.ConvertObjectToDecimal(przedRow[NazwaKolumnyLimit(Dokument.RokBudzetowy + i)]);
                            naGoraSum += Utils.ConvertObjectToDecimal(przedRow[NazwaKolumnyLimit(Dokument.RokBudzetowy + i)]);
                        }
                        if (naGoraSum != 0)
                        {
                            przedRow[NazwaKolumnyUkryjZerowe] = false;
                        }
                        else
                        {
                            przedRow[NazwaKolumnyUkryjZerowe] = true;
                        }
                    }
                    // Example: projects with outlays 100 and 50 set the position's outlays to 150.
                    // Yearly limits are added slot by slot the same way.
                    dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady] = koszty;
                    dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit] = limity;
                    for (i = 0; i < ile; i++)
                    {
                        dr[NazwaKolumnyLimit(Dokument.RokBudzetowy + i)] = limityLata[i];
                    }
                    if (this.PokazPozycjePrzRoznicowo)
                    {
                        aktualizujPrzPozycjeRoznicowo(dr);
                    }
                }
            }
            ObslugaZdarzenPrzDataTable(true);
            _detailPrzDataTable.ResumeEvents();
            if (iWyzej)
            {
                _detailPrzDataTable.Recompute();
            }
        }

        /// <summary>
        /// Splits yearly project limits by whether pds_ID is set and by whether the position symbol
        /// is in Biezace or Majatkowe. The totals go to WPF rows 11.3.1, 11.3.2, 11.3.1n, 11.3.2n
        /// and 11.5.lim, the last receiving property limits in the project's start year.
        /// </summary>
        private void uwzglednijLimityPrzWWpf()
        {
            int ile = this.OstRokLimituWydatkowPrz - Dokument.RokBudzetowy + 1;
            Decimal[] limityBiezaceLata = new Decimal[ile];
            Decimal[] limityMajatkoweLata = new Decimal[ile];
            Decimal[] limityBiezaceSkladkoweLata = new Decimal[ile];
            Decimal[] limityMajatkoweSkladkoweLata = new Decimal[ile];


            Decimal[] limityMajatkoweLataWRokuOd = new Decimal[ile];

            DataView tabPrzWPF = this._pozycjaPrzedsiewziecieTable.DefaultView;
            //wyzeruj sumy
            int ostRok = Math.Min(this.OstRokLimituWydatkowPrz, this.OstRokPrognozyDlugu);
            // Rows are written only up to the earlier of the limit and forecast years, which keeps
            // every index within the ile slots.
            DataRow drb, drm, drbs, drms, limityMajatkoweRokOdZmianaEnergetyczna;
            for (int i = 0; i < ile; i++)
            {
                limityBiezaceLata[i] = 0;
                limityMajatkoweLata[i] = 0;
                limityMajatkoweLataWRokuOd[i] = 0;
                limityBiezaceSkladkoweLata[i] = 0;
                limityMajatkoweSkladkoweLata[i] = 0;
            }

            //sumuj wartości
            tabPrzWPF.Sort = NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID;
            tabPrzWPF.RowStateFilter = DataViewRowState.CurrentRows;
            foreach (DataRow dr in this._detailPrzDataTable.Rows)
            {
                if (Convert.ToBoolean(dr[NameFactory.uch_WPFPozycjaWzorca.MaPodrzedne]))
                {
                    tabPrzWPF.RowFilter = NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID] + "'";

                    string symbol = dr[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString();

                    foreach (DataRowView rowWPF in tabPrzWPF)
                    {
                        for (int i = 0; i < ile; i++)
                        {
                            if (rowWPF[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] != DBNull.Value)
                            {
                                if (Biezace.Contains(symbol))
                                {
                                    limityBiezaceLata[i] += Utils.ConvertObjectToDecimal(rowWPF[NazwaKolumnyLimit(Dokument.RokBudzetowy + i)]);
                                }
                                else if (Majatkowe.Contains(symbol))
                                {
                                    limityMajatkoweLata[i] += Utils.ConvertObjectToDecimal(rowWPF[NazwaKolumnyLimit(Dokument.RokBudzetowy + i)]);
                                    // Unboxing to int requires RokOd to be stored as Int32.
                                    // Example: RokOd 2025 with budget 2024 sends the Limit2025
                                    // value into slot 1 of the start-year total.
                                    if (rowWPF[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] != DBNull.Value && (int)rowWPF[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] == Dokument.RokBudzetowy + i)
                                        limityMajatkoweLataWRokuOd[i] += Utils.ConvertObjectToDecimal(rowWPF[NazwaKolumnyLimit(Dokument.RokBudzetowy + i)]);
                                }
                            }
                            else
                            {
                                if (Biezace.Contains(symbol))
                                {
                                    limityBiezaceSkladkoweLata[i] += Utils.ConvertObjectToDecimal(rowWPF[NazwaKolumnyLimit(Dokument.RokBudzetowy + i)]);
                                }
                                else if (Majatkowe.Contains(symbol))
                                {
                                    limityMajatkoweSkladkoweLata[i] += Utils.ConvertObjectToDecimal(rowWPF[NazwaKolumnyLimit(Dokument.RokBudzetowy + i)]);
                                }
                            }
                        }
                    }
                }

            }
            // Handlers and events are suspended so the five writes per year do not each trigger a
            // recompute. The caller recomputes afterwards.
            ObslugaZdarzenWPFDataTable(false);
            this._detailWPFDataTable.SuspendEvents();
            string operacja = "";
            try
            {
                operacja = "11.3.1";
                drb = this._detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + operacja + "'")[0];
                operacja = "11.3.2";
                drm = this._detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + operacja + "'")[0];
                operacja = "11.3.1n";
                drbs = this._detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + operacja + "'")[0];
                operacja = "11.3.2n";
                drms = this._detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + operacja + "'")[0];
                operacja = "11.5.lim";
                limityMajatkoweRokOdZmianaEnergetyczna = this._detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + operacja + "'")[0];
            }
            catch (Exception e)
            {
                // The message names the symbol whose lookup failed, because operacja is set before
                // each lookup.
                throw new ConstraintException("Brak pozycji " + operacja + " we wzorcu załącznika WPF", e);
            }

            //uzupelnij sumy
            for (int rok = ostRok; rok >= Dokument.RokBudzetowy; rok--)
            {
                string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                drb.SetColumnError(kolumnaPrognoza, "");
                drm.SetColumnError(kolumnaPrognoza, "");
                drbs.SetColumnError(kolumnaPrognoza, "");
                drms.SetColumnError(kolumnaPrognoza, "");
                limityMajatkoweRokOdZmianaEnergetyczna.SetColumnError(kolumnaPrognoza, "");
                try
                {
                    drb[kolumnaPrognoza] = limityBiezaceLata[rok - Dokument.RokBudzetowy];
                    drm[kolumnaPrognoza] = limityMajatkoweLata[rok - Dokument.RokBudzetowy];
                    drbs[kolumnaPrognoza] = limityBiezaceSkladkoweLata[rok - Dokument.RokBudzetowy];
                    drms[kolumnaPrognoza] = limityMajatkoweSkladkoweLata[rok - Dokument.RokBudzetowy];
                    limityMajatkoweRokOdZmianaEnergetyczna[kolumnaPrognoza] = limityMajatkoweLataWRokuOd[rok - Dokument.RokBudzetowy];
                }
                catch (Exception)
                {
                    drb[kolumnaPrognoza] = 0;
                    drb.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    drm[kolumnaPrognoza] = 0;
                    drm.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    drbs[kolumnaPrognoza] = 0;
                    drbs.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    drms[kolumnaPrognoza] = 0;
                    drms.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    limityMajatkoweRokOdZmianaEnergetyczna[kolumnaPrognoza] = 0;
                    limityMajatkoweRokOdZmianaEnergetyczna.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                }
            }

            ObslugaZdarzenWPFDataTable(true);
            _detailWPFDataTable.ResumeEvents();
        }

        /// <summary>
        /// For property positions, sums the UDZIAL_WLASNY simulation values of projects without
        /// pds_ID. The amount in a project's start year goes to 11.5n and other years to 11.4n.
        /// Example: RokOd 2025 with 40 in 2025 and 10 in 2026 adds 40 to 11.5n for 2025 and 10 to
        /// 11.4n for 2026.
        /// </summary>
        private void uwzglednijUdzialWlasny()
        {
            DataView tabPrzWPF = this._pozycjaPrzedsiewziecieTable.DefaultView;
            DataView shDv = new DataView(_pozycjaSymulacjiTable);
            int ile = this.OstRokLimituWydatkowPrz - Dokument.RokBudzetowy + 1;
            Decimal[] udzialWlasnyPrzed = new Decimal[ile];
            Decimal[] udzialWlasnyWyl = new Decimal[ile];
            //wyzeruj sumy
            int ostRok = Math.Min(this.OstRokLimituWydatkowPrz, this.OstRokPrognozyDlugu);
            for (int i = 0; i < ile; i++)
            {
                udzialWlasnyPrzed[i] = 0;
                udzialWlasnyWyl[i] = 0;
            }
            //sumuj wartości

            tabPrzWPF.Sort = NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID;
            tabPrzWPF.RowStateFilter = DataViewRowState.CurrentRows;
            foreach (DataRow dr in this._detailPrzDataTable.Rows)
            {
                if (Convert.ToBoolean(dr[NameFactory.uch_WPFPozycjaWzorca.MaPodrzedne]))
                {
                    tabPrzWPF.RowFilter = NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + dr[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID] + "'";

                    string symbol = dr[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString();

                    foreach (DataRowView rowWPF in tabPrzWPF)
                    {
                        if (rowWPF[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] == DBNull.Value && Majatkowe.Contains(symbol))
                        {
                            shDv.RowFilter = NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + RodzajePozycjiSymulacji.UDZIAL_WLASNY + "'" +
                                "  AND " + NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID + "='" + rowWPF[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] + "'";
                            if (shDv.Count > 0)
                            {
                                foreach (DataRowView r in shDv)
                                {
                                    for (int rok = ostRok; rok >= Dokument.RokBudzetowy; rok--)
                                    {
                                        // A project with a null RokOd has all of its years counted
                                        // in 11.4n.
                                        if (rowWPF[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] != DBNull.Value && (int)rowWPF[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] == rok)
                                            udzialWlasnyWyl[rok - Dokument.RokBudzetowy] += Utils.ConvertObjectToDecimal(r[NazwaKolumnyWartosc(rok)]);
                                        else
                                            udzialWlasnyPrzed[rok - Dokument.RokBudzetowy] += Utils.ConvertObjectToDecimal(r[NazwaKolumnyWartosc(rok)]);
                                    }

                                }
                            }
                        }
                    }
                }
            }

            ObslugaZdarzenWPFDataTable(false);
            DetailWPFDataTable.SuspendEvents();
            DataRow drUdzialWlasnyPrz, drUdzialWlasnyWyl;
            string operacja = "";
            try
            {
                operacja = "11.4n";
                drUdzialWlasnyPrz = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + operacja + "'")[0];
                operacja = "11.5n";
                drUdzialWlasnyWyl = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + operacja + "'")[0];
            }
            catch (Exception e)
            {
                throw new ConstraintException("Brak pozycji " + operacja + " we wzorcu załącznika WPF", e);
            }

            for (int rok = ostRok; rok >= Dokument.RokBudzetowy; rok--)
            {
                string kolumnaPrognoza = NazwaKolumnyPrognoza(rok);
                drUdzialWlasnyPrz.SetColumnError(kolumnaPrognoza, "");
                drUdzialWlasnyWyl.SetColumnError(kolumnaPrognoza, "");
                try
                {
                    drUdzialWlasnyPrz[kolumnaPrognoza] = udzialWlasnyPrzed[rok - Dokument.RokBudzetowy];
                    drUdzialWlasnyWyl[kolumnaPrognoza] = udzialWlasnyWyl[rok - Dokument.RokBudzetowy];
                }
                catch (Exception)
                {
                    drUdzialWlasnyPrz[kolumnaPrognoza] = 0;
                    drUdzialWlasnyPrz.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                    drUdzialWlasnyWyl[kolumnaPrognoza] = 0;
                    drUdzialWlasnyWyl.SetColumnError(kolumnaPrognoza, "Błąd w obliczeniach!");
                }
            }

            ObslugaZdarzenWPFDataTable(true);
            DetailWPFDataTable.ResumeEvents();
        }

        #region ||||| Metody dla Slwników

        /// <summary>
        /// Builds the list of view modes for a picker. slo_ID is an Int32 column, so the string
        /// codes are stored as the numbers 0 to 3, and the selected value must be turned back into
        /// its string code before setting TrybWidokuPozycjiWPF.
        /// </summary>
        public DataView Podaj_RodzajeWidokowPozycjiWPF()
        {
            DataTable tabela = new DataTable("RodzajeWidokowPozycjiWP");

            DataColumn cKodKolumny;
            DataColumn cNazwaKolumny;

            DataRow nowyWiersz;

            cKodKolumny = new DataColumn("slo_ID", typeof(System.Int32));
            tabela.Columns.Add(cKodKolumny);

            cNazwaKolumny = new DataColumn("slo_Nazwa", typeof(System.String));
            tabela.Columns.Add(cNazwaKolumny);

            nowyWiersz = tabela.NewRow();
            nowyWiersz["slo_ID"] = TrybyWidokuPozycjiWPF.WSZYSTKIE;
            nowyWiersz["slo_Nazwa"] = " wszystkie pozycje";
            tabela.Rows.Add(nowyWiersz);

            nowyWiersz = tabela.NewRow();
            nowyWiersz["slo_ID"] = TrybyWidokuPozycjiWPF.ISTOTNE;
            nowyWiersz["slo_Nazwa"] = " istotne pozycje";
            tabela.Rows.Add(nowyWiersz);

            nowyWiersz = tabela.NewRow();
            nowyWiersz["slo_ID"] = TrybyWidokuPozycjiWPF.GLOWNE_WSKAZNIKI;
            nowyWiersz["slo_Nazwa"] = " główne wskażniki symulacji";
            tabela.Rows.Add(nowyWiersz);

            nowyWiersz = tabela.NewRow();
            nowyWiersz["slo_ID"] = TrybyWidokuPozycjiWPF.DO_RECZNEGO_UZUPELNIENIA;
            nowyWiersz["slo_Nazwa"] = " pozycje do ręcznego uzupełnienia";
            tabela.Rows.Add(nowyWiersz);

            DataView wierszeWidoku = new DataView(tabela);
            return wierszeWidoku;
        }

        #endregion

        /// <summary>
        /// XML read and write overrides have empty bodies.
        /// </summary>
        public override void PobierzXml(XmlWriter xml)
        { }

        public override void WczytajZXml(XmlReader xml)
        { }

        public event System.EventHandler SlownikiChanged;
        /// <summary>
        /// Raised at the end of ZaladujSlowniki, and only when a subscriber exists.
        /// </summary>
        public void onSlownikiChanged()
        {
            if (SlownikiChanged != null)
                SlownikiChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Export and import overrides have empty bodies. After an XML import,
        /// WykonajPoImporcieZXml is what realigns both parts.
        /// </summary>
        public override void Eksportuj(System.Xml.XmlWriter xml)
        {
        }

        public override void Importuj(System.Xml.XmlReader xml, Logger logger)
        {
        }
    }
}
