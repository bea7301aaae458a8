/*
 * Holds a user's export choices for one report type and writes the aggregated result to a
 * semicolon-separated CSV file. Years, grouping rows, value columns and paragraphs each sit in a
 * table with a boolean Zaznacz column, and the report views are sorted on it so FindRows(true)
 * returns the checked rows. Setting Sprawozdanie filters the grouping and column views to entries
 * valid for that report. WeryfikujDane checks the selection, then Eksportuj builds SELECT and
 * GROUP BY lists from the checked rows, fetches data through dbEksportDanych and writes it. Each
 * file attempt adds a success or error row to Raport.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.Slowniki;
using DBWrapper.Wydatki;
using DBWrapper.Sprawozdania;
using Model.Common;
using System.IO;
using Model.Analiza;

namespace Model.Administracja
{
    public class EksportDanychStatistica : Element
    {
        /// <summary>
        /// Created once in the constructor and used only by Eksportuj to fetch the data.
        /// </summary>
        DBEksportDanych dbEksportDanych;
        #region Pola
        private string katalog;
        public string Katalog
        {
            get { return katalog; }
            set { katalog = value; }
        }

        /// <summary>
        /// Returns a new array on every read. Its order matches the six flag values passed to
        /// addRow in both table builders and the index nazwaPliku receives.
        /// </summary>
        public string[] SprawozdanieSlownik { get { return new[] { "Rb27s", "Rb28s", "RbN", "RbNDS", "RbPDP", "Rb50" }; } }
        private string sprawozdanie;
        public string Sprawozdanie
        {
            get { return sprawozdanie; }
            set
            {
                sprawozdanie = value;
                // The value is used as a column name, so it must be one of the SprawozdanieSlownik
                // entries; the filter keeps rows where that report's flag is true.
                Agregacja.RowFilter = value + " = 1";
                Kolumny.RowFilter = value + " = 1";
            }
        }

        private DateTime data;
        public DateTime Data
        {
            get { return data; }
            set { data = value; }
        }
        private int kwartal;
        public int Kwartal
        {
            get { return kwartal; }
            set { kwartal = value; }
        }

        /// <summary>
        /// Tablica lat w zaznaczeniem.
        /// </summary>
        private DataView lataView;
        /// <summary>
        /// Sorted on Zaznacz by createSortedDataView, which FindRows(true) in LataZaznaczone relies
        /// on.
        /// </summary>
        public DataView Lata { get { return lataView; } }
        private DataView agregacjaView;
        public DataView Agregacja { get { return agregacjaView; } }
        private DataView kolumnyView;
        public DataView Kolumny { get { return kolumnyView; } }
        private DataTable raport;
        public DataTable Raport { get { return raport; } }

        private DataTable paragrafy;
        private DataView paragrafyDochodowe;
        public DataView ParagrafyDochodowe { get { return paragrafyDochodowe; } }
        public DataView GrupaDochodowaSlownik { get { return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.klasyfikacjaDochodowa); } }
        private object grupaDochodowaID;
        /// <summary>
        /// Anything that is not a Guid, including null, leaves the stored id null.
        /// </summary>
        public object GrupaDochodowaID { get { return grupaDochodowaID; } set { try { grupaDochodowaID = (Guid)value; } catch (Exception) { grupaDochodowaID = null; } } }

        private DataView paragrafyWydatkowe;
        public DataView ParagrafyWydatkowe { get { return paragrafyWydatkowe; } }
        public DataView GrupaWydatkowaSlownik { get { return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.klasyfikacjaWydatkowa); } }
        private object grupaWydatkowaID;
        public object GrupaWydatkowaID { get { return grupaWydatkowaID; } set { try { grupaWydatkowaID = (Guid)value; } catch (Exception) { grupaWydatkowaID = null; } } }

        /// <summary>
        /// Returns the bitmask of the chosen group, or 0 when no id is set or the lookup fails; 0
        /// makes setGrupa do nothing.
        /// </summary>
        private long GrupaDochodowa { get { try { return SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)grupaDochodowaID).WartoscBitowa; } catch (Exception) { return 0; } } }
        private long GrupaWydatkowa { get { try { return SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)grupaWydatkowaID).WartoscBitowa; } catch (Exception) { return 0; } } }
        private string[] LataZaznaczone
        {
            get
            {
                // Takes the Rok value of every checked year, in the view's order.
                var zaznaczone = Lata.FindRows(true);
                var lata = new string[zaznaczone.Length];
                for (int i = 0; i < zaznaczone.Length; i++)
                    lata[i] = zaznaczone[i][NameFactory.sb_OkresSprawozdawczy.Rok].ToString();
                return lata;
            }
        }
        /// <summary>
        /// Grouping expressions fill the first slots and aggregates the rest. With Sprawozdanie
        /// "Rb27s", Symbol "Dzial" becomes "Rb27s_Dzial AS Dział", while "jst_WK", which already
        /// contains an underscore, stays "jst_WK AS WK".
        /// </summary>
        private string[] SelectZaznaczone
        {
            get
            {
                var zaznaczoneWiersze = Agregacja.FindRows(true);
                var zaznaczoneKolumny = Kolumny.FindRows(true);

                var select = new string[zaznaczoneWiersze.Length + zaznaczoneKolumny.Length];

                for (int i = 0; i < zaznaczoneWiersze.Length; i++)
                    if (zaznaczoneWiersze[i]["Symbol"].ToString().IndexOf("_") < 0)
                        select[i] = string.Format("{0}_{1} AS {2}", sprawozdanie, zaznaczoneWiersze[i]["Symbol"], zaznaczoneWiersze[i]["Nazwa"]);
                    else
                        select[i] = string.Format("{0} AS {1}", zaznaczoneWiersze[i]["Symbol"], zaznaczoneWiersze[i]["Nazwa"]);

                for (int i = 0; i < zaznaczoneKolumny.Length; i++)
                {
                    // Column "DW" with Suma gives "SUM(Rb27s_DW) AS DW"; every row built in
                    // createKolumnyTable uses Suma.
                    switch ((funkcjaAgregujaca)zaznaczoneKolumny[i]["Agregacja"])
                    {
                        case funkcjaAgregujaca.Suma:
                            select[zaznaczoneWiersze.Length + i] = string.Format("SUM({0}_{1}) AS {1}", sprawozdanie, zaznaczoneKolumny[i]["Kolumna"]);
                            break;
                        case funkcjaAgregujaca.Srednia:
                            select[zaznaczoneWiersze.Length + i] = string.Format("AVG({0}_{1}) AS {1}", sprawozdanie, zaznaczoneKolumny[i]["Kolumna"]);
                            break;
                    }
                }
                return select;
            }
        }
        /// <summary>
        /// Uses the same underscore rule as SelectZaznaczone, so each GROUP BY item equals the
        /// matching SELECT expression without its alias.
        /// </summary>
        private string[] GroupByZaznaczone
        {
            get
            {
                var zaznaczone = Agregacja.FindRows(true);
                var groupBy = new string[zaznaczone.Length];
                for (int i = 0; i < zaznaczone.Length; i++)
                    if (zaznaczone[i]["Symbol"].ToString().IndexOf("_") < 0)
                        groupBy[i] = string.Format("{0}_{1}", sprawozdanie, zaznaczone[i]["Symbol"]);
                    else
                        groupBy[i] = zaznaczone[i]["Symbol"].ToString();
                return groupBy;
            }
        }
        /// <summary>
        /// Returns the checked paragraphs of the type tied to the report. It returns null when
        /// every paragraph of that type is checked, and for any report other than Rb27s and Rb28s.
        /// For example, with 120 income paragraphs all checked the result is null; with 119 checked
        /// it is a view of those 119.
        /// </summary>
        private DataView Paragrafy
        {
            get
            {
                DataView paragrafy;
                switch (sprawozdanie)
                {
                    case "Rb27s":
                        paragrafy = createParagrafyDochodowe();
                        paragrafy.RowFilter += " AND Zaznacz = 1";
                        // Both views wrap the single cached paragrafy table, and
                        // paragrafyDochodowe filters by type only, so this compares checked
                        // against all of that type.
                        if (paragrafy.Count == paragrafyDochodowe.Count)
                            paragrafy = null;
                        break;
                    case "Rb28s":
                        paragrafy = createParagrafyWydatkowe();
                        paragrafy.RowFilter += " AND Zaznacz = 1";
                        if (paragrafy.Count == paragrafyWydatkowe.Count)
                            paragrafy = null;
                        break;
                    default:
                        paragrafy = null;
                        break;
                }
                return paragrafy;
            }
        }
        #endregion

        /// <summary>
        /// createParagrafyDochodowe runs first and builds the shared paragraph table with every row
        /// checked; createParagrafyWydatkowe then reuses it.
        /// </summary>
        public EksportDanychStatistica()
        {
            dbEksportDanych = new DBEksportDanych();
            // Defaults to the desktop, the fourth quarter and today's date.
            katalog = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            kwartal = 4;
            data = DateTime.Now.Date;
            // Assigned to the field, not the property, so the grouping and column views stay
            // unfiltered until Sprawozdanie is set.
            sprawozdanie = string.Empty;
            lataView = createSortedDataView(createLataTable());
            agregacjaView = createSortedDataView(createAgregacjaTable());
            kolumnyView = createSortedDataView(createKolumnyTable());
            paragrafyDochodowe = createParagrafyDochodowe();
            paragrafyWydatkowe = createParagrafyWydatkowe();
            raport = createRaportTable();
        }

        private DataView createSortedDataView(DataTable dataTable)
        {
            // Sorting on Zaznacz is what lets FindRows(true) search the checked flag.
            return new DataView(dataTable) { Sort = "Zaznacz" };
        }
        private DataView createParagrafyDochodowe()
        {
            // Keeps paragraphs whose type id equals the GUID of the "Dochodowy" entry in the
            // paragraph-type dictionary.
            return new DataView(createParagrafyTable()) { RowFilter = string.Format("{0} = '{1}'", NameFactory.ad_Paragraf.Typ_slo_ID, SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Dochodowy")) };
        }
        private DataView createParagrafyWydatkowe()
        {
            return new DataView(createParagrafyTable()) { RowFilter = string.Format("{0} = '{1}'", NameFactory.ad_Paragraf.Typ_slo_ID, SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Wydatkowy")) };
        }
        private DataTable createLataTable()
        {
            DataTable tableLata = new DBOkres().DajLataSprawozdawcze();
            // Every row gets false before AllowDBNull is turned off, because a DataColumn refuses
            // AllowDBNull = false while it still holds nulls.
            tableLata.Columns.Add("Zaznacz", typeof(Boolean));

            foreach (DataRow row in tableLata.Rows)
                row["Zaznacz"] = false;
            tableLata.Columns["Zaznacz"].AllowDBNull = false;

            return tableLata;
        }
        private DataTable createAgregacjaTable()
        {
            DataTable tableAgregacje = new DataTable("agregacja");
            tableAgregacje.Columns.Add("Zaznacz", typeof(bool));
            tableAgregacje.Columns.Add("Symbol", typeof(string));
            tableAgregacje.Columns.Add("Nazwa", typeof(string));
            // Adds one bool column per report. addRow values run Zaznacz, Symbol, Nazwa, then the
            // six flags, so "sw_Symbol" is offered only for RbN, RbNDS and RbPDP.
            foreach (var s in SprawozdanieSlownik)
                tableAgregacje.Columns.Add(s, typeof(bool));
            addRow(tableAgregacje, false, "jst_WK", "WK", true, true, true, true, true, true);
            addRow(tableAgregacje, false, "jst_PK", "PK", true, true, true, true, true, true);
            addRow(tableAgregacje, false, "jst_GK", "GK", true, true, true, true, true, true);
            addRow(tableAgregacje, false, "jst_PT", "PT", true, true, true, true, true, true);
            addRow(tableAgregacje, false, "jst_GT", "GT", true, true, true, true, true, true);
            addRow(tableAgregacje, false, "Dzial", "Dział", true, true, false, false, false, true);
            addRow(tableAgregacje, false, "Rozdzial", "Rozdział", true, true, false, false, false, true);
            addRow(tableAgregacje, false, "Paragraf", "Paragraf", true, true, false, false, false, true);
            addRow(tableAgregacje, false, "FinPar", "FinansowanieParagrafu", true, true, false, false, false, true);
            addRow(tableAgregacje, false, "sw_Symbol", "Symbol", false, false, true, true, true, false);
            return tableAgregacje;
        }
        private DataTable createKolumnyTable()
        {
            DataTable tableKolumny = new DataTable("kolumny");
            tableKolumny.Columns.Add("Zaznacz", typeof(Boolean));
            tableKolumny.Columns.Add("Kolumna", typeof(string));
            tableKolumny.Columns.Add("Agregacja", typeof(funkcjaAgregujaca));
            foreach (var s in SprawozdanieSlownik)
                tableKolumny.Columns.Add(s, typeof(bool));
            // Kolumna is joined to the report name with an underscore; "P", for example, is
            // flagged only for RbNDS and Rb50.
            addRow(tableKolumny, false, "D", funkcjaAgregujaca.Suma, false, false, false, false, true, false);
            addRow(tableKolumny, false, "N", funkcjaAgregujaca.Suma, false, false, true, false, false, false);
            addRow(tableKolumny, false, "O", funkcjaAgregujaca.Suma, false, false, false, false, true, false);
            addRow(tableKolumny, false, "P", funkcjaAgregujaca.Suma, false, false, false, true, false, true);
            addRow(tableKolumny, false, "U", funkcjaAgregujaca.Suma, false, false, false, false, true, false);
            addRow(tableKolumny, false, "W", funkcjaAgregujaca.Suma, false, false, false, true, true, true);
            addRow(tableKolumny, false, "DW", funkcjaAgregujaca.Suma, true, false, false, false, false, false);
            addRow(tableKolumny, false, "DO", funkcjaAgregujaca.Suma, true, false, false, false, false, false);
            addRow(tableKolumny, false, "KO", funkcjaAgregujaca.Suma, false, false, true, false, false, false);
            addRow(tableKolumny, false, "NA", funkcjaAgregujaca.Suma, true, false, false, false, false, false);
            addRow(tableKolumny, false, "NO", funkcjaAgregujaca.Suma, true, false, false, false, false, false);
            addRow(tableKolumny, false, "NP", funkcjaAgregujaca.Suma, true, false, false, false, false, false);
            addRow(tableKolumny, false, "NZ", funkcjaAgregujaca.Suma, true, false, false, false, false, false);
            addRow(tableKolumny, false, "PL", funkcjaAgregujaca.Suma, true, true, false, false, false, false);
            addRow(tableKolumny, false, "PO", funkcjaAgregujaca.Suma, true, false, false, false, false, false);
            addRow(tableKolumny, false, "SO", funkcjaAgregujaca.Suma, true, false, false, false, false, false);
            addRow(tableKolumny, false, "SU", funkcjaAgregujaca.Suma, true, false, false, false, false, false);
            addRow(tableKolumny, false, "WN", funkcjaAgregujaca.Suma, false, true, false, false, false, false);
            addRow(tableKolumny, false, "WW", funkcjaAgregujaca.Suma, false, true, false, false, false, false);
            addRow(tableKolumny, false, "ZA", funkcjaAgregujaca.Suma, false, true, false, false, false, false);
            addRow(tableKolumny, false, "ZO", funkcjaAgregujaca.Suma, false, true, true, false, false, false);
            addRow(tableKolumny, false, "ZW", funkcjaAgregujaca.Suma, false, true, false, false, false, false);
            addRow(tableKolumny, false, "KBC", funkcjaAgregujaca.Suma, false, false, true, false, false, false);
            addRow(tableKolumny, false, "KBK", funkcjaAgregujaca.Suma, false, false, true, false, false, false);
            addRow(tableKolumny, false, "KFP", funkcjaAgregujaca.Suma, false, false, true, false, false, false);
            addRow(tableKolumny, false, "KG1", funkcjaAgregujaca.Suma, false, false, true, false, false, false);
            addRow(tableKolumny, false, "KG2", funkcjaAgregujaca.Suma, false, false, true, false, false, false);
            addRow(tableKolumny, false, "KG3", funkcjaAgregujaca.Suma, false, false, true, false, false, false);
            addRow(tableKolumny, false, "KSP", funkcjaAgregujaca.Suma, false, false, true, false, false, false);
            addRow(tableKolumny, false, "ZIF", funkcjaAgregujaca.Suma, false, false, true, false, false, false);
            addRow(tableKolumny, false, "ZIP", funkcjaAgregujaca.Suma, false, false, true, false, false, false);
            return tableKolumny;
        }
        private DataTable createRaportTable()
        {
            return new DataTable("raport") { Columns = { { "Plik", typeof(string) }, { "Status", typeof(string) } } };
        }
        private DataTable createParagrafyTable()
        {
            // Built once and cached. Copy gives a separate table, so the added Zaznacz column
            // stays off the table that PodajParagrafy returns.
            if (paragrafy == null)
            {
                paragrafy = Klasyfikacja.GetInstance().PodajParagrafy(Klasyfikacja.TypParagrafu.wszystkie).Table.Copy();
                paragrafy.Columns.Add("Zaznacz", typeof(Boolean));
                // Every paragraph starts checked, so Paragrafy returns null until the user
                // unchecks one.
                setParagrafy(paragrafy.DefaultView, true);
            }
            return paragrafy;
        }
        private DataRow addRow(DataTable dataTable, params object[] values)
        {
            // With acceptChanges true the row is committed at once; these tables have no primary
            // key, so each call adds a new row.
            return dataTable.LoadDataRow(values, true);
        }
        /// <summary>
        /// Returns true when the folder exists or the user agrees and it is created; returns false
        /// on "No" or if creation fails, after showing an error.
        /// </summary>
        private bool przygotujKatalog()
        {
            if (Directory.Exists(katalog))
                return true;
            DomainDialogEventArgs e = new DomainDialogEventArgs("Podany katalog nie istnieje. Czy chcesz go utworzyć?", "Uwaga", DomainDialog.PossibleInput.YesNo, DomainDialog.Icon.Question);
            onDomainDialog(this, e);
            if (e.DomainDialog.DialogResult == DomainDialog.Result.No)
                return false;
            try
            {
                Directory.CreateDirectory(katalog);
            }
            catch (Exception)
            {
                onDomainDialog("Nie udało się utworzyć katalogu.", DomainDialog.MessageType.error);
                return false;

            }
            return true;
        }
        private string nazwaPliku(int i)
        {
            // The name depends on the current culture's date and time formats. Only '-', '/' and
            // ':' are removed, so other separators stay in the name.
            return SprawozdanieSlownik[i] + "_" + DateTime.Now.ToShortDateString().Replace("-", string.Empty).Replace("/", string.Empty) + DateTime.Now.ToLongTimeString().Replace(":", string.Empty) + ".csv";
        }
        /// <summary>
        /// Each value is followed by a semicolon except the last column's, which ends the line.
        /// </summary>
        private void objectToFile(StreamWriter file, object obj, bool newLine)
        {
            if (newLine)
                file.WriteLine(obj.ToString());
            else
                file.Write(obj.ToString() + ";");
        }
        /// <summary>
        /// Progress runs in at most 100 steps. With 250 rows, progressTotal is 100 and the
        /// multiplier 2, so a tick comes every second row up to row 200 and none for rows 201 to
        /// 250. With 40 rows each row ticks, and with 0 rows the multiplier stays 1 so there is no
        /// division by zero.
        /// </summary>
        private void dataTableToFile(string fileName, DataTable dataTable)
        {
            string fullName = Path.Combine(katalog, fileName);
            int progressTotal = 100;
            if (dataTable.Rows.Count < progressTotal)
                progressTotal = dataTable.Rows.Count;
            int progressMultiplier;
            if (progressTotal > 0)
                progressMultiplier = dataTable.Rows.Count / progressTotal;
            else
                progressMultiplier = 1;
            AbstractDomainClass.onProgressStart("Obliczanie wskaźników", progressTotal, true);
            StreamWriter file = null;
            try
            {
                // Overwrites an existing file (append is false) and uses the system default
                // encoding.
                file = new StreamWriter(fullName, false, Encoding.Default);
                // Sits inside the try, so a table with no columns throws here and is logged as an
                // error row in Raport.
                var lastColumn = dataTable.Columns[dataTable.Columns.Count - 1];

                // Writes the header line of column names before the data rows.
                foreach (DataColumn column in dataTable.Columns)
                    objectToFile(file, column.ColumnName, column == lastColumn);
                int progress = 0;
                foreach (DataRow row in dataTable.Rows)
                {
                    foreach (DataColumn column in dataTable.Columns)
                        objectToFile(file, row[column], column == lastColumn);
                    if (++progress % progressMultiplier == 0 && progress / progressMultiplier <= progressTotal)
                        AbstractDomainClass.onProgressChanged();
                }
                addRow(raport, fullName, "Wygenerowano.");
            }
            catch (Exception ex)
            {
                // Errors are recorded in Raport and not rethrown, so callers see them only there.
                addRow(raport, fullName, "Wystąpił błąd podczas generowania! Błąd: " + ex.Message);
            }
            finally
            {
                // Runs even on failure, so the file is closed and the progress display always
                // ends.
                if (file != null)
                    file.Close();
                AbstractDomainClass.onProgressStop();
            }
        }
        /// <summary>
        /// Sets the flag on every row the view currently shows, which is one paragraph type.
        /// </summary>
        private void setParagrafy(DataView dataView, bool zaznaczenie)
        {
            foreach (DataRowView dataRowView in dataView)
                dataRowView["Zaznacz"] = zaznaczenie;
        }
        public void SetParagrafyDochodowe(bool zaznaczenie)
        {
            setParagrafy(paragrafyDochodowe, zaznaczenie);
        }
        public void SetParagrafyWydatkowe(bool zaznaczenie)
        {
            setParagrafy(paragrafyWydatkowe, zaznaczenie);
        }
        /// <summary>
        /// Only ever adds checks. A row becomes checked if it already was or its Kategoria contains
        /// all bits of grupa: with grupa 6 (binary 110), Kategoria 14 (1110) qualifies and 4 (100)
        /// does not. Rows whose values fail to convert are left as they are.
        /// </summary>
        private void setGrupa(DataView dataView, long grupa)
        {
            if (grupa == 0L)
                return;
            foreach (DataRowView dataRowView in dataView)
                try
                {
                    dataRowView["Zaznacz"] = Convert.ToBoolean(dataRowView["Zaznacz"]) || ((Convert.ToInt64(dataRowView[NameFactory.ad_Paragraf.Kategoria]) & grupa) == grupa);
                }
                catch (Exception){ }
        }
        public void SetGrupaDochodowa() { setGrupa(paragrafyDochodowe, GrupaDochodowa); }
        public void SetGrupaWydatkowa() { setGrupa(paragrafyWydatkowe, GrupaWydatkowa); }
        #region Metody
        /// <summary>
        /// Missing report or folder goes into ErrorList; missing years or grouping go into a single
        /// warning dialog. Both must be clear for true.
        /// </summary>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            var bladyBLD = string.Empty;
            if (Sprawozdanie == string.Empty)
                ErrorList.Add(new Error("Podaj sprawozdanie", "Sprawozdanie"));
            if (Katalog == string.Empty)
                ErrorList.Add(new Error("Podaj folder", "Katalog"));
            if (LataZaznaczone.Length == 0)
                bladyBLD += "Zaznacz lata. ";
            if (GroupByZaznaczone.Length == 0)
                bladyBLD += "Zaznacz agregacje. ";
            if (bladyBLD != string.Empty)
                onDomainDialog(bladyBLD, DomainDialog.MessageType.warning);
            return ErrorList.Count == 0 && bladyBLD == string.Empty;
        }
        /// <summary>
        /// Returns false only if the folder is not ready. The file outcome is recorded in Raport,
        /// not in the return value.
        /// </summary>
        public bool Eksportuj()
        {
            if (!przygotujKatalog())
                return false;
            // Only the entry equal to the current report matches, so at most one file is written
            // per call.
            for (int i = 0; i < SprawozdanieSlownik.Length; i++)
                if (sprawozdanie == SprawozdanieSlownik[i])
                    dataTableToFile(nazwaPliku(i), dbEksportDanych.statistica_Sprawozdanie(SprawozdanieSlownik[i], SelectZaznaczone, LataZaznaczone, Kwartal, GroupByZaznaczone, Paragrafy));
            return true;
        }
        #endregion
    }
}
