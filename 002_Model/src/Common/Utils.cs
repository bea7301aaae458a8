using System;
using System.Data;
using System.IO;
using System.Text;

namespace Model.Common
{
    /// <summary>
    /// Pomocnicze operacje na wartościach, wierszach i strumieniach; listy kolumn podaje się
    /// jako nazwy rozdzielone przecinkami albo jako tablicę nazw.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Wartość komórki jako liczba; null, DBNull i pusty tekst dają 0.
        /// </summary>
        public static decimal ConvertObjectToDecimal(this object wartosc)
        {
            if (wartosc == null || wartosc == DBNull.Value)
                return 0m;
            string tekst = wartosc as string;
            if (tekst != null && tekst.Trim().Length == 0)
                return 0m;
            return Convert.ToDecimal(wartosc);
        }

        public static string ConvertDBNullToStr(this object wartosc)
        {
            if (wartosc == null || wartosc == DBNull.Value)
                return string.Empty;
            return wartosc.ToString();
        }

        /// <summary>
        /// Zaokrąglenie kwoty do podanej liczby miejsc, połówki od zera (jak w rachunkowości).
        /// </summary>
        public static decimal Zaokraglij(this decimal wartosc, int precyzja)
        {
            return Math.Round(wartosc, precyzja, MidpointRounding.AwayFromZero);
        }

        public static bool IsRowZeroed(this DataRow wiersz, string kolumny)
        {
            return IsRowZeroed(wiersz, Rozdziel(kolumny));
        }

        /// <summary>
        /// Czy wszystkie podane kolumny wiersza są puste albo zerowe.
        /// </summary>
        public static bool IsRowZeroed(this DataRow wiersz, string[] kolumny)
        {
            foreach (string kolumna in kolumny)
                if (ConvertObjectToDecimal(wiersz[kolumna]) != 0m)
                    return false;
            return true;
        }

        public static bool MakeRowZeroed(this DataRow wiersz, string kolumny)
        {
            return MakeRowZeroed(wiersz, Rozdziel(kolumny));
        }

        /// <summary>
        /// Zeruje podane kolumny; zwraca true, gdy któraś wartość się zmieniła.
        /// </summary>
        public static bool MakeRowZeroed(this DataRow wiersz, string[] kolumny)
        {
            bool zmiana = false;
            foreach (string kolumna in kolumny)
            {
                if (wiersz[kolumna] == DBNull.Value || ConvertObjectToDecimal(wiersz[kolumna]) != 0m)
                {
                    wiersz[kolumna] = 0m;
                    zmiana = true;
                }
            }
            return zmiana;
        }

        public static void CopyColumns(this DataRow cel, string kolumnyCelu, DataRow zrodlo, string kolumnyZrodla)
        {
            CopyColumns(cel, Rozdziel(kolumnyCelu), zrodlo, Rozdziel(kolumnyZrodla));
        }

        /// <summary>
        /// Kopiuje kolumny parami według pozycji na obu listach: do kolumn pierwszego wiersza z kolumn drugiego.
        /// </summary>
        public static void CopyColumns(this DataRow cel, string[] kolumnyCelu, DataRow zrodlo, string[] kolumnyZrodla)
        {
            int ile = Math.Min(kolumnyZrodla.Length, kolumnyCelu.Length);
            for (int i = 0; i < ile; i++)
                cel[kolumnyCelu[i]] = zrodlo[kolumnyZrodla[i]];
        }

        /// <summary>
        /// Nadaje wierszom nowe klucze; kolumny z listy powiazane dostają poprzedni klucz wiersza.
        /// Relacje zbioru danych przenoszą nowy klucz do wierszy podrzędnych.
        /// </summary>
        public static void UpdatePrimaryKey(DataTable tabela, string kolumnaKlucza, params string[] powiazane)
        {
            foreach (DataRow wiersz in tabela.Rows)
            {
                if (wiersz.RowState == DataRowState.Deleted)
                    continue;
                object poprzedni = wiersz[kolumnaKlucza];
                wiersz[kolumnaKlucza] = Guid.NewGuid();
                foreach (string kolumna in powiazane)
                    wiersz[kolumna] = poprzedni;
            }
        }

        /// <summary>
        /// Kopia tabeli, w której wszystkie wiersze są nowe (do wstawienia w bazie).
        /// </summary>
        public static DataTable StworzDataTableAdded(DataTable tabela)
        {
            DataTable kopia = tabela.Clone();
            foreach (DataRow wiersz in tabela.Rows)
                if (wiersz.RowState != DataRowState.Deleted)
                    kopia.Rows.Add(wiersz.ItemArray);
            return kopia;
        }

        public static void IncreaseField(DataTable tabela, string kolumna, int oIle)
        {
            foreach (DataRow wiersz in tabela.Rows)
                if (wiersz.RowState != DataRowState.Deleted)
                    wiersz[kolumna] = (wiersz[kolumna] == DBNull.Value ? 0 : Convert.ToInt32(wiersz[kolumna])) + oIle;
        }

        public static void CopyStream(Stream zrodlo, Stream cel)
        {
            byte[] bufor = new byte[32768];
            int ile;
            while ((ile = zrodlo.Read(bufor, 0, bufor.Length)) > 0)
                cel.Write(bufor, 0, ile);
            cel.Flush();
        }

        /// <summary>
        /// Stała binarna T-SQL (0x...) z fragmentu danych od podanego miejsca.
        /// </summary>
        public static string ConvertBinaryToHexString(byte[] dane, int poczatek, int dlugosc)
        {
            int koniec = Math.Min(dane.Length, poczatek + dlugosc);
            StringBuilder sb = new StringBuilder(2 + 2 * Math.Max(0, koniec - poczatek));
            sb.Append("0x");
            for (int i = poczatek; i < koniec; i++)
                sb.Append(dane[i].ToString("X2"));
            return sb.ToString();
        }

        public static string Left(string tekst, int dlugosc)
        {
            if (tekst == null || tekst.Length <= dlugosc)
                return tekst;
            return tekst.Substring(0, dlugosc);
        }

        public static string EraseInvalidFileNameChars(string nazwa)
        {
            StringBuilder sb = new StringBuilder(nazwa.Length);
            foreach (char c in nazwa)
                if (Array.IndexOf(Path.GetInvalidFileNameChars(), c) < 0)
                    sb.Append(c);
            return sb.ToString();
        }

        public static string GetSizeReadable(long rozmiar)
        {
            string[] jednostki = { "B", "KB", "MB", "GB", "TB" };
            double wartosc = rozmiar;
            int i = 0;
            while (Math.Abs(wartosc) >= 1024 && i < jednostki.Length - 1)
            {
                wartosc /= 1024;
                i++;
            }
            return i == 0 ? rozmiar + " B" : wartosc.ToString("0.##") + " " + jednostki[i];
        }

        public static bool CzyTrwaUstawianieBledu(this DataTable tabela)
        {
            return BestiaTableWrapper.CzyTrwaUstawianieBledu(tabela);
        }

        private static string[] Rozdziel(string kolumny)
        {
            return kolumny.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
