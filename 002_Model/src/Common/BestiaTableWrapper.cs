/*
 * Wraps a DataTable for checking rules. It translates rule-side names to real columns through
 * ColumnMappings, sums and selects rows, compares grouped sums with another table, and records
 * errors on rows and cells. While errors are being marked, the table sits in a shared static list,
 * so code handling change events can ask CzyTrwaUstawianieBledu whether a change comes from error
 * marking. Rows are located for errors through KolumnaID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace Model.Common
{
    /// <summary>
    /// Tabela zarejestrowana w weryfikatorze pod kluczem: reguły kontrolne liczą na niej sumy,
    /// szukają wierszy i porównują ją z inną tabelą (nazwy kolumn także wg ColumnMappings),
    /// a weryfikator oznacza na niej błędy wierszy i pól.
    /// </summary>
    public class BestiaTableWrapper
    {
        /// <summary>
        /// Kolumna z opisem błędów wiersza, dodawana przy oznaczaniu błędów; zapis tabel ją pomija.
        /// </summary>
        public const string ERROR_COLUMN_NAME = "BledyWeryfikacji";

        /// <summary>
        /// Tables currently being marked with errors, shared by all wrappers and locked on every
        /// access; a table is listed only between the Add and the Remove in finally.
        /// </summary>
        private static readonly List<DataTable> _ustawianeTabele = new List<DataTable>();
        private readonly DataTable _table;

        public BestiaTableWrapper(DataTable table)
        {
            _table = table;
        }

        public DataTable Table
        {
            get { return _table; }
        }

        public string Key { get; set; }

        public BestiaColumnMappingCollection ColumnMappings { get; set; }

        public DataRowCollection Rows
        {
            get { return _table.Rows; }
        }

        /// <summary>
        /// Czy właśnie trwa oznaczanie błędów w tabeli (zmiany kolumny błędów nie są zmianami danych).
        /// </summary>
        public static bool CzyTrwaUstawianieBledu(DataTable table)
        {
            lock (_ustawianeTabele)
                return _ustawianeTabele.Contains(table);
        }

        private string Kolumna(string nazwa)
        {
            // A real column name wins over a mapping of the same name; without mappings, names
            // pass through unchanged.
            if (ColumnMappings == null || _table.Columns.Contains(nazwa))
                return nazwa;
            BestiaColumnMapping mapowanie = ColumnMappings[nazwa];
            return mapowanie != null ? mapowanie.Kolumna : nazwa;
        }

        private string Filtr(string filtr)
        {
            if (ColumnMappings == null || string.IsNullOrEmpty(filtr))
                return filtr;
            // Each mapped name that is not itself a column is replaced in the filter by its
            // column. The lookarounds reject matches next to letters, digits, underscores or an
            // apostrophe, so a mapping Kwota to PLAN_KWOTA turns "Kwota > 0" into "PLAN_KWOTA > 0"
            // but leaves "KwotaX" and "'Kwota'" alone.
            foreach (BestiaColumnMapping mapowanie in ColumnMappings)
                if (!_table.Columns.Contains(mapowanie.Nazwa))
                    filtr = Regex.Replace(filtr, @"(?<![\w'])" + Regex.Escape(mapowanie.Nazwa) + @"(?![\w'])", mapowanie.Kolumna, RegexOptions.IgnoreCase);
            return filtr;
        }

        private DataColumn KolumnaID
        {
            get
            {
                // A single-column primary key is preferred; otherwise the first column named ID or
                // ending in _ID is used, and null means rows cannot be identified.
                if (_table.PrimaryKey.Length == 1)
                    return _table.PrimaryKey[0];
                foreach (DataColumn kolumna in _table.Columns)
                    if (kolumna.ColumnName.EndsWith("_ID", StringComparison.OrdinalIgnoreCase) || kolumna.ColumnName == "ID")
                        return kolumna;
                return null;
            }
        }

        public DataRow[] Wiersze(string filtr)
        {
            return _table.Select(Filtr(filtr));
        }

        public decimal Suma(string kolumna, string filtr)
        {
            // Sums the resolved column over the rows matched by the translated filter; the result
            // is zero when none match.
            decimal suma = 0m;
            string nazwa = Kolumna(kolumna);
            foreach (DataRow row in Wiersze(filtr))
                suma += Utils.ConvertObjectToDecimal(row[nazwa]);
            return suma;
        }

        /// <summary>
        /// Identyfikatory wierszy spełniających warunek.
        /// </summary>
        public Guid[] Wystapienia(string filtr)
        {
            List<Guid> wynik = new List<Guid>();
            DataColumn id = KolumnaID;
            foreach (DataRow row in Wiersze(filtr))
                if (id != null && row[id] is Guid)
                    wynik.Add((Guid)row[id]);
            return wynik.ToArray();
        }

        /// <summary>
        /// Klucze, dla których suma kolumny tej tabeli (pole1) różni się od sumy kolumny drugiej
        /// tabeli (pole2); kolumny klucza noszą nazwy z tej tabeli, ID to pierwszy wiersz tej tabeli
        /// z kluczem albo DBNull, gdy klucz jest tylko w drugiej.
        /// </summary>
        public DataView PokazRoznice(DataTable druga, string klucze, string kluczeDrugiej, string kolumna, string kolumnaDrugiej)
        {
            return PokazRoznice(druga, klucze, kluczeDrugiej, kolumna, kolumnaDrugiej, null, null);
        }

        /// <summary>
        /// Jak wyżej, z wierszy drugiej tabeli spełniających filtrDrugiej (np. "paragraf is null":
        /// wiersze grup planu) i wierszy tej tabeli spełniających filtr; pusty filtr bierze wszystkie.
        /// </summary>
        public DataView PokazRoznice(DataTable druga, string klucze, string kluczeDrugiej, string kolumna, string kolumnaDrugiej, string filtrDrugiej, string filtr)
        {
            // Keys are paired by position: the i-th key of this table matches the i-th key of the
            // other.
            string[] kt = klucze.Split(',');
            string[] kd = kluczeDrugiej.Split(',');
            DataTable wynik = new DataTable("Roznice");
            foreach (string k in kt)
                wynik.Columns.Add(Kolumna(k.Trim()), typeof(string));
            // The key columns come first, then ID, pole1 and pole2, because Sumuj writes key
            // values by index.
            wynik.Columns.Add("ID", typeof(object));
            wynik.Columns.Add("pole1", typeof(decimal));
            wynik.Columns.Add("pole2", typeof(decimal));

            Dictionary<string, DataRow> wiersze = new Dictionary<string, DataRow>();
            DataColumn id = KolumnaID;
            // This table's keys, sum column and filter go through the mappings; the other table's
            // names and filter are used as given.
            Sumuj(Wiersze(filtr), kt.Select(k => Kolumna(k.Trim())).ToArray(), Kolumna(kolumna), "pole1", wynik, wiersze, id);
            // Only this table's pass supplies an ID column, so keys found only in the other table
            // keep DBNull.
            Sumuj(druga.Select(filtrDrugiej), kd.Select(k => k.Trim()).ToArray(), kolumnaDrugiej, "pole2", wynik, wiersze, null);

            DataView widok = new DataView(wynik);
            // Only keys whose sums differ stay visible: key A with 100 here and 90 there is shown,
            // while B with 50 in both is hidden.
            widok.RowFilter = "pole1 <> pole2";
            return widok;
        }

        private static void Sumuj(IEnumerable<DataRow> tabela, string[] klucze, string kolumna, string pole, DataTable wynik, Dictionary<string, DataRow> wiersze, DataColumn id)
        {
            foreach (DataRow row in tabela)
            {
                // Deleted rows are skipped because their current values cannot be read.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                string[] wartosci = new string[klucze.Length];
                for (int i = 0; i < klucze.Length; i++)
                    wartosci[i] = Utils.ConvertDBNullToStr(row[klucze[i]]).Trim();
                // Trimmed key values are joined with a control character, so the pairs 'a','bc'
                // and 'ab','c' stay distinct keys.
                string klucz = string.Join("\u0001", wartosci);
                DataRow r;
                if (!wiersze.TryGetValue(klucz, out r))
                {
                    r = wynik.NewRow();
                    for (int i = 0; i < wartosci.Length; i++)
                        r[i] = wartosci[i];
                    r["ID"] = DBNull.Value;
                    r["pole1"] = 0m;
                    r["pole2"] = 0m;
                    wynik.Rows.Add(r);
                    wiersze.Add(klucz, r);
                }
                // The first row of this table carrying a key supplies the ID; later rows only add
                // to the sum.
                if (id != null && r["ID"] == DBNull.Value)
                    r["ID"] = row[id];
                r[pole] = (decimal)r[pole] + Utils.ConvertObjectToDecimal(row[kolumna]);
            }
        }

        private DataRow Wiersz(object idPozycji)
        {
            DataColumn id = KolumnaID;
            if (id == null)
                return null;
            // Linear scan using Equals, so idPozycji must have the same type as the column values,
            // for example a boxed Guid for a Guid column.
            foreach (DataRow row in _table.Rows)
                if (row.RowState != DataRowState.Deleted && row[id].Equals(idPozycji))
                    return row;
            return null;
        }

        public void UstawBlad(object idPozycji, string komunikat)
        {
            UstawBlad(idPozycji, null, komunikat);
        }

        /// <summary>
        /// Oznacza błąd na polu wiersza (nazwa pola także wg ColumnMappings) albo na całym wierszu.
        /// </summary>
        public void UstawBlad(object idPozycji, string pole, string komunikat)
        {
            DataRow row = Wiersz(idPozycji);
            // Unknown ids, and tables without an identifier column, are ignored.
            if (row == null)
                return;
            // Registers the table so change handlers can recognise error marking; the finally
            // removes it even if a step throws.
            lock (_ustawianeTabele)
                _ustawianeTabele.Add(_table);
            try
            {
                List<string> kolumny = new List<string>();
                // A mapped field marks every column in its error list; an unmapped field marks
                // itself if it is a real column.
                BestiaColumnMapping mapowanie = ColumnMappings != null && pole != null ? ColumnMappings[pole] : null;
                if (mapowanie != null)
                    kolumny.AddRange(mapowanie.KolumnyBledu);
                else if (pole != null && _table.Columns.Contains(pole))
                    kolumny.Add(pole);
                foreach (string kolumna in kolumny)
                    if (_table.Columns.Contains(kolumna))
                        row.SetColumnError(kolumna, Dopisz(row.GetColumnError(kolumna), komunikat));
                // When no column was chosen, the message goes on the row as a whole.
                if (kolumny.Count == 0)
                    row.RowError = Dopisz(row.RowError, komunikat);
                // The error text column is created on first use, so the table schema changes
                // during checking.
                if (!_table.Columns.Contains(ERROR_COLUMN_NAME))
                    _table.Columns.Add(ERROR_COLUMN_NAME, typeof(string));
                // Messages accumulate, each call adding a new line to the existing text.
                row[ERROR_COLUMN_NAME] = Dopisz(Utils.ConvertDBNullToStr(row[ERROR_COLUMN_NAME]), komunikat);
            }
            finally
            {
                lock (_ustawianeTabele)
                    _ustawianeTabele.Remove(_table);
            }
        }

        public void KasujBledy()
        {
            // Clears row and column errors and empties the error text column on every row that is
            // not deleted, with the table registered as in UstawBlad.
            lock (_ustawianeTabele)
                _ustawianeTabele.Add(_table);
            try
            {
                bool kolumnaBledow = _table.Columns.Contains(ERROR_COLUMN_NAME);
                foreach (DataRow row in _table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    row.ClearErrors();
                    // The cell is written only when it holds text, so rows without errors are left
                    // untouched.
                    if (kolumnaBledow && row[ERROR_COLUMN_NAME] != DBNull.Value)
                        row[ERROR_COLUMN_NAME] = DBNull.Value;
                }
            }
            finally
            {
                lock (_ustawianeTabele)
                    _ustawianeTabele.Remove(_table);
            }
        }

        private static string Dopisz(string bledy, string komunikat)
        {
            // Messages are joined with newlines; the first one stands alone.
            return string.IsNullOrEmpty(bledy) ? komunikat : bledy + Environment.NewLine + komunikat;
        }
    }
}
