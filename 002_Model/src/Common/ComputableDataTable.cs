/*
 * Extends DataTable so that rows marked as computed get their values in selected columns from
 * arithmetic formulas over other rows, addressed by symbol. Przelicz first builds a symbol-to-row
 * map. Then, for each column, it creates an Obliczenie that evaluates rows recursively, memoising
 * results and tracking rows in progress to stop cycles. Parser reads one formula by recursive
 * descent and calls back into Obliczenie for each [symbol]. Results are rounded and written only
 * when they differ, and failures become the BladObliczen column error. A counter can suspend
 * change events, and AutoCompute recalculates when an input cell in a computed column changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace Model.Common
{
    /// <summary>
    /// Tabela wierszy wzorca (WPF, prognoza długu), w której wiersze wyliczane dostają wartości z formuł.
    /// Formuła to wyrażenie arytmetyczne (+ - * /, nawiasy, liczby z kropką lub przecinkiem)
    /// na odwołaniach [Symbol] do wierszy o danym symbolu w kolumnie VariableColumn, liczone osobno
    /// w każdej kolumnie z ComputedColumns, np. "[1]-[2]" albo "([8.1]+[8.2])/[1]*100".
    /// Dzielenie przez zero daje 0; błędna formuła, nieznany symbol lub cykl oznaczają komórkę
    /// błędem BladObliczen.
    /// </summary>
    public class ComputableDataTable : DataTable
    {
        /// <summary>
        /// Column error texts; Przelicz and Weryfikuj compare against them so that they clear only
        /// their own errors.
        /// </summary>
        public const string BladObliczen = "Błąd w obliczeniach!";
        public const string BladWeryfikacji = "Wartość różni się od wyliczonej z formuły: ";

        /// <summary>
        /// Parsed form of ComputedColumns; the entries keep any spaces around the commas.
        /// </summary>
        private string[] _computedColumns = new string[0];
        private readonly Dictionary<string, string> _formulaOtherColumns = new Dictionary<string, string>();
        /// <summary>
        /// Nesting counter: each SuspendEvents needs a matching ResumeEvents before events are
        /// raised again.
        /// </summary>
        private int _suspended;
        /// <summary>
        /// Set during recalculation, so the value writes made by Przelicz do not start another
        /// recalculation through OnColumnChanged.
        /// </summary>
        private bool _computing;

        public event EventHandler AfterRecompute;

        #region Ustawienia

        /// <summary>
        /// Kolumny liczone z formuł, rozdzielone przecinkami.
        /// </summary>
        public string ComputedColumns
        {
            get { return string.Join(",", _computedColumns); }
            // Empty items between commas are dropped; null or empty clears the list.
            set { _computedColumns = string.IsNullOrEmpty(value) ? new string[0] : value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        public string FormulaColumn { get; set; }

        public string VariableColumn { get; set; }

        /// <summary>
        /// Fragment nazwy kolumny wyliczanej i kolumna z formułą dla takich kolumn
        /// (np. "Wykonanie" → formuła wykonania); pozostałe kolumny biorą FormulaColumn.
        /// </summary>
        public Dictionary<string, string> FormulaOtherColumns
        {
            // Keys are matched as ordinal substrings of a computed column's name; there is no
            // setter, so the dictionary is filled in place.
            get { return _formulaOtherColumns; }
        }

        public string IsRowComputedColumnName { get; set; }

        public string IsVerifiedColumnName { get; set; }

        public string RowSpecialReadOnlyColumnName { get; set; }

        public string RowSpecialRequireColumnName { get; set; }

        /// <summary>
        /// Przeliczanie po każdej zmianie wartości w wierszu wprowadzanym.
        /// </summary>
        public bool AutoCompute { get; set; }

        /// <summary>
        /// Sprawdzanie wierszy weryfikowanych: wartość wpisana musi równać się wyliczonej.
        /// </summary>
        public bool AutoVerify { get; set; }

        /// <summary>
        /// Po zmianie jednej komórki przeliczane są wszystkie kolumny, a nie tylko jej kolumna.
        /// </summary>
        public bool RecomputeAllOnColumnChanged { get; set; }

        /// <summary>
        /// Wiersze niewymagane (RowSpecialRequireColumnName = false) nie są przeliczane.
        /// </summary>
        public bool SkipRecomputeSpecialRow { get; set; }

        /// <summary>
        /// Decimal places applied to each formula result; null leaves results unrounded.
        /// </summary>
        public int? DefaultPrecision { get; set; }

        #endregion

        #region Zdarzenia

        public void SuspendEvents()
        {
            _suspended++;
        }

        public void ResumeEvents()
        {
            // Surplus ResumeEvents calls are ignored instead of driving the counter negative.
            if (_suspended > 0)
                _suspended--;
        }

        protected override void OnColumnChanging(DataColumnChangeEventArgs e)
        {
            // While suspended, ColumnChanging, RowChanging and RowChanged handlers are not raised;
            // the values themselves still change.
            if (_suspended == 0)
                base.OnColumnChanging(e);
        }

        protected override void OnColumnChanged(DataColumnChangeEventArgs e)
        {
            if (_suspended > 0)
                return;
            base.OnColumnChanged(e);
            // Recalculation runs only for rows attached to the table, and not when the change
            // comes from the recalculation itself.
            if (!AutoCompute || _computing || e.Row.RowState == DataRowState.Detached || e.Row.RowState == DataRowState.Deleted)
                return;
            // Only edits of input rows in a computed column start anything; edits of formula rows
            // do not.
            if (Array.IndexOf(_computedColumns, e.Column.ColumnName) < 0 || CzyWyliczany(e.Row))
                return;
            // With RecomputeAllOnColumnChanged every computed column is recalculated; otherwise
            // only the edited one is.
            if (RecomputeAllOnColumnChanged)
                Recompute();
            else
                Przelicz(new string[] { e.Column.ColumnName });
        }

        protected override void OnRowChanging(DataRowChangeEventArgs e)
        {
            if (_suspended == 0)
                base.OnRowChanging(e);
        }

        protected override void OnRowChanged(DataRowChangeEventArgs e)
        {
            if (_suspended == 0)
                base.OnRowChanged(e);
        }

        protected override DataTable CreateInstance()
        {
            // DataTable.Clone and Copy create their instance here, so the copy is a
            // ComputableDataTable with default settings.
            return new ComputableDataTable();
        }

        #endregion

        #region Przeliczanie

        /// <summary>
        /// Recalculates every configured computed column; does nothing while a recalculation is
        /// already running.
        /// </summary>
        public void Recompute()
        {
            Przelicz(_computedColumns);
        }

        private void Przelicz(string[] kolumny)
        {
            // Reentry guard: a call made during a recalculation returns at once.
            if (_computing)
                return;
            _computing = true;
            try
            {
                // The symbol map is built once and shared by all columns in this pass.
                Dictionary<string, DataRow> symbole = Symbole();
                foreach (string nazwa in kolumny)
                {
                    if (!Columns.Contains(nazwa))
                        continue;
                    DataColumn kolumna = Columns[nazwa];
                    // A fresh Obliczenie for each column keeps cached results from mixing between
                    // columns.
                    Obliczenie obliczenie = new Obliczenie(this, kolumna, symbole);
                    foreach (DataRow row in Rows)
                    {
                        // Only computed rows that are not skipped as special rows are written.
                        if (row.RowState == DataRowState.Deleted || !CzyWyliczany(row) || CzyPominiety(row))
                            continue;
                        decimal? wynik = obliczenie.Wartosc(row);
                        if (wynik == null)
                        {
                            // A failed formula keeps the old value, marks the cell, and moves on
                            // to the next row.
                            row.SetColumnError(kolumna, BladObliczen);
                            continue;
                        }
                        // Only the calculation error is cleared; errors set by other code stay.
                        if (row.GetColumnError(kolumna) == BladObliczen)
                            row.SetColumnError(kolumna, string.Empty);
                        // Writes only when the cell is empty or differs, so unchanged cells raise
                        // no change events. Object and string columns receive a decimal, and other
                        // types are converted, so an int column gets 12.0 as 12.
                        if (row[kolumna] == DBNull.Value || Utils.ConvertObjectToDecimal(row[kolumna]) != wynik.Value)
                            row[kolumna] = Convert.ChangeType(wynik.Value, kolumna.DataType == typeof(object) || kolumna.DataType == typeof(string) ? typeof(decimal) : kolumna.DataType, CultureInfo.InvariantCulture);
                    }
                    // Verification reuses the same Obliczenie, so referenced computed values come
                    // from its cache.
                    if (AutoVerify)
                        Weryfikuj(kolumna, obliczenie);
                }
            }
            finally
            {
                // Reset in finally, so an exception cannot block all later recalculations.
                _computing = false;
            }
            // AfterRecompute fires after the guard is cleared, so a handler may start another
            // recalculation.
            if (AfterRecompute != null)
                AfterRecompute(this, EventArgs.Empty);
        }

        private void Weryfikuj(DataColumn kolumna, Obliczenie obliczenie)
        {
            // Without a verification flag column, nothing is checked.
            if (string.IsNullOrEmpty(IsVerifiedColumnName) || !Columns.Contains(IsVerifiedColumnName))
                return;
            foreach (DataRow row in Rows)
            {
                // Only input rows flagged as verified are checked: the typed value must equal the
                // result of the row's own formula.
                if (row.RowState == DataRowState.Deleted || CzyWyliczany(row) || !Flaga(row, IsVerifiedColumnName))
                    continue;
                string formula = Formula(row, kolumna.ColumnName);
                if (formula.Length == 0)
                    continue;
                decimal? wynik = obliczenie.Oblicz(row, formula);
                string blad = row.GetColumnError(kolumna);
                // A mismatch records the expected value in the current culture; a match or a
                // failed formula clears only an earlier verification message.
                if (wynik != null && Utils.ConvertObjectToDecimal(row[kolumna]) != wynik.Value)
                    row.SetColumnError(kolumna, BladWeryfikacji + wynik.Value.ToString(CultureInfo.CurrentCulture));
                else if (blad.StartsWith(BladWeryfikacji))
                    row.SetColumnError(kolumna, string.Empty);
            }
        }

        private Dictionary<string, DataRow> Symbole()
        {
            Dictionary<string, DataRow> symbole = new Dictionary<string, DataRow>();
            // Without a symbol column the map stays empty, so every [..] reference fails.
            if (string.IsNullOrEmpty(VariableColumn) || !Columns.Contains(VariableColumn))
                return symbole;
            foreach (DataRow row in Rows)
            {
                if (row.RowState == DataRowState.Deleted || row[VariableColumn] == DBNull.Value)
                    continue;
                string symbol = row[VariableColumn].ToString().Trim();
                // Symbols are trimmed text; when two rows share one, the first row in table order
                // wins.
                if (!symbole.ContainsKey(symbol))
                    symbole.Add(symbol, row);
            }
            return symbole;
        }

        private bool CzyWyliczany(DataRow row)
        {
            // An explicit flag column, when present, decides alone; otherwise a row is computed
            // when its main formula cell is non-empty.
            if (!string.IsNullOrEmpty(IsRowComputedColumnName) && Columns.Contains(IsRowComputedColumnName))
                return Flaga(row, IsRowComputedColumnName);
            return !string.IsNullOrEmpty(FormulaColumn) && Columns.Contains(FormulaColumn)
                && row[FormulaColumn].ToString().Trim().Length > 0;
        }

        private bool CzyPominiety(DataRow row)
        {
            // A row is skipped only when the option is on and the row's requirement flag is false
            // or empty.
            return SkipRecomputeSpecialRow && !string.IsNullOrEmpty(RowSpecialRequireColumnName)
                && Columns.Contains(RowSpecialRequireColumnName) && !Flaga(row, RowSpecialRequireColumnName);
        }

        private static bool Flaga(DataRow row, string kolumna)
        {
            object wartosc = row[kolumna];
            // DBNull counts as false; other values go through Convert.ToBoolean, which throws for
            // text other than true or false.
            return wartosc != DBNull.Value && Convert.ToBoolean(wartosc);
        }

        /// <summary>
        /// Formuła wiersza dla kolumny: z kolumny formuł przypisanej fragmentowi nazwy, a gdy jej brak
        /// lub jest pusta, z FormulaColumn.
        /// </summary>
        private string Formula(DataRow row, string kolumna)
        {
            foreach (KeyValuePair<string, string> para in _formulaOtherColumns)
            {
                // The first key, in dictionary order, that occurs in the column name and has a
                // non-empty formula wins; column WykonanieRok with key Wykonanie reads that key's
                // formula column.
                if (kolumna.IndexOf(para.Key, StringComparison.Ordinal) >= 0 && Columns.Contains(para.Value))
                {
                    string formula = row[para.Value].ToString().Trim();
                    if (formula.Length > 0)
                        return formula;
                }
            }
            if (string.IsNullOrEmpty(FormulaColumn) || !Columns.Contains(FormulaColumn))
                return string.Empty;
            return row[FormulaColumn].ToString().Trim();
        }

        private decimal Zaokraglij(decimal wartosc)
        {
            // Rounds with the Zaokraglij extension to the configured number of places.
            return DefaultPrecision.HasValue ? wartosc.Zaokraglij(DefaultPrecision.Value) : wartosc;
        }

        /// <summary>
        /// Wartości jednej kolumny: wiersze wyliczane liczone z formuł (z pamięcią wyników i wykrywaniem
        /// cykli), pozostałe brane wprost z komórek.
        /// </summary>
        private class Obliczenie
        {
            private readonly ComputableDataTable _tabela;
            private readonly DataColumn _kolumna;
            private readonly Dictionary<string, DataRow> _symbole;
            /// <summary>
            /// Memoised result per row for this column, including null for rows that failed.
            /// </summary>
            private readonly Dictionary<DataRow, decimal?> _wyniki = new Dictionary<DataRow, decimal?>();
            /// <summary>
            /// Rows whose formula is being evaluated; meeting one of them again means a cycle.
            /// </summary>
            private readonly HashSet<DataRow> _wToku = new HashSet<DataRow>();

            public Obliczenie(ComputableDataTable tabela, DataColumn kolumna, Dictionary<string, DataRow> symbole)
            {
                _tabela = tabela;
                _kolumna = kolumna;
                _symbole = symbole;
            }

            public decimal? Wartosc(DataRow row)
            {
                // Input rows and skipped rows give their stored cell value, converted to decimal.
                if (!_tabela.CzyWyliczany(row) || _tabela.CzyPominiety(row))
                    return Utils.ConvertObjectToDecimal(row[_kolumna]);
                decimal? wynik;
                if (_wyniki.TryGetValue(row, out wynik))
                    return wynik;
                // In a cycle such as [1]=[2]+1 with [2]=[1]*2, row 1 is reached again while in
                // progress and yields null, so both rows fail.
                if (!_wToku.Add(row))
                    return null;
                string formula = _tabela.Formula(row, _kolumna.ColumnName);
                // A computed row without a formula for this column keeps its cell value.
                wynik = formula.Length == 0 ? Utils.ConvertObjectToDecimal(row[_kolumna]) : Oblicz(row, formula);
                _wToku.Remove(row);
                // Failures are cached too, so a broken row is evaluated only once per pass.
                _wyniki[row] = wynik;
                return wynik;
            }

            public decimal? Oblicz(DataRow row, string formula)
            {
                try
                {
                    Parser parser = new Parser(formula, this);
                    decimal wynik = parser.Wyrazenie();
                    // Text left after a complete expression, such as "[1] [2]", makes the formula
                    // invalid.
                    if (!parser.Koniec)
                        return null;
                    // Each formula's result is rounded, so referenced computed rows enter already
                    // rounded, while steps within one formula are not.
                    return _tabela.Zaokraglij(wynik);
                }
                catch (FormatException)
                {
                    return null;
                }
                catch (OverflowException)
                {
                    return null;
                }
            }

            public decimal Symbol(string symbol)
            {
                DataRow row;
                // Symbols are trimmed, so [ 1 ] and [1] are the same reference.
                if (!_symbole.TryGetValue(symbol.Trim(), out row))
                    throw new FormatException("Nieznany symbol: " + symbol);
                decimal? wartosc = Wartosc(row);
                if (wartosc == null)
                    throw new FormatException("Błąd w wierszu: " + symbol);
                return wartosc.Value;
            }
        }

        private class Parser
        {
            private readonly string _tekst;
            private readonly Obliczenie _obliczenie;
            /// <summary>
            /// Current read position in the formula text.
            /// </summary>
            private int _poz;

            public Parser(string tekst, Obliczenie obliczenie)
            {
                _tekst = tekst;
                _obliczenie = obliczenie;
            }

            public bool Koniec
            {
                get
                {
                    PominSpacje();
                    return _poz >= _tekst.Length;
                }
            }

            /// <summary>
            /// Lowest precedence, evaluated left to right, so 10-2-3 gives 5.
            /// </summary>
            public decimal Wyrazenie()
            {
                decimal wynik = Skladnik();
                while (true)
                {
                    char c = Znak();
                    if (c == '+') { _poz++; wynik += Skladnik(); }
                    else if (c == '-') { _poz++; wynik -= Skladnik(); }
                    else return wynik;
                }
            }

            private decimal Skladnik()
            {
                decimal wynik = Czynnik();
                while (true)
                {
                    char c = Znak();
                    if (c == '*') { _poz++; wynik *= Czynnik(); }
                    else if (c == '/')
                    {
                        _poz++;
                        decimal dzielnik = Czynnik();
                        // Division by zero yields 0 instead of throwing, so [1]/[2] with [2] equal
                        // to 0 gives 0.
                        wynik = dzielnik == 0m ? 0m : wynik / dzielnik;
                    }
                    else return wynik;
                }
            }

            private decimal Czynnik()
            {
                char c = Znak();
                // Unary signs bind tighter than * and /, so -2*3 reads as (-2)*3.
                if (c == '-') { _poz++; return -Czynnik(); }
                if (c == '+') { _poz++; return Czynnik(); }
                if (c == '(')
                {
                    _poz++;
                    decimal wynik = Wyrazenie();
                    if (Znak() != ')')
                        throw new FormatException("Brak nawiasu zamykającego");
                    _poz++;
                    return wynik;
                }
                if (c == '[')
                {
                    // The symbol runs to the next ], without nesting.
                    int koniec = _tekst.IndexOf(']', _poz);
                    if (koniec < 0)
                        throw new FormatException("Brak nawiasu ]");
                    string symbol = _tekst.Substring(_poz + 1, koniec - _poz - 1);
                    _poz = koniec + 1;
                    return _obliczenie.Symbol(symbol);
                }
                if (char.IsDigit(c))
                {
                    int start = _poz;
                    // A dot or comma belongs to the number only when a digit follows, so "1,5" is
                    // 1.5 and a trailing comma ends the number.
                    while (_poz < _tekst.Length && (char.IsDigit(_tekst[_poz])
                        || ((_tekst[_poz] == '.' || _tekst[_poz] == ',') && _poz + 1 < _tekst.Length && char.IsDigit(_tekst[_poz + 1]))))
                        _poz++;
                    // Commas become dots before parsing; "1.2.3" is fully consumed and then makes
                    // Parse throw FormatException.
                    return decimal.Parse(_tekst.Substring(start, _poz - start).Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
                }
                // Any other character, or the end of text where an operand is expected, is a
                // syntax error.
                throw new FormatException("Niepoprawna formuła: " + _tekst);
            }

            private char Znak()
            {
                PominSpacje();
                // NUL marks the end of text; it matches no operator, so expressions end there.
                return _poz < _tekst.Length ? _tekst[_poz] : '\0';
            }

            private void PominSpacje()
            {
                while (_poz < _tekst.Length && char.IsWhiteSpace(_tekst[_poz]))
                    _poz++;
            }
        }

        #endregion
    }
}
