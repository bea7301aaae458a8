/*
 * Loads, keeps in step and saves a simulation attachment built from several ComputableDataTable
 * sets: a base table and an analysis table of positions, a general simulation table, a project
 * simulation table with its editor, and three project tables joined by DataSet relations. After
 * loading, each table gets one pair of current and previous columns per year, from RokBudzetowy to
 * a last year held in its header. Edits travel through RowChanged and ColumnChanged handlers.
 * General simulation and editor values are summed into the analysis rows listed in
 * WplywaNaPozycje, and the analysis table is then recomputed. Its AfterRecompute handler derives
 * running balances, copies informator rows and refreshes a three-row difference table per
 * position, whose own edits are written back to the analysis row. Handlers are detached around
 * bulk writes and reattached afterwards, and saving first stores each header, then rewrites the
 * position rows and all per-year rows inside transactions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using DBWrapper;
using DBWrapper.UchwalyWPF;
using Model.Administracja;
using Model.Common;

namespace Model.UchwalyWPF
{
    /// <summary>
    /// Holds every loaded table in instance fields shared by all methods; the constructor fills
    /// each of them, so any member that reads a table assumes construction has finished and that
    /// the year range of the tables matches the header fields.
    /// </summary>
    public class SymulacjaAnalizaWPF : AbstractWPF
    {
        #region Constant
        /// <summary>
        /// Group codes compared with the Grupa column in row filters:
        /// ustalFiltrowanieAnalizySymulacji quotes the first two, and the informator view filters
        /// on the literal '3', which equals INFORMATOR_SYMULACJI, so the two must change together.
        /// </summary>
        public static class KodGrupyPozycjiWPF
        {
            public const string ANALIZA_SYMULACJI = "1";
            public const string WYBRANE_RELACJE_I_WSKAZNIKI = "2";
            public const string INFORMATOR_SYMULACJI = "3";
        }

        public static class WarunekWypelnieniaKomorki
        {
            public const string NIEZEROWE = "{!0}";
            public const string WIEKSZELUBROWNEROKBUDZETOWY = "{>=0}";
        }

        /// <summary>
        /// One-letter view modes read by ustalFiltrowanieAnalizySymulacji: W shows groups 1 and 2,
        /// A only group 1, G only group 2; Podaj_TypyWidokowPozycjiAnalizySymulacji offers them as
        /// slo_ID values.
        /// </summary>
        public static class TrybyWidokuPozycjiAnalizSymulacji
        {
            public const string WSZYSTKIE = "W";
            public const string ANALIZA_WG_PRZEPLYWOW = "A";
            public const string GLOWNE_WSKAZNIKI = "G";
        }
        #endregion
        /// <summary>
        /// Name of the bool column added after loading to flag rows that had no saved ID;
        /// ZapiszDoBazy and ZapiszDoBazyPrz filter on the literal "_nowy_&lt;&gt;0", so renaming
        /// this constant also requires changing those filters.
        /// </summary>
        private const string _NAZWAKOLUMNYNOWY = "_nowy_";
        /// <summary>
        /// Column of the difference tables that holds 1 for the previous values, 2 for the change
        /// and 3 for the current values of one source row.
        /// </summary>
        public static string NazwaKolumnyTyp = "_typ";
        /// <summary>
        /// This class reads and writes these columns on the project tables but never adds them, so
        /// the tables loaded from the database must already carry them.
        /// </summary>
        public const string NAZWA_KOLUMNY_NOWEPRZ = "NowePrz";
        public const string NAZWA_KOLUMNY_EDYTOWANE = "Edytowane";
        public const string NAZWA_KOLUMNY_SYMBOL2 = "Symbol2";
        public const string NAZWA_KOLUMNY_OPIS2 = "Opis2";

        public const string KOMUNIKAT_BLOKADA_TWORZENIE_SYMULACJI_OD_2022 = "Od roku bazowego 2022 możliwość tworzenia 'Symulacji WPF' została tymczasowo wstrzymana.";
        /// <summary>
        /// Each read builds a new array, so a caller that changes its copy does not affect later
        /// reads.
        /// </summary>
        public static string[] Biezace { get { return new[] { "1.1.1", "1.2.1", "1.3.1" }; } }
        public static string[] Majatkowe { get { return new[] { "1.1.2", "1.2.2", "1.3.2" }; } }
        public const bool CZY_DOSTEPNA_SYMULACJA_PRZEDSIEWZIEC = false;

        private DataView _slownikKategoriiPrzedsiewziec;

        /// <summary>
        /// Słownik kategorii przedsięwzięć 
        /// </summary>
        public DataView SlownikKategoriiPrzedsiewziec
        {
            get { return _slownikKategoriiPrzedsiewziec; }
        }

        /// <summary>
        /// Keeps only rows with no Grupa, so the main view leaves out the grouped rows that the
        /// analysis and informator views show.
        /// </summary>
        public string Default_detailWPFDataViewRowFilter
        {
            get { return NameFactory.uch_WPFPozycjaWzorca.Grupa + " is null"; }
        }

        /// <summary>
        /// -1 stands for no category chosen; ZaladujSlowniki resets it to -1 through the property
        /// so that the project filter is rebuilt as well.
        /// </summary>
        private int _BiezacaKategoriaDlaPrzedsiewziecia = -1;
        private Guid _BiezacaPozycjaPrzedsiewziecia = Guid.Empty;

        private bool _czyzmianyWEdytorzeSymPrz;
        private bool _PokazWierszeTechniczne;
        private bool _pokazDodatkoweKolumny;
        private ComputableDataTable _detailBazowyWPFDataTable;
        private DataTable _pozycjaWPFRoznicowoTable;
        private ComputableDataTable _detailPrzDataTable;
        private ComputableDataTable _detailSymulacjaOgolnaDataTable;
        private ComputableDataTable _detailSymulacjaPrzedsiewziecDataTable;
        private ComputableDataTable _detailSymulacjaPrzedsiewziecEdytorDataTable;
        private DataView _detailWPFDataView;
        private DataView _detailAnalizaWPFDataView;
        private DataView _detailInformatorSymulacjiDataView;
        private DataView _detailPrzDataView;
        private DataView _detailPrzCaloscDataView;
        private DataTable _pozycjaPrzedsiewziecieTable;
        private DataTable _pozycjaSymulacjiTable;
        private DataTable _pozycjaPrzRoznicowoTable;
        private DataTable _przedsiewziecieRoznicowoTable;
        private DataTable _pozycjeSymulacjiRoznicowoTable;

    

        /// <summary>
        /// Every set rebuilds the row filter through UstalFiltrowanieWPF and then copies the new
        /// value into SkipRecomputeSpecialRow; the constructor sets it to false, which hides rows
        /// whose Techniczny column is true.
        /// </summary>
        public bool PokazWierszeTechniczne
        {
            get { return _PokazWierszeTechniczne; }
            set
            {
                _PokazWierszeTechniczne = value;
                if (value)
                {
                    UstalFiltrowanieWPF();
                }
                else
                {
                    UstalFiltrowanieWPF();

                    if ((_PokazWierszeTechniczne != value) && (AutoPrzeliczanie) )
                    {
                        _detailWPFDataTable.SkipRecomputeSpecialRow = value;
                        _detailWPFDataTable.Recompute();
                    }
                }

                // The final assignment always runs, so SkipRecomputeSpecialRow ends equal to the
                // new flag whichever branch ran.
                _detailWPFDataTable.SkipRecomputeSpecialRow = value;
            }
        }

        /// <summary>
        /// Both branches leave the field equal to the new value. ObslugaZdarzenWPFDataTable reads
        /// this flag to decide whether to attach or detach the difference-table handler, so
        /// changing it between an attach and the matching detach leaves that handler attached or
        /// missing.
        /// </summary>
        public bool PokazPozycjeWPFRoznicowo
        {
            get { return _PokazPozycjeWPFRoznicowo; }
            set
            {
                    if (value && (!_PokazPozycjeWPFRoznicowo))
                    {
                        _PokazPozycjeWPFRoznicowo = value;
                    }
                    else if (!value)
                    {
                        _PokazPozycjeWPFRoznicowo = value;
                    }
            }
        }

        public bool PokazPozycjeInformatoraRoznicowo
        {
            get { return _PokazPozycjeInformatoraRoznicowo; }
            set
            {
                if (value && (!_PokazPozycjeInformatoraRoznicowo))
                {
                    _PokazPozycjeInformatoraRoznicowo = value;
                }
                else if (!value)
                {
                    _PokazPozycjeInformatoraRoznicowo = value;
                }
            }
        }

        /// <summary>
        /// Both editing switches return false in every case, so any caller that checks them never
        /// enables editing of these positions.
        /// </summary>
        public bool CzyMozliwaEdycjaPozycjiWPF
        {
            get
            {
                return false;
            }
        }

        public bool CzyMozliwaEdycjaPozycjiWCzesci1_2
        {
            get { return false; }
        }

        private DataView _SlownikPrzedsiewziecJst;
        private DataView _PrzedsiewzieciaDlaPozycji;
        private DataView _JednostkiDlaPozycji;
        private DataView _JednostkiDoWyboru;
        private object _BiezacyRodzajSymulacji;

        /// <summary>
        /// Filled in ZaladujSlowniki with a copy of the position-kind dictionary narrowed by the
        /// bit value of its "DoWyboru" attribute.
        /// </summary>
        private DataView _RodzajePozycjiSymulacjiWszystkie;
        private DataView _RodzajePozycjiSymulacjiDoWyboru;

        public DataView SlownikPrzedsiewziecJst
        {
            get { return _SlownikPrzedsiewziecJst; }
        }

        public DataView PrzedsiewzieciaDlaPozycji
        {
            get { return _PrzedsiewzieciaDlaPozycji; }
        }

        public DataView JednostkiDlaPozycji
        {
            get { return _JednostkiDlaPozycji; }
        }

        public DataView JednostkiDoWyboru
        {
            get { return _JednostkiDoWyboru; }
        }

        public DataView RodzajePozycjiSymulacjiWszystkie
        {
            get { return _RodzajePozycjiSymulacjiWszystkie; }
        }

        public DataView RodzajePozycjiSymulacjiDoWyboru
        {
            get { return _RodzajePozycjiSymulacjiDoWyboru; }
        }

        /// <summary>
        /// Tabela symulacji w przedsieciewziec
        /// </summary>
        public DataTable PozycjaSymulacjiTable
        {
            get { return _pozycjaSymulacjiTable; }
        }

        public DataTable PozycjaPrzedsiewziecieTable
        {
            get { return _pozycjaPrzedsiewziecieTable; }
        }

        /// <summary>
        /// Biezaca kategoria dla formatki modalnej edycji przedsiewzięć
        /// </summary>
        public int BiezacaKategoriaDlaPrzedsiewziecia
        {
            get { return _BiezacaKategoriaDlaPrzedsiewziecia; }
            // Builds the project filter from the budget year and the chosen category. For example,
            // value 2 keeps projects whose RokDo is at or after the budget year, or is null, and
            // whose WartoscBitowa equals 2.
            set
            {
                _BiezacaKategoriaDlaPrzedsiewziecia = value;
                string s = " (" + NameFactory.uch_Przedsiewziecie.RokDo +
                           " >=" + Dokument.RokBudzetowy + " OR " +
                           NameFactory.uch_Przedsiewziecie.RokDo + " IS NULL)  AND " +
                           NameFactory.ad_Slownik.WartoscBitowa + "=" + value;
                // _PrzedsiewzieciaDlaPozycji must already exist; ZaladujSlowniki creates it before
                // assigning this property.
                _PrzedsiewzieciaDlaPozycji.RowFilter = s;
            }
        }

        private bool _UkryjPrzeniesionePrzedsWPF = false;
        public bool UkryjPrzeniesionePrzedsWPF
        {
            get { return _UkryjPrzeniesionePrzedsWPF; }
            set
            {
                _UkryjPrzeniesionePrzedsWPF = value; 
            }
        }

        /// <summary>
        /// Biezaca Symulacja Przdsiewzieciowa
        /// </summary>
        public object BiezacyRodzajSymulacji
        {
            get { return _BiezacyRodzajSymulacji; }
            set { _BiezacyRodzajSymulacji = value; }
        }
        /// <summary>
        /// Biezaca Przdsiewzieciowa
        /// </summary>
        public Guid BiezacaPozycjaPrzedsiewziecia
        {
            get { return _BiezacaPozycjaPrzedsiewziecia; }
            set { _BiezacaPozycjaPrzedsiewziecia = value; }
        }

        private bool _PokazPozycjeEmisjiObligacjiPrzychodowych;
        private bool _DoUsuniecia;

        /// <summary>
        /// Nazwa DataView Tabeli Przedsięwzięcia
        /// </summary>
        public DataView DetailPrzDataView
        {
            // Built lazily over the current table; PobierzPozycjePonowniePrz sets the field to
            // null so that the next read wraps the newly loaded table.
            get
            {
                if (_detailPrzDataView == null)
                {
                    _detailPrzDataView = new DataView(_detailPrzDataTable);
                }
                return _detailPrzDataView;
            }
        }

        /// <summary>
        /// Nazwa DataView Tabeli Przedsięwzięcia
        /// </summary>
        public DataView DetailPrzCaloscDataView
        {
            // Same lazy pattern over _pozycjaPrzedsiewziecieTable, also reset in
            // PobierzPozycjePonowniePrz.
            get
            {
                if (_detailPrzCaloscDataView == null)
                {
                    _detailPrzCaloscDataView = new DataView(_pozycjaPrzedsiewziecieTable);
                }
                return _detailPrzCaloscDataView;
            }
        }


        /// <summary>
        /// Relation from analysis rows to their difference rows; utworzWPFTabeleRoznicowe treats
        /// the presence of this relation as the sign that the difference table has already been
        /// built.
        /// </summary>
        public string NazwaRelacjiDoPozycjaRozn { get { return "pozycjaRoznicowo"; } }

        /// <summary>
        /// _zerowy holds "0" when every value of a difference row is zero and an empty string
        /// otherwise; _zmieniony and _ukryjZerowe are bool columns added to the project tables with
        /// default false.
        /// </summary>
        public string NazwaKolumnyZerowy { get { return "_zerowy"; } }
        public string NazwaKolumnyZmieniony { get { return "_zmieniony"; } }
        public string NazwaKolumnyUkryjZerowe { get { return "_ukryjZerowe"; } }

        /// <summary>
        /// Counts the rows whose state is Unchanged; any added, modified or deleted row (deleted
        /// rows stay in Rows) makes the count differ from Rows.Count, so the attachment reports
        /// changes.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                DataView dv = new DataView(_detailWPFDataTable);
                dv.RowStateFilter = DataViewRowState.Unchanged;
                return (dv.Count != _detailWPFDataTable.Rows.Count) || base.IsDirty;
            }
        }

        /// <summary>
        /// Turned off around bulk loops so the RowChanged handlers skip Recompute for each row;
        /// PobierzPozycjePrz copies it into AutoCompute when loading.
        /// </summary>
        public bool AutoPrzeliczanie
        {
            get { return _AutoPrzeliczanie; }
            set { _AutoPrzeliczanie = value; }
        }

        /// <summary>
        /// Raises the property change so the UI rereads the VisibleColumns* strings, which include
        /// Symbol and related columns only while this flag is true.
        /// </summary>
        public bool PokazDodatkoweKolumny
        {
            get { return _pokazDodatkoweKolumny; }
            set
            {
                _pokazDodatkoweKolumny = value;

                onPropertyChanged();
            }
        }

        /// <summary>
        /// The four name builders append the year to a fixed prefix, so NazwaKolumnyLimit with year
        /// N gives "Limit" followed by N; the same names are used to add columns, to copy per-year
        /// rows and to save them, and the handlers test the "Limit" prefix with StartsWith.
        /// </summary>
        public string NazwaKolumnyLimit(int rok)
        {
            return "Limit" + rok;
        }

        public string NazwaKolumnyPoprzLimit(int rok)
        {
            return "PoprzLimit" + rok;
        }

        public string NazwaKolumnyWartosc(int rok)
        {
            return "Wartosc" + rok;
        }

        public string NazwaKolumnyPoprzWartosc(int rok)
        {
            return "PoprzWartosc" + rok;
        }

        public string NazwaRelacjiDoPrzedsiewziec { get { return "przedsiewziecia"; } }

        public string NazwaRelacjiDoPozycjiSymulacji { get { return "pozycjesymulacji"; } }

        public string NazwaRelacjiDoPrzedsiewziecieRozn { get { return "przedsiewziecieRoznicowo"; } }

        public string NazwaRelacjiDoPozycjiSymulacjiRozn { get { return "pozycjesymulacjiRoznicowo"; } }

        /// <summary>
        /// Each year adds a leading comma, so a range of three years yields
        /// ",LimitA,LimitB,LimitC"; if OstRokTabeliPrz is below RokBudzetowy the loop does not run
        /// and the result is empty.
        /// </summary>
        public string KolumnyWartosciLimitowPrzedsiewziecie
        {
            get
            {
                string s = "";
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeliPrz; i++)
                {
                    s += "," + NazwaKolumnyLimit(i);
                }
                return s;
            }
        }

        /// <summary>
        /// The leading comma of the limit list lets it be appended directly; the order must match
        /// KolumnyPoprzWartosciPrzedsiewziecie entry by entry because the difference code pairs the
        /// two lists by index.
        /// </summary>
        public string KolumnyWartosciPrzedsiewziecie
        {
            get
            {
                return NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady + "," + NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan + KolumnyWartosciLimitowPrzedsiewziecie;
            }
        }

        /// <summary>
        /// Same order as KolumnyWartosciPrzedsiewziecie, with the previous-value columns in the
        /// same positions.
        /// </summary>
        public string KolumnyPoprzWartosciPrzedsiewziecie
        {
            get
            {
                string s = NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzNaklady + "," + NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzLimitZobowiazan;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeliPrz; i++)
                {
                    s += "," + NazwaKolumnyPoprzLimit(i);
                }
                return s;
            }
        }

        public bool PokazSekcjeEmisjiObligacjiPrzychodowych
        {
            get { return _PokazPozycjeEmisjiObligacjiPrzychodowych; }
            set { _PokazPozycjeEmisjiObligacjiPrzychodowych = value; }
        }

        public string VisibleColumnsWPF
        {
            get { return NameFactory.uch_WPFPozycjaWzorca.Symbol + "," + NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie + "," + NameFactory.uch_WPFPozycjaWzorca.FormulaOpis + "," + KolumnyWPFWartosci; }
        }

        /// <summary>
        /// Grid column list for the general simulation: description and formula text, plus Symbol
        /// and WplywaNaPozycje while extra columns are shown, plus one forecast column per year up
        /// to OstRokTabeliWPF.
        /// </summary>
        public string VisibleColumnsSymulacjaOgolna
        {
            get
            {
                string s = NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie + "," + NameFactory.uch_WPFPozycjaWzorca.FormulaOpis;
                if (_pokazDodatkoweKolumny)
                {
                    s += "," + NameFactory.uch_WPFPozycjaWzorca.Symbol;
                    s += "," + NameFactory.uch_WPFPozycjaWzorca.WplywaNaPozycje;
                }
                
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeliWPF; i++)
                {
                    s += "," + NazwaKolumnyPrognoza(i);
                }
                return s;
            }
        }

        public string VisibleColumnsAnalizaSymulacji
        {
            get
            {
                string s = NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie;
                if (_pokazDodatkoweKolumny)
                {
                    s += "," + NameFactory.uch_WPFPozycjaWzorca.Symbol;
                    s += "," + NameFactory.uch_WPFPozycjaWzorca.FormulaOpis;
                }
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeliWPF; i++)
                {
                    s += "," + NazwaKolumnyPrognoza(i);
                }
                return s;
            }
        }

        public string VisibleColumnsSymulacjaPrzedsiewziec
        {
            get
            {
                string s = NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie + "," + NameFactory.uch_WPFPozycjaWzorca.FormulaOpis;
                if (_pokazDodatkoweKolumny)
                {
                    s += "," + NameFactory.uch_WPFPozycjaWzorca.Symbol;
                    s += "," + NameFactory.uch_WPFPozycjaWzorca.WplywaNaPozycje;
                }
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeliWPF; i++)
                {
                    s += "," + NazwaKolumnyPrognoza(i);
                }
                return s;
            }
        }

        public string VisibleColumnsEdytorPrzedsiewziec
        {
            get
            {
                string s = NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie + "," + NameFactory.uch_WPFPozycjaWzorca.FormulaOpis;
                if (_pokazDodatkoweKolumny)
                {
                    s += "," + NameFactory.uch_WPFPozycjaWzorca.Symbol;
                }
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeliWPF; i++)
                {
                    s += "," + NazwaKolumnyPrognoza(i);
                }
                return s;
            }
        }

        /// <summary>
        /// Unlike the limit lists, this one has no leading comma and is empty when OstRokTabeliWPF
        /// is below RokBudzetowy; it is the computed-column set of the project simulation tables
        /// and the set of columns that the editor methods zero.
        /// </summary>
        public string KolumnyWPFPrognozy
        {
            get
            {
                string s = string.Empty;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeliWPF; i++)
                {
                    if (s != string.Empty)
                        s += ",";
                    s += NazwaKolumnyPrognoza(i);
                }
                return s;
            }
        }

        /// <summary>
        /// Four fixed columns followed by the forecasts; its order must match
        /// KolumnyWPFPoprzWartosci position by position, because the difference rows and the
        /// write-back handler pair the two lists by index. It follows OstRokTabeliWPF, so it
        /// changes once DostosujWPFPoZmianieLat updates that field.
        /// </summary>
        public string KolumnyWPFWartosci
        {
            get { return NameFactory.uch_WPFPozycja.Wykonanie03 + "," + NameFactory.uch_WPFPozycja.Wykonanie02 + "," + NameFactory.uch_WPFPozycja.Plan3Kwartal01 + "," + NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01 + "," + KolumnyWPFPrognozy; }
        }

        /// <summary>
        /// The previous-value counterpart, with the same count and order as KolumnyWPFWartosci.
        /// </summary>
        public string KolumnyWPFPoprzWartosci
        {
            get
            {
                string s = NameFactory.uch_WPFPozycja.PoprzWykonanie03 + "," + NameFactory.uch_WPFPozycja.PoprzWykonanie02 + "," +
                           NameFactory.uch_WPFPozycja.PoprzPlan3Kwartal01 + "," + NameFactory.uch_WPFPozycja.PoprzPrzewidywaneWykonanie01;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeliWPF; i++)
                {
                    s += "," + NazwaKolumnyPoprzPrognoza(i);
                }
                return s;
            }
        }

        /// <summary>
        /// Nakłady and Limit followed by one limit column per year up to OstRokTabeliPrz; paired
        /// index by index with KolumnyPrzPoprzWartosci.
        /// </summary>
        public string KolumnyPrzWartosci
        {
            get
            {
                string s = NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady + "," + NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeliPrz; i++)
                {
                    s += "," + NazwaKolumnyLimit(i);
                }
                return s;
            }
        }

        public string KolumnyPrzPoprzWartosci
        {
            get
            {
                string s = NameFactory.uch_WPFPrzedsiewzieciaPozycja.PoprzNaklady + "," + NameFactory.uch_WPFPrzedsiewzieciaPozycja.PoprzLimit;
                for (int i = Dokument.RokBudzetowy; i <= OstRokTabeliPrz; i++)
                {
                    s += "," + NazwaKolumnyPoprzLimit(i);
                }
                return s;
            }
        }

        public string VisibleColumnsPrz
        {
            get
            {
                string s = NameFactory.uch_WPFPozycjaWzorca.Symbol + "," + NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie + "," + NameFactory.uch_WPFPozycjaWzorca.Formula;
                s += "," + KolumnyPrzWartosci;
                return s;
            }
        }

        /// <summary>
        /// Column list for the whole-project grid; it mixes position value columns with project
        /// fields that come from the joined project table.
        /// </summary>
        public string VisibleColumnsPrzCalosc
        {
            get
            {
                string s = NAZWA_KOLUMNY_SYMBOL2 + "," + NAZWA_KOLUMNY_OPIS2;
                s += "," + KolumnyPrzWartosci;
                s += "," + NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady;
                s += "," + NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan;
                s += "," + NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa;
                s += "," + NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel;
                s += "," + NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd;
                s += "," + NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo;
                s += "," + NameFactory.uch_WPFPrzedsiewziecieWPF.Kolejnosc;
                return s;
            }
        }

        /// <summary>
        /// Last year for which forecast columns exist in the loaded WPF tables; PobierzPozycjeWPF
        /// sets it from the stored OstRokPrognozyDlugu, and DostosujWPFPoZmianieLat sets it from
        /// the document.
        /// </summary>
        private int _OstRokTabeliWPF;

        public int OstRokTabeliWPF
        {
            get { return _OstRokTabeliWPF; }
        }

        /// <summary>
        /// True only when the table range, the stored debt-forecast year and the stored limit year
        /// all equal the document's values; InicjujWPFDlaFormatki reloads every WPF table when it
        /// is false.
        /// </summary>
        public bool SpojnyZakresLatWPF
        {
            get
            {
                return ((OstRokTabeliWPF == Dokument.OstRokPrognozyDluguWPF) && ((OstRokPrognozyDlugu == Dokument.OstRokPrognozyDluguWPF) && (OstRokLimituWydatkowWPF == Dokument.OstRokLimituWydatkowWPF)));
            }
        }

        /// <summary>
        /// Last year for which Limit columns exist in the project tables; set in PobierzPozycjePrz
        /// and DostosujPrzPoZmianieLat.
        /// </summary>
        private int _OstRokTabeliPrz;

        public int OstRokTabeliPrz
        {
            get { return _OstRokTabeliPrz; }
        }

        /// <summary>
        /// The project counterpart: InicjujPrzDlaFormatki reloads the project tables when this is
        /// false.
        /// </summary>
        public bool SpojnyZakresLatPrz
        {
            get { return ((OstRokTabeliPrz == Dokument.OstRokLimituWydatkowWPF) && ((OstRokLimituWydatkowPrz == Dokument.OstRokLimituWydatkowWPF))); }
        }

        /// <summary>
        /// Separate headers, each saved by its own ZapiszDane in ZapiszDane below; their IDs feed
        /// the wpf_ID of the rows created while loading.
        /// </summary>
        private WPFNaglowek _wpfBazowy;
        private WPFNaglowek _wpfSymulacjaOgolna;
        private WPFNaglowek _wpfSymulacjaPrzedsiewziec;
        private WPFPrzedsiewzieciaNaglowek _wpfPrzedsiewziecia;

        public ComputableDataTable DetailWPFDataTable
        {
            get { return _detailWPFDataTable; }
        }

        /// <summary>
        /// Each read assigns the default filter again, replacing any extra condition set earlier,
        /// before returning the cached view.
        /// </summary>
        public DataView DetailWPFDataView
        {
            get
            {
                if (_detailWPFDataView == null)
                {
                    _detailWPFDataView = new DataView(_detailWPFDataTable);
                }
                _detailWPFDataView.RowFilter = Default_detailWPFDataViewRowFilter;
                return _detailWPFDataView;
            }
        }

        /// <summary>
        /// The filter is applied once when the view is created and afterwards only by the
        /// TrybWidokuPozycjiAnalizySymulacji setter.
        /// </summary>
        public DataView DetailAnalizaWPFDataView
        {
            get
            {
                if (_detailAnalizaWPFDataView == null)
                {
                    _detailAnalizaWPFDataView = new DataView(_detailWPFDataTable);
                    ustalFiltrowanieAnalizySymulacji();
                }
                return _detailAnalizaWPFDataView;
            }
        }

        /// <summary>
        /// Shows only group '3' rows; the filter is reassigned on every read.
        /// </summary>
        public DataView DetailInfomatorSymulacjiDataView
        {
            get
            {
                if (_detailInformatorSymulacjiDataView == null)
                {
                    _detailInformatorSymulacjiDataView = new DataView(_detailWPFDataTable);
                }
                _detailInformatorSymulacjiDataView.RowFilter = NameFactory.uch_WPFPozycjaWzorca.Grupa + "='3'";
                return _detailInformatorSymulacjiDataView;
            }
        }

        public ComputableDataTable DetailBazowyWPFDataTable
        {
            get { return _detailBazowyWPFDataTable; }
        }

        public ComputableDataTable DetailPrzDataTable
        {
            get { return _detailPrzDataTable; }
        }

        /// <summary>
        /// Tabela symulacji ogolnej
        /// </summary>
        public ComputableDataTable DetailSymulacjaOgolnaDataTable
        {
            get { return _detailSymulacjaOgolnaDataTable; }
        }

        public ComputableDataTable DetailSymulacjaPrzedsiewziecDataTable
        {
            get { return _detailSymulacjaPrzedsiewziecDataTable; }
        }

        public ComputableDataTable DetailSymulacjaPrzedsiewziecEdytorDataTable
        {
            get { return _detailSymulacjaPrzedsiewziecEdytorDataTable; }
        }

        /// <summary>
        /// True when no basis is set or when the stored Guid differs from the dictionary entry with
        /// code "0"; a non-DBNull value that is not a Guid makes the cast throw.
        /// </summary>
        public bool CzyWidocznaSekcjaStopniaNiezachowaniaRelacji
        {
            get
            {
                return Dokument.PodstawaPrawnaProcNaprawczejWPF == DBNull.Value || Dokument.PodstawaPrawnaProcNaprawczejWPF != DBNull.Value && (Guid)Dokument.PodstawaPrawnaProcNaprawczejWPF !=
                       SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.podstawaPrawnaProcNaprawczejWPF, "0");
            }
        }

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

        public Guid WzorzecPrz_ID
        {
            get { return (Guid)_wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.wpfw_ID]; }
            set { _wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.wpfw_ID] = value; }
        }

        /// <summary>
        /// The year properties convert through Convert.ToInt16, so a DBNull value throws and a
        /// value outside the short range overflows.
        /// </summary>
        public int OstRokLimituWydatkowWPF
        {
            get { return Convert.ToInt16(Row[NameFactory.uch_WPF.OstRokLimituWydatkow]); }
            set { Row[NameFactory.uch_WPF.OstRokLimituWydatkow] = value; }
        }

        public int OstRokPrognozyDlugu
        {
            get { return Convert.ToInt16(Row[NameFactory.uch_WPF.OstRokPrognozyDlugu]); }
            set { Row[NameFactory.uch_WPF.OstRokPrognozyDlugu] = value; }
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

        public int OstRokLimituWydatkowPrz
        {
            get { return Convert.ToInt16(_wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.OstRokLimituWydatkow]); }
            set { _wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.OstRokLimituWydatkow] = value; }
        }

        private String _trybWidokuPozycjiAnalizySymulacji;

        /// <summary>
        /// Setting the mode also rebuilds the analysis filter, though the filter is applied only if
        /// the view already exists.
        /// </summary>
        public string TrybWidokuPozycjiAnalizySymulacji
        {
            get { return _trybWidokuPozycjiAnalizySymulacji; }
            set
            {
                _trybWidokuPozycjiAnalizySymulacji = value;
                ustalFiltrowanieAnalizySymulacji();
            }
        }

        private int NazwaMaxLength
        {
            get { return 500; }
        }

        public WPFNaglowek WpfBazowy
        {
            get { return _wpfBazowy; }
            set { _wpfBazowy = value; }
        }



        /// <summary>
        /// Pobiera lub ustawia wartość oznaczającą rodzaj wyświetlanych kwot w panelu Analiza Symulacji
        /// </summary>
        private int _rodzajKwotyPozycjiAnalizySymulacji;
        /// <summary>
        /// Pobiera lub ustawia wartość oznaczającą rodzaj wyświetlanych kwot w panelu Analiza Symulacji
        /// </summary>
        public int RodzajKwotyPozycjiAnalizySymulacji
        {
            get { return _rodzajKwotyPozycjiAnalizySymulacji; }
            set { _rodzajKwotyPozycjiAnalizySymulacji = value; }
        }


        /// <summary>
        /// Set by the editor's ColumnChanged handler and cleared by
        /// WyczyscEdytorSymulacjiPrzedsiewziec; it decides whether clearing must ask for
        /// confirmation.
        /// </summary>
        public bool CzyZmianyWEdytorzeSymPrz
        {
            get { return _czyzmianyWEdytorzeSymPrz; }
            set { _czyzmianyWEdytorzeSymPrz = value; }
        }
        /// <summary>
        /// Wartsowy DataRow używany do modalnej edycji/dodania przedsiewziec w Symulacji WPF.
        /// </summary>
        public SymulowanePrzedsiewziecie EdytowanePrzedsiewziecie
        {
            get { return _edytowanePrzedsiewziecie; }
            set { _edytowanePrzedsiewziecie = value; }
        }
        private SymulowanePrzedsiewziecie _edytowanePrzedsiewziecie;

        /// <summary>
        /// Konstruktor zalacznika wPF
        /// </summary>
        /// <param name="dokument">obiekt nadreny typu Dokument</param>
        public SymulacjaAnalizaWPF(Uchwaly.Dokument dokument)
            : base(dokument)
        {
            // Looks up the four attachment-type Guids by code in the dictionary valid on
            // StanSlownikaNaDzien; the headers below are created with them.
            Guid anMromZ_ID = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.TypZalacznikaSymulacjiWPF, "WPFBazowy");
            Guid anMompZ_ID = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.TypZalacznikaSymulacjiWPF, "WPFAnaliza");
            Guid anMompOsZ_ID = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.TypZalacznikaSymulacjiWPF, "SymulacjaOgolna");
            Guid anMompPrzZ_ID = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.TypZalacznikaSymulacjiWPF, "SymulacjaPrzedsiewziec");

            // The attachment itself is typed as the analysis kind; the base and simulation parts
            // live in their own headers.
            Typ_wpf_slo_ID = anMompZ_ID;

            // Headers come first because every loader reads their ID, template and year fields.
            _wpfBazowy = new WPFNaglowek(dokument, anMromZ_ID);
            _wpfPrzedsiewziecia = new WPFPrzedsiewzieciaNaglowek(dokument);
            _wpfSymulacjaOgolna = new WPFNaglowek(dokument, anMompOsZ_ID);
            _wpfSymulacjaPrzedsiewziec = new WPFNaglowek(dokument, anMompPrzZ_ID);
            // Dictionaries are loaded before the tables because ZaladujSlowniki sets
            // BiezacaKategoriaDlaPrzedsiewziecia, which filters the project dictionary view it
            // creates.
            ZaladujSlowniki();
            // The base table loads before the analysis table; each call replaces the field through
            // its ref parameter and puts the table into a new DataSet.
            PobierzPozycjeWPF(ref _detailBazowyWPFDataTable, false);
            PobierzPozycjeWPF(ref _detailWPFDataTable, true);
            PobierzPozycjePrz();
            PobierzPozycjeSymulacjiOgolnej(ref _detailSymulacjaOgolnaDataTable);
            PobierzPozycjeSymulacjiPrzedsiewziec(ref _detailSymulacjaPrzedsiewziecDataTable);
            // The editor table uses the template of the project simulation header, which
            // PobierzPozycjeSymulacjiPrzedsiewziec has set by this point for a new attachment.
            _podajWszystkiePozycjeSymulacjiPrzedsiewziec(_wpfSymulacjaPrzedsiewziec.WzorzecWPF_ID, ref _detailSymulacjaPrzedsiewziecEdytorDataTable);
            // Needs _detailWPFDataTable to belong to a DataSet, which PobierzPozycjeWPF provides,
            // and must run before handlers are attached, because ObslugaZdarzenWPFDataTable may
            // subscribe to the difference table.
            utworzWPFTabeleRoznicowe();
            ObslugaZdarzenWPFDataTable(true);
            ObslugaZdarzenPrzDataTable(true);
            ObslugaZdarzenSymulacjaOgolnaDataTable(true);
            ObslugaZdarzenSymulacjaPrzedsiewziecEdytorDataTable(true);
            // Null IDs start the editor with a new project carrying a fresh Guid.
            StworzEdytowanePrzedsiewziecie(null, null);
            // Hooks AfterRecompute and sets verification and precision on the analysis table.
            inicjujWPF();
            // Applies the filter that hides technical rows.
            PokazWierszeTechniczne = false;
            // Mode W selects groups 1 and 2; if the analysis view does not exist yet, its getter
            // applies the same filter on first read.
            TrybWidokuPozycjiAnalizySymulacji = TrybyWidokuPozycjiAnalizSymulacji.WSZYSTKIE;
            // 2 matches the " po zmianie" entry of Podaj_RodzajeKwotPozycjiAnalizySymulacji.
            RodzajKwotyPozycjiAnalizySymulacji = 2;
        }

        /// <summary>
        /// Odświeżenie słownika kategorii przedsięwzięć.
        /// </summary>
        public void OdswiezKategoriePrzedsiewziec()
        {
            // Reads the category dictionary as it stood on the first of January of the budget
            // year.
            object o = new DateTime(Dokument.RokBudzetowy, 1, 1);
            _slownikKategoriiPrzedsiewziec = SlownikHelper.GetInstance((DateTime) o).PodajSlownik(SlownikHelper.Kod.KategoriaPrzedsiewziecia);
        }

        /// <summary>
        /// Checks two rows of the general simulation by symbol and adds one hint line for each row
        /// that is not all zero; with no hints it returns an empty string, otherwise "Uwaga!"
        /// followed by the lines.
        /// </summary>
        public string DodatkoweWskazowkiPoWykonaniuKreatora()
        {
            string s = string.Empty;
            try
            {
                // Select(...)[0] throws IndexOutOfRangeException when the template has no row with
                // that symbol; the catch passes the exception on.
                DataRow dr = _detailSymulacjaOgolnaDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.1.3'")[0];
                DataRow dr2 = _detailSymulacjaOgolnaDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1'")[0];
                if (!Utils.IsRowZeroed(dr, KolumnyWartosci))
                    s += "\n-rozpisz zmianę ujętą w poz. 5.1.1.3.3 na właściwe pozycje";
                if (!Utils.IsRowZeroed(dr2, KolumnyWartosci))
                    s += "\n-rozpisz zmianę ujętą w poz. 1.1.5 WPF na właściwe pozycje dochodów bieżących inne niż 1.1.4";
            }
            catch (Exception ex)
            {
                throw ex;
            }
            if (s != string.Empty)
                s = "Uwaga!" + s;
            return s;
        }

        /// <summary>
        /// Metoda ustalaąca filtrowanie pozycji WPF
        /// </summary>
        private void UstalFiltrowanieWPF()
        {
            // Builds the extra condition, which is present only while technical rows are hidden.
            StringBuilder filtr = new StringBuilder();
            string filtrBazowy = DetailWPFDataView.RowFilter;

            //--pozycje techniczne
            if (!_PokazWierszeTechniczne)
            {
                if (filtr.Length > 0) filtr.Append(" AND ");
                filtr.Append(NameFactory.uch_WPFPozycjaWzorca.Techniczny + "=false");
            }
            // When the condition is present the view gets the default filter AND Techniczny=false;
            // when it is absent this assignment is skipped.
            if (filtr.Length > 0)
                DetailWPFDataView.RowFilter = Default_detailWPFDataViewRowFilter + " AND " + filtr.ToString();

            // The base table's default view gets the bare condition, which is an empty string, and
            // so no filter, while technical rows are shown.
            _detailBazowyWPFDataTable.DefaultView.RowFilter = filtr.ToString();
        }

        /// <summary>
        /// Metoda zeruje wszystkie dane w Symulacja WPF Ogólna
        /// </summary>
        public void WyczyscDaneSymulacjiOgolnej()
        {
            // Runs only after a Yes answer, and zeroes only rows that have a WplywaNaPozycje
            // target and are not already zero.
            if (onDomainDialog("Czy usunąć dane w symulacji ogolnej ?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
            {
                onProgressStart("Czyszczenie", _detailSymulacjaOgolnaDataTable.Rows.Count);
                // With automatic recalculation off, each row change skips Recompute, so the whole
                // table is recalculated once after the loop.
                AutoPrzeliczanie = false;
                int i = 0;
                foreach (DataRow dr in _detailSymulacjaOgolnaDataTable.Rows)
                {
                    onProgressChanged(i++);
                    // Zeroing such a row raises RowChanged, and that handler pushes the new sums
                    // into the analysis rows named in WplywaNaPozycje.
                    if (dr[NameFactory.uch_WPFPozycjaWzorca.WplywaNaPozycje] != DBNull.Value && !Utils.IsRowZeroed(dr, KolumnyWPFWartosci))
                        Utils.MakeRowZeroed(dr, KolumnyWPFWartosci);
                }
                onProgressStop();
                AutoPrzeliczanie = true;
                // One recalculation of the analysis table, then one of the general simulation
                // table.
                PrzeliczWPF();
                _detailSymulacjaOgolnaDataTable.Recompute();
            }
        }

        /// <summary>
        /// Metoda uzupełnia daje kategorii przedsięwzięcia na podstawie danych wzorca
        /// </summary>
        /// <param name="drp">DataRow tabeli przedsiewziec</param>
        /// <param name="dr0">DataRow tabeli pozycji wzorca</param>
        public void UzupelnijDanePrzedsiewzieciaODaneWzorca(DataRow drp, DataRow dr0)
        {
            // Symbol must have at least four characters, or Substring throws. For "1.1.2", Symbol2
            // becomes "1.1" and Opis2 becomes "2" followed by Wyszczegolnienie, so the first
            // character of Opis2 is the fifth character of the symbol.
            drp[SymulacjaAnalizaWPF.NAZWA_KOLUMNY_SYMBOL2] = dr0[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString().Substring(0, 3);
            drp[SymulacjaAnalizaWPF.NAZWA_KOLUMNY_OPIS2] = dr0[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString().Substring(4) + dr0[NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie];
            drp[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady] = dr0[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady];
            drp[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit] = dr0[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit];
            drp[NameFactory.uch_WPFPozycjaWzorca.KategoriaPodrzednych] = dr0[NameFactory.uch_WPFPozycjaWzorca.KategoriaPodrzednych];
        }

        /// <summary>
        /// Metoda poprawiania zakresu danych w Tabelach WPF po zmianie lat prognozy długu w naglowku.
        /// </summary>
        public void DostosujWPFPoZmianieLat()
        {
            // The row handler is detached so that the column changes below do not trigger
            // recalculation, and the difference relation is dropped so that its table can be
            // rebuilt for the new column set.
            ObslugaZdarzenWPFDataTable(false);

            UsunWPFTabeleRoznicowe();

            string s;
            DataColumn dc;
            foreach (ComputableDataTable cdt in new[] { _detailBazowyWPFDataTable, _detailWPFDataTable, _detailSymulacjaOgolnaDataTable })
            {
                // Shrinking: for example, a stored last year of N+10 against a document year of
                // N+8 removes the current and previous forecast columns for N+10 and N+9 from each
                // table, when present.
                if (OstRokPrognozyDlugu > Dokument.OstRokPrognozyDluguWPF)
                {
                    for (int i = OstRokPrognozyDlugu; i > Dokument.OstRokPrognozyDluguWPF; i--)
                    {
                        s = NazwaKolumnyPrognoza(i);
                        if (cdt.Columns.Contains(s)) cdt.Columns.Remove(s);
                        s = NazwaKolumnyPoprzPrognoza(i);
                        if (cdt.Columns.Contains(s)) cdt.Columns.Remove(s);
                    }
                }
                else
                {
                    // Growing: from the stored year plus one up to the document's year, a decimal
                    // pair with default 0 is added for each year.
                    for (int i = OstRokPrognozyDlugu + 1; i <= Dokument.OstRokPrognozyDluguWPF; i++)
                    {
                        s = NazwaKolumnyPrognoza(i);
                        dc = new DataColumn(s, typeof(decimal));
                        dc.DefaultValue = 0;
                        cdt.Columns.Add(dc);
                        s = NazwaKolumnyPoprzPrognoza(i);
                        dc = new DataColumn(s, typeof(decimal));
                        dc.DefaultValue = 0;
                        cdt.Columns.Add(dc);
                    }
                }
                cdt.ComputedColumns = KolumnyWPFWartosci;
            }
            // Header years change only after every table has been reshaped, since the loops above
            // compare against the old stored year.
            OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;
            // The limit range is set to the document's own limit range.
            OstRokLimituWydatkowWPF = Dokument.OstRokLimituWydatkowWPF;
            _OstRokTabeliWPF = Dokument.OstRokPrognozyDluguWPF;

            // The relation was removed above, so this builds a fresh difference table with the new
            // value columns.
            utworzWPFTabeleRoznicowe();

            ObslugaZdarzenWPFDataTable(true);
        }

        /// <summary>
        /// Metoda poprawiania zakresu danych w Tabelach przedsięwzięć w nagłówku i załączniku przedsięwzięć po zmianie lat prognozy długu w nagłówku.
        /// </summary>
        public void DostosujPrzPoZmianieLat()
        {
            string s;
            DataColumn dc;
            // Shrinking removes the Limit and PoprzLimit columns from the two position tables and
            // the Wartosc and PoprzWartosc columns from the simulation table, each only where the
            // column exists.
            if (OstRokLimituWydatkowPrz > Dokument.OstRokLimituWydatkowWPF)
            {
                for (int i = OstRokLimituWydatkowPrz; i > Dokument.OstRokLimituWydatkowWPF; i--)
                {
                    s = NazwaKolumnyLimit(i);
                    if (_detailPrzDataTable.Columns.Contains(s)) _detailPrzDataTable.Columns.Remove(s);
                    if (_pozycjaPrzedsiewziecieTable.Columns.Contains(s)) _pozycjaPrzedsiewziecieTable.Columns.Remove(s);
                    s = NazwaKolumnyPoprzLimit(i);
                    if (_detailPrzDataTable.Columns.Contains(s)) _detailPrzDataTable.Columns.Remove(s);
                    if (_pozycjaPrzedsiewziecieTable.Columns.Contains(s)) _pozycjaPrzedsiewziecieTable.Columns.Remove(s);
                    s = NazwaKolumnyWartosc(i);
                    if (_pozycjaSymulacjiTable.Columns.Contains(s)) _pozycjaSymulacjiTable.Columns.Remove(s);
                    s = NazwaKolumnyPoprzWartosc(i);
                    if (_pozycjaSymulacjiTable.Columns.Contains(s)) _pozycjaSymulacjiTable.Columns.Remove(s);
                }
            }
            else
            {
                // Growing adds the same four kinds of column per year; only the new Limit and
                // Wartosc columns get an explicit 0 written into every existing row.
                for (int i = OstRokLimituWydatkowPrz + 1; i <= Dokument.OstRokLimituWydatkowWPF; i++)
                {
                    s = NazwaKolumnyLimit(i);
                    dc = new DataColumn(s, typeof(decimal));
                    dc.DefaultValue = 0;
                    _detailPrzDataTable.Columns.Add(dc);
                    s = NazwaKolumnyPoprzLimit(i);
                    dc = new DataColumn(s, typeof(decimal));
                    dc.DefaultValue = 0;
                    _detailPrzDataTable.Columns.Add(dc);
                    s = NazwaKolumnyLimit(i);
                    dc = new DataColumn(s, typeof(decimal));
                    dc.DefaultValue = 0;
                    _pozycjaPrzedsiewziecieTable.Columns.Add(dc);
                    for (int ii = 0; ii < _pozycjaPrzedsiewziecieTable.Rows.Count; ii++)
                    {
                        _pozycjaPrzedsiewziecieTable.Rows[ii][s] = 0;
                    }
                    s = NazwaKolumnyPoprzLimit(i);
                    dc = new DataColumn(s, typeof(decimal));
                    dc.DefaultValue = 0;
                    _pozycjaPrzedsiewziecieTable.Columns.Add(dc);
                    s = NazwaKolumnyWartosc(i);
                    dc = new DataColumn(s, typeof(decimal));
                    dc.DefaultValue = 0;
                    _pozycjaSymulacjiTable.Columns.Add(dc);
                    for (int ii = 0; ii < _pozycjaSymulacjiTable.Rows.Count; ii++)
                    {
                        _pozycjaSymulacjiTable.Rows[ii][s] = 0;
                    }
                    s = NazwaKolumnyPoprzWartosc(i);
                    dc = new DataColumn(s, typeof(decimal));
                    dc.DefaultValue = 0;
                    _pozycjaSymulacjiTable.Columns.Add(dc);
                }
            }
            // The stored limit year and the table range are updated last, then the computed
            // columns are reset from the new range.
            OstRokLimituWydatkowPrz = Dokument.OstRokLimituWydatkowWPF;
            _OstRokTabeliPrz = Dokument.OstRokLimituWydatkowWPF;
            _detailPrzDataTable.ComputedColumns = KolumnyPrzWartosci;
        }

        /// <summary>
        /// Metoda zwraca ostatni niezerowy rok prognozy długu bądź (rok WPF +3) jeżeli brak zapisanych wyników
        /// </summary>
        /// <returns></returns>
        public int PodajOstatniNiezerowyRokPrognozy()
        {
            // Scans from the stored last forecast year down to the budget year plus three, summing
            // each forecast column over rows with Wyliczany=0, and returns the year after the
            // first non-zero one. For example, with a budget year N, a last year N+10 and N+6 as
            // the highest non-zero year, it returns N+7; if none is non-zero it returns N+3.
            int minRok = Dokument.RokBudzetowy + 3;
            for (int i = OstRokPrognozyDlugu; i >= minRok; i--)
            {
                string nazwaKolumny = NazwaKolumnyPrognoza(i);
                if (Convert.ToDouble(_detailWPFDataTable.Compute("Sum(" + nazwaKolumny + ")", NameFactory.uch_WPFPozycjaWzorca.Wyliczany + "=0")) != 0)
                    return (i + 1);
            }
            return minRok; //Default rok bud WPF + 3
        }

        /// <summary>
        /// Metoda zwraca ostatni niezerowy rok limitu wydatków bądź (rok WPF +3) jeżeli brak zapisanych wyników
        /// </summary>
        /// <returns></returns>
        public int PodajOstatniNiezerowyRokLimituWydatkow()
        {
            // Same scan over the project table's limit columns, but it returns the non-zero year
            // itself, and it counts a year only when its sum is above zero, so a negative total
            // counts as empty.
            int minRok = Dokument.RokBudzetowy + 3;
            for (int i = OstRokLimituWydatkowPrz; i >= minRok; i--)
            {
                string nazwaKolumny = NazwaKolumnyLimit(i);
                if (Convert.ToDouble(_detailPrzDataTable.Compute("Sum(" + nazwaKolumny + ")", NameFactory.uch_WPFPozycjaWzorca.Wyliczany + "=0")) > 0)
                    return i;
            }
            return minRok; //Default rok bud WPF + 3
        }

        /// <summary>
        /// Metoda sprawdza czy przedsięwzięcie można usunąć z tabeli
        /// </summary>
        /// <param name="dr">DataRow zawierająca przedsięwzięcie do usunięcia</param>
        /// <param name="WyswietlicKomunikat">Wartość mówiąca o tym, czy w razie niemożności usunięcia wyświetlic komunikat, czy nie</param>
        /// <returns>Wartość mówiąca, czy obiekt można usunąć, czy nie</returns>
        public bool CzyMoznaUsunac(DataRow dr, bool WyswietlicKomunikat)
        {
                    return true;
        }

        /// <summary>
        /// Metoda inicjująca załącznik WPF
        /// </summary>
        private void inicjujWPF()
        {
            // Each call in this class is made on a freshly loaded analysis table, so the
            // AfterRecompute handler is attached once per table.
            _detailWPFDataTable.AfterRecompute += _detailDataTable_AfterRecompute;

            _detailWPFDataTable.AutoVerify = true;
            _detailWPFDataTable.RecomputeAllOnColumnChanged = true;
            // AfterRecompute reads this precision for rounding and falls back to 4 when it is
            // unset.
            _detailWPFDataTable.DefaultPrecision = 4;
        }

        /// <summary>
        /// Metoda służąca do ustalenia filtrowania pozycji wykonania WPF
        /// </summary>
        private void ustalFiltrowanieAnalizySymulacji()
        {
            StringBuilder filtr = new StringBuilder();

            // For example, mode A gives "Grupa in ('1')" and mode W gives "Grupa in ('1','2')".
            filtr.Append(NameFactory.uch_WPFPozycjaWzorca.Grupa + " in (");
            if (_trybWidokuPozycjiAnalizySymulacji == TrybyWidokuPozycjiAnalizSymulacji.WSZYSTKIE)
            {
                filtr.Append("'" + KodGrupyPozycjiWPF.ANALIZA_SYMULACJI + "'");
                filtr.Append(",");
                filtr.Append("'" + KodGrupyPozycjiWPF.WYBRANE_RELACJE_I_WSKAZNIKI + "'");
            }
            if (_trybWidokuPozycjiAnalizySymulacji == TrybyWidokuPozycjiAnalizSymulacji.ANALIZA_WG_PRZEPLYWOW)
            {
                filtr.Append("'" + KodGrupyPozycjiWPF.ANALIZA_SYMULACJI + "'");
            }
            if (_trybWidokuPozycjiAnalizySymulacji == TrybyWidokuPozycjiAnalizSymulacji.GLOWNE_WSKAZNIKI)
            {
                filtr.Append("'" + KodGrupyPozycjiWPF.WYBRANE_RELACJE_I_WSKAZNIKI + "'");
            }
            filtr.Append(")");
       
            // Before the view exists the filter is built but not applied; the view's getter calls
            // this method again when it creates the view.
            if (_detailAnalizaWPFDataView != null)
                _detailAnalizaWPFDataView.RowFilter = filtr.ToString();
        }

        protected override void UstawTyp()
        {
            // Types the attachment by the dictionary entry with code "SymulacjaAnalizaWPF".
            this.Typ = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "SymulacjaAnalizaWPF");
        }

        public override void OdrzucZmiany()
        {
            // Rejects changes in the source table, the analysis table and the whole DataSet that
            // holds the three project tables.
            _sourceDataTable.RejectChanges();
            _detailWPFDataTable.RejectChanges();
            _detailPrzDataTable.DataSet.RejectChanges();
        }

        public override void KasujDane()
        {
            // Only sets the flag; ZapiszDoBazy reads it later to zero the rows and remove the
            // stored attachment.
            DoUsuniecia = true;
        }

        /// <summary>
        /// Metoda inicjuje zakładkę WPF w formatce.
        /// </summary>
        public void InicjujWPFDlaFormatki(bool cicho = false)
        {
            // Opening the form cancels a pending deletion.
            if (DoUsuniecia)
                DoUsuniecia = false;

            // Set before the reload branch, so ObslugaZdarzenWPFDataTable(true) there also hooks
            // the difference table's handler.
            PokazPozycjeWPFRoznicowo = true;


            if (!SpojnyZakresLatWPF)
            {
                // Rebuilds every WPF table for the document's current years, then recreates the
                // difference table, handlers and settings on the new analysis table; cicho
                // suppresses the message shown afterwards.
                PobierzPozycjePonownieWszystkieWPF();
                utworzWPFTabeleRoznicowe();
                ObslugaZdarzenWPFDataTable(true);
                ObslugaZdarzenPrzDataTable(true);
                ObslugaZdarzenSymulacjaOgolnaDataTable(true);
                inicjujWPF();
                if (!cicho)
                    onDomainDialog("Zawartość załącznika w części 'WPF' została dostosowana do aktualnego zakresu lat", DomainDialog.MessageType.information);
            }
            
            // The template positions are sorted by ID so that Find can locate each analysis row's
            // template entry.
            var wzorzec = new DBWPFWzorzec().PodajPozycjeWzorca(WzorzecWPF_ID);
            DataView DVWzorzec = new DataView(wzorzec);
            DVWzorzec.Sort = NameFactory.uch_WPFPozycjaWzorca.ID;

            // Events are suspended so that the name replacements below do not raise RowChanged and
            // recalculation.
            _detailWPFDataTable.SuspendEvents();
            foreach (DataRow dr in _detailWPFDataTable.Rows)
            {
                // Find returns -1 when the template has no entry with the row's ID, and indexing
                // the view with -1 then throws.
                string nazwa = DVWzorzec[DVWzorzec.Find(dr[NameFactory.uch_WPFPozycjaWzorca.ID])][NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie].ToString();
                // Replaces the "@par16_1" placeholder with the LiczbaMnoga text of the dictionary
                // entry stored in PodstawaPrawnaProcNaprawczejWPF, which must parse as a Guid.
                if (nazwa.Contains("@par16_1") && Dokument.PodstawaPrawnaProcNaprawczejWPF != null && Dokument.PodstawaPrawnaProcNaprawczejWPF.ToString() != String.Empty)
                {
                    PozycjaSlownika p = SlownikHelper.Instance.PodajPozycjeSlownika(new Guid(Dokument.PodstawaPrawnaProcNaprawczejWPF.ToString()));
                    dr[NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie] = nazwa.Replace("@par16_1", p.LiczbaMnoga);
                }
            }
            _detailWPFDataTable.ResumeEvents();

            // Section visibility follows the print settings only when the print state for "WPF" is
            // on.
            if (Dokument.WydrukZalacznikowWpfStan("WPF"))
            {
                PokazSekcjeEmisjiObligacjiPrzychodowych = !Dokument.UstawieniaWydruku.WPFUkryjEOP;
            }
        }

        /// <summary>
        /// Metoda inicjuje zakładkę przedsięwzięcia w formatce
        /// </summary>
        public void InicjujPrzDlaFormatki(bool cicho = false)
        {
            if (DoUsuniecia)
                DoUsuniecia = false;

            // Reloads the project tables when their year range no longer matches the document.
            if (!SpojnyZakresLatPrz)
            {
                PobierzPozycjePonowniePrz();
                PrzeliczPrz();
                if (!cicho)
                    onDomainDialog("Zawartość załącznika w części 'Przedsięwzięcia' została dostosowana do aktualnego zakresu lat", DomainDialog.MessageType.information);
            }

            // Only amending documents load the previous document and rebind the project handlers.
            if (Dokument.CzyDokumentZmieniajacy)
            {
                DataRowChangeEventHandler eh = new DataRowChangeEventHandler(_detailPrzDataTable_RowChanged);
                bool blankSlate = this.CzyNowy;
                // The assignment inside the condition makes blankSlate equal to !ReadOnly, and the
                // loop clears it at the first row with a non-zero current or previous value, so it
                // stays true only for an editable attachment whose project rows are all zero.
                if (blankSlate = !ReadOnly)
                    foreach (DataRow row in this.DetailPrzDataTable.Rows)
                        if (!Utils.IsRowZeroed(row, KolumnyPrzWartosci) || !Utils.IsRowZeroed(row, KolumnyPrzPoprzWartosci))
                        {
                            blankSlate = false;
                            break;
                        }

                // Loads the previous document, which can write into the project rows.
                Dokument.ZaladujPoprzedniDokument(false);

                // The row handler is taken off and events suspended while the project-table
                // handlers are detached and attached again, then everything is restored.
                _detailPrzDataTable.RowChanged -= eh;
                _detailPrzDataTable.SuspendEvents();
                ObslugaZdarzenPrzDataTable(false);
                ObslugaZdarzenPrzDataTable(true);
                _detailPrzDataTable.ResumeEvents();
                _detailPrzDataTable.RowChanged += eh;

                if (blankSlate)
                    PrzeliczPrz();
            }
        }

        /// <summary>
        /// Metoda pobiera z bazy danych pozycje WPF. Podczas wczytywania formularza lub obłsgi zdarzen zdarzenia.
        /// </summary>
        /// <param name="cdt">DataTable ktory zostanie zwrócony</param>
        /// <param name="czyAnaliza">Określa, czy tabela jest tabelą analizy</param>
        public void PobierzPozycjeWPF(ref ComputableDataTable cdt, bool czyAnaliza)
        {
            // Creates a new table and hands it back through the ref parameter, so the caller's
            // field points to it even before loading finishes.
            cdt = new ComputableDataTable();
            DataColumn dc;
            int z, ii; 
            Guid idWpf;
            DataSet ds = new DataSet();
            object wzorzeczWPF = null;

            // The analysis table is keyed by this attachment's ID, and the base table by the base
            // header's ID.
            if (czyAnaliza)
            {
                idWpf = ID;
                cdt.TableName = "WPF Analiza";
            }

            else
            {
                idWpf = _wpfBazowy.ID;
                cdt.TableName = "WPF Bazowy";
            }
            cdt.AutoCompute = false;
            // For a new attachment the header fields are filled from the document before they are
            // read below.
            if (IsNew)
            {
                if (czyAnaliza)
                {
                    wzorzeczWPF = _znajdzWzorzec("SymulacjaWPF", Dokument.RokBudzetowy, Dokument.DataWejscia, Dokument.RozporzadzenieID);
                }
                OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;
                if (czyAnaliza)
                {
                    PlanWPF_ID = Dokument.ID;
                    OstRokLimituWydatkowWPF = Dokument.OstRokLimituWydatkowWPF;
                    // Unboxing to Guid throws if _znajdzWzorzec found no template and returned
                    // null.
                    WzorzecWPF_ID = (Guid)wzorzeczWPF;
                }
                else
                {
                    _wpfBazowy.PlanWPF_ID = Dokument.ID;
                    _wpfBazowy.OstRokLimituWydatkowWPF = Dokument.OstRokLimituWydatkowWPF;
                    _wpfBazowy.OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;
                    // The base template is taken from the WPF attachment of the document named in
                    // Dotyczy_pl_ID, which is loaded with all its attachments.
                    Uchwaly.Dokument dok = new Uchwaly.Dokument((Guid)Dokument.Dotyczy_pl_ID);
                    dok.ZaladujWszystkieZalaczniki();
                    _wpfBazowy.WzorzecWPF_ID = ((WPF)(dok.WPF)).WzorzecID;
                }
            }

            OdswiezOpisWzorca(); 
            _OstRokTabeli = Dokument.OstRokPrognozyDluguWPF;
            // The table range follows the stored year of this attachment, even when the base table
            // is being loaded.
            _OstRokTabeliWPF = OstRokPrognozyDlugu;

            if (czyAnaliza)
            {
                wzorzeczWPF = WzorzecWPF_ID;
                z = OstRokPrognozyDlugu;
            }
            else
            {
                wzorzeczWPF = _wpfBazowy.WzorzecWPF_ID;
                z = _wpfBazowy.OstRokPrognozyDlugu;
            }

            // Computation settings are set before the rows load, and events stay suspended until
            // the new rows are finished.
            cdt.ComputedColumns = KolumnyWPFWartosci;
            cdt.FormulaColumn = NameFactory.uch_WPFPozycjaWzorca.Formula;
            cdt.VariableColumn = NameFactory.uch_WPFPozycjaWzorca.Symbol;
            cdt.SuspendEvents();

            ((DBWPF)dbWrapper).PodajTabelePozycjiDlaWPF(idWpf, (Guid)wzorzeczWPF, cdt);
           
            // Adds a current and a previous forecast column, with default 0, for every year from
            // the budget year to z.
            for (int i = Dokument.RokBudzetowy; i <= z; i++)
            {
                dc = new DataColumn(NazwaKolumnyPrognoza(i), typeof(decimal));
                dc.DefaultValue = 0;
                cdt.Columns.Add(dc);
                dc = new DataColumn(NazwaKolumnyPoprzPrognoza(i), typeof(decimal));
                dc.DefaultValue = 0;
                cdt.Columns.Add(dc);
            }

            // Per-year values are stored as separate rows, one per position and year; each is
            // copied into the matching year columns.
            DataTable lata = new DBWPFPozycjaRok().PodajTabeleLatDlaWPF(idWpf);
            DataView dvAnalizaLata = lata.DefaultView;

            foreach (DataRow row in cdt.Rows)
            {
                dvAnalizaLata.RowFilter = NameFactory.uch_WPFPozycjaRok.wpfp_ID + "='" + row[NameFactory.uch_WPFPozycja.ID].ToString() + "'";
                foreach (DataRowView rv in dvAnalizaLata)
                {
                    ii = Convert.ToInt16(rv[NameFactory.uch_WPFPozycjaRok.Rok]);
                    // Stored years beyond z are ignored, so values kept after the range was
                    // shortened are not shown.
                    if (ii <= z)
                    {
                        row[NazwaKolumnyPrognoza(ii)] = rv[NameFactory.uch_WPFPozycjaRok.Prognoza];
                        row[NazwaKolumnyPoprzPrognoza(ii)] = rv[NameFactory.uch_WPFPozycjaRok.PoprzPrognoza];
                    }
                }
            }
            // Accepting here makes the loaded values count as unchanged, so IsDirty stays false
            // right after loading.
            cdt.AcceptChanges();
            dc = new DataColumn(_NAZWAKOLUMNYNOWY, typeof(bool));
            dc.DefaultValue = false;
            cdt.Columns.Add(dc);
            // Picks template rows with no saved position; each gets a new ID, its owner and
            // template IDs, and zeros in the value columns.
            foreach (DataRow dr in cdt.Select("isnull(" + NameFactory.uch_WPFPozycja.ID + ",'')=''"))
            {
                dr[_NAZWAKOLUMNYNOWY] = true;
                dr[NameFactory.uch_WPFPozycja.ID] = Guid.NewGuid();
                dr[NameFactory.uch_WPFPozycja.wpf_ID] = idWpf;
                dr[NameFactory.uch_WPFPozycja.wpfpw_ID] = dr[NameFactory.uch_WPFPozycjaWzorca.ID];
                dr[NameFactory.uch_WPFPozycja.Wykonanie07] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie06] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie05] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie04] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie03] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie02] = 0;
                dr[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
                dr[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie07] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie06] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie05] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie04] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie03] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie02] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzPlan3Kwartal01] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzPrzewidywaneWykonanie01] = 0;
                // The new row is accepted so that it does not count as a change; the _nowy_ flag
                // is what later turns it into an insert in ZapiszDoBazy.
                dr.AcceptChanges();
            }
            // The flag columns tell ComputableDataTable which rows are computed, verified,
            // read-only or required.
            cdt.ResumeEvents();
            cdt.IsRowComputedColumnName = NameFactory.uch_WPFPozycjaWzorca.Wyliczany;
            cdt.IsVerifiedColumnName = NameFactory.uch_WPFPozycjaWzorca.Weryfikowany;
            cdt.RowSpecialReadOnlyColumnName = NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt;
            cdt.RowSpecialRequireColumnName = NameFactory.uch_WPFPozycjaWzorca.Wymagane;

            // The DataSet gives the table a non-null DataSet, which utworzWPFTabeleRoznicowe and
            // the relations rely on.
            ds.Tables.Add(cdt);
        }


        /// <summary>
        /// Metoda pobiera z bazy danych pozycje symulacji ogolnej uzywane w formatce wPFedit.
        /// </summary>
        /// <param name="cdt">DataTable ktory zostanie zwrócony</param>
        public void PobierzPozycjeSymulacjiOgolnej(ref ComputableDataTable cdt)
        {
            DataColumn dc;
            int ii;
            // Same loading pattern as PobierzPozycjeWPF for the general simulation header, with
            // its own template code.
            Guid id = _wpfSymulacjaOgolna.ID;
            cdt = new ComputableDataTable();
            DataSet ds = new DataSet();
            object wzorzeczWPF = null;
            cdt.TableName = "Symulacja Ogólna";
            cdt.AutoCompute = false;
            if (IsNew)
            {
                wzorzeczWPF = _znajdzWzorzec("SymulacjaWPFOgolna", Dokument.RokBudzetowy, Dokument.DataWejscia, Dokument.RozporzadzenieID);
                _wpfSymulacjaOgolna.PlanWPF_ID = Dokument.ID;
                _wpfSymulacjaOgolna.WzorzecWPF_ID = (Guid)wzorzeczWPF;
                _wpfSymulacjaOgolna.OstRokLimituWydatkowWPF = Dokument.OstRokLimituWydatkowWPF;
                _wpfSymulacjaOgolna.OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;
            }
            OdswiezOpisWzorca();

            wzorzeczWPF = _wpfSymulacjaOgolna.WzorzecWPF_ID;
            // The range follows this attachment's stored year, not the general simulation
            // header's.
            int z = OstRokPrognozyDlugu;
            cdt.ComputedColumns = KolumnyWPFWartosci;
            cdt.FormulaColumn = NameFactory.uch_WPFPozycjaWzorca.Formula;
            cdt.VariableColumn = NameFactory.uch_WPFPozycjaWzorca.Symbol;
            cdt.SuspendEvents();

            ((DBWPF)dbWrapper).PodajTabelePozycjiDlaWPF(id, (Guid)wzorzeczWPF, cdt);
            for (int i = Dokument.RokBudzetowy; i <= z; i++)
            {
                dc = new DataColumn(NazwaKolumnyPrognoza(i), typeof(decimal));
                dc.DefaultValue = 0;
                cdt.Columns.Add(dc);
                dc = new DataColumn(NazwaKolumnyPoprzPrognoza(i), typeof(decimal));
                dc.DefaultValue = 0;
                cdt.Columns.Add(dc);
            }
            DataTable lat = new DBWPFPozycjaRok().PodajTabeleLatDlaWPF(id);
            DataView dvAnalizaLata = lat.DefaultView;

            foreach (DataRow row in cdt.Rows)
            {
                dvAnalizaLata.RowFilter = NameFactory.uch_WPFPozycjaRok.wpfp_ID + "='" + row[NameFactory.uch_WPFPozycja.ID].ToString() + "'";
                foreach (DataRowView rv in dvAnalizaLata)
                {
                    ii = Convert.ToInt16(rv[NameFactory.uch_WPFPozycjaRok.Rok]);
                    if (ii <= z)
                    {
                        row[NazwaKolumnyPrognoza(ii)] = rv[NameFactory.uch_WPFPozycjaRok.Prognoza];
                        row[NazwaKolumnyPoprzPrognoza(ii)] = rv[NameFactory.uch_WPFPozycjaRok.PoprzPrognoza];
                    }
                }
            }
            cdt.AcceptChanges();
            dc = new DataColumn(_NAZWAKOLUMNYNOWY, typeof(bool));
            dc.DefaultValue = false;
            cdt.Columns.Add(dc);
            foreach (DataRow dr in cdt.Select("isnull(" + NameFactory.uch_WPFPozycja.ID + ",'')=''"))
            {
                dr[_NAZWAKOLUMNYNOWY] = true;
                dr[NameFactory.uch_WPFPozycja.ID] = Guid.NewGuid();
                dr[NameFactory.uch_WPFPozycja.wpf_ID] = id;
                dr[NameFactory.uch_WPFPozycja.wpfpw_ID] = dr[NameFactory.uch_WPFPozycjaWzorca.ID];
                dr[NameFactory.uch_WPFPozycja.Wykonanie07] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie06] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie05] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie04] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie03] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie02] = 0;
                dr[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
                dr[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie07] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie06] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie05] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie04] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie03] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie02] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzPlan3Kwartal01] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzPrzewidywaneWykonanie01] = 0;
                dr.AcceptChanges();
            }
            cdt.ResumeEvents();
            cdt.IsRowComputedColumnName = NameFactory.uch_WPFPozycjaWzorca.Wyliczany;
            cdt.IsVerifiedColumnName = NameFactory.uch_WPFPozycjaWzorca.Weryfikowany;
            cdt.RowSpecialReadOnlyColumnName = NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt;
            cdt.RowSpecialRequireColumnName = NameFactory.uch_WPFPozycjaWzorca.Wymagane;

            ds.Tables.Add(cdt);
        }

        /// <summary>
        /// Metoda pobiera z bazy danych pozycje symulacji przedsięwzięć uzywane w formatce wPFedit.
        /// </summary>
        /// <param name="cdt">DataTable ktory zostanie zwrócony</param>
        public void PobierzPozycjeSymulacjiPrzedsiewziec(ref ComputableDataTable cdt)
        {
            DataColumn dc;
            int ii;
            Guid id = _wpfSymulacjaPrzedsiewziec.ID;
            cdt = new ComputableDataTable();
            DataSet ds = new DataSet();
            object wzorzeczWPF = null;
            cdt.TableName = "Symulacja Przedsięwzięć";
            cdt.AutoCompute = false;
            if (IsNew)
            {
                wzorzeczWPF = _znajdzWzorzec("RodzajPozycjiSymulacjiPrzedsiewziecWPF", Dokument.RokBudzetowy, Dokument.DataWejscia, Dokument.RozporzadzenieID);
                _wpfSymulacjaPrzedsiewziec.PlanWPF_ID = Dokument.ID;
                _wpfSymulacjaPrzedsiewziec.WzorzecWPF_ID = (Guid)wzorzeczWPF;
                _wpfSymulacjaPrzedsiewziec.OstRokLimituWydatkowWPF = Dokument.OstRokLimituWydatkowWPF;
                _wpfSymulacjaPrzedsiewziec.OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;
            }
            OdswiezOpisWzorca();

            wzorzeczWPF = _wpfSymulacjaPrzedsiewziec.WzorzecWPF_ID;
            int z = this.OstRokPrognozyDlugu;
            // Only the forecast columns are computed here; the fixed value columns are still
            // zeroed for new rows.
            cdt.ComputedColumns = KolumnyWPFPrognozy;
            cdt.FormulaColumn = NameFactory.uch_WPFPozycjaWzorca.Formula;
            cdt.VariableColumn = NameFactory.uch_WPFPozycjaWzorca.Symbol;
            cdt.SuspendEvents();

            ((DBWPF)dbWrapper).PodajTabelePozycjiDlaWPF(id, (Guid)wzorzeczWPF, cdt);
            for (int i = Dokument.RokBudzetowy; i <= z; i++)
            {
                dc = new DataColumn(NazwaKolumnyPrognoza(i), typeof(decimal));
                dc.DefaultValue = 0;
                cdt.Columns.Add(dc);
                dc = new DataColumn(NazwaKolumnyPoprzPrognoza(i), typeof(decimal));
                dc.DefaultValue = 0;
                cdt.Columns.Add(dc);
            }

            DataTable lat = new DBWPFPozycjaRok().PodajTabeleLatDlaWPF(id);
            DataView dvAnalizaLata = lat.DefaultView;

            foreach (DataRow row in cdt.Rows)
            {
                dvAnalizaLata.RowFilter = NameFactory.uch_WPFPozycjaRok.wpfp_ID + "='" + row[NameFactory.uch_WPFPozycja.ID].ToString() + "'";
                foreach (DataRowView rv in dvAnalizaLata)
                {
                    ii = Convert.ToInt16(rv[NameFactory.uch_WPFPozycjaRok.Rok]);
                    if (ii <= z)
                    {
                        row[NazwaKolumnyPrognoza(ii)] = rv[NameFactory.uch_WPFPozycjaRok.Prognoza];
                        row[NazwaKolumnyPoprzPrognoza(ii)] = rv[NameFactory.uch_WPFPozycjaRok.PoprzPrognoza];
                    }
                }
            }
            cdt.AcceptChanges();
            dc = new DataColumn(_NAZWAKOLUMNYNOWY, typeof(bool));
            dc.DefaultValue = false;
            cdt.Columns.Add(dc);
            foreach (DataRow dr in cdt.Select("isnull(" + NameFactory.uch_WPFPozycja.ID + ",'')=''"))
            {
                dr[_NAZWAKOLUMNYNOWY] = true;
                dr[NameFactory.uch_WPFPozycja.ID] = Guid.NewGuid();
                dr[NameFactory.uch_WPFPozycja.wpf_ID] = id;
                dr[NameFactory.uch_WPFPozycja.wpfpw_ID] = dr[NameFactory.uch_WPFPozycjaWzorca.ID];
                dr[NameFactory.uch_WPFPozycja.Wykonanie07] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie06] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie05] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie04] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie03] = 0;
                dr[NameFactory.uch_WPFPozycja.Wykonanie02] = 0;
                dr[NameFactory.uch_WPFPozycja.Plan3Kwartal01] = 0;
                dr[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie07] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie06] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie05] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie04] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie03] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzWykonanie02] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzPlan3Kwartal01] = 0;
                dr[NameFactory.uch_WPFPozycja.PoprzPrzewidywaneWykonanie01] = 0;
                dr.AcceptChanges();
            }


            cdt.ResumeEvents();
            cdt.IsRowComputedColumnName = NameFactory.uch_WPFPozycjaWzorca.Wyliczany;
            cdt.IsVerifiedColumnName = NameFactory.uch_WPFPozycjaWzorca.Weryfikowany;
            cdt.RowSpecialReadOnlyColumnName = NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt;
            cdt.RowSpecialRequireColumnName = NameFactory.uch_WPFPozycjaWzorca.Wymagane;

            ds.Tables.Add(cdt);
        }
        /// <summary>
        /// Metoda pobiera z bazy danych wszystkie pozycje symulacji przedsięwzięć uzywane w edytorze symulacji przedsięwzięć w formatce wPFedit.
        /// </summary>
        /// <param name="cdt">DataTable ktory zostanie zwrócony</param>
        /// <param name="wpfw_ID">ID wzorca symulacji przedsięwzięć</param>
        private ComputableDataTable _podajWszystkiePozycjeSymulacjiPrzedsiewziec(Guid wpfw_ID, ref ComputableDataTable cdt)
        {
            // Editor rows come from every position kind of the template, carry no saved values,
            // and are not written by ZapiszDoBazy; the returned table is the same one assigned
            // through cdt.
            cdt = new ComputableDataTable();
            DataColumn dc;
            DataSet ds = new DataSet();
            cdt.TableName = "Pozycje Edytora Symulacji Przedsięwzięć";
            cdt.AutoCompute = false;
            int z = OstRokPrognozyDlugu;
            cdt.ComputedColumns = KolumnyWPFPrognozy;
            cdt.FormulaColumn = NameFactory.uch_WPFPozycjaWzorca.Formula;
            cdt.VariableColumn = NameFactory.uch_WPFPozycjaWzorca.Symbol;
            cdt.SuspendEvents();

            // The template comes from the project simulation header, so that header must be set up
            // before this call.
            new DBWPFPozycjaSymulacji().PodajWszystkieRodzajePozycjiDlaWzorca(_wpfSymulacjaPrzedsiewziec.WzorzecWPF_ID, cdt);
            for (int i = Dokument.RokBudzetowy; i <= z; i++)
            {
                dc = new DataColumn(NazwaKolumnyPrognoza(i), typeof(decimal));
                dc.DefaultValue = 0;
                cdt.Columns.Add(dc);
                dc = new DataColumn(NazwaKolumnyPoprzPrognoza(i), typeof(decimal));
                dc.DefaultValue = 0;
                cdt.Columns.Add(dc);

            }
            cdt.AcceptChanges();
            cdt.ResumeEvents();
            cdt.IsRowComputedColumnName = NameFactory.uch_WPFPozycjaWzorca.Wyliczany;
            cdt.IsVerifiedColumnName = NameFactory.uch_WPFPozycjaWzorca.Weryfikowany;
            cdt.RowSpecialReadOnlyColumnName = NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt;
            cdt.RowSpecialRequireColumnName = NameFactory.uch_WPFPozycjaWzorca.Wymagane;

            ds.Tables.Add(cdt);
            return cdt;

        }
        /// <summary>
        /// Metoda pobiera z bazy danych pozycje przedsięwzięć. Podczas wczytywania formularza lub obłsgi zdarzen zdarzenia.
        /// </summary>
        public void PobierzPozycjePrz()
        {
            // Builds three linked tables: positions, projects per position, and simulation
            // positions per project, each widened with per-year columns and filled from its own
            // per-year table.
            _detailPrzDataTable = new ComputableDataTable();
            _pozycjaPrzedsiewziecieTable = new DataTable();
            _pozycjaSymulacjiTable = new DataTable();
            DataColumn dc;
            string nazwa;
            int z;
            DataSet ds = new DataSet();

            // The project table follows the current AutoPrzeliczanie value at load time.
            _detailPrzDataTable.AutoCompute = AutoPrzeliczanie;

            object wzorzeczWPF = null;
            // For a new attachment the project header gets the document ID, the template and the
            // document's limit year.
            if (IsNew)
            {
                PlanPrz_ID = Dokument.ID;
                

                wzorzeczWPF = _znajdzWzorzec("SymulacjaWPFPrzedsiewziecia", Dokument.RokBudzetowy, Dokument.DataWejscia, Dokument.RozporzadzenieID);
                WzorzecPrz_ID = (Guid)wzorzeczWPF;
                OstRokLimituWydatkowPrz = Dokument.OstRokLimituWydatkowWPF;
            }

            _OstRokTabeliPrz = OstRokLimituWydatkowPrz;

            _detailPrzDataTable.ComputedColumns = KolumnyPrzWartosci;
            _detailPrzDataTable.FormulaColumn = NameFactory.uch_WPFPozycjaWzorca.Formula;
            _detailPrzDataTable.VariableColumn = NameFactory.uch_WPFPozycjaWzorca.Symbol;
            _detailPrzDataTable.SuspendEvents();

            ((DBWPFPrzedsiewziecia)_wpfPrzedsiewziecia.dbWrapper).PodajTabelePozycjiDlaWPFPrzedsiewziecia(ID, WzorzecPrz_ID, _detailPrzDataTable);
            _detailPrzDataTable.Columns[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Naklady].DefaultValue = 0;
            _detailPrzDataTable.Columns[NameFactory.uch_WPFPrzedsiewzieciaPozycja.Limit].DefaultValue = 0;
            // Helper flag columns; the difference code writes _zmieniony on the position table.
            dc = new DataColumn(NazwaKolumnyZmieniony, typeof(bool));
            dc.DefaultValue = false;
            _detailPrzDataTable.Columns.Add(dc);
            dc = new DataColumn(NazwaKolumnyUkryjZerowe, typeof(bool));
            dc.DefaultValue = false;
            _detailPrzDataTable.Columns.Add(dc);

            for (int i = Dokument.RokBudzetowy; i <= OstRokLimituWydatkowPrz; i++)
            {
                nazwa = NazwaKolumnyLimit(i);
                dc = new DataColumn(nazwa, typeof(decimal));
                dc.DefaultValue = 0;
                _detailPrzDataTable.Columns.Add(dc);
                nazwa = NazwaKolumnyPoprzLimit(i);
                dc = new DataColumn(nazwa, typeof(decimal));
                dc.DefaultValue = 0;
                _detailPrzDataTable.Columns.Add(dc);
            }

            // Limit values are copied only for years up to the stored limit year; stored later
            // years are ignored.
            DataView dvAnalizaLata = new DBWPFPrzedsiewzieciaPozycjaRok().PodajTabeleLatDlaWPFPrzedsiewziecia(ID).DefaultView;

            foreach (DataRow row in _detailPrzDataTable.Rows)
            {
                dvAnalizaLata.RowFilter = NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.wppp_ID + "='" + row[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID].ToString() + "'";
                foreach (DataRowView rv in dvAnalizaLata)
                {
                    z = Convert.ToInt16(rv[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.Rok]);
                    if (z <= OstRokLimituWydatkowPrz)
                    {
                        row[NazwaKolumnyLimit(z)] = rv[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.LimitWydatkow];
                        row[NazwaKolumnyPoprzLimit(z)] = rv[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.PoprzLimitWydatkow];
                    }
                }
            }
            _detailPrzDataTable.AcceptChanges();
            dc = new DataColumn(_NAZWAKOLUMNYNOWY, typeof(bool));
            dc.DefaultValue = false;
            _detailPrzDataTable.Columns.Add(dc);

            // nadanie kluczy dla nowych rekordow
            foreach (DataRow dr in _detailPrzDataTable.Select("isnull(" + NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID + ",'')=''"))
            {
                // Rows that the template contributed without a saved position get a new ID, the
                // owner and template IDs, zero amounts and the _nowy_ flag, then are accepted.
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

            // Project rows for this attachment, joined with template data.
            new DBWPFPrzedsiewziecieWPF().PodajTabelePozycjiDlaWPFPrzedsiewzieciaIPozycjeWzorca(ID, WzorzecPrz_ID, _pozycjaPrzedsiewziecieTable);
            _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.JestPoprzWersja].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzNaklady].DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.PoprzLimitZobowiazan].DefaultValue = 0;
            dc = new DataColumn(NazwaKolumnyZmieniony, typeof(bool));
            dc.DefaultValue = 0;
            _pozycjaPrzedsiewziecieTable.Columns.Add(dc);
            dc = new DataColumn(NazwaKolumnyUkryjZerowe, typeof(bool));
            dc.DefaultValue = false;
            _pozycjaPrzedsiewziecieTable.Columns.Add(dc);

            for (int i = Dokument.RokBudzetowy; i <= OstRokLimituWydatkowPrz; i++)
            {
                nazwa = NazwaKolumnyLimit(i);
                dc = new DataColumn(nazwa, typeof(decimal));
                dc.DefaultValue = 0;
                _pozycjaPrzedsiewziecieTable.Columns.Add(dc);
                // Each new Limit column gets an explicit 0 in every existing row before the stored
                // per-year values overwrite it.
                for (int ii = 0; ii < _pozycjaPrzedsiewziecieTable.Rows.Count; ii++)
                {
                    _pozycjaPrzedsiewziecieTable.Rows[ii][nazwa] = 0;
                }
                nazwa = NazwaKolumnyPoprzLimit(i);
                dc = new DataColumn(nazwa, typeof(decimal));
                dc.DefaultValue = 0;
                _pozycjaPrzedsiewziecieTable.Columns.Add(dc);
            }

            dvAnalizaLata = new DBWPFPrzedsiewziecieWPFRok().PodajTabeleLatDlaWPFPrzedsiewziecia(ID).DefaultView;

            foreach (DataRow row in _pozycjaPrzedsiewziecieTable.Rows)
            {
                dvAnalizaLata.RowFilter = NameFactory.uch_WPFPrzedsiewziecieWPFRok.wpppw_ID + "='" + row[NameFactory.uch_WPFPrzedsiewziecieWPF.ID].ToString() + "'";
                foreach (DataRowView rv in dvAnalizaLata)
                {
                    z = Convert.ToInt16(rv[NameFactory.uch_WPFPrzedsiewziecieWPFRok.Rok]);
                    if (z <= OstRokLimituWydatkowPrz)
                    {
                        row[NazwaKolumnyLimit(z)] = rv[NameFactory.uch_WPFPrzedsiewziecieWPFRok.LimitWydatkow];
                        row[NazwaKolumnyPoprzLimit(z)] = rv[NameFactory.uch_WPFPrzedsiewziecieWPFRok.PoprzLimitWydatkow];
                    }
                }
            }
            _pozycjaPrzedsiewziecieTable.AcceptChanges();

            // Simulation positions are given Wartosc columns for the same year range.
            new DBWPFPozycjaSymulacji().PodajTabelePozycjiDlaWPFPrzedsiewziecia2(ID, _pozycjaSymulacjiTable);
            dc = new DataColumn(NazwaKolumnyZmieniony, typeof(bool));
            dc.DefaultValue = 0;
            _pozycjaSymulacjiTable.Columns.Add(dc);
            dc = new DataColumn(NazwaKolumnyUkryjZerowe, typeof(bool));
            dc.DefaultValue = false;
            _pozycjaSymulacjiTable.Columns.Add(dc);
            for (int i = Dokument.RokBudzetowy; i <= OstRokLimituWydatkowPrz; i++)
            {
                nazwa = NazwaKolumnyWartosc(i);
                dc = new DataColumn(nazwa, typeof(decimal));
                dc.DefaultValue = 0;
                _pozycjaSymulacjiTable.Columns.Add(dc);
                for (int ii = 0; ii < _pozycjaSymulacjiTable.Rows.Count; ii++)
                {
                    _pozycjaSymulacjiTable.Rows[ii][nazwa] = 0;
                }
                nazwa = NazwaKolumnyPoprzWartosc(i);
                dc = new DataColumn(nazwa, typeof(decimal));
                dc.DefaultValue = 0;
                _pozycjaSymulacjiTable.Columns.Add(dc);
            }

            dvAnalizaLata = new DBWPFPozycjaSymulacjiRok().PodajTabeleLatDlaWPFPrzedsiewziecia(ID).DefaultView;

            foreach (DataRow row in _pozycjaSymulacjiTable.Rows)
            {
                dvAnalizaLata.RowFilter = NameFactory.uch_WPFPozycjaSymulacjiRok.wpps_ID + "='" + row[NameFactory.uch_WPFPozycjaSymulacji.ID].ToString() + "'";
                foreach (DataRowView rv in dvAnalizaLata)
                {
                    z = Convert.ToInt16(rv[NameFactory.uch_WPFPozycjaSymulacjiRok.Rok]);
                    if (z <= OstRokLimituWydatkowPrz)
                    {
                        row[NazwaKolumnyWartosc(z)] = rv[NameFactory.uch_WPFPozycjaSymulacjiRok.Wartosc];
                        row[NazwaKolumnyPoprzWartosc(z)] = rv[NameFactory.uch_WPFPozycjaSymulacjiRok.PoprzWartosc];
                    }
                }
            }
            _pozycjaSymulacjiTable.AcceptChanges();

            // Relations.Add also creates constraints, so each child key must match a parent ID and
            // parent IDs must be unique; a loaded child without its parent makes Add throw.
            ds.Tables.Add(_detailPrzDataTable);
            ds.Tables.Add(_pozycjaPrzedsiewziecieTable);
            ds.Tables.Add(_pozycjaSymulacjiTable);
            // Positions own projects through wppp_ID, and projects own simulation positions
            // through wpppw_ID.
            ds.Relations.Add(NazwaRelacjiDoPrzedsiewziec, _detailPrzDataTable.Columns[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID],
                _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID]);
            ds.Relations.Add(NazwaRelacjiDoPozycjiSymulacji, _pozycjaPrzedsiewziecieTable.Columns[NameFactory.uch_WPFPrzedsiewziecieWPF.ID],
                _pozycjaSymulacjiTable.Columns[NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID]);

            OdswiezOpisWzorca();
        }

        /// <summary>
        /// Metoda pobiera ponownie z bazy danych wszystkie pozycje WPF. Podczas wczytywania formularza lub obłsgi zdarzen zdarzenia.
        /// </summary>
        public void PobierzPozycjePonownieWszystkieWPF()
        {
            // Header years are set first because the loaders read them for the column range.
            OstRokLimituWydatkowWPF = Dokument.OstRokLimituWydatkowWPF;
            OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;
            _wpfBazowy.OstRokLimituWydatkowWPF = Dokument.OstRokLimituWydatkowWPF;
            _wpfBazowy.OstRokPrognozyDlugu = Dokument.OstRokPrognozyDluguWPF;
            PobierzPozycjeWPF(ref _detailBazowyWPFDataTable, false);
            // Cached views are cleared so that the next reads wrap the new tables.
            _detailWPFDataView = null;
            _detailAnalizaWPFDataView = null;
            _detailInformatorSymulacjiDataView = null;
            PobierzPozycjeWPF(ref _detailWPFDataTable, true);
            PobierzPozycjeSymulacjiOgolnej(ref _detailSymulacjaOgolnaDataTable);
            PobierzPozycjeSymulacjiPrzedsiewziec(ref _detailSymulacjaPrzedsiewziecDataTable);
        }

        /// <summary>
        /// Metoda pobiera ponownie z bazy danych wszystkie pozycje przedsięwzięć. Podczas wczytywania formularza lub obłsgi zdarzen zdarzenia.
        /// </summary>
        public void PobierzPozycjePonowniePrz()
        {
            // The row handler is removed from the old table before it is replaced and added to the
            // new one afterwards, so the old table keeps no handler.
            DataRowChangeEventHandler eh = new DataRowChangeEventHandler(_detailPrzDataTable_RowChanged);
            _detailPrzDataTable.RowChanged -= eh;

            OstRokLimituWydatkowPrz = Dokument.OstRokLimituWydatkowWPF;
            _detailPrzDataView = null;
            _detailPrzCaloscDataView = null;
            ObslugaZdarzenPrzDataTable(false);
            PobierzPozycjePrz();
            ObslugaZdarzenPrzDataTable(true);
            _detailPrzDataTable.RowChanged += eh;
            // Turns on automatic verification of the new project table.
            _detailPrzDataTable.AutoVerify = true;
        }

        public void OdswiezWartosciPoprzednieWAnalizieWPF()
        {
            // Recalculates first so that the current values are up to date before being paired
            // with the previous-value columns.
            _detailWPFDataTable.Recompute();
            _detailWPFDataTable.SuspendEvents();
            DataView dv = new DataView(_detailWPFDataTable);
            dv.Sort = NameFactory.uch_WPFPozycjaWzorca.ID;
            string[] wartosci = KolumnyWPFWartosci.Split(',');
            string[] poprzWartosci = KolumnyWPFPoprzWartosci.Split(',');
            // For every row of DetailDataTable, calls Utils.CopyColumns with the previous-value
            // list and the current-value list, paired by position.
            foreach (DataRow dr in DetailDataTable.Rows)
            {
                Utils.CopyColumns(dr, this.KolumnyWPFPoprzWartosci, dr, this.KolumnyWPFWartosci);
            }
            _detailWPFDataTable.ResumeEvents();
        }

        /// <summary>
        /// Metoda tworzy DataTable i Dataset do obłsugi pozycji WPF roznicowe
        /// </summary>
        private void utworzWPFTabeleRoznicowe()
        {
            DataColumn dc;
            DataSet ds = DetailWPFDataTable.DataSet;
            // Returns early while the relation exists, so repeated calls do nothing until
            // UsunWPFTabeleRoznicowe removes it.
            if (ds.Relations.Contains(NazwaRelacjiDoPozycjaRozn))
            {
                return;
            }
            _pozycjaWPFRoznicowoTable = new DataTable();
            dc = new DataColumn(NameFactory.uch_WPFPozycja.ID, typeof(Guid));
            _pozycjaWPFRoznicowoTable.Columns.Add(dc);
            dc = new DataColumn(NazwaKolumnyTyp, typeof(int));
            _pozycjaWPFRoznicowoTable.Columns.Add(dc);
            dc = new DataColumn(NazwaKolumnyZerowy, typeof(string));
            _pozycjaWPFRoznicowoTable.Columns.Add(dc);
            // One decimal column for each value column, with the same names as in the analysis
            // table.
            foreach (string s in KolumnyWPFWartosci.Split(','))
            {
                _pozycjaWPFRoznicowoTable.Columns.Add(new DataColumn(s, typeof(decimal)));
            }
            // Three rows are filled per analysis row before the table joins the DataSet.
            foreach (DataRow dr in _detailWPFDataTable.Rows)
            {
                aktualizujWPFPozycjeRoznicowo(dr);
            }
            ds.Tables.Add(_pozycjaWPFRoznicowoTable);
            // The relation's constraint requires every difference row's ID to exist in the
            // analysis table.
            ds.Relations.Add(NazwaRelacjiDoPozycjaRozn, _detailWPFDataTable.Columns[NameFactory.uch_WPFPozycja.ID], _pozycjaWPFRoznicowoTable.Columns[NameFactory.uch_WPFPozycja.ID]);


        }
        /// <summary>
        /// Metoda usuwa DataTable i Dataset do obłsugi pozycji WPF roznicowe
        /// </summary>
        private void UsunWPFTabeleRoznicowe()
        {
            DataSet ds = DetailWPFDataTable.DataSet;
            // Removes only the relation and clears the rows; utworzWPFTabeleRoznicowe then creates
            // a new table.
            if (ds.Relations.Contains(NazwaRelacjiDoPozycjaRozn))
            {
                ds.Relations.Remove(NazwaRelacjiDoPozycjaRozn);
                _pozycjaWPFRoznicowoTable.Clear();
            }
        }

        /// <summary>
        /// Metoda aktualizuje DataTable do obłsugi pozycji przedsieciewziec roznicowe
        /// </summary>
        /// <param name="dr">DataRow wzorca do aktualizacji</param> 
        private void aktualizujPrzPozycjeRoznicowo(DataRow dr)
        {
            // Chooses the difference table and column lists by the row's table; a row from any
            // other table throws NotImplementedException.
            if (dr.Table == _detailPrzDataTable)
            {
                aktualizujPrzPozycjeRoznicowo(dr, _pozycjaPrzRoznicowoTable, NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID,
                                              KolumnyPrzPoprzWartosci.Split(','), KolumnyPrzWartosci.Split(','));
            }
            else if (dr.Table == _pozycjaPrzedsiewziecieTable)
            {
                aktualizujPrzPozycjeRoznicowo(dr, _przedsiewziecieRoznicowoTable, NameFactory.uch_WPFPrzedsiewziecieWPF.ID,
                                              KolumnyPoprzWartosciPrzedsiewziecie.Split(','), KolumnyWartosciPrzedsiewziecie.Split(','));
            }
            else
                throw new NotImplementedException("AktualizujPozycjeRoznicowo");
        }

        /// <summary>
        /// Metoda aktualizuje DataTable do obłsugi pozycji przedsieciewziec roznicowe
        /// </summary>
        /// <param name="dr">DataRow wzorca do aktualizacji</param>
        /// <param name="tblRoznicowo">Kolekcja roznicowe która jest aktualizowana</param>
        /// <param name="kolumnaID">Nazwa kolumny z ID dla identyfikacji</param> 
        /// <param name="kolumnyPrzed">Kolumny z danymi do odejmowania</param>
        /// <param name="kolumnyPo">Kolumny z danymi do dodawania</param>
        private void aktualizujPrzPozycjeRoznicowo(DataRow dr, DataTable tblRoznicowo, string kolumnaID, string kolumnyPrzed, string kolumnyPo)
        {
            // Splits the comma lists and passes them to the array overload.
            aktualizujPrzPozycjeRoznicowo(dr, tblRoznicowo, kolumnaID, kolumnyPrzed.Split(','), kolumnyPo.Split(','));
        }
        /// <summary>
        /// Metoda aktualizuje DataTable do obłsugi pozycji przedsieciewziec roznicowe
        /// </summary>
        /// <param name="dr">DataRow wzorca do aktualizacji</param>
        /// <param name="tblRoznicowo">Kolekcja roznicowe która jest aktualizowana</param>
        /// <param name="kolumnaID">Nazwa kolumny z ID dla identyfikacji</param> 
        /// <param name="kolumnyPrzed">Kolumny z danymi do odejmowania</param> 
        /// <param name="kolumnyPo">Kolumny z danymi do dodawania</param>
        private void aktualizujPrzPozycjeRoznicowo(DataRow dr, DataTable tblRoznicowo, string kolumnaID, string[] kolumnyPrzed, string[] kolumnyPo)
        {
            DataRow dra, drb, drc;
            DataRow[] rows;
            // Reuses the rows of type 1, 2 and 3 for this ID if they exist, otherwise creates
            // detached ones, so each source row has at most one row of each type.
            if ((rows = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=1")).Length > 0)
                dra = rows[0];
            else
                dra = tblRoznicowo.NewRow();
            if ((rows = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=2")).Length > 0)
                drb = rows[0];
            else
                drb = tblRoznicowo.NewRow();
            if ((rows = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=3")).Length > 0)
                drc = rows[0];
            else
                drc = tblRoznicowo.NewRow();
            dra.BeginEdit();
            drb.BeginEdit();
            drc.BeginEdit();
            // For example, a previous 100 and a current 130 give 100 in the type 1 row, 30 in the
            // type 2 row and 130 in the type 3 row.
            dra[kolumnaID] = drb[kolumnaID] = drc[kolumnaID] = dr[kolumnaID];
            dra[NazwaKolumnyTyp] = 1;
            drb[NazwaKolumnyTyp] = 2;
            drc[NazwaKolumnyTyp] = 3;
            // Written before the loop, so the source table must have the _zmieniony column.
            dr[NazwaKolumnyZmieniony] = false;
            // The (decimal) casts throw if a value is DBNull; the flag becomes true at the first
            // non-zero change and then stays true.
            for (var i = 0; i < kolumnyPo.Length; i++)
            {
                dra[kolumnyPo[i]] = dr[kolumnyPrzed[i]];
                drb[kolumnyPo[i]] = (decimal)dr[kolumnyPo[i]] - (decimal)dr[kolumnyPrzed[i]];
                if (dr.Table.Columns.Contains(NazwaKolumnyZmieniony) && (bool)dr[NazwaKolumnyZmieniony] == false)
                {
                    dr[NazwaKolumnyZmieniony] = (decimal)drb[kolumnyPo[i]] != 0;
                }
                drc[kolumnyPo[i]] = dr[kolumnyPo[i]];
            }
            // Marks each row "0" when all its value columns are zero.
            dra[NazwaKolumnyZerowy] = Utils.IsRowZeroed(dra, kolumnyPo) ? "0" : "";
            drb[NazwaKolumnyZerowy] = Utils.IsRowZeroed(drb, kolumnyPo) ? "0" : "";
            drc[NazwaKolumnyZerowy] = Utils.IsRowZeroed(drc, kolumnyPo) ? "0" : "";
            dra.EndEdit();
            drb.EndEdit();
            drc.EndEdit();
            // Only rows created above are added; reused rows are already in the table.
            if (dra.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(dra);
            }
            if (drb.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(drb);
            }
            if (drc.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(drc);
            }
            // Accepting raises RowChanged with a Commit action, which the difference handlers
            // ignore.
            dra.AcceptChanges();
            drb.AcceptChanges();
            drc.AcceptChanges();
        }

        /// <summary>
        /// Metoda aktualizuje DataTable do obłsugi pozycji wieloLatnich roznicowe
        /// </summary>
        /// <param name="dr">DataRow wzorca do aktualizacji</param>
        /// <param name="tblRoznicowo">Kolekcja roznicowe która jest aktualizowana</param>
        /// <param name="kolumnaID">Nazwa kolumny z ID dla identyfikacji</param>
        /// <param name="kolumnyPrzed">Kolumny z danymi do odejmowania</param>
        /// <param name="kolumnyPo">Kolumny z danymi do dodawania</param>
        private void aktualizujWPFPozycjeRoznicowo(DataRow dr, DataTable tblRoznicowo, string kolumnaID, string kolumnyPrzed, string kolumnyPo)
        {
            // Splits the comma lists and calls the array overload.
            aktualizujWPFPozycjeRoznicowo(dr, tblRoznicowo, kolumnaID, kolumnyPrzed.Split(','), kolumnyPo.Split(','));
        }

        /// <summary>
        /// Metoda aktualizuje DataTable do obłsugi pozycji wieloLatnich roznicowe
        /// </summary>
        /// <param name="dr">DataRow wzorca do aktualizacji</param>
        /// <param name="tblRoznicowo">Kolekcja roznicowe która jest aktualizowana</param>
        /// <param name="kolumnaID">Nazwa kolumny z ID dla identyfikacji</param>
        /// <param name="kolumnyPrzed">Kolumny z danymi do odejmowania</param>
        /// <param name="kolumnyPo">Kolumny z danymi do dodawania</param>
        private void aktualizujWPFPozycjeRoznicowo(DataRow dr, DataTable tblRoznicowo, string kolumnaID, string[] kolumnyPrzed, string[] kolumnyPo)
        {
            // Same three-row logic as the project version, for an arbitrary difference table.
            DataRow dra, drb, drc;
            DataRow[] rows;
            if ((rows = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=1")).Length > 0)
                dra = rows[0];
            else
                dra = tblRoznicowo.NewRow();
            if ((rows = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=2")).Length > 0)
                drb = rows[0];
            else
                drb = tblRoznicowo.NewRow();
            if ((rows = tblRoznicowo.Select(kolumnaID + "='" + dr[kolumnaID] + "' and " + NazwaKolumnyTyp + "=3")).Length > 0)
                drc = rows[0];
            else
                drc = tblRoznicowo.NewRow();
            dra.BeginEdit();
            drb.BeginEdit();
            drc.BeginEdit();
            dra[kolumnaID] = drb[kolumnaID] = drc[kolumnaID] = dr[kolumnaID];
            dra[NazwaKolumnyTyp] = 1;
            drb[NazwaKolumnyTyp] = 2;
            drc[NazwaKolumnyTyp] = 3;
            dr[NazwaKolumnyZmieniony] = false;
            for (var i = 0; i < kolumnyPo.Length; i++)
            {
                dra[kolumnyPo[i]] = dr[kolumnyPrzed[i]];
                drb[kolumnyPo[i]] = (decimal)dr[kolumnyPo[i]] - (decimal)dr[kolumnyPrzed[i]];
                if (dr.Table.Columns.Contains(NazwaKolumnyZmieniony) && (bool)dr[NazwaKolumnyZmieniony] == false)
                {
                    dr[NazwaKolumnyZmieniony] = (decimal)drb[kolumnyPo[i]] != 0;
                }
                drc[kolumnyPo[i]] = dr[kolumnyPo[i]];
            }
            dra[NazwaKolumnyZerowy] = Utils.IsRowZeroed(dra, kolumnyPo) ? "0" : "";
            drb[NazwaKolumnyZerowy] = Utils.IsRowZeroed(drb, kolumnyPo) ? "0" : "";
            drc[NazwaKolumnyZerowy] = Utils.IsRowZeroed(drc, kolumnyPo) ? "0" : "";
            dra.EndEdit();
            drb.EndEdit();
            drc.EndEdit();
            if (dra.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(dra);
            }
            if (drb.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(drb);
            }
            if (drc.RowState == DataRowState.Detached)
            {
                tblRoznicowo.Rows.Add(drc);
            }
            dra.AcceptChanges();
            drb.AcceptChanges();
            drc.AcceptChanges();
        }
        /// <summary>
        /// Metoda aktualizuje dane w obłsugi pozycji wieloLatnich roznicowe
        /// </summary>
        /// <param name="dr">DataRow wzorca do aktualizacji</param>
        private void aktualizujWPFPozycjeRoznicowo(DataRow dr)
        {
            // Rows marked Niedostepny get no difference rows; the bool cast throws if that column
            // is DBNull.
            if ((bool)dr[NameFactory.uch_WPFPozycjaWzorca.Niedostepny])
                return;
            DataRow dra, drb, drc;
            DataRow[] rows;
            string[] kolumnyPo = KolumnyWPFWartosci.Split(',');
            string[] kolumnyPrzed = KolumnyWPFPoprzWartosci.Split(',');
            // Looks up the existing rows of type 1, 2 and 3 for this position's ID.
            if ((rows = _pozycjaWPFRoznicowoTable.Select(NameFactory.uch_WPFPozycja.ID + "='" + dr[NameFactory.uch_WPFPozycja.ID] + "' and " + NazwaKolumnyTyp + "=1")).Length > 0)
                dra = rows[0];
            else
                dra = _pozycjaWPFRoznicowoTable.NewRow();
            if ((rows = _pozycjaWPFRoznicowoTable.Select(NameFactory.uch_WPFPozycja.ID + "='" + dr[NameFactory.uch_WPFPozycja.ID] + "' and " + NazwaKolumnyTyp + "=2")).Length > 0)
                drb = rows[0];
            else
                drb = _pozycjaWPFRoznicowoTable.NewRow();
            if ((rows = _pozycjaWPFRoznicowoTable.Select(NameFactory.uch_WPFPozycja.ID + "='" + dr[NameFactory.uch_WPFPozycja.ID] + "' and " + NazwaKolumnyTyp + "=3")).Length > 0)
                drc = rows[0];
            else
                drc = _pozycjaWPFRoznicowoTable.NewRow();
            dra.BeginEdit();
            drb.BeginEdit();
            drc.BeginEdit();
            dra[NameFactory.uch_WPFPozycja.ID] = drb[NameFactory.uch_WPFPozycja.ID] = drc[NameFactory.uch_WPFPozycja.ID] = dr[NameFactory.uch_WPFPozycja.ID];
            dra[NazwaKolumnyTyp] = 1;
            drb[NazwaKolumnyTyp] = 2;
            drc[NazwaKolumnyTyp] = 3;
            // Type 1 takes the previous value, type 2 the current minus the previous, and type 3
            // the current.
            for (var i = 0; i < kolumnyPo.Length; i++)
            {
                dra[kolumnyPo[i]] = dr[kolumnyPrzed[i]];
                drb[kolumnyPo[i]] = (decimal)dr[kolumnyPo[i]] - (decimal)dr[kolumnyPrzed[i]];
                drc[kolumnyPo[i]] = dr[kolumnyPo[i]];
            }
            // When existing rows are edited, EndEdit raises RowChanged; the write-back handler
            // then finds that the values agree with the parent and writes nothing.
            dra[NazwaKolumnyZerowy] = Utils.IsRowZeroed(dra, kolumnyPo) ? "0" : "";
            drb[NazwaKolumnyZerowy] = Utils.IsRowZeroed(drb, kolumnyPo) ? "0" : "";
            drc[NazwaKolumnyZerowy] = Utils.IsRowZeroed(drc, kolumnyPo) ? "0" : "";
            dra.EndEdit();
            drb.EndEdit();
            drc.EndEdit();
            if (dra.RowState == DataRowState.Detached)
            {
                _pozycjaWPFRoznicowoTable.Rows.Add(dra);
            }
            // wyklucza pozycje do ktorych nie potrzeba wyliczyc roznicowo
            if (Dokument.RokBudzetowy >= 2012 )
            {
                // The change row is left out for the listed symbols, with the list chosen by the
                // budget year condition above.
                if (drb.RowState == DataRowState.Detached && dr[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString() != "21a" && dr[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString() != "22a")
                {
                    _pozycjaWPFRoznicowoTable.Rows.Add(drb);
                }
            }
            else
            {
                if (drb.RowState == DataRowState.Detached && dr[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString() != "16")
                {
                    _pozycjaWPFRoznicowoTable.Rows.Add(drb);
                }
            }
            if (drc.RowState == DataRowState.Detached)
            {
                _pozycjaWPFRoznicowoTable.Rows.Add(drc);
            }
            dra.AcceptChanges();
            // An excluded change row stays detached, so it is accepted only when it belongs to the
            // table.
            if (drb.RowState != DataRowState.Detached)
                drb.AcceptChanges();
            drc.AcceptChanges();
        }

        /// <summary>
        /// Metoda przelicza dane w zalaczniku WPF
        /// </summary>
        public void PrzeliczWPF()
        {
            // The handler is detached so that rows changed by Recompute do not call it again;
            // AfterRecompute still runs.
            ObslugaZdarzenWPFDataTable(false);
            _detailWPFDataTable.Recompute();
            ObslugaZdarzenWPFDataTable(true);
        }

        /// <summary>
        /// Metoda przeliczania danych w zalaczniku Przedsięwziecia
        /// </summary>
        public void PrzeliczPrz()
        {
        }

        /// <summary>
        /// Metoda weryfikuje dane w zalaczniku Symulacje WPF
        /// </summary>
        /// <returns>ret. Zwraca wartość wynikowa typu bool</returns>
        public override bool WeryfikujDane()
        {
            // The document can bypass verification entirely.
            if (Dokument.ZapisBezWeryfikacji)
                return true;

            // Base verification runs first, and its result is combined with the project checks
            // below.
            bool ret = base.WeryfikujDane();

            // New projects must have a unit and both years; a missing value sets the row error and
            // the column error. Deleted rows are skipped, and the NowePrz cast throws if it is
            // DBNull.
            List<string> kolNie0 = new List<string> { NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID, NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd, NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo };
            foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Rows)
            {
                dr.ClearErrors();
                if (dr.RowState != DataRowState.Deleted)
                    if ((bool)dr[NAZWA_KOLUMNY_NOWEPRZ])
                        foreach (string kolNazwa in kolNie0)
                        {
                            if (dr[kolNazwa] == DBNull.Value)
                            {
                                dr.RowError = "Nie wszystkie kolumny są wypełnione";
                                dr.SetColumnError(kolNazwa, "kolumna musi zostać wypełniona");
                            }
                        }
            }
            // Every simulation position needs a template ID.
            List<string> kolNie02 = new List<string> { NameFactory.uch_WPFPozycjaSymulacji.wpfpw_ID };
            foreach (DataRow dr in _pozycjaSymulacjiTable.Rows)
            {
                dr.ClearErrors();
                if (dr.RowState != DataRowState.Deleted)
                    foreach (string kolNazwa in kolNie02)
                    {
                        if (dr[kolNazwa] == DBNull.Value)
                        {
                            dr.RowError = "Nie wszystkie kolumny są wypełnione";
                            dr.SetColumnError(kolNazwa, "kolumna musi zostać wypełniona");
                        }
                    }
            }
            // Both checked tables belong to the same DataSet, so HasErrors covers the project rows
            // and the simulation rows.
            bool czyhb = ret && !_pozycjaPrzedsiewziecieTable.DataSet.HasErrors;

            if (!czyhb)
                onDomainDialog("Załacznika Symulacje WPF nie można zapisać. Wykryto błędy.", DomainDialog.MessageType.error);

            return czyhb;
        }

        public bool ZapiszDaneBase()
        {
            // Gives callers access to the base save without the extra steps below.
            return base.ZapiszDane();
        }

        /// <summary>
        /// Metoda zapisuje dane w zalaczniku Symulacje WPF
        /// </summary>
        /// <returns>ret. Zwraca wartość wynikowa typu bool</returns>
        public override bool ZapiszDane()
        {
            // The && chain stops calling ZapiszDane after the first failure; ZapiszDoBazyPrz runs
            // only when every header save succeeded.
            bool ret = true;
            try
            {
                // Events are suspended on each table before its header is saved, and the finally
                // block resumes all five.
                _detailBazowyWPFDataTable.SuspendEvents();
                ret = ret && _wpfBazowy.ZapiszDane();
                _detailSymulacjaOgolnaDataTable.SuspendEvents();
                ret = ret && _wpfSymulacjaOgolna.ZapiszDane();
                _detailSymulacjaPrzedsiewziecDataTable.SuspendEvents();
                ret = ret && _wpfSymulacjaPrzedsiewziec.ZapiszDane();
                _detailWPFDataTable.SuspendEvents();
                ret = ret && base.ZapiszDane();
                _detailPrzDataTable.SuspendEvents();
                ret = ret && _wpfPrzedsiewziecia.ZapiszDane();

                if (!ret)
                    return false;
                
                // Project rows are written separately, after all headers.
                ret = ZapiszDoBazyPrz();
                if (!ret)
                    return false;
            }
            finally
            {
                // Runs even after an exception, so events are always resumed.
                _detailWPFDataTable.ResumeEvents();
                _detailBazowyWPFDataTable.ResumeEvents();
                _detailPrzDataTable.ResumeEvents();
                _detailSymulacjaOgolnaDataTable.ResumeEvents();
                _detailSymulacjaPrzedsiewziecDataTable.ResumeEvents();
            }

            return ret;
        }

        /// <summary>
        /// Metoda zapisuje do bazy danych Symulacje WPF.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            // One transaction covers all four position tables.
            dbWrapper.BeginTransaction();
            try
            {
                DBWPFPozycja dbWPFPozycja = new DBWPFPozycja();
                DBWPFPozycjaRok dbWPFPozycjaRok = new DBWPFPozycjaRok();

                // Copied once, because the first pass resets DoUsuniecia while the remaining
                // tables must still be deleted.
                bool usunac = DoUsuniecia;
                foreach (ComputableDataTable dt in new[] { _detailBazowyWPFDataTable, _detailWPFDataTable, _detailSymulacjaOgolnaDataTable, _detailSymulacjaPrzedsiewziecDataTable })
                {
                    Guid wpf_ID;
                    // SetAdded works only on unchanged rows, so each flagged row is accepted first
                    // and then marked Added, which makes UpdateTable insert it.
                    foreach (DataRow dr in dt.Select("_nowy_<>0"))
                    {
                        dr[_NAZWAKOLUMNYNOWY] = false;
                        dr.AcceptChanges();
                        dr.SetAdded();
                    }

                    // The owner ID comes from the first row, so an empty table throws.
                    wpf_ID = (Guid)dt.Rows[0][NameFactory.uch_WPFPozycja.wpf_ID];
                    DataTable dtRoki;
                    DataRow drRoki;
                    if (usunac)
                    {
                        // Deletion clears the description and zeroes every row, saves them, then
                        // removes the year rows and the whole stored attachment for this ID.
                        Row[NameFactory.uch_WPF.Opis] = "";
                        foreach (var row in dt.Rows)
                        {
                            Utils.MakeRowZeroed((DataRow)row, KolumnyWPFWartosci);
                        }
                        // Cleared so later saves do not delete again.
                        DoUsuniecia = false;
                        base.ZapiszDoBazy();
                        dbWPFPozycja.UpdateTable(dt);
                        dbWPFPozycjaRok.UsunLataDlaWPF(wpf_ID);
                        new DBWPF().UsunCalyZalacznik(wpf_ID);
                    }
                    else
                    {
                        base.ZapiszDoBazy();
                        // Year rows are deleted and then rebuilt from scratch for each position.
                        dbWPFPozycjaRok.UsunLataDlaWPF(wpf_ID);
                        dbWPFPozycja.UpdateTable(dt);
                        dtRoki = dbWPFPozycjaRok.GetEmptyTable();
                        foreach (DataRow drd in dt.Rows)
                        {
                            // One year row per position and year; for example, 40 positions over
                            // 11 years give 440 rows. Every year up to the document's last
                            // forecast year must have a column, or reading it throws.
                            for (int rok = Dokument.RokBudzetowy; rok <= Dokument.OstRokPrognozyDluguWPF; rok++)
                            {
                                drRoki = dtRoki.NewRow();
                                drRoki[NameFactory.uch_WPFPozycjaRok.ID] = Guid.NewGuid();
                                drRoki[NameFactory.uch_WPFPozycjaRok.wpfp_ID] = drd[NameFactory.uch_WPFPozycja.ID];
                                drRoki[NameFactory.uch_WPFPozycjaRok.Rok] = rok;
                                drRoki[NameFactory.uch_WPFPozycjaRok.Prognoza] = drd[NazwaKolumnyPrognoza(rok)];
                                drRoki[NameFactory.uch_WPFPozycjaRok.PoprzPrognoza] = drd[NazwaKolumnyPoprzPrognoza(rok)];
                                dtRoki.Rows.Add(drRoki);
                            }
                        }
                        dbWPFPozycjaRok.UpdateTable(dtRoki);
                    }
                }
                dbWrapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                dbWrapper.RollbackTransaction(ex);
            }
            return true;
        }

        protected bool ZapiszDoBazyPrz()
        {
            // Project data is saved in its own transaction on the project header's wrapper.
            _wpfPrzedsiewziecia.dbWrapper.BeginTransaction();
            try
            {
                DBWPFPrzedsiewzieciaPozycja dbpzp = new DBWPFPrzedsiewzieciaPozycja();
                DBWPFPrzedsiewzieciaPozycjaRok pdppzp = new DBWPFPrzedsiewzieciaPozycjaRok();
                DBWPFPrzedsiewziecieWPF dbpzp2 = new DBWPFPrzedsiewziecieWPF();
                DBWPFPrzedsiewziecieWPFRok dbpzp2r = new DBWPFPrzedsiewziecieWPFRok();
                DBWPFPozycjaSymulacji dbpzs = new DBWPFPozycjaSymulacji();
                DBWPFPozycjaSymulacjiRok dbpzsr = new DBWPFPozycjaSymulacjiRok();
                DataTable dtRoki;
                DataRow drRoki;
                // Same trick as in ZapiszDoBazy: flagged rows are accepted and marked Added so
                // that UpdateTable inserts them.
                foreach (DataRow dr in _detailPrzDataTable.Select("_nowy_<>0"))
                {
                    dr[_NAZWAKOLUMNYNOWY] = false;
                    dr.AcceptChanges();
                    dr.SetAdded();
                }
                // Deletion zeroes the position rows, deletes every project and simulation row,
                // clears the year tables, and pushes the deletions before removing the whole
                // attachment.
                if (_wpfPrzedsiewziecia.DoUsuniecia)
                {
                    _wpfPrzedsiewziecia.Row[NameFactory.uch_WPFPrzedsiewziecia.Opis] = "";
                    foreach (var row in _detailPrzDataTable.Rows)
                    {
                        Utils.MakeRowZeroed((DataRow)row, KolumnyPrzWartosci);
                    }
                    // Select() returns an array, so rows can be deleted while looping over it.
                    foreach (var row in _pozycjaPrzedsiewziecieTable.Select())
                    {
                        ((DataRow)row).Delete();
                    }
                    foreach (var row in _pozycjaSymulacjiTable.Select())
                    {
                        ((DataRow)row).Delete();
                    }
                    // Year rows are removed before their parent rows are updated.
                    dbpzsr.UsunLataDlaWPF(ID);
                    dbpzp2r.UsunLataDlaWPF(ID);
                    pdppzp.UsunLataDlaWPF(ID);
                    _wpfPrzedsiewziecia.ZapiszDoBazy();
                    dbpzs.UpdateTable(_pozycjaSymulacjiTable);
                    dbpzp2.UpdateTable(_pozycjaPrzedsiewziecieTable);
                    dbpzp.UpdateTable(_detailPrzDataTable);
                    new DBWPFPrzedsiewziecia().UsunCalyZalacznik(ID);
                    _wpfPrzedsiewziecia.DoUsuniecia = false;
                }
                else
                {
                    // The normal path also removes every year row and every simulation position
                    // for this ID and then writes them again from the tables.
                    dbpzsr.UsunLataDlaWPF(ID);
                    dbpzp2r.UsunLataDlaWPF(ID);
                    pdppzp.UsunLataDlaWPF(ID);
                    _pozycjaSymulacjiTable.Select(null, null, DataViewRowState.Deleted);
                    _pozycjaPrzedsiewziecieTable.Select(null, null, DataViewRowState.Deleted);
                    _detailPrzDataTable.Select(null, null, DataViewRowState.Deleted);
                    // Because the stored simulation positions are deleted here, they are written
                    // again further down as new rows.
                    dbpzs.UsunDlaWPF(ID);
                    base.ZapiszDoBazy();
                    dbpzp.UpdateTable(_detailPrzDataTable);
                    dtRoki = pdppzp.GetEmptyTable();
                    foreach (DataRow drd in _detailPrzDataTable.Rows)
                    {
                        if (drd.RowState != DataRowState.Deleted)
                        {
                            for (int rok = Dokument.RokBudzetowy; rok <= Dokument.OstRokLimituWydatkowWPF; rok++)
                            {
                                // Year rows are written only for years whose column exists.
                                if (_detailPrzDataTable.Columns.IndexOf(NazwaKolumnyLimit(rok)) != -1)
                                {
                                    drRoki = dtRoki.NewRow();
                                    drRoki[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.ID] = Guid.NewGuid();                  
                                    drRoki[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.wppp_ID] = drd[NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];
                                    drRoki[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.Rok] = rok;
                                    drRoki[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.LimitWydatkow] = drd[NazwaKolumnyLimit(rok)];
                                    drRoki[NameFactory.uch_WPFPrzedsiewzieciaPozycjaRok.PoprzLimitWydatkow] = drd[NazwaKolumnyPoprzLimit(rok)];
                                    dtRoki.Rows.Add(drRoki);
                                }
                            }
                        }
                    }
                    pdppzp.UpdateTable(dtRoki);
                    dbpzp2.UpdateTable(_pozycjaPrzedsiewziecieTable);
                    dtRoki = dbpzp2r.GetEmptyTable();
                    foreach (DataRow drd in _pozycjaPrzedsiewziecieTable.Rows)
                    {
                        if (drd.RowState != DataRowState.Deleted)
                        {
                            for (int rok = Dokument.RokBudzetowy; rok <= Dokument.OstRokLimituWydatkowWPF; rok++)
                            {
                                if (_pozycjaPrzedsiewziecieTable.Columns.IndexOf(NazwaKolumnyLimit(rok)) != -1)
                                {
                                    drRoki = dtRoki.NewRow();
                                    drRoki[NameFactory.uch_WPFPrzedsiewziecieWPFRok.ID] = Guid.NewGuid();
                                    drRoki[NameFactory.uch_WPFPrzedsiewziecieWPFRok.wpppw_ID] = drd[NameFactory.uch_WPFPrzedsiewziecieWPF.ID];
                                    drRoki[NameFactory.uch_WPFPrzedsiewziecieWPFRok.Rok] = rok;
                                    drRoki[NameFactory.uch_WPFPrzedsiewziecieWPFRok.LimitWydatkow] = drd[NazwaKolumnyLimit(rok)];
                                    drRoki[NameFactory.uch_WPFPrzedsiewziecieWPFRok.PoprzLimitWydatkow] = drd[NazwaKolumnyPoprzLimit(rok)];
                                    dtRoki.Rows.Add(drRoki);
                                }
                            }
                        }
                    }
                    dbpzp2r.UpdateTable(dtRoki);
                    // Copies the live simulation rows into an empty table, so every one of them is
                    // inserted; a DBNull JestPoprzWersja is stored as 0.
                    dtRoki = dbpzs.GetEmptyTable();
                    foreach (DataRow drd in _pozycjaSymulacjiTable.Rows)
                    {
                        if (drd.RowState != DataRowState.Deleted)
                        {
                            drRoki = dtRoki.NewRow();
                            drRoki[NameFactory.uch_WPFPozycjaSymulacji.ID] = drd[NameFactory.uch_WPFPozycjaSymulacji.ID];
                            drRoki[NameFactory.uch_WPFPozycjaSymulacji.JestPoprzWersja] = drd[NameFactory.uch_WPFPozycjaSymulacji.JestPoprzWersja] == DBNull.Value ? 0 : drd[NameFactory.uch_WPFPozycjaSymulacji.JestPoprzWersja];
                            drRoki[NameFactory.uch_WPFPozycjaSymulacji.Rodzaj_slo_ID] = drd[NameFactory.uch_WPFPozycjaSymulacji.Rodzaj_slo_ID];
                            drRoki[NameFactory.uch_WPFPozycjaSymulacji.wpfpw_ID] = drd[NameFactory.uch_WPFPozycjaSymulacji.wpfpw_ID];
                            drRoki[NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID] = drd[NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID];
                            dtRoki.Rows.Add(drRoki);
                        }
                    }
                    dbpzs.UpdateTable(dtRoki);
                    dtRoki = dbpzsr.GetEmptyTable();
                    // One year row per simulation position and year, for years whose Wartosc
                    // column exists.
                    foreach (DataRow drd in _pozycjaSymulacjiTable.Rows)
                    {
                        if (drd.RowState != DataRowState.Deleted)
                        {
                            for (int rok = Dokument.RokBudzetowy; rok <= Dokument.OstRokLimituWydatkowWPF; rok++)
                            {
                                if (_pozycjaSymulacjiTable.Columns.IndexOf(NazwaKolumnyWartosc(rok)) != -1)
                                {
                                    drRoki = dtRoki.NewRow();
                                    drRoki[NameFactory.uch_WPFPozycjaSymulacjiRok.ID] = Guid.NewGuid();
                                    drRoki[NameFactory.uch_WPFPozycjaSymulacjiRok.wpps_ID] = drd[NameFactory.uch_WPFPozycjaSymulacji.ID];
                                    drRoki[NameFactory.uch_WPFPozycjaSymulacjiRok.Rok] = rok;
                                    drRoki[NameFactory.uch_WPFPozycjaSymulacjiRok.Wartosc] = drd[NazwaKolumnyWartosc(rok)];
                                    drRoki[NameFactory.uch_WPFPozycjaSymulacjiRok.PoprzWartosc] = drd[NazwaKolumnyPoprzWartosc(rok)];
                                    dtRoki.Rows.Add(drRoki);
                                }
                            }
                        }
                    }
                    dbpzsr.UpdateTable(dtRoki);
                }
                _wpfPrzedsiewziecia.dbWrapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                _wpfPrzedsiewziecia.dbWrapper.RollbackTransaction(ex);
            }
            return true;
        }

        /// <summary>
        /// Metoda wykonuje po imporcie.
        /// </summary>
        public override void WykonajPoImporcieZXml()
        {
            // The WPF part is set up quietly; the project part shows its adjustment message if it
            // had to reload.
            InicjujWPFDlaFormatki(true);
            InicjujPrzDlaFormatki();
        }

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen w tabeli symulacji ogolnej WPF
        /// </summary>
        /// <param name="wlaczyc">Parametr służący do włączenia lub wyłączenia obłsugi zdarzen</param>
        public void ObslugaZdarzenSymulacjaOgolnaDataTable(bool wlaczyc)
        {
            // A new delegate is made on each call, but delegates for the same method and target
            // compare equal, so -= removes one += subscription; two calls with true subscribe
            // twice.
            DataRowChangeEventHandler eh = new DataRowChangeEventHandler(_detailSymulacjaOgolnaDataTable_RowChanged);
            if (wlaczyc)
            {
                _detailSymulacjaOgolnaDataTable.RowChanged += eh;
            }
            else
            {
                _detailSymulacjaOgolnaDataTable.RowChanged -= eh;
            }
        }
        /// <summary>
        /// Metoda służąca do obłsugi zdarzen w tabeli WPF
        /// </summary>
        /// <param name="wlaczyc">Parametr służący do włączenia lub wyłączenia obłsugi zdarzen</param>
        public void ObslugaZdarzenWPFDataTable(bool wlaczyc)
        {
            DataRowChangeEventHandler eh = new DataRowChangeEventHandler(_detailWPFDataTable_RowChanged);
            if (wlaczyc)
            {
                _detailWPFDataTable.RowChanged += eh;
                // The difference table's handler follows PokazPozycjeWPFRoznicowo at the time of
                // the call.
                if (PokazPozycjeWPFRoznicowo)
                    _pozycjaWPFRoznicowoTable.RowChanged += _pozycjaWPFRoznicowoTable_RowChanged;
            }
            else
            {
                _detailWPFDataTable.RowChanged -= eh;
                if (PokazPozycjeWPFRoznicowo)
                    _pozycjaWPFRoznicowoTable.RowChanged -= _pozycjaWPFRoznicowoTable_RowChanged;
            }
        }

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen w tabeli przedsięwzięć
        /// </summary>
        /// <param name="wlaczyc">Parametr służący do włączenia lub wyłączenia obłsugi zdarzen</param>
        public void ObslugaZdarzenPrzDataTable(bool wlaczyc)
        {
            // Attaches or detaches three handlers on the project table together: column change,
            // row change and row deletion.
            DataColumnChangeEventHandler eh1 = new DataColumnChangeEventHandler(_pozycjaPrzedsiewziecieTable_ColumnChanged);
            DataRowChangeEventHandler eh = new DataRowChangeEventHandler(_pozycjaPrzedsiewziecieTable_RowChanged);
            DataRowChangeEventHandler eh2 = new DataRowChangeEventHandler(_pozycjaPrzedsiewziecieTable_RowDeleted);
            if (wlaczyc)
            {
                _pozycjaPrzedsiewziecieTable.ColumnChanged += eh1;
                _pozycjaPrzedsiewziecieTable.RowChanged += eh;
                _pozycjaPrzedsiewziecieTable.RowDeleted += eh2;
            }
            else
            {
                _pozycjaPrzedsiewziecieTable.ColumnChanged -= eh1;
                _pozycjaPrzedsiewziecieTable.RowChanged -= eh;
                _pozycjaPrzedsiewziecieTable.RowDeleted -= eh2;
            }
        }

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen symulacji ogolnej WPF
        /// </summary>
        private void _detailSymulacjaOgolnaDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Rollbacks and rows in the middle of error marking are ignored.
            if (e.Action == DataRowAction.Rollback)
                return;
            if (e.Row.Table != null && BestiaTableWrapper.CzyTrwaUstawianieBledu(e.Row.Table))
                return;
            // The handler detaches itself because the zero fill below changes the row and would
            // call it again.
            ObslugaZdarzenSymulacjaOgolnaDataTable(false);
            foreach (DataColumn column in e.Row.Table.Columns)
            {
                // Value columns are recognised by literal prefixes, so these strings must stay in
                // step with the column names; DBNull becomes 0.
                if (column.ColumnName.StartsWith("wpfp_Wykon")
                    || column.ColumnName.StartsWith("wpfp_Plan")
                    || column.ColumnName.StartsWith("wpfp_Przewid")
                    || column.ColumnName.StartsWith("Prognoza")
                    )
                {
                    if (e.Row[column.ColumnName] == DBNull.Value)
                        e.Row[column.ColumnName] = 0;
                }
            }
            // The table recalculates only when the document allows recalculating attachments and
            // auto mode is on.
            if (Dokument != null && Dokument.PrzeliczajZalaczniki && AutoPrzeliczanie)
            {
                _detailSymulacjaOgolnaDataTable.Recompute();
            }
            // Pushes the sums into every analysis row listed in this row's WplywaNaPozycje.
            object wplywNaPozycje = e.Row[NameFactory.uch_WPFPozycjaWzorca.WplywaNaPozycje];
            if(wplywNaPozycje != DBNull.Value)
                OkreslWplywNaPozycjeWPFAnalizy(wplywNaPozycje.ToString());

            if (AutoPrzeliczanie)
                PrzeliczWPF();

            ObslugaZdarzenSymulacjaOgolnaDataTable(true);
        }

        /// <summary>
        /// Metoda wyciągania wartości pozycji z symulacji do analizy
        /// </summary>
        /// <param name="wplywNaPozycje"></param>
        private void OkreslWplywNaPozycjeWPFAnalizy(string wplywNaPozycje)
        {
            // The list looks like "[1.1],[2.3]"; the brackets are stripped and each symbol, here
            // "1.1" and "2.3", is summed.
            List<string> poz = new List<string>(wplywNaPozycje.Split(','));
            AutoPrzeliczanie = false;
            foreach (string s in poz)
            {
                zsumujPozycjeSymulacjiOgolnej(s.Replace("[", "").Replace("]", ""));
            }
            // Always ends with auto mode on, whatever its value before the call.
            AutoPrzeliczanie = true;
        }

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen wspolnej materii (WPF)
        /// </summary>
        private void _detailWPFDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Same pattern for the analysis table: fill DBNull with 0, then recalculate while
            // detached.
            if (e.Action == DataRowAction.Rollback)
                return;
            if (e.Row.Table != null && BestiaTableWrapper.CzyTrwaUstawianieBledu(e.Row.Table))
                return;
            ObslugaZdarzenWPFDataTable(false);
            foreach (DataColumn column in e.Row.Table.Columns)
            {
                if (column.ColumnName.StartsWith("wpfp_Wykon")
                    || column.ColumnName.StartsWith("wpfp_Plan")
                    || column.ColumnName.StartsWith("wpfp_Przewid")
                    || column.ColumnName.StartsWith("Prognoza")
                    )
                {
                    if (e.Row[column.ColumnName] == DBNull.Value)
                        e.Row[column.ColumnName] = 0;
                }
            }
            if (Dokument != null && Dokument.PrzeliczajZalaczniki && AutoPrzeliczanie)
            {
                _detailWPFDataTable.Recompute();
            }

            ObslugaZdarzenWPFDataTable(true);
        }

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen WPF roznicowe
        /// </summary>
        private void _pozycjaWPFRoznicowoTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only edits made by the user count; Add and Commit actions are ignored.
            if (e.Action != DataRowAction.Change)
                return;
            // Edits to type 1 rows are not written back.
            if (e.Row[NazwaKolumnyTyp].Equals(2) || e.Row[NazwaKolumnyTyp].Equals(3))
            {
                DataRow dr = e.Row.GetParentRow(this.NazwaRelacjiDoPozycjaRozn);
                string[] wartosci = KolumnyWPFWartosci.Split(',');
                string[] poprzWartosci = KolumnyWPFPoprzWartosci.Split(',');
                bool beginEdit = false;
                for (int i = 0; i < wartosci.Length; i++)
                {
                    if (e.Row[NazwaKolumnyTyp].Equals(2))
                    {
                        // A type 2 edit sets the parent's current value to previous plus change;
                        // for example, a previous 100 and an entered change of 25 give 125.
                        if (Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]) != Utils.ConvertObjectToDecimal(dr[wartosci[i]]) - Utils.ConvertObjectToDecimal(dr[poprzWartosci[i]]))
                        {
                            dr.BeginEdit();
                            beginEdit = true;
                            dr[wartosci[i]] = Utils.ConvertObjectToDecimal(dr[poprzWartosci[i]]) + Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]);
                        }
                    }
                    else
                    {
                        // A type 3 edit copies the value into the parent; values that already
                        // match leave the parent untouched.
                        if (Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]) != Utils.ConvertObjectToDecimal(dr[wartosci[i]]))
                        {
                            dr.BeginEdit();
                            beginEdit = true;
                            dr[wartosci[i]] = Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]);
                        }
                    }
                }
                // A single EndEdit commits all copied columns together.
                if (beginEdit)
                    dr.EndEdit();
            }
        }

        public void ObslugaZdarzenSymulacjaPrzedsiewziecEdytorDataTable(bool wlaczyc)
        {
            // Attaches or detaches the editor's row and column handlers as a pair.
            DataRowChangeEventHandler eh3 = new DataRowChangeEventHandler(_detailSymulacjaPrzedsiewziecEdytorDataTable_RowChanged);
            DataColumnChangeEventHandler eh2 = new DataColumnChangeEventHandler(_detailSymulacjaPrzedsiewziecEdytorDataTable_ColumnChanged);
           
            if (wlaczyc)
            {
                _detailSymulacjaPrzedsiewziecEdytorDataTable.RowChanged += eh3;
                _detailSymulacjaPrzedsiewziecEdytorDataTable.ColumnChanged += eh2;
            }
            else
            {
                _detailSymulacjaPrzedsiewziecEdytorDataTable.RowChanged -= eh3;
                _detailSymulacjaPrzedsiewziecEdytorDataTable.ColumnChanged -= eh2;
            }
        }


        /// <summary>
        /// Metoda przepisuje zmiany z edytora do używanej poźniej tabeli
        /// </summary>
        private void _detailSymulacjaPrzedsiewziecEdytorDataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Errors being set and DBNull values are ignored.
            if (e.Row.Table != null && BestiaTableWrapper.CzyTrwaUstawianieBledu(e.Row.Table))
                return;
            if (e.Row[e.Column] != DBNull.Value)
            {
                CzyZmianyWEdytorzeSymPrz = true;
                
                // SingleOrDefault throws if two rows share the symbol and returns null if there is
                // none, which makes the next line throw; exactly one matching row is expected.
                DataRow drSumowana = _detailSymulacjaPrzedsiewziecDataTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(NameFactory.uch_WPFPozycjaWzorca.Symbol) == e.Row[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString());
                // Adds the gap between the cell's default and Current versions; inside a BeginEdit
                // these are the proposed and old values, so 10 edited to 15 adds 5, while outside
                // an edit both versions match and nothing is added.
                drSumowana[e.Column.ColumnName] = Convert.ToDecimal(drSumowana[e.Column.ColumnName]) + (Convert.ToDecimal(e.Row[e.Column]) - Convert.ToDecimal(e.Row[e.Column, DataRowVersion.Current]));
            }
        }

        private void _detailSymulacjaPrzedsiewziecEdytorDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // After a row edit, the editor and the summed table are recalculated and the sums
            // pushed into the analysis table.
            if (e.Action == DataRowAction.Rollback)
                return;
            if (e.Row.Table != null && BestiaTableWrapper.CzyTrwaUstawianieBledu(e.Row.Table))
                return;
            ObslugaZdarzenSymulacjaPrzedsiewziecEdytorDataTable(false);

            if (Dokument != null && Dokument.PrzeliczajZalaczniki && AutoPrzeliczanie)
            {
                _detailSymulacjaPrzedsiewziecEdytorDataTable.Recompute();
            }
            
            // The summed row is found by symbol; a missing row makes the read two lines below
            // throw.
            DataRow dr = this._detailSymulacjaPrzedsiewziecDataTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(NameFactory.uch_WPFPozycjaWzorca.Symbol) == e.Row[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString());
            _detailSymulacjaPrzedsiewziecDataTable.Recompute();
            // Routes through OkreslWplywNaPozycjeWPFAnalizy, which also leaves auto mode on.
            object wplywNaPozycje = dr[NameFactory.uch_WPFPozycjaWzorca.WplywaNaPozycje];
            if (wplywNaPozycje != DBNull.Value)
                OkreslWplywNaPozycjeWPFAnalizy(wplywNaPozycje.ToString());

            ObslugaZdarzenSymulacjaPrzedsiewziecEdytorDataTable(true);
        }

        /// <summary>
        /// Metoda przelicza dane w Symulacji ogolnej jednorazowo pobierając powtarzające się siebie pozycje.
        /// </summary>
        private void przeliczDaneJednorazowo_do_wyrzucenia()
        {
            DataRow d11aWPFpoza, d11bWPFpoza, d11aWPF, d11bWPF, d21WPF, d22WPF;
            try
            {
                d11aWPFpoza = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='11.3.1poza'")[0];
                d11bWPFpoza = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='11.3.2poza'")[0];
                d11aWPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='11.3.1'")[0];
                d11bWPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='11.3.2'")[0];
                d21WPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='2.1'")[0];
                d22WPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='2.2'")[0];
            }
            catch (Exception ex)
            {
                throw new ConstraintException("Brak pozycji 11.3.1, 11.3.2, 11.3.1poza, 11.3.2pza, 2.1, 2.2 we wzorcu załącznika Symulacje WPF", ex);
            }
            List<string> kolumny = new List<string> { NameFactory.uch_WPFPozycja.Wykonanie03, NameFactory.uch_WPFPozycja.Wykonanie02, NameFactory.uch_WPFPozycja.Plan3Kwartal01, NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01 };
            for (int i = OstRokPrognozyDlugu; i >= Dokument.RokBudzetowy; i--)
            {
                kolumny.Add(NazwaKolumnyPrognoza(i));
            }
            foreach (string kolumna in kolumny)
            {
                d11aWPFpoza.SetColumnError(kolumna, "");
                d11bWPFpoza.SetColumnError(kolumna, "");
                try
                {
                    d11aWPFpoza[kolumna] = Convert.ToDecimal(d21WPF[kolumna]) - Convert.ToDecimal(d11aWPF[kolumna]);
                    d11bWPFpoza[kolumna] = Convert.ToDecimal(d22WPF[kolumna]) - Convert.ToDecimal(d11bWPF[kolumna]);
                }
                catch (Exception)
                {
                    d11aWPFpoza[kolumna] = 0;
                    d11aWPFpoza.SetColumnError(kolumna, "Błąd w obliczeniach!");
                    d11bWPFpoza[kolumna] = 0;
                    d11bWPFpoza.SetColumnError(kolumna, "Błąd w obliczeniach!");
                }
            }
        }

        /// <summary>
        /// Metoda przepisuje dane do informatora symulacji jednorazowo.
        /// </summary>
        private void PrzepiszDaneDoInformatora()
        {
            // Copies informator values from other analysis rows: for each group 3 row that is not
            // computed, Formula names a bracketed symbol, and every forecast year is copied from
            // the row with that symbol.
            DataRow row;
            foreach (DataRowView dr in DetailInfomatorSymulacjiDataView)
            {
                // Rows that the table computes itself are skipped.
                if (dr[NameFactory.uch_WPFPozycjaWzorca.Wyliczany].Equals(true))
                    continue;
                for (int i = OstRokPrognozyDlugu; i >= Dokument.RokBudzetowy; i--)
                {
                    string kolumna = NazwaKolumnyPrognoza(i);
                    dr.Row.SetColumnError(kolumna, "");
                    try
                    {
                        // For example, Formula "[1.1]" reads the row whose symbol is "1.1"; a
                        // missing row zeroes the cell and marks it with an error.
                        string nazwa = dr[NameFactory.uch_WPFPozycjaWzorca.Formula].ToString().Replace("[", "").Replace("]", "");
                        row = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + nazwa + "'")[0];
                        dr[kolumna] = row[kolumna];
                    }
                    catch (Exception)
                    {
                        dr[kolumna] = 0;
                        dr.Row.SetColumnError(kolumna, "Błąd w obliczeniach!");
                    }
                }
            }
        }

        /// <summary>
        /// Metoda służąca do obłsugi zdarzenia po przeliczeniu tabeli WPF.
        /// </summary>
        private void _detailDataTable_AfterRecompute(object sender, EventArgs e)
        {
            // Precision comes from the table and defaults to 4.
            int precision = _detailWPFDataTable.DefaultPrecision.HasValue ? _detailWPFDataTable.DefaultPrecision.Value : 4;
            // The derived rows are computed only for templates whose Tag is one of the four listed
            // values.
            if (Tag == "WPF2020_2" || Tag == "WPF2020_3" || Tag == "WPF2022_1" || Tag == "WPF2022_2")
            {
                // The inherited step runs first, then the derived rows below.
                DetailWPFDataTable_AfterRecompute();
                DataRow d11aWPF, d11bWPF, d21WPF, d22WPF, d11cWPF, d22aWPF, d22bWPF, d11dWPF;
                try
                {
                    // Each symbol must exist in the template, otherwise a ConstraintException is
                    // thrown.
                    d11aWPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='W.9'")[0];
                    d11bWPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='W.10'")[0];
                    d21WPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.3'")[0];
                    d22WPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.3.1'")[0];
                    d22aWPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='8.1'")[0];
                    d11cWPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1'")[0];
                    d22bWPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='1.1.4'")[0];
                    d11dWPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='11.1.1'")[0];
                }
                catch (Exception ex)
                {
                    throw new ConstraintException("Brak pozycji 8.3, 8.3.1, 8.1, 1.1 we wzorcu załącznika WPF", ex);
                }
                // The first derived pair is computed per year, rounded to the precision.
                for (int i = OstRokPrognozyDlugu; i >= Dokument.RokBudzetowy; i--)
                {
                    string kolumna = NazwaKolumnyPrognoza(i);
                    d11aWPF.SetColumnError(kolumna, "");
                    d11bWPF.SetColumnError(kolumna, "");
                    d21WPF.SetColumnError(kolumna, "");
                    d22aWPF.SetColumnError(kolumna, "");
                    d11cWPF.SetColumnError(kolumna, "");
                    d22bWPF.SetColumnError(kolumna, "");
                    d11dWPF.SetColumnError(kolumna, "");
                    try
                    {
                        // For example, with 50 in the "8.3" row, 20 in "8.1", 1000 in "1.1", 100
                        // in "1.1.4" and 200 in "11.1.1", the "W.9" row gets
                        // (50−20)×(1000−100−200)=21000.
                        d11aWPF[kolumna] = Utils.Zaokraglij((Convert.ToDecimal(d21WPF[kolumna]) - Convert.ToDecimal(d22aWPF[kolumna])) *
                            (Convert.ToDecimal(d11cWPF[kolumna]) - Convert.ToDecimal(d22bWPF[kolumna]) - Convert.ToDecimal(d11dWPF[kolumna])), precision);
                        d11bWPF[kolumna] = Utils.Zaokraglij((Convert.ToDecimal(d22WPF[kolumna]) - Convert.ToDecimal(d22aWPF[kolumna])) *
                            (Convert.ToDecimal(d11cWPF[kolumna]) - Convert.ToDecimal(d22bWPF[kolumna]) - Convert.ToDecimal(d11dWPF[kolumna])), precision);
                    }
                    catch (Exception)
                    {
                        // On a conversion error both cells are zeroed and marked.
                        d11aWPF[kolumna] = 0;
                        d11aWPF.SetColumnError(kolumna, "Błąd w obliczeniach!");
                        d11bWPF[kolumna] = 0;
                        d11bWPF.SetColumnError(kolumna, "Błąd w obliczeniach!");
                    }
                }
                decimal d11, d22;
                DataRow d23WPF, d24WPF, d6WPF, d61WPF, d41WPF, d51WPF, d108WPF;
                try
                {
                    d23WPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='W.11'")[0];
                    d24WPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='W.12'")[0];
                    d6WPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='6'")[0];
                    d61WPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='6.1'")[0];
                    d41WPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='4.1'")[0];
                    d51WPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='5.1'")[0];
                    d108WPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='10.8'")[0];
                }
                catch (Exception ex)
                {
                    throw new ConstraintException("Brak pozycji 6, 6.1 we wzorcu załącznika WPF", ex);
                }
                // The running values start from the PrzewidywaneWykonanie01 column of rows "6" and
                // "6.1".
                d11 = Convert.ToDecimal(d6WPF[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]);
                d22 = Convert.ToDecimal(d61WPF[NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01]);

                // Runs in ascending years because each year uses the previous year's results.
                for (int i = Dokument.RokBudzetowy; i <= OstRokPrognozyDlugu; i++)
                {
                    string kolumna = NazwaKolumnyPrognoza(i);
                    d23WPF.SetColumnError(kolumna, "");
                    d24WPF.SetColumnError(kolumna, "");
                    d6WPF.SetColumnError(kolumna, "");
                    d61WPF.SetColumnError(kolumna, "");
                    try
                    {
                        // For example, with a previous "6" of 500, 100 in "4.1", 60 in "5.1",
                        // "6.1" rising from 200 to 230 and 5 in "10.8", row "6" becomes
                        // 500+100−60+30+5=575.
                        d6WPF[kolumna] = d11 + Convert.ToDecimal(d41WPF[kolumna]) - Convert.ToDecimal(d51WPF[kolumna]) + (Convert.ToDecimal(d61WPF[kolumna]) - d22) + Convert.ToDecimal(d108WPF[kolumna]);

                        d23WPF[kolumna] = Utils.Zaokraglij(Convert.ToDecimal(d6WPF[kolumna]) - d11, precision);

                        d24WPF[kolumna] = Utils.Zaokraglij(Convert.ToDecimal(d61WPF[kolumna]) - d22, precision);

                        // The carried values advance only on success; after an error the next year
                        // starts from the last good values.
                        d11 = Convert.ToDecimal(d6WPF[kolumna]);
                        d22 = Convert.ToDecimal(d61WPF[kolumna]);
                    }
                    catch (Exception)
                    {
                        d23WPF[kolumna] = 0;
                        d23WPF.SetColumnError(kolumna, "Błąd w obliczeniach!");
                        d24WPF[kolumna] = 0;
                        d24WPF.SetColumnError(kolumna, "Błąd w obliczeniach!");
                    }
                }
                // Informator rows copy the freshly computed values.
                PrzepiszDaneDoInformatora();
                // The difference rows are refreshed for every row only while difference display is
                // on.
                if (PokazPozycjeWPFRoznicowo)
                {
                    foreach (DataRow dr in _detailWPFDataTable.Rows)
                        aktualizujWPFPozycjeRoznicowo(dr);
                }
            }
        }

        #region Przedsiewzięcia

        private void _pozycjaPrzedsiewziecieTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Toggling whether a project is included resums every project simulation row.
            if (e.Column.ColumnName == NameFactory.uch_WPFPrzedsiewziecieWPF.UjeteWSymulacji)
            {
                ZsumujWszystkiePozycjeSymulacjiNowychPrzedsiewzec();
            }
        }

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen w tabeli przedsięwzięć
        /// </summary>
        private void _detailPrzDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Rollback)
                return;
            // Detaches itself so that writing zeros does not call it again, then reattaches.
            _detailPrzDataTable.RowChanged -= _detailPrzDataTable_RowChanged;
            foreach (DataColumn column in e.Row.Table.Columns)
            {
                // Literal prefixes select the amount and limit columns; DBNull becomes 0.
                if (column.ColumnName.StartsWith("wppp_Naklady")
                    || column.ColumnName.StartsWith("wppp_Limit")
                    || column.ColumnName.StartsWith("Limit")
                    )
                {
                    if (e.Row[column.ColumnName] == DBNull.Value)
                        e.Row[column.ColumnName] = 0;
                }
            }
            _detailPrzDataTable.RowChanged += _detailPrzDataTable_RowChanged;
        }

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen w tabeli przedsięwzięć ze względu na edycję
        /// </summary>
        private void _pozycjaPrzedsiewziecieTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Rollbacks, commits and rows in the middle of error marking are ignored.
            if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Commit)
                return;
            if (e.Row.Table != null && BestiaTableWrapper.CzyTrwaUstawianieBledu(e.Row.Table))
                return;
            // Detached rows are not filled.
            if (e.Row.RowState != DataRowState.Detached)
            {
                foreach (DataColumn column in e.Row.Table.Columns)
                {
                    if (column.ColumnName.StartsWith("wpppw_Naklady")
                        || column.ColumnName.StartsWith("wpppw_Limit")
                        || column.ColumnName.StartsWith("Limit")
                        )
                    {
                        if (e.Row[column.ColumnName] == DBNull.Value)
                            e.Row[column.ColumnName] = 0;
                    }
                }
            }
            if (Dokument.PrzeliczajZalaczniki)
            {
                // nie robimy autoprzeliczenia - jezeli dokument przeliczajacy
            }
        }

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen w tabeli przedsięwzięć ze względu na edycję
        /// </summary>
        private void _pozycjaPrzedsiewziecieTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            PrzeliczPrz();
        }

        /// <summary>
        /// Zdarzenie obslugujące tabele roznicowo przedsieciewziec
        /// </summary>
        private void _przedsiewziecieRoznicowoTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Project version of the difference write-back, using the relation named in
            // NazwaRelacjiDoPrzedsiewziecieRozn.
            if (e.Action != DataRowAction.Change)
                return;
            if (e.Row[NazwaKolumnyTyp].Equals(2) || e.Row[NazwaKolumnyTyp].Equals(3))
            {
                DataRow dr = e.Row.GetParentRow(this.NazwaRelacjiDoPrzedsiewziecieRozn);
                string[] wartosci = KolumnyWartosciPrzedsiewziecie.Split(',');
                string[] poprzWartosci = KolumnyPoprzWartosciPrzedsiewziecie.Split(',');
                bool beginEdit = false;
                for (int i = 0; i < wartosci.Length; i++)
                {
                    if (e.Row[NazwaKolumnyTyp].Equals(2))
                    {
                        // A change row sets the parent's current value to previous plus change,
                        // and a current row copies its value.
                        if (Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]) != Utils.ConvertObjectToDecimal(dr[wartosci[i]]) - Utils.ConvertObjectToDecimal(dr[poprzWartosci[i]]))
                        {
                            dr.BeginEdit();
                            beginEdit = true;
                            dr[wartosci[i]] = Utils.ConvertObjectToDecimal(dr[poprzWartosci[i]]) + Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]);
                        }
                    }
                    else
                    {
                        if (Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]) != Utils.ConvertObjectToDecimal(dr[wartosci[i]]))
                        {
                            dr.BeginEdit();
                            beginEdit = true;
                            dr[wartosci[i]] = Utils.ConvertObjectToDecimal(e.Row[wartosci[i]]);
                        }
                    }
                }
                if (beginEdit)
                    dr.EndEdit();
            }
        }

        /// <summary>
        /// Metoda pobiera limity i nakłady edytowanego przdsiewziecia ustalając typ dla przypadku kiedy nowaPrzyg.
        /// </summary>
        /// <returns>Zwraca strukturę limity nakłady z polami typu double</returns>
        public LimityNaklady PobierzLimityNaklady(object pds_ID, object wpppw_NowePrz_ID)
        {
            LimityNaklady ln = new LimityNaklady();
            string s;
            // Existing projects are found by pds_ID and new ones by NowePrz_ID.
            if (pds_ID == null || pds_ID == DBNull.Value)
            {
                s = NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID + "='" + wpppw_NowePrz_ID.ToString() + "'";
            }
            else
            {
                s = NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID + "='" + pds_ID.ToString() + "'";
            }
            foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Select(s))
            {
                string s2 = NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID + "='" + dr[NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] + "'";
                // The position symbol's fifth character picks the kind; Select(s2)[0] throws if
                // the position is missing, and Substring needs at least five characters.
                string s3 = _detailPrzDataTable.Select(s2)[0][NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString().Substring(4, 1);
                // '1' fills the Biezace fields and '2' the Majatkowe ones; other kinds are
                // ignored, and a later row of the same kind overwrites an earlier one.
                if (s3 == "1")
                {
                    ln.NakladyBiezace = Convert.ToDouble(dr[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady]);
                    ln.LimityBiezace = Convert.ToDouble(dr[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan]);
                }
                else if (s3 == "2")
                {
                    ln.NakladyMajatkowe = Convert.ToDouble(dr[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady]);
                    ln.LimityMajatkowe = Convert.ToDouble(dr[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan]);
                }
            }
            return ln;
        }

        #endregion

        #region Symulacja ogolna

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen w pozycjach symulacji przedsieciewziec
        /// </summary>
        private void _pozycjaPozycjaSymulacjiTable_RowChanged_(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Commit)
                return;
            if (e.Row.Table != null && BestiaTableWrapper.CzyTrwaUstawianieBledu(e.Row.Table))
                return;
            if (e.Row.RowState != DataRowState.Detached)
            {
                foreach (DataColumn column in e.Row.Table.Columns)
                {
                    if (column.ColumnName.StartsWith("Wartosc")
                        && e.Row[column.ColumnName] == DBNull.Value)
                    {
                        e.Row[column.ColumnName] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Metoda służąca do sumowania limitów łącznych edytowanego przedsięwzięcia
        /// </summary>
        public void ZsumujLimityLaczneEdytowanegoPrzedsiewziecia()
        {
            // Handlers are detached and events suspended while the limits are written.
            ObslugaZdarzenPrzDataTable(false);
            DetailPrzDataTable.SuspendEvents();
            DataRow dr;
            DataRow drSym = null;
            try
            {
                // Selects the project rows of the edited project by NowePrz_ID.
                string s = NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID + "='" + EdytowanePrzedsiewziecie.NowePrz_ID.ToString() + "'";
                DataRow[] drs = _pozycjaPrzedsiewziecieTable.Select(s);
                dr = drs.Count() > 0 ? drs[0] : null;
                foreach (DataRow dr_fromGlownePrz in _pozycjaPrzedsiewziecieTable.Select(s))
                {
                    s = NameFactory.uch_WPFPrzedsiewziecieWPF.ID + "='" + dr_fromGlownePrz[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] + "'";
                    drs = _pozycjaPrzedsiewziecieTable.Select(s);
                    dr = drs.Count() > 0 ? drs[0] : null;
                    s = "";
                    string symbol3 = "";
                    // Opis2 starts with the position symbol's fifth character (see
                    // UzupelnijDanePrzedsiewzieciaODaneWzorca): '1' maps to editor row "A.1.1",
                    // '2' to "A.1.2", and other values are skipped.
                    if (dr_fromGlownePrz[NAZWA_KOLUMNY_OPIS2].ToString().Substring(0, 1) == "1")
                        symbol3 = "A.1.1";
                    else if (dr_fromGlownePrz[NAZWA_KOLUMNY_OPIS2].ToString().Substring(0, 1) == "2")
                        symbol3 = "A.1.2";
                    else
                        continue;
                    // Finds the editor row by symbol; when it is missing, the limits become 0.
                    drs = _detailSymulacjaPrzedsiewziecEdytorDataTable.Select(s + NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + symbol3 + "'");
                    drSym = drs.Count() > 0 ? drs[0] : null;

                    if (dr != null)
                    {
                        for (int i = Dokument.RokBudzetowy; i <= OstRokLimituWydatkowPrz; i++)
                        {
                            string kolumna = NazwaKolumnyPrognoza(i);
                            string kolumna2 = NazwaKolumnyLimit(i);
                            dr.SetColumnError(kolumna2, "");
                            try
                            {
                                // Copies each year's editor forecast into the project row's Limit
                                // column, up to the stored limit year.
                                dr[NazwaKolumnyLimit(i)] = drSym != null ? Convert.ToDecimal(drSym[kolumna]) : 0;
                            }
                            catch (Exception)
                            {
                                dr[kolumna2] = 0;
                                dr.SetColumnError(kolumna2, "Błąd w obliczeniach!");
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure in the loop is wrapped in a ConstraintException.
                throw new ConstraintException("Brak pozycji o wymaganym kodzie", exp);
            }
            ObslugaZdarzenPrzDataTable(true);
            DetailPrzDataTable.ResumeEvents();
            PrzeliczPrz();
        }

        /// <summary>
        /// Metoda służąca do używana wielokrotnie. Sumuje pozycje symulacji ogolnej.
        /// </summary>
        private void zsumujPozycjeSymulacjiOgolnej(string symbolWierszaWPF)
        {
            // Sums the change for one analysis symbol across both simulation tables and writes
            // previous plus change into it.
            Hashtable s = new Hashtable();
            DataRow drWPF;
            // Only years present in both the limit range and the forecast range are summed.
            int minRok = Math.Min(OstRokLimituWydatkowPrz, OstRokPrognozyDlugu);
            try
            {
                drWPF = _detailWPFDataTable.Select(NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + symbolWierszaWPF + "'")[0];
            }
            catch (Exception ex)
            {
                throw new ConstraintException("Brak pozycji " + symbolWierszaWPF + " we wzorcu załącznika WPF", ex);
            }
            for (int i = minRok; i >= Dokument.RokBudzetowy; i--)
            {
                string kolumna = NazwaKolumnyPrognoza(i);
                // Each year starts at 0.
                s.Add(kolumna, 0);
            }

            DataView dv = new DataView(_detailSymulacjaOgolnaDataTable);
            // Brackets are wildcards in DataView LIKE, so [[] and []] match literal brackets;
            // "[1.1]" therefore does not match "[1.1.2]".
            dv.RowFilter = NameFactory.uch_WPFPozycjaWzorca.WplywaNaPozycje + " LIKE '%[[]" + symbolWierszaWPF + "[]]%'";
            foreach (DataRowView dr in dv)
            {
                for (int i = minRok; i >= Dokument.RokBudzetowy; i--)
                {
                    string kolumna = NazwaKolumnyPrognoza(i);
                    s[kolumna] = Convert.ToDecimal(s[kolumna]) + Convert.ToDecimal(dr[kolumna]);
                }
            }

            // Project simulation rows add to the same sums.
            DataView dv2 = new DataView(_detailSymulacjaPrzedsiewziecDataTable);
            dv2.RowFilter = NameFactory.uch_WPFPozycjaWzorca.WplywaNaPozycje + " LIKE '%[[]" + symbolWierszaWPF + "[]]%'";
            foreach (DataRowView dr in dv2)
            {
                for (int i = minRok; i >= Dokument.RokBudzetowy; i--)
                {
                    string kolumna = NazwaKolumnyPrognoza(i);
                    s[kolumna] = Convert.ToDecimal(s[kolumna]) + Convert.ToDecimal(dr[kolumna]);
                }
            }

            for (int i = minRok; i >= Dokument.RokBudzetowy; i--)
            {
                string nazwaKolumny = NazwaKolumnyPrognoza(i);
                string nazwaKolumnyPoprzWartosci = NazwaKolumnyPoprzPrognoza(i);
                drWPF.SetColumnError(nazwaKolumny, "");
                try
                {
                    // For example, a previous 1000, +50 from the general simulation and −20 from
                    // projects give 1030.
                    drWPF[nazwaKolumny] = Convert.ToDecimal(drWPF[nazwaKolumnyPoprzWartosci]) + Convert.ToDecimal(s[nazwaKolumny]);
                }
                catch (Exception)
                {
                    drWPF[nazwaKolumny] = 0;
                    drWPF.SetColumnError(nazwaKolumny, "Błąd w obliczeniach!");
                }
            }
        }

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen w pozycjach symulacji przedsieciewziec ze wzgledu na edycję
        /// </summary>
        public void ZsumujWszystkiePozycjeSymulacjiNowychPrzedsiewzec()
        {
            // Rebuilds each project simulation row as the sum of the matching simulation positions
            // of included projects.
            Hashtable s = new Hashtable();
            int minRok = Math.Min(OstRokLimituWydatkowPrz, OstRokPrognozyDlugu);
            foreach (DataRow dr in _detailSymulacjaPrzedsiewziecDataTable.Select())
            {
                s.Clear();
                // Starts from zeros, so projects no longer included drop out.
                Utils.MakeRowZeroed(dr, KolumnyWPFPrognozy);
                DataView dv = new DataView(_pozycjaSymulacjiTable);
                // Positions are matched by Symbol, which ZapiszEdytowanePrzedsiewziecie copies
                // onto each simulation position.
                dv.RowFilter = NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + dr[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString() + "'";
                foreach (DataRowView drv in dv)
                {
                    // Finds the non-deleted owning project; a missing one returns null and the
                    // next line throws.
                    DataRow dr2 = _pozycjaPrzedsiewziecieTable.AsEnumerable().SingleOrDefault(r => r.RowState != DataRowState.Deleted && r.Field<Guid>(NameFactory.uch_WPFPrzedsiewziecieWPF.ID) == new Guid(drv[NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID].ToString()));
                    bool nowePrz = (bool)dr2[NAZWA_KOLUMNY_NOWEPRZ];
                    bool ujeteWSymulacji = (bool)dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.UjeteWSymulacji];
                    for (int i = minRok; i >= Dokument.RokBudzetowy; i--)
                    {
                        string kolumna = NazwaKolumnyPrognoza(i);
                        // Unset Hashtable keys read as null, and Convert.ToDecimal(null) gives 0;
                        // for example, positions of 10 and 15 where only the first project is
                        // included sum to 10.
                        if (ujeteWSymulacji)
                            s[kolumna] = Convert.ToDecimal(s[kolumna]) + Convert.ToDecimal(drv[NazwaKolumnyWartosc(i)]);
                    }
                }
                for (int i = minRok; i >= Dokument.RokBudzetowy; i--)
                {
                    string kolumna = NazwaKolumnyPrognoza(i);
                    dr.SetColumnError(kolumna, "");
                    try
                    {
                            // On a conversion error the cell is zeroed and marked.
                            dr[kolumna] = Convert.ToDecimal(s[kolumna]);
                    }
                    catch (Exception)
                    {
                        dr[kolumna] = 0;
                        dr.SetColumnError(kolumna, "Błąd w obliczeniach!");
                    }
                }
            }
        }
        #endregion

        #region Symulacja Przedsiewziec

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen w pozycjach symulacji przedsieciewziec
        /// </summary>
        private void _pozycjaPozycjaSymulacjiTable_RowDeleted_(object sender, DataRowChangeEventArgs e)
        {
            PrzeliczPrz();
        }

        /// <summary>
        /// Metoda służąca do wczytywania słownikow z bazy danych edytora przedsięwzięć w WPF and EOP Dokumentach Planistycznych
        /// </summary>
        public virtual void ZaladujSlowniki()
        {
            // Unit views are built from an empty selection the first time and reused afterwards.
            ArrayList jednostki = new ArrayList();
            jednostki.Clear();
            // On later calls the view's Table is assigned to itself.
            if (_JednostkiDlaPozycji == null)
                _JednostkiDlaPozycji = jstSelector.GetInstance().PodajZaznaczone(jednostki);
            else
                _JednostkiDlaPozycji.Table = _JednostkiDlaPozycji.Table;
            if (_JednostkiDoWyboru == null)
                _JednostkiDoWyboru = jstSelector.GetInstance().PodajZaznaczone(jednostki);
            else
                _JednostkiDoWyboru.Table = _JednostkiDoWyboru.Table;

            // Projects of the document's unit, sorted by Nazwa; the cast requires jstConstId to be
            // a Guid.
            _SlownikPrzedsiewziecJst = Klasyfikacja.GetInstance().PodajPrzedsiewziecia((Guid)Dokument.jstConstId);
            if (_PrzedsiewzieciaDlaPozycji == null)
                _PrzedsiewzieciaDlaPozycji = new DataView(_SlownikPrzedsiewziecJst.Table, null, NameFactory.uch_Przedsiewziecie.Nazwa, DataViewRowState.CurrentRows);
            else
                _PrzedsiewzieciaDlaPozycji.Table = _SlownikPrzedsiewziecJst.Table;

            // A copy of the position-kind dictionary, narrowed by the bit value of the "DoWyboru"
            // attribute.
            _RodzajePozycjiSymulacjiWszystkie = new DataView(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(
                SlownikHelper.Kod.rodzajPozycjiSymulacjiWPF,
                SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.AtrybutyRodzajowPozycjiSymulacji,"DoWyboru")));

            // Must follow the project view's creation, because the setter filters it.
            BiezacaKategoriaDlaPrzedsiewziecia = -1;
            OdswiezKategoriePrzedsiewziec();
            // Tells listeners that the dictionary views have been rebuilt.
            onSlownikiChanged();
        }

        /// <summary>
        /// Metoda służąca do obłsugi zdarzen po zmianie slownikow w bazie danych przedsieciewzieć w WPF i EOP Dokumentach Planistycznych
        /// </summary>
        private void Przedsiewziecie_DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            ZaladujSlowniki();
        }

        /// <summary>
        /// Metoda służąca tworzenia DataView z trybami widoku pozycji analizy symulacji
        /// </summary>
        public DataView Podaj_TypyWidokowPozycjiAnalizySymulacji()
        {
            // Builds a fixed list of the three view modes; the leading spaces in the names are
            // kept as written.
            DataTable dt = new DataTable("RodzajeWidokowPozycjiSymulacji")
            {
                   Columns = {
                                   {"slo_ID", typeof(string)},
                                   {"slo_Nazwa", typeof(string)}
                              }
            };
            var dr = dt.NewRow();
            dr["slo_ID"] = SymulacjaAnalizaWPF.TrybyWidokuPozycjiAnalizSymulacji.WSZYSTKIE;
            dr["slo_Nazwa"] = " Wszystkie";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["slo_ID"] = SymulacjaAnalizaWPF.TrybyWidokuPozycjiAnalizSymulacji.ANALIZA_WG_PRZEPLYWOW;
            dr["slo_Nazwa"] = " Analiza wg przepływów";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["slo_ID"] = SymulacjaAnalizaWPF.TrybyWidokuPozycjiAnalizSymulacji.GLOWNE_WSKAZNIKI;
            dr["slo_Nazwa"] = " Wybrane relacje i wskaźniki ekonomiczne";
            dt.Rows.Add(dr);
            return new DataView(dt);
        }

        /// <summary>
        /// Metoda służąca tworzenia DataView z Rodzajami kwot analizy symulacji w załączniku WPF
        /// </summary>
        public DataView Podaj_RodzajeKwotPozycjiAnalizySymulacji()
        {
            // Builds a fixed list of the three amount kinds with IDs 0, 1 and 2; the constructor
            // selects 2.
            DataTable dt = new DataTable("RodzajeKwotPozycjiSymulacji")
            {
                Columns = {
                                   {"slo_ID", typeof(string)},
                                   {"slo_Nazwa", typeof(string)}
                              }
            };
            var dr = dt.NewRow();
            dr["slo_ID"] = 0;
            dr["slo_Nazwa"] = " przed zmianą";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["slo_ID"] = 1;
            dr["slo_Nazwa"] = " zmiana";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["slo_ID"] = 2;
            dr["slo_Nazwa"] = " po zmianie";
            dt.Rows.Add(dr);
            return new DataView(dt);
        }

        /// <summary>
        /// Metoda służąca poczatkowo do stworzenia edytowanego przedsiewziecia w Symulacji Przedsiewziec.
        /// </summary>
        public void StworzEdytowanePrzedsiewziecie(object id, object nowePrz_ID)
        {
            // A null or DBNull ID starts a new project with a fresh Guid.
            bool czyNowePrz = id == DBNull.Value || id == null ? true : false;
            if (czyNowePrz)
            {
                _edytowanePrzedsiewziecie = new SymulowanePrzedsiewziecie(Dokument, Guid.NewGuid(), nowePrz_ID, czyNowePrz);
            }
            else
            {
                // An existing ID is parsed from its text, so a value that is not a Guid throws a
                // FormatException.
                _edytowanePrzedsiewziecie = new SymulowanePrzedsiewziecie(Dokument, new Guid(id.ToString()), nowePrz_ID, czyNowePrz);
            }
        }

        /// <summary>
        /// Metoda służąca do wyczyszczenia edytora przedsiewziec.
        /// </summary>
        /// <returns>Zwraca stan czy uda sie wyczyścić</returns>
        public bool WyczyscEdytorSymulacjiPrzedsiewziec()
        {
            // Returns true when there is nothing to discard or the user confirms, and false when
            // the user declines.
            if (CzyZmianyWEdytorzeSymPrz)
            {
                if (onDomainDialog("Czy anulować zmiany w edytorze ?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                {
                    onProgressStart("Anulowanie zmian", _detailSymulacjaPrzedsiewziecEdytorDataTable.Rows.Count);
                    // Auto mode is off while the rows are zeroed, then turned back on and the
                    // change flag cleared.
                    AutoPrzeliczanie = false;
                    int i = 0;
                    foreach (DataRow dr in _detailSymulacjaPrzedsiewziecEdytorDataTable.Rows)
                    {
                        onProgressChanged(i++);
                        if (!Utils.IsRowZeroed(dr, KolumnyWPFPrognozy))
                            Utils.MakeRowZeroed(dr, KolumnyWPFPrognozy);
                    }
                    onProgressStop();
                    AutoPrzeliczanie = true;
                    CzyZmianyWEdytorzeSymPrz = false;
                }
                else
                    return false;
            }
            // Reached when there were no changes or the editor was cleared.
            return true;
        }

        /// <summary>
        /// Metoda służąca do wywołania zerowania edytora Symulacji Przedsiewzieć
        /// </summary>
        public void WyzerujEdytorPrzedswziec()
        {
            // Detaches only the project-table handlers; the editor's own handlers stay attached
            // while the rows are zeroed.
            ObslugaZdarzenPrzDataTable(false);
            foreach (DataRow dr in _detailSymulacjaPrzedsiewziecEdytorDataTable.Rows)
            {
                if (!Utils.IsRowZeroed(dr, KolumnyWPFPrognozy))
                    Utils.MakeRowZeroed(dr, KolumnyWPFPrognozy);
            }
            ObslugaZdarzenPrzDataTable(true);
        }

        /// <summary>
        /// Metoda służąca do zapisu edytowanego przedsiewziecia i przepisanie tabel SymulacjaPrzedsiewziecDataTable, EdytowanePrzedsiewziecie do bazowych ich odpowienikow.
        /// </summary>
        public bool ZapiszEdytowanePrzedsiewziecie()
        {
            // The limits are read before the editor's changes are accepted.
            LimityNaklady limnakl = EdytowanePrzedsiewziecie.LimityNaklady;
            _detailSymulacjaPrzedsiewziecEdytorDataTable.AcceptChanges(); // przepisanie danych musi byc po zaakceptowaniu zmian w edytowanej tabeli
            // Checks whether any editor row has a non-zero forecast.
            bool czyZerowa = true;
            foreach (var row in _detailSymulacjaPrzedsiewziecEdytorDataTable.Rows)
            {
                if (!Utils.IsRowZeroed((DataRow)row, KolumnyWPFPrognozy))
                {
                    czyZerowa = false;
                    break;
                }
            }
            if (czyZerowa)
            {
                // An all-zero editor for an existing project saves nothing and reports success.
                if (!EdytowanePrzedsiewziecie.CzyToNowePrz)
                {
                    onDomainDialog("Nie wpisano żadnych danych w częściach 'A','B','C'. Zmiany nie zostaną zapisane.", DomainDialog.MessageType.information);
                    return true;
                }
                // An unsaved new project asks before being dropped, and No cancels the save.
                if (EdytowanePrzedsiewziecie.IsNew)
                {
                    if (onDomainDialog("Nie wpisano żadnych danych w częściach 'A','B','C'. Przedsięwzięcie nie zostanie zapisane. Czy kontynuować ?", DomainDialog.MessageType.question) == DomainDialog.Result.No)
                        return false;
                }
                else
                {
                    // A saved new project asks before deletion; Yes continues, its rows are
                    // deleted and none are added again.
                    if (onDomainDialog("Przedsięwzięcie jest zerowe. Czy chcesz kontynuować i usunąć to przedsięwzięcie ?", DomainDialog.MessageType.question) == DomainDialog.Result.No)
                        return false;
                }
            }
            // Project handlers are detached so that the inclusion flag does not trigger resumming
            // during the rebuild.
            ObslugaZdarzenPrzDataTable(false);
            string nazwa = EdytowanePrzedsiewziecie.Nazwa;
            object id_jst = EdytowanePrzedsiewziecie.JOConstID;
            object jednostka = string.Empty;
            // The unit name is looked up as of the document's entry date.
            if (id_jst != DBNull.Value)
            {
                Jednostka j = new Jednostka((Guid)id_jst, (DateTime)Dokument.DataWejscia);
                jednostka = j.Nazwa;
            }
            object rokOd = EdytowanePrzedsiewziecie.RokOd;
            object rokDo = EdytowanePrzedsiewziecie.RokDo;
            string s;
            // New projects are matched by NowePrz_ID and existing ones by pds_ID equal to the
            // edited ID.
            if (EdytowanePrzedsiewziecie.NowePrz_ID != DBNull.Value && EdytowanePrzedsiewziecie.NowePrz_ID != null)
            {
                s = NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID + "='" + EdytowanePrzedsiewziecie.NowePrz_ID.ToString() + "'";
            }
            else
            {
                s = NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID + "='" + EdytowanePrzedsiewziecie.ID.ToString() + "'";
            }
            // Removes the project's simulation positions before recreating them.
            foreach (DataRow dr in _pozycjaPrzedsiewziecieTable.Select(s))
            {
                string s2 = NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID + "='" + dr[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] + "'";
                foreach (DataRow dr2 in _pozycjaSymulacjiTable.Select(s2))
                {
                    dr2.Delete();
                }
                // Project rows are deleted too unless NowePrz_ID is DBNull; DBNull rows stay and
                // are updated below.
                if (EdytowanePrzedsiewziecie.NowePrz_ID != DBNull.Value)
                {
                    dr.Delete();
                }
            }
            string symbol, symbol2;
            symbol = string.Empty;
            symbol2 = string.Empty;
            string symbol3 = string.Empty;
            // The category's bit value picks the symbol prefix.
            long k = SlownikHelper.Instance.PodajPozycjeSlownika(new Guid(EdytowanePrzedsiewziecie.Kategoria_slo_ID.ToString())).WartoscBitowa;
            DataView dv = new DataView(_detailSymulacjaPrzedsiewziecEdytorDataTable);
            string filtrOstatniRokBudzetowy="";
            // For example, two years give "<first forecast column><>0 or <second forecast
            // column><>0".
            for (int i = Dokument.RokBudzetowy; i <= OstRokLimituWydatkowPrz; i++)
            {
                filtrOstatniRokBudzetowy += NazwaKolumnyPrognoza(i) + "<>0";
                if (i != OstRokLimituWydatkowPrz)
                    filtrOstatniRokBudzetowy += " or ";
            }
            // Only editable editor rows with at least one non-zero year become simulation
            // positions.
            dv.RowFilter += NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt + "  =0 and (" + filtrOstatniRokBudzetowy + ")";
            foreach (DataRowView dr in dv)
            {
                symbol = dr[NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString();
                // Bit values 1, 2 and 4 map to "1.1.", "1.2." and "1.3.".
                if (k == 1)
                    symbol3 = "1.1.";
                else if (k == 2)
                    symbol3 = "1.2.";
                else if (k == 4)
                    symbol3 = "1.3.";
                // The editor row's Grupa completes the symbol, for example "1.2." plus "2" gives
                // "1.2.2".
                symbol3 += dr[NameFactory.uch_WPFPozycjaWzorca.Grupa];
                string filtr = NameFactory.uch_WPFPozycjaWzorca.Symbol + "='" + symbol3 + "'";
                // The position with that symbol must exist, or drs[0] throws.
                DataRow[] drs = _detailPrzDataTable.Select(filtr);
                Guid PrzWPFPozycja_ID = (Guid)drs[0][NameFactory.uch_WPFPrzedsiewzieciaPozycja.ID];
                filtr = s + " and " + NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID + "='" + PrzWPFPozycja_ID.ToString() + "' ";
                DataRow[] drsGlownePrz_obliczonePrz = _pozycjaPrzedsiewziecieTable.Select(filtr);
                DataRow dr2;
                Guid PrzWPF_ID;

                // An existing project row for this position is updated in place with the new
                // amounts.
                if (drsGlownePrz_obliczonePrz.Length > 0)
                {
                    PrzWPF_ID = (Guid)drsGlownePrz_obliczonePrz[0][NameFactory.uch_WPFPrzedsiewziecieWPF.ID];
                    drsGlownePrz_obliczonePrz[0][SymulacjaAnalizaWPF.NAZWA_KOLUMNY_EDYTOWANE] = true;
                    // The fifth character of the symbol chooses Biezace amounts for '1', Majatkowe
                    // for '2', and zeros otherwise.
                    if (symbol3.Substring(4, 1) == "1")
                    {
                        drsGlownePrz_obliczonePrz[0][NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = limnakl.NakladyBiezace;
                        drsGlownePrz_obliczonePrz[0][NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = limnakl.LimityBiezace;
                    }
                    else if (symbol3.Substring(4, 1) == "2")
                    {
                        drsGlownePrz_obliczonePrz[0][NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = limnakl.NakladyMajatkowe;
                        drsGlownePrz_obliczonePrz[0][NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = limnakl.LimityMajatkowe;
                    }
                    else
                    {
                        drsGlownePrz_obliczonePrz[0][NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = 0;
                        drsGlownePrz_obliczonePrz[0][NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = 0;
                    }
                }
                else
                {
                    // Otherwise a new project row is created; its wppp_ID comes from the position
                    // table, which satisfies the relation's constraint.
                    dr2 = _pozycjaPrzedsiewziecieTable.NewRow();
                    dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.ID] = Guid.NewGuid();
                    dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID] = EdytowanePrzedsiewziecie.NowePrz_ID;
                    dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.wppp_ID] = PrzWPFPozycja_ID;
                    if (!EdytowanePrzedsiewziecie.CzyToNowePrz)
                        dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID] = EdytowanePrzedsiewziecie.ID;
                    dr2[SymulacjaAnalizaWPF.NAZWA_KOLUMNY_NOWEPRZ] = EdytowanePrzedsiewziecie.CzyToNowePrz;
                    dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.NazwaCel] = nazwa;
                    dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_ConstID] = id_jst;
                    dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.jst_Nazwa] = jednostka;
                    dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokOd] = rokOd;
                    dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.RokDo] = rokDo;
                    dr2[NameFactory.uch_WPFPozycjaWzorca.KategoriaPodrzednych] = drs[0][NameFactory.uch_WPFPozycjaWzorca.KategoriaPodrzednych];
                    // Same derivation as UzupelnijDanePrzedsiewzieciaODaneWzorca, except that
                    // Opis2 keeps only the fifth character of the symbol.
                    dr2[NAZWA_KOLUMNY_SYMBOL2] = drs[0][NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString().Substring(0, 3);
                    dr2[NAZWA_KOLUMNY_OPIS2] = drs[0][NameFactory.uch_WPFPozycjaWzorca.Symbol].ToString().Substring(4, 1) + drs[0][NameFactory.uch_WPFPozycjaWzorca.Wyszczegolnienie];

                    if (symbol3.Substring(4, 1) == "1")
                    {
                        dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = limnakl.NakladyBiezace;
                        dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = limnakl.LimityBiezace;
                    }
                    else if (symbol3.Substring(4, 1) == "2")
                    {
                        dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = limnakl.NakladyMajatkowe;
                        dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = limnakl.LimityMajatkowe;
                    }
                    else
                    {
                        dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.Naklady] = 0;
                        dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.LimitZobowiazan] = 0;
                    }

                    dr2[SymulacjaAnalizaWPF.NAZWA_KOLUMNY_EDYTOWANE] = true;
                    // New rows are included in the simulation by default.
                    dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.UjeteWSymulacji] = true;
                    _pozycjaPrzedsiewziecieTable.Rows.Add(dr2);
                    PrzWPF_ID = (Guid)dr2[NameFactory.uch_WPFPrzedsiewziecieWPF.ID];
                }


                DataRow dr3;
                // One simulation position per editor row, owned by the project row found or
                // created above.
                dr3 = _pozycjaSymulacjiTable.NewRow();
                dr3[NameFactory.uch_WPFPozycjaSymulacji.ID] = Guid.NewGuid();
                dr3[NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID] = PrzWPF_ID;
                dr3[NameFactory.uch_WPFPozycjaSymulacji.wpfpw_ID] = dr[NameFactory.uch_WPFPozycjaWzorca.ID];
                dr3[NameFactory.uch_WPFPozycjaWzorca.Kolejnosc] = dr[NameFactory.uch_WPFPozycjaWzorca.Kolejnosc];
                dr3[NameFactory.uch_WPFPozycjaWzorca.Symbol] = dr[NameFactory.uch_WPFPozycjaWzorca.Symbol];
                // Copies the editor's forecasts into Wartosc columns up to the stored limit year.
                for (int i = Dokument.RokBudzetowy; i <= OstRokLimituWydatkowPrz; i++)
                {
                    dr3[NazwaKolumnyWartosc(i)] = dr[NazwaKolumnyPrognoza(i)];
                }
                _pozycjaSymulacjiTable.Rows.Add(dr3);
            }
            // Handlers are reattached before the limits are copied.
            ObslugaZdarzenPrzDataTable(true);
            
            // Writes the editor's A.1.1 and A.1.2 values into the project limits.
            ZsumujLimityLaczneEdytowanegoPrzedsiewziecia();
            return true;
        }

        /// <summary>
        /// Metoda służąca do przepisania pozycji symulacji do edytowanego przedsięwzięcia.
        /// </summary>
        /// <param name="_przDataRow">Dotychczasowe przedsiewziecie (jeszcze nie edytowane) z ktorego bedą przepisane dane.</param>
        public void PrzepisaniePozycjiSymulacjiDoEdytora(DataRow _przDataRow)
        {
            // Fills the editor from the saved positions of a project; the editor view is sorted by
            // ID so that Find can match template IDs.
            DataView edytSymPrzdataView = new DataView(_detailSymulacjaPrzedsiewziecEdytorDataTable);
            edytSymPrzdataView.Sort = NameFactory.uch_WPFPozycjaWzorca.ID;
            int posEdytSym;
            string drSymRowFilter;
            DataView drsPrzWPF = new DataView(_pozycjaPrzedsiewziecieTable);
            // The filter choice follows EdytowanePrzedsiewziecie, so
            // StworzEdytowanePrzedsiewziecie must run first, while the key value is taken from the
            // given row.
            if (EdytowanePrzedsiewziecie.NowePrz_ID != DBNull.Value && EdytowanePrzedsiewziecie.NowePrz_ID != null)
            {
                drSymRowFilter = NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID + "='" + _przDataRow[NameFactory.uch_WPFPrzedsiewziecieWPF.NowePrz_ID].ToString() + "'";
            }
            else
            {
                drSymRowFilter = NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID + "='" + _przDataRow[NameFactory.uch_WPFPrzedsiewziecieWPF.pds_ID].ToString() + "'";
            }
            drsPrzWPF.RowFilter = drSymRowFilter;
            foreach (DataRowView drsPrzView in drsPrzWPF)
            {
                // Looks up the simulation positions owned by each matching project row.
                DataView drsPozSym = new DataView(PozycjaSymulacjiTable);
                drsPozSym.RowFilter = DBWrapper.NameFactory.uch_WPFPozycjaSymulacji.wpppw_ID + " = '" + drsPrzView[DBWrapper.NameFactory.uch_WPFPrzedsiewziecieWPF.ID].ToString() + "'";
                foreach (DataRowView drsPozSymView in drsPozSym)
                {
                    // Positions whose template has no editor row are skipped.
                    posEdytSym = edytSymPrzdataView.Find(drsPozSymView[DBWrapper.NameFactory.uch_WPFPozycjaSymulacji.wpfpw_ID]);
                    if (posEdytSym != -1)
                    {
                        // Copies Wartosc into the forecast column year by year.
                        for (int i = Dokument.RokBudzetowy; i <= OstRokLimituWydatkowPrz; i++)
                        {
                            string s = NazwaKolumnyWartosc(i);
                            edytSymPrzdataView[posEdytSym][NazwaKolumnyPrognoza(i)] = drsPozSymView[s];
                        }
                    }
                }
            }
        }
        #endregion

        #region XML

        /// <summary>
        /// Metoda służąca do pobierania danych z tabel do zapisu w kodzie XML
        /// </summary>
        /// <param name="xml">plik XML w którym zapisujemy dane</param>
        public override void PobierzXml(XmlWriter xml)
        {
        }

        /// <summary>
        /// Metoda służąca do pobierania danych z tabel do edycji za pomocą kodu XML
        /// </summary>
        /// <param name="xml">Plik XML z którego odczytujemy dane do zapisu w MSSQL</param>
        public override void WczytajZXml(XmlReader xml)
        {
        }
        #endregion

        #region SlownikiChanged

        /// <summary>
        /// Delegat służący do wyzwalania zdarzenia zmiany slownika.
        /// </summary>
        public void onSlownikiChanged()
        {
            // Raises the event only when someone has subscribed.
            if (SlownikiChanged != null)
                SlownikiChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Event informujący o zmianie slownika.
        /// </summary>
        public event EventHandler SlownikiChanged;

        #endregion

        #region Integracja

        /// <summary>
        /// Metoda służąca do przygotowania załącznika w formacie XML do eksportu
        /// </summary>
        /// <param name="xml">Plik XML do którego zapisujemy dane</param>
        public override void Eksportuj(XmlWriter xml)
        {
        }

        /// <summary>
        /// Metoda służąca do przygotowania załącznika w formacie XML do importu
        /// </summary>
        /// <param name="xml">Plik XML z którego odczytujemy dane do zapisu w MSSQL</param>
        /// <param name="logger">Interfejs obiektu służącego do zapisywania informacji o postępie importu</param>
        public override void Importuj(XmlReader xml, Logger logger)
        {
        }

        #endregion

    }
}
