/*
 * Reads named cell ranges from the first sheet or a named sheet of an Excel workbook through NPOI
 * and turns them into a DataTable with one typed column per range. ExcelSelector holds the
 * ZakresKomorek list and the file path. Eksportuj gathers each range's cells through PodajKomorki,
 * converts every cell with Wartosc, and then, if a "KODGus" column exists, PrzypiszJednostki
 * appends unit columns from the database. The workbook is opened on the first range read and stays
 * open until Close is called or FileLocation changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Model.Common;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Model.Subwencje
{
    /// <summary>
    /// Zakres komórek arkusza (adres w postaci "A1:A20" albo "Arkusz!A1:A20") czytany do kolumny
    /// o nazwie zakresu i podanym typie.
    /// </summary>
    public class ZakresKomorek
    {
        private string _adresWExcelu = "";

        public ZakresKomorek(string nazwa, string grupa, Type typ)
        {
            Nazwa = nazwa;
            Grupa = grupa;
            Typ = typ;
        }

        public string Nazwa { get; private set; }
        public string Grupa { get; private set; }
        public Type Typ { get; private set; }

        public string AdresWExcelu
        {
            get { return _adresWExcelu; }
            // Null is stored as "", so readers never see null, and Eksportuj skips any range whose
            // address is "".
            set { _adresWExcelu = value ?? ""; }
        }
    }

    /// <summary>
    /// Wybór zakresów z pliku Excela i ich eksport do tabeli: i-ta komórka każdego zakresu daje
    /// i-ty wiersz. Zakres "KODGus" wskazuje jednostki: tabela dostaje ich jst_ID, jst_ConstID
    /// i jst_Nazwa (puste, gdy kodu nie ma wśród jednostek).
    /// </summary>
    public class ExcelSelector
    {
        private readonly List<ZakresKomorek> _listaZakresow = new List<ZakresKomorek>();
        private string _fileLocation = "";
        /// <summary>
        /// One workbook serves every range read of an export; null means it has not been opened yet
        /// for the current FileLocation.
        /// </summary>
        private IWorkbook _skoroszyt;

        public ExcelSelector(AbstractDomainClass wlasciciel)
        {
            Wlasciciel = wlasciciel;
        }

        public AbstractDomainClass Wlasciciel { get; private set; }

        public List<ZakresKomorek> ListaZakresow
        {
            get { return _listaZakresow; }
        }

        public string FileLocation
        {
            get { return _fileLocation; }
            set
            {
                // Closing first drops the workbook of the old path, so the next read opens the new
                // file instead of reusing the old one.
                Close();
                _fileLocation = value ?? "";
            }
        }

        /// <summary>
        /// Row i holds the i-th cell of every range. For ranges A1:A3 and B1:B5 the table gets 5
        /// rows, and the first column is DBNull in rows 4 and 5.
        /// </summary>
        public DataTable Eksportuj()
        {
            DataTable tabela = new DataTable();
            List<List<ICell>> komorki = new List<List<ICell>>();
            List<ZakresKomorek> zakresy = new List<ZakresKomorek>();
            int iloscWierszy = 0;
            foreach (ZakresKomorek zakres in _listaZakresow)
            {
                // A range without an address gets no column. Two ranges with the same Nazwa make
                // Columns.Add throw.
                if (zakres.AdresWExcelu == "")
                    continue;
                tabela.Columns.Add(zakres.Nazwa, zakres.Typ);
                List<ICell> lista = PodajKomorki(zakres.AdresWExcelu);
                zakresy.Add(zakres);
                komorki.Add(lista);
                iloscWierszy = Math.Max(iloscWierszy, lista.Count);
            }
            for (int i = 0; i < iloscWierszy; i++)
            {
                DataRow wiersz = tabela.NewRow();
                for (int k = 0; k < zakresy.Count; k++)
                    wiersz[zakresy[k].Nazwa] = i < komorki[k].Count ? Wartosc(komorki[k][i], zakresy[k].Typ) : DBNull.Value;
                tabela.Rows.Add(wiersz);
            }
            // Unit columns are added only after all rows exist, and are then filled row by row
            // from the GUS code.
            if (tabela.Columns.Contains("KODGus"))
                PrzypiszJednostki(tabela);
            return tabela;
        }

        public void Close()
        {
            if (_skoroszyt != null)
                _skoroszyt.Close();
            _skoroszyt = null;
        }

        private List<ICell> PodajKomorki(string adres)
        {
            // FileShare.ReadWrite lets the file be opened while another process holds it for
            // writing. The stream is disposed once WorkbookFactory.Create returns.
            if (_skoroszyt == null)
                using (FileStream plik = new FileStream(_fileLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    _skoroszyt = WorkbookFactory.Create(plik);
            ISheet arkusz = _skoroszyt.GetSheetAt(0);
            // LastIndexOf splits "'Dane'!$A$1:$A$3" into the sheet "Dane", with the quotes
            // trimmed, and "$A$1:$A$3". Without '!', the first sheet is used.
            int wykrzyknik = adres.LastIndexOf('!');
            if (wykrzyknik >= 0)
            {
                arkusz = _skoroszyt.GetSheet(adres.Substring(0, wykrzyknik).Trim('\''));
                adres = adres.Substring(wykrzyknik + 1);
            }
            // Dollar signs are removed so that absolute addresses parse like relative ones.
            CellRangeAddress obszar = CellRangeAddress.ValueOf(adres.Replace("$", ""));
            List<ICell> lista = new List<ICell>();
            // Cells are listed row by row, so A1:B2 yields A1, B1, A2, B2 and a multi-column range
            // spreads over consecutive table rows.
            for (int r = obszar.FirstRow; r <= obszar.LastRow; r++)
                for (int c = obszar.FirstColumn; c <= obszar.LastColumn; c++)
                {
                    // An unknown sheet name, a missing row or a missing cell adds null, which
                    // Wartosc turns into DBNull. This keeps positions aligned with the other
                    // ranges.
                    IRow wiersz = arkusz == null ? null : arkusz.GetRow(r);
                    lista.Add(wiersz == null ? null : wiersz.GetCell(c));
                }
            return lista;
        }

        private static object Wartosc(ICell komorka, Type typ)
        {
            if (komorka == null || komorka.CellType == CellType.Blank)
                return DBNull.Value;
            // Formula cells are read by the type of their cached result, so no formula is
            // evaluated here.
            CellType rodzaj = komorka.CellType == CellType.Formula ? komorka.CachedFormulaResultType : komorka.CellType;
            object wartosc;
            // Zakres typu object (daty rat) dostaje liczbę komórki, także daty: jej numer seryjny (jak Value2 Excela).
            if (rodzaj == CellType.Numeric)
                wartosc = DateUtil.IsCellDateFormatted(komorka) && typ != typeof(object) ? (object)komorka.DateCellValue : komorka.NumericCellValue;
            else if (rodzaj == CellType.Boolean)
                wartosc = komorka.BooleanCellValue;
            else
                wartosc = komorka.StringCellValue;
            if (typ == typeof(object))
                return wartosc;
            // Numbers become invariant-culture text: 12.5 gives "12.5" in any current culture.
            // Other values are trimmed.
            if (typ == typeof(string))
                return wartosc is double ? ((double)wartosc).ToString(System.Globalization.CultureInfo.InvariantCulture) : wartosc.ToString().Trim();
            // Text "abc" in an int column ends here as DBNull. A double in an int column is
            // rounded by Convert, so 2.5 becomes 2.
            try
            {
                return Convert.ChangeType(wartosc, typ);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return DBNull.Value;
            }
        }

        /// <summary>
        /// Fills jst_ID, jst_ConstID and jst_Nazwa by matching each row's trimmed KODGus with
        /// jst_KodGUS of the "JednostkiBiezace" rows.
        /// </summary>
        private static void PrzypiszJednostki(DataTable tabela)
        {
            tabela.Columns.Add("jst_ID", typeof(object));
            tabela.Columns.Add("jst_ConstID", typeof(object));
            tabela.Columns.Add("jst_Nazwa", typeof(string));
            Dictionary<string, DataRow> jednostki = new Dictionary<string, DataRow>();
            foreach (DataRow jednostka in new DBWrapper.Subwencje.DBRezerwaRealizacja().GetExtendedTable("JednostkiBiezace").Rows)
                jednostki[jednostka["jst_KodGUS"].ToString().Trim()] = jednostka;
            foreach (DataRow wiersz in tabela.Rows)
            {
                DataRow jednostka;
                if (jednostki.TryGetValue(wiersz["KODGus"].ToString().Trim(), out jednostka))
                {
                    wiersz["jst_ID"] = jednostka["jst_ID"];
                    wiersz["jst_ConstID"] = jednostka["jst_ConstID"];
                    wiersz["jst_Nazwa"] = jednostka["jst_Nazwa"];
                }
                else
                {
                    // Unmatched rows end with DBNull in all three columns; jst_Nazwa is already
                    // DBNull because the column was added after the rows.
                    wiersz["jst_ID"] = DBNull.Value;
                    wiersz["jst_ConstID"] = DBNull.Value;
                }
            }
        }
    }
}
