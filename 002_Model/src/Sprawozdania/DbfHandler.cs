/*
 * Reads one DBF file from the configured directory into a DataTable in a single pass over its
 * bytes. PodajDataTable takes the record count and lengths from the fixed header and picks the
 * text encoding through PodajKodowanie. It builds one typed column per field descriptor, then
 * slices each record into field texts that PodajWartosc converts.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Odczyt plików DBF (dBASE/FoxPro) z katalogu do tabeli: pola znakowe, liczbowe, daty i logiczne
    /// </summary>
    public class DbfHandler
    {
        private readonly string _katalog;

        public DbfHandler(string katalog)
        {
            _katalog = katalog;
        }

        /// <summary>
        /// Tabela o nazwie pliku bez rozszerzenia; pomijajUsuniete pomija rekordy oznaczone do usunięcia
        /// </summary>
        public DataTable PodajDataTable(string nazwaPliku, bool pomijajUsuniete)
        {
            byte[] dane = File.ReadAllBytes(Path.Combine(_katalog, nazwaPliku));
            // DBF header layout: record count at offset 4, header length at 8, record length at
            // 10, and the code page byte at 29.
            int liczbaRekordow = BitConverter.ToInt32(dane, 4);
            int dlugoscNaglowka = BitConverter.ToUInt16(dane, 8);
            int dlugoscRekordu = BitConverter.ToUInt16(dane, 10);
            Encoding kodowanie = PodajKodowanie(dane[29]);

            DataTable tabela = new DataTable(Path.GetFileNameWithoutExtension(nazwaPliku));
            var pola = new System.Collections.Generic.List<Tuple<char, int, int>>();
            // Field descriptors take 32 bytes each from offset 32 until the 0x0D terminator or the
            // end of the header; with a header length of 97 only the descriptors at 32 and 64 are
            // read. Each keeps its type, length (byte 16) and decimal count (byte 17).
            for (int p = 32; p + 32 <= dlugoscNaglowka && dane[p] != 0x0D; p += 32)
            {
                string nazwa = Encoding.ASCII.GetString(dane, p, 11).TrimEnd('\0', ' ');
                char typ = (char)dane[p + 11];
                pola.Add(Tuple.Create(typ, (int)dane[p + 16], (int)dane[p + 17]));
                tabela.Columns.Add(nazwa, typ == 'N' || typ == 'F' ? typeof(decimal) : typ == 'D' ? typeof(DateTime) : typ == 'L' ? typeof(bool) : typeof(string));
            }

            for (int r = 0; r < liczbaRekordow; r++)
            {
                int pozycja = dlugoscNaglowka + r * dlugoscRekordu;
                // A truncated file ends the read early instead of throwing.
                if (pozycja + dlugoscRekordu > dane.Length)
                    break;
                if (pomijajUsuniete && dane[pozycja] == (byte)'*')
                    continue;
                DataRow wiersz = tabela.NewRow();
                // Skips the one-byte deletion flag that starts each record.
                int przesuniecie = pozycja + 1;
                for (int i = 0; i < pola.Count; i++)
                {
                    string tekst = kodowanie.GetString(dane, przesuniecie, pola[i].Item2);
                    przesuniecie += pola[i].Item2;
                    wiersz[i] = PodajWartosc(pola[i].Item1, tekst);
                }
                tabela.Rows.Add(wiersz);
            }
            tabela.AcceptChanges();
            return tabela;
        }

        private static object PodajWartosc(char typ, string tekst)
        {
            string wartosc = tekst.Trim();
            switch (typ)
            {
                case 'N':
                case 'F':
                    // Numeric: blank gives DBNull, and other text is parsed invariantly, so "
                    // 12.50" gives 12.50m; text that will not parse throws FormatException.
                    if (wartosc.Length == 0)
                        return DBNull.Value;
                    return decimal.Parse(wartosc, NumberStyles.Float, CultureInfo.InvariantCulture);
                case 'D':
                    DateTime data;
                    if (DateTime.TryParseExact(wartosc, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
                        return data;
                    return DBNull.Value;
                case 'L':
                    // Logical: T, t, Y or y gives true, any other character false, and blank or ?
                    // gives DBNull.
                    if (wartosc.Length == 0 || wartosc == "?")
                        return DBNull.Value;
                    return "TtYy".IndexOf(wartosc[0]) >= 0;
                default:
                    // Character and other types keep their leading spaces; only trailing spaces
                    // and NUL bytes are cut.
                    return tekst.TrimEnd(' ', '\0');
            }
        }

        /// <summary>
        /// Strona kodowa z bajtu sterownika języka: 852 (Mazovia/Latin II), 1250, inaczej Windows-1250
        /// </summary>
        private static Encoding PodajKodowanie(byte sterownik)
        {
            // 0x64 maps to code page 852, 0x01 to 437, and every other value, including 0, to
            // 1250.
            switch (sterownik)
            {
                case 0x64:
                    return Encoding.GetEncoding(852);
                case 0x01:
                    return Encoding.GetEncoding(437);
                default:
                    return Encoding.GetEncoding(1250);
            }
        }
    }
}
