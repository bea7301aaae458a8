/*
 * Exports the chosen budget reports and WPF documents to DBF or CSV files in a chosen folder, and
 * logs each step to an in-memory report table. Eksportuj first checks the folder and the reporting
 * period, clears the report, then runs the three GUS exports. It then walks a fixed list of names:
 * for each name whose bool property is set, it reads the data through the DBDbfImport method of
 * that name and copies it by reflection into the DBFStruct_ record type of that name. WPF
 * documents go through their own list builders. Every batch ends in Zapisz, which writes the file
 * and logs the row count.
 */
namespace Model.Administracja
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Reflection;
    using Common;
    using DBWrapper.Administracja;

    /// <summary>
    /// Eksport sprawozdań i WPF do plików DBF/CSV w katalogu użytkownika. Wybrane sprawozdania są
    /// czytane przez DBDbfImport (metoda o nazwie sprawozdania) i zapisywane w układzie rekordu
    /// DBFStruct_ o tej samej nazwie; przebieg trafia do tabeli Raport.
    /// </summary>
    public partial class EksportDanych
    {
        private readonly EksportDanychDo _eksportDo;
        /// <summary>
        /// Step log: id is the primary key and is filled with Rows.Count + 1, so after each clear
        /// the rows are numbered 1..n.
        /// </summary>
        private readonly DataTable _raport;
        /// <summary>
        /// Guid.Empty means no period is chosen, and WeryfikujDane rejects it.
        /// </summary>
        private Guid _okresSpr;

        /// <summary>
        /// Sets the defaults: DBF format, the current year and today's date. The period is the
        /// first item of the okresyMF dictionary, or Guid.Empty when that view is empty.
        /// </summary>
        public EksportDanych(EksportDanychDo eksportDo)
            : base(ACL.Administracja_EksportDanych.Domain)
        {
            _eksportDo = eksportDo;
            _raport = new DataTable("Raport");
            _raport.Columns.Add("id", typeof(int));
            _raport.Columns.Add("Opis", typeof(string));
            _raport.PrimaryKey = new DataColumn[] { _raport.Columns["id"] };
            Katalog = string.Empty;
            Format = EksportDanychFormat.DBF;
            Rok = DateTime.Today.Year;
            Data = DateTime.Today;
            OkresyDataView = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.okresyMF);
            if (OkresyDataView.Count > 0)
                _okresSpr = (Guid)OkresyDataView[0][NameFactory.ad_Slownik.ID];
            // The Simik and Sindbad targets preselect all four WPF documents. The GUS target
            // preselects the three reports that have dedicated EksportDoGus methods.
            if (eksportDo == EksportDanychDo.Simik || eksportDo == EksportDanychDo.Sindbad)
                WPFProjekt = WPFUchwala = PrzedsWPFProjekt = PrzedsWPFUchwala = true;
            if (eksportDo == EksportDanychDo.GUS)
                Rb27s = Rb28s = Rb28sd = true;
        }

        public EksportDanychDo EksportDo
        {
            get { return _eksportDo; }
        }

        public string Katalog { get; set; }

        public EksportDanychFormat Format { get; set; }

        public bool FormatDBF
        {
            get { return Format == EksportDanychFormat.DBF; }
        }

        public bool FormatCSV
        {
            get { return Format == EksportDanychFormat.CSV; }
        }

        public int Rok { get; set; }

        /// <summary>Stan na dzień.</summary>
        public DateTime Data { get; set; }

        /// <summary>false: wg daty statusu, true: wg daty wysłania przez JST.</summary>
        public bool Tryb { get; set; }

        public bool RowniezNieZatwPrzezRIO { get; set; }

        public bool CzySprawozdaniaJOP { get; set; }

        public DataView OkresyDataView { get; private set; }

        /// <summary>Okres sprawozdawczy (pozycja słownika okresyMF).</summary>
        public object OkresSpr
        {
            get { return _okresSpr; }
            set { _okresSpr = value is Guid ? (Guid)value : Guid.Empty; }
        }

        /// <summary>Kod okresu sprawozdawczego.</summary>
        public object Kwartal
        {
            // Looks up the dictionary item of the current period on every read; nothing is cached
            // here.
            get { return SlownikHelper.GetInstance().PodajPozycjeSlownika(_okresSpr).Kod; }
        }

        public bool Rb27s { get; set; }
        public bool Rb28s { get; set; }
        public bool Rb28sd { get; set; }
        public bool Rb28nws { get; set; }
        public bool Rb30 { get; set; }
        public bool Rb30s { get; set; }
        public bool Rb31 { get; set; }
        public bool Rb32 { get; set; }
        public bool Rb33 { get; set; }
        public bool Rb34 { get; set; }
        public bool Rb34s { get; set; }
        public bool RbN { get; set; }
        public bool RbN4 { get; set; }
        public bool RbNpg { get; set; }
        public bool RbNDS { get; set; }
        public bool RbNDSfd { get; set; }
        public bool RbNDSdu { get; set; }
        public bool RbNDSpr { get; set; }
        public bool RbNDSkz { get; set; }
        public bool RbPDP { get; set; }
        public bool RbZ { get; set; }
        public bool RbZpg { get; set; }
        public bool RbZkp { get; set; }
        public bool RbZkz { get; set; }
        public bool RbZpw { get; set; }
        public bool RbZzu { get; set; }
        public bool RbZdu { get; set; }
        public bool RbZzk { get; set; }
        public bool RbZtk { get; set; }
        public bool RbUN { get; set; }
        public bool RbUZ { get; set; }
        public bool RbUZsw { get; set; }
        public bool RbUZc1 { get; set; }
        public bool RbUZc2 { get; set; }
        public bool RbUZc3 { get; set; }
        public bool RbUZc4 { get; set; }
        public bool BskonAktywa { get; set; }
        public bool BskonPasywa { get; set; }
        public bool WPFProjekt { get; set; }
        public bool WPFUchwala { get; set; }
        public bool PrzedsWPFProjekt { get; set; }
        public bool PrzedsWPFUchwala { get; set; }

        /// <summary>Przebieg ostatniego eksportu: numer i opis kroku.</summary>
        public DataTable Raport
        {
            get { return _raport; }
        }

        public void DodajInformacjeDoRaportu(string informacja)
        {
            // The id comes from the row count, so ids stay unique only while rows are removed all
            // at once. After Rows.Clear the next id is 1 again.
            _raport.Rows.Add(_raport.Rows.Count + 1, informacja);
        }

        public override bool WeryfikujDane()
        {
            // Both checks always run, so every error is shown together. On failure the error-list
            // event and an error dialog are raised before returning false.
            ErrorList.Clear();
            if (string.IsNullOrEmpty(Katalog) || !Directory.Exists(Katalog))
                ErrorList.Add(new Error("Wskaż istniejący katalog docelowy.", "Katalog"));
            if (_okresSpr == Guid.Empty)
                ErrorList.Add(new Error("Wybierz okres sprawozdawczy.", "OkresSpr"));
            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                onDomainDialog("Nie można wykonać eksportu, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each name must match a bool property of this class exactly, because Eksportuj reads it
        /// with a case-sensitive GetProperty. The same name is then matched, ignoring case, to a
        /// DBDbfImport method and a DBFStruct_ type. Files are written and logged in this order.
        /// Rb27s, Rb28s and Rb28sd are left out because they have their own GUS exports.
        /// </summary>
        private static readonly string[] Sprawozdania = { "Rb28nws", "Rb30", "Rb30s", "Rb31", "Rb32", "Rb33", "Rb34", "Rb34s", "RbN", "RbN4", "RbNpg", "RbNDS", "RbNDSfd", "RbNDSdu", "RbNDSpr", "RbNDSkz", "RbPDP", "RbZ", "RbZpg", "RbZkp", "RbZkz", "RbZpw", "RbZzu", "RbZdu", "RbZzk", "RbZtk", "RbUN", "RbUZ", "RbUZsw", "RbUZc1", "RbUZc2", "RbUZc3", "RbUZc4", "BskonAktywa", "BskonPasywa" };

        /// <summary>
        /// Eksportuje wybrane sprawozdania i dokumenty WPF; false, gdy dane nie przeszły weryfikacji.
        /// </summary>
        public bool Eksportuj()
        {
            // Validation runs before the clear, so a rejected run keeps the previous report.
            if (!WeryfikujDane())
                return false;
            _raport.Rows.Clear();
            DodajInformacjeDoRaportu("Rozpoczęcie eksportu do katalogu " + Katalog);
            if (Rb27s) EksportDoGusRb27S();
            if (Rb28s) EksportDoGusRb28S();
            if (Rb28sd) EksportDoGusRb28Sd();
            foreach (string sprawozdanie in Sprawozdania)
            {
                // The property value is unboxed to bool to decide whether this report was
                // selected.
                if ((bool)GetType().GetProperty(sprawozdanie).GetValue(this, null))
                    EksportujSprawozdanie(sprawozdanie);
            }
            // RowniezNieZatwPrzezRIO goes to the reader's constructor, so it applies to all four
            // WPF reads made through this one instance.
            DBDbfImport db = new DBDbfImport(RowniezNieZatwPrzezRIO);
            if (WPFProjekt) EksportujWPF("WPFProjekt", db.WPFProjekt(Rok, Data, Tryb), false);
            if (WPFUchwala) EksportujWPF("WPFUchwala", db.WPFUchwala(Rok, Data, Tryb), false);
            // The enterprise variants read the same WPFProjekt and WPFUchwala data as the plain
            // ones. Only the list builder and the record type differ.
            if (PrzedsWPFProjekt) EksportujWPF("PrzedsWPFProjekt", db.WPFProjekt(Rok, Data, Tryb), true);
            if (PrzedsWPFUchwala) EksportujWPF("PrzedsWPFUchwala", db.WPFUchwala(Rok, Data, Tryb), true);
            DodajInformacjeDoRaportu("Eksport zakończony.");
            // The event log entry is written only for a run that passed validation.
            EventLog.Instance.LogEvent("Eksport danych do katalogu " + Katalog, EventDomain.Administracja, EventType.Normal);
            return true;
        }

        /// <summary>
        /// The przedsiewziecia flag selects both the list builder and the record type, and the two
        /// must stay paired. Zapisz writes every list item using the layout of that record type.
        /// </summary>
        private void EksportujWPF(string nazwa, DataTable dokumenty, bool przedsiewziecia)
        {
            try
            {
                ArrayList lista = new ArrayList();
                if (przedsiewziecia)
                    PodajListeDoEksportuPrzedsWPF(dokumenty, lista);
                else
                    PodajListeDoEksportuWPF(dokumenty, lista);
                // DBFStruct_PrzedsWPF2013_1 is the layout for enterprise lists and
                // DBFStruct_WPF2020 for plain WPF lists.
                Zapisz(podajNazwe(nazwa), przedsiewziecia ? typeof(DBFStruct_PrzedsWPF2013_1) : typeof(DBFStruct_WPF2020), lista);
            }
            catch (Exception ex)
            {
                DodajInformacjeDoRaportu("Wystąpił problem! Błąd: " + ex.Message);
            }
        }

        /// <summary>
        /// Czyta sprawozdanie metodą DBDbfImport o jego nazwie i przepisuje kolumny wyniku do pól
        /// rekordu DBFStruct_ o tych samych nazwach.
        /// </summary>
        private void EksportujSprawozdanie(string sprawozdanie)
        {
            const BindingFlags szukaj = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            MethodInfo odczyt = typeof(DBDbfImport).GetMethod(sprawozdanie, szukaj);
            // Looks up the type by full name, ignoring case: first "DBFStruct_" + name, then with
            // "Bskon" replaced by "Bskon_". For example, BskonAktywa tries DBFStruct_BskonAktywa
            // and then DBFStruct_Bskon_Aktywa. Passing false makes GetType return null instead of
            // throwing.
            Type rekord = typeof(EksportDanych).Assembly.GetType("Model.Administracja.DBFStruct_" + sprawozdanie, false, true)
                ?? typeof(EksportDanych).Assembly.GetType("Model.Administracja.DBFStruct_" + sprawozdanie.Replace("Bskon", "Bskon_"), false, true);
            // A report with no reader method or no record layout is logged and skipped, and the
            // export goes on.
            if (odczyt == null || rekord == null)
            {
                DodajInformacjeDoRaportu("Sprawozdanie " + sprawozdanie + " nie ma układu eksportu.");
                return;
            }
            try
            {
                DodajInformacjeDoRaportu("Pobieram dane " + sprawozdanie + " z bazy danych.");
                // The argument list depends on the parameter count. Readers with five parameters
                // also get CzySprawozdaniaJOP; all others get year, period, date and mode in that
                // order, so a new reader must keep that order.
                object[] argumenty = odczyt.GetParameters().Length == 5
                    ? new object[] { Rok, _okresSpr, Data, Tryb, CzySprawozdaniaJOP }
                    : new object[] { Rok, _okresSpr, Data, Tryb };
                ArrayList lista = new ArrayList();
                // Each report gets its own reader, and the using block closes the data reader even
                // if a row fails to convert.
                using (SqlDataReader r = (SqlDataReader)odczyt.Invoke(new DBDbfImport(RowniezNieZatwPrzezRIO), argumenty))
                {
                    while (r.Read())
                    {
                        // Passing true allows a non-public parameterless constructor of the record
                        // type.
                        object wiersz = Activator.CreateInstance(rekord, true);
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            // Result columns are matched to properties ignoring case. A column
                            // with no writable property, or a NULL value, is skipped, and the
                            // property keeps its default.
                            PropertyInfo pole = rekord.GetProperty(r.GetName(i), szukaj);
                            if (pole == null || !pole.CanWrite || r.IsDBNull(i))
                                continue;
                            // Nullable types are unwrapped because Convert.ChangeType cannot
                            // convert to Nullable<T>. For example, a decimal 12 going into an int?
                            // property is converted to Int32 12 and then assigned.
                            Type typ = Nullable.GetUnderlyingType(pole.PropertyType) ?? pole.PropertyType;
                            pole.SetValue(wiersz, Convert.ChangeType(r.GetValue(i), typ), null);
                        }
                        lista.Add(wiersz);
                    }
                }
                Zapisz(podajNazwe(sprawozdanie), rekord, lista);
            }
            catch (Exception ex)
            {
                // Invoke wraps exceptions thrown by the reader method in
                // TargetInvocationException, so the inner message is the one logged.
                Exception przyczyna = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                DodajInformacjeDoRaportu("Wystąpił problem! Błąd: " + przyczyna.Message);
            }
        }

        /// <summary>
        /// rekord gives the column layout and lista holds instances of that type.
        /// </summary>
        private void Zapisz(string nazwa, Type rekord, ArrayList lista)
        {
            if (FormatDBF)
            {
                DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + nazwa + ".dbf");
                EksportDoDbf eksport = new EksportDoDbf();
                eksport.Path = Katalog;
                eksport.TableName = nazwa;
                eksport.SourceTable = lista;
                eksport.ChangeProgress += eksport_ChangeProgress;
                eksport.Eksport(rekord);
            }
            if (FormatCSV)
            {
                DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + nazwa + ".csv");
                using (var writer = new StreamWriter(Path.Combine(Katalog, nazwa + ".csv")))
                using (var csv = new CsvHelper.CsvWriter(writer, GetCsvConfiguration()))
                {
                    // The header comes from the record type's members, and NextRecord ends the
                    // header line. An empty list still yields a CSV file with just the header.
                    csv.WriteHeader(rekord);
                    csv.NextRecord();
                    foreach (object wiersz in lista)
                    {
                        csv.WriteRecord(wiersz);
                        csv.NextRecord();
                    }
                }
            }
            // The count is logged for either format, even when it is 0.
            DodajInformacjeDoRaportu("Wyeksportowano " + lista.Count + " wierszy (" + nazwa + ").");
        }
    }
}
