/*
 * Turns report data into export files for the GUS statistics office. The three ADO methods open a
 * SqlDataReader through DBDbfImport and map each row into a DBFStruct. DBNull becomes an empty
 * string, zero or DateTime.MinValue. The rows are collected in an ArrayList and written to a DBF
 * file, a semicolon-delimited CSV file, or both, in Katalog, as FormatDBF and FormatCSV decide.
 * Each file name comes from podajNazwe. The wrapper methods catch any exception and report its
 * message, and per-row progress goes through onSubProgressChanged with one final
 * AbstractDomainClass.onProgressChanged.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using Model;
using Model.Common;
using Model.UchwalyWPF;

using System.Windows.Forms;


using Model.Journals;

using CsvHelper;
using CsvHelper.Configuration;

namespace Model.Administracja
{
    public partial class EksportDanych : Element
    {
        /// <summary>
        /// Appends to lista one struct per amount column for every project document listed in the
        /// table. The struct type depends on the document's Tag. A document whose Tag matches
        /// neither branch contributes nothing.
        /// </summary>
        private void PodajListeDoEksportuPrzedsWPF(DataTable aktualneNaDzienProjektyWPF, System.Collections.ArrayList lista)
        {
            for (int i = 0; i < aktualneNaDzienProjektyWPF.Rows.Count; i++)
            {
                // pl_ID must hold a non-null Guid, because the unboxing cast throws on DBNull or
                // on any other type.
                Uchwaly.Dokument dok = new Uchwaly.Dokument((Guid)aktualneNaDzienProjektyWPF.Rows[i]["pl_ID"]);

                WPFPrzedsiewziecia wpfPrzedsiewziecia = new WPFPrzedsiewziecia(dok);

                // htJakaWPF and htJakaWPF2 are parallel maps keyed 0..n-1. The first gives the
                // DetailDataTable column to read and the second gives the label written to ROK for
                // the same key.
                Hashtable htJakaWPF = new Hashtable();
                Hashtable htJakaWPF2 = new Hashtable();

                // Reports the document name to sub-progress before any of its rows are built.
                onSubProgressChanged(dok.PobierzNazwe());

                htJakaWPF.Add(0, "wppp_Naklady");
                htJakaWPF.Add(1, "wppp_Limit");
                htJakaWPF2.Add(0, "Naklady ");
                htJakaWPF2.Add(1, "Limit ");
                // Adds one key per year from RokBudzetowy to OstRokLimituWydatkowWPF inclusive.
                // With RokBudzetowy 2024 and OstRokLimituWydatkowWPF 2026 the keys are 0..4,
                // mapping to wppp_Naklady, wppp_Limit, Limit2024, Limit2025 and Limit2026, with
                // labels "Naklady ", "Limit ", "Limit 2024" and so on. If the last year is before
                // the budget year, only the two fixed keys remain.
                for (int k = dok.RokBudzetowy; k <= dok.OstRokLimituWydatkowWPF; k++)
                {
                    // Using Count as the key keeps the keys contiguous after the two fixed
                    // entries, which the 0..Count-1 loops below depend on.
                    htJakaWPF.Add(htJakaWPF.Count, "Limit" + k.ToString());
                    htJakaWPF2.Add(htJakaWPF2.Count, "Limit " + k.ToString());

                }
                // The same DBFStruct_PrzedsWPF2013_2 layout serves every Tag in this list. It
                // reads the first twelve rows of DetailDataTable.
                if (wpfPrzedsiewziecia.Tag == "uch_WPFPrzeds2013_2" || wpfPrzedsiewziecia.Tag == "uch_WPFPrzeds2013_3" || wpfPrzedsiewziecia.Tag == "WPF2014_1" || wpfPrzedsiewziecia.Tag == "WPF2020_1" || wpfPrzedsiewziecia.Tag == "WPF2020_2" || wpfPrzedsiewziecia.Tag == "WPF2020_3" || wpfPrzedsiewziecia.Tag == "WPF2022_1"
                     || wpfPrzedsiewziecia.Tag == "WPF2022_2")
                {
                    // Produces 2 + (number of years) structs per document. Each struct holds one
                    // column read down rows 0..11.
                    for (int k1 = 0; k1 < htJakaWPF.Count; k1++)
                    {
                        DBFStruct_PrzedsWPF2013_2 tAccess = new DBFStruct_PrzedsWPF2013_2();
                        // The unit identifiers and name are copied identically into every struct
                        // of the document, so each exported row is self-contained.
                        tAccess.REGON = dok.Jednostka.Regon;
                        tAccess.WK = dok.Jednostka.WK;
                        tAccess.PK = dok.Jednostka.PK;
                        tAccess.GK = dok.Jednostka.GK;
                        tAccess.GT = dok.Jednostka.GT;
                        tAccess.PT = dok.Jednostka.PT;
                        tAccess.KODMSWIA = dok.Jednostka.KodMSWiA;
                        tAccess.ROK = htJakaWPF2[k1].ToString();
                        // Rows are read by position, so DetailDataTable must list its rows in
                        // exactly the order of the W1 … W1_3_2 fields. Fewer rows than twelve, or
                        // a DBNull cell, makes the decimal read throw.
                        tAccess.W1 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[0][htJakaWPF[k1].ToString()];
                        tAccess.W1a = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[1][htJakaWPF[k1].ToString()];
                        tAccess.W1b = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[2][htJakaWPF[k1].ToString()];
                        tAccess.W1_1 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[3][htJakaWPF[k1].ToString()];
                        tAccess.W1_1_1 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[4][htJakaWPF[k1].ToString()];
                        tAccess.W1_1_2 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[5][htJakaWPF[k1].ToString()];
                        tAccess.W1_2 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[6][htJakaWPF[k1].ToString()];
                        tAccess.W1_2_1 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[7][htJakaWPF[k1].ToString()];
                        tAccess.W1_2_2 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[8][htJakaWPF[k1].ToString()];
                        tAccess.W1_3 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[9][htJakaWPF[k1].ToString()];
                        tAccess.W1_3_1 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[10][htJakaWPF[k1].ToString()];
                        tAccess.W1_3_2 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[11][htJakaWPF[k1].ToString()];
                        // NAZWAJST is set last, but field assignment order has no effect on the
                        // output layout.
                        tAccess.NAZWAJST = dok.Jednostka.Nazwa;
                        lista.Add(tAccess);

                    }

                }
                // This is a separate if rather than an else. A Tag matching the list above cannot
                // also match here, so at most one branch runs per document.
                if (wpfPrzedsiewziecia.Tag == "uch_WPFPrzeds2013_1")
                {
                    // Same per-key loop as above, but this layout reads twenty rows, indexes
                    // 0..19, into the Wo … W3b fields.
                    for (int k1 = 0; k1 < htJakaWPF.Count; k1++)
                    {
                        DBFStruct_PrzedsWPF2013_1 tAccess = new DBFStruct_PrzedsWPF2013_1();
                        tAccess.REGON = dok.Jednostka.Regon;
                        tAccess.WK = dok.Jednostka.WK;
                        tAccess.PK = dok.Jednostka.PK;
                        tAccess.GK = dok.Jednostka.GK;
                        tAccess.GT = dok.Jednostka.GT;
                        tAccess.PT = dok.Jednostka.PT;
                        tAccess.KODMSWIA = dok.Jednostka.KodMSWiA;
                        tAccess.ROK = htJakaWPF2[k1].ToString();
                        // As above, row position fixes meaning: row 0 feeds Wo, row 1 Wob, and so
                        // on down to row 19 feeding W3b.
                        tAccess.Wo = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[0][htJakaWPF[k1].ToString()];
                        tAccess.Wob = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[1][htJakaWPF[k1].ToString()];
                        tAccess.Wom = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[2][htJakaWPF[k1].ToString()];
                        tAccess.Wo1 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[3][htJakaWPF[k1].ToString()];
                        tAccess.Wo1b = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[4][htJakaWPF[k1].ToString()];
                        tAccess.Wo1m = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[5][htJakaWPF[k1].ToString()];
                        tAccess.W1a = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[6][htJakaWPF[k1].ToString()];
                        tAccess.W1ab = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[7][htJakaWPF[k1].ToString()];
                        tAccess.W1am = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[8][htJakaWPF[k1].ToString()];
                        tAccess.W1b = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[9][htJakaWPF[k1].ToString()];
                        tAccess.W1bb = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[10][htJakaWPF[k1].ToString()];
                        tAccess.W1bm = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[11][htJakaWPF[k1].ToString()];
                        tAccess.W1c = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[12][htJakaWPF[k1].ToString()];
                        tAccess.W1cb = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[13][htJakaWPF[k1].ToString()];
                        tAccess.W1cm = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[14][htJakaWPF[k1].ToString()];
                        tAccess.W2 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[15][htJakaWPF[k1].ToString()];
                        tAccess.W2b = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[16][htJakaWPF[k1].ToString()];
                        tAccess.W2m = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[17][htJakaWPF[k1].ToString()];
                        tAccess.W3 = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[18][htJakaWPF[k1].ToString()];
                        tAccess.W3b = (decimal)wpfPrzedsiewziecia.DetailDataTable.Rows[19][htJakaWPF[k1].ToString()];
                        // The unit name is attached after the amounts, matching the other layout.
                        tAccess.NAZWAJST = dok.Jednostka.Nazwa;
                        lista.Add(tAccess);

                    }

                }
                // Forces a full garbage collection after every document, whether or not any row
                // was added for it.
                GC.Collect();

            }
        }

        /// <summary>
        /// Event handler that turns any progress event from an export object into a parameterless
        /// sub-progress tick.
        /// </summary>
        private void eksport_ChangeProgress(object sender, EventArgs e)
        {
            onSubProgressChanged();
        }

        /// <summary>
        /// Shared CSV settings for the three ADO exports. The current culture decides the decimal
        /// separator used when numbers are formatted.
        /// </summary>
        private CsvConfiguration GetCsvConfiguration()
        {
            // Fields are separated by semicolons and never quoted, so any value is written exactly
            // as the struct holds it.
            var csvConfig = new CsvConfiguration(System.Globalization.CultureInfo.CurrentCulture)
            {
                Delimiter = ";",
                ShouldQuote = (field, context) => false,
                TrimOptions = CsvHelper.Configuration.TrimOptions.Trim
            };
            // Dates are written as year-month-day and decimals always with two fraction digits.
            // For example, 1234.5 becomes "1234,50" under a culture that uses a comma separator.
            csvConfig.TypeConverterOptionsCache.GetOptions<DateTime>().Formats = new string[] { "yyyy-MM-dd" };
            csvConfig.TypeConverterOptionsCache.GetOptions<decimal>().Formats = new string[] { "0.00" };
            return csvConfig;
        }

        /// <summary>
        /// Builds the base file name as co_Rok_{type}{Kwartal}_{Data as
        /// yyyyMMdd}_{w|s}_{w|p}_{today as yyyyMMdd}. Because today's date is part of it, runs on
        /// the same day with the same settings produce the same name. For example, co "Rb28S_ADO"
        /// with a quarterly period, Kwartal 3, Tryb false and RowniezNieZatwPrzezRIO true gives
        /// Rb28S_ADO_{Rok}_k3_{date}_s_w_{today}.
        /// </summary>
        private string podajNazwe(string co)
        {
            string rok=Rok.ToString();
            string kw = Kwartal.ToString();
            SlownikHelper sh = SlownikHelper.GetInstance();
            // The dictionary entry for _okresSpr supplies the attributes that choose the period
            // letter.
            PozycjaSlownika pozycja = sh.PodajPozycjeSlownika(this._okresSpr);
            // Kwartal is tested first, so an entry carrying both attributes is labelled "k". One
            // with neither attribute gets "m".
            string typ=sh.SprawdzAtrybutPozycjiSlownika(pozycja, "Kwartal") ? "k"   : (sh.SprawdzAtrybutPozycjiSlownika(pozycja, "Podatkowy") ? "p" : "m");
            string data = Data.ToString("yyyyMMdd");
            string dataDzisiaj = DateTime.Now.ToString("yyyyMMdd");
            // Tryb true gives "w" and false gives "s".
            string tryb = Tryb ? "w" : "s";
            string rZat = RowniezNieZatwPrzezRIO ? "w" : "p"; // Rownież niezatwierdzonych przez RIO
            return co + "_" + rok + "_" + typ + kw + "_" + data + "_" + tryb + "_" + rZat + "_" + dataDzisiaj;
        }

        /// <summary>
        /// Eksport danych do formatu DBF zgodnie ze struktura GUS (Rb27s)
        /// </summary>
        private void EksportDoGusRb27S()
        {
            // Delegates to EksportDoGusRb27S_EF. Any exception is swallowed after its message is
            // added to the report, so the caller carries on.
            try
            {
                EksportDoGusRb27S_EF();
                
            }
            catch (Exception ex)
            {
                // Only the outer message is reported. This wrapper writes nothing to EventLog.
                DodajInformacjeDoRaportu("Wystąpił problem! Błąd: " + ex.Message);
            }
        }
        private void EksportDoGusRb28S()
        {
            // Same wrapper pattern for Rb28S, but the failure is also written to the application
            // event log.
            try
            {
                EksportDoGusRb28S_EF();
            }
            catch (Exception ex)
            {
                DodajInformacjeDoRaportu("Wystąpił problem! Błąd: " + ex.Message);
                // Logs the outer message and, when present, the first inner exception's message.
                // Deeper inner exceptions are not logged.
                EventLog.Instance.LogEvent("Błąd podczas eksportu sprawozdania Rb28S do DBF: " + ex.Message, EventDomain.Administracja, EventType.Error);
                if(ex.InnerException != null)
                {
                    EventLog.Instance.LogEvent("Błąd podczas eksportu sprawozdania Rb28S do DBF: " + ex.InnerException.Message, EventDomain.Administracja, EventType.Error);
                }
            }
        }

        private void EksportDoGusRb28Sd()
        {
            // Delegates to the ADO variant for Rb28Sd and only reports the error message on
            // failure.
            try
            {
                EksportDoGusRb28Sd_ADO();

            }
            catch (Exception ex)
            {
                DodajInformacjeDoRaportu("Wystąpił problem! Błąd: " + ex.Message);
            }
        }

        /// <summary>
        /// Reads Rb-27S rows into DBFStruct_Rb27s objects and writes them to the selected formats.
        /// The filter arguments Rok, _okresSpr, Data and Tryb go straight to the query, and the RIO
        /// flag goes to the DBDbfImport constructor.
        /// </summary>
        private void EksportDoGusRb27S_ADO()
        {
            this.DodajInformacjeDoRaportu("Pobieram dane Rb-27S z bazy danych.");
            DBWrapper.Administracja.DBDbfImport db = new DBWrapper.Administracja.DBDbfImport(this.RowniezNieZatwPrzezRIO);
            System.Collections.ArrayList lista = new System.Collections.ArrayList();
            DBFStruct_Rb27s glob;
            // The reader is obtained before the try block. If the query itself throws, there is
            // nothing to close and the exception leaves the method.
            SqlDataReader r = db.Rb27s(Rok, this._okresSpr, Data, Tryb);
            try
            {
                // All rows are materialised into lista before any file is written, so both outputs
                // get the same snapshot.
                while (r.Read())
                {
                    glob = new DBFStruct_Rb27s();
                    // Text columns must be strings in the result set because of the direct cast. A
                    // column the reader does not return throws on lookup.
                    glob.REGON = (r["REGON"] == DBNull.Value) ? "" : (string)r["REGON"];
                    glob.WK = (r["WK"] == DBNull.Value) ? "" : (string)r["WK"];
                    glob.PK = (r["PK"] == DBNull.Value) ? "" : (string)r["PK"];
                    glob.GK = (r["GK"] == DBNull.Value) ? "" : (string)r["GK"];
                    glob.GT = (r["GT"] == DBNull.Value) ? "" : (string)r["GT"];
                    glob.PT = (r["PT"] == DBNull.Value) ? "" : (string)r["PT"];
                    glob.KODMSWIA = (r["KODMSWIA"] == DBNull.Value) ? "" : (string)r["KODMSWIA"];
                    glob.ROK = (r["ROK"] == DBNull.Value) ? "" : (string)r["ROK"];
                    // KWARTAL goes through ToString rather than a cast, so a numeric or text
                    // column works equally well.
                    glob.KWARTAL = (r["KWARTAL"] == DBNull.Value) ? "" : r["KWARTAL"].ToString();
                    // DateTime.MinValue stands in for a missing date, and WERSJA and the R amounts
                    // use 0.
                    glob.DAT_SKW = (r["DAT_SKW"] == DBNull.Value) ? DateTime.MinValue : (DateTime)r["DAT_SKW"];
                    glob.WERSJA = (r["WERSJA"] == DBNull.Value) ? 0 : (int)r["WERSJA"];
                    glob.DZIAL = (r["DZIAL"] == DBNull.Value) ? "" : (string)r["DZIAL"];
                    glob.ROZDZIAL = (r["ROZDZIAL"] == DBNull.Value) ? "" : (string)r["ROZDZIAL"];
                    glob.PAR = (r["PAR"] == DBNull.Value) ? "" : (string)r["PAR"];
                    glob.PAR4 = (r["PAR4"] == DBNull.Value) ? "" : (string)r["PAR4"];
                    glob.R1 = (r["R1"] == DBNull.Value) ? 0 : (decimal)r["R1"];
                    glob.R2 = (r["R2"] == DBNull.Value) ? 0 : (decimal)r["R2"];
                    glob.R3 = (r["R3"] == DBNull.Value) ? 0 : (decimal)r["R3"];
                    glob.R4 = (r["R4"] == DBNull.Value) ? 0 : (decimal)r["R4"];
                    glob.R9 = (r["R9"] == DBNull.Value) ? 0 : (decimal)r["R9"];
                    glob.R10 = (r["R10"] == DBNull.Value) ? 0 : (decimal)r["R10"];
                    glob.R5 = (r["R5"] == DBNull.Value) ? 0 : (decimal)r["R5"];
                    glob.R6 = (r["R6"] == DBNull.Value) ? 0 : (decimal)r["R6"];
                    glob.R7 = (r["R7"] == DBNull.Value) ? 0 : (decimal)r["R7"];
                    glob.R8 = (r["R8"] == DBNull.Value) ? 0 : (decimal)r["R8"];
                    glob.R11 = (r["R11"] == DBNull.Value) ? 0 : (decimal)r["R11"];
                    glob.R11Z = (r["R11Z"] == DBNull.Value) ? 0 : (decimal)r["R11Z"];
                    glob.R11R = (r["R11R"] == DBNull.Value) ? 0 : (decimal)r["R11R"];
                    glob.NAZWAJST = (r["NAZWAJST"] == DBNull.Value) ? "" : (string)r["NAZWAJST"];


                    lista.Add(glob);
                }
            }
            finally
            {
                // The reader is closed even if a cast throws part way through the rows.
                r.Close();
            }

            // The name is computed once, so the DBF and CSV files share the same base name and
            // differ only by extension.
            string nazwa = podajNazwe("Rb27S_ADO");

            // The two format flags are independent. Both true writes two files, and both false
            // leaves only the database read and the final progress call.
            if (FormatDBF)
            {
                this.DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + nazwa + ".dbf");

                // The exporter is given the struct type, presumably to define the DBF columns.
                Flex.Export.Dbf.DBFExporterWrapper f = new Flex.Export.Dbf.DBFExporterWrapper(typeof(DBFStruct_Rb27s));
                foreach (object tmp in lista)
                {
                    // Each row added gives one sub-progress tick. Writing both formats therefore
                    // gives two ticks per row.
                    f.Rows.Add(tmp);
                    onSubProgressChanged();
                }
                // The path is built by concatenating Katalog, a backslash and the name.
                f.ExportToFile(Katalog + @"\" + nazwa + ".dbf");
            }

            // Eksport do CSV
            if (FormatCSV)
            {
                this.DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + nazwa + ".csv");
                // StreamWriter on a path creates the file or overwrites an existing one with the
                // same name.
                using (var writer = new System.IO.StreamWriter(Katalog + @"\" + nazwa + ".csv"))
                {
                    using (var csv = new CsvHelper.CsvWriter(writer, GetCsvConfiguration()))
                    {
                        // Write the header row dynamically based on DBFStruct_Rb27s
                        csv.WriteHeader(typeof(DBFStruct_Rb27s));
                        // Ends the header line. Without it the first data record would be appended
                        // to the header row.
                        csv.NextRecord();

                        // Write the data rows
                        foreach (var tmp in lista)
                        {
                            // Each record is followed by NextRecord so that every struct ends up
                            // on its own line.
                            csv.WriteRecord(tmp);
                            csv.NextRecord();
                            onSubProgressChanged();
                        }
                    }
                }
            }
            // One overall progress step after both formats have been handled.
            AbstractDomainClass.onProgressChanged();

        }

        /// <summary>
        /// Same read-then-write flow as the Rb-27S method, using DBFStruct_Rb28s, which adds GRUPA
        /// and a different set of R amount columns.
        /// </summary>
        private void EksportDoGusRb28S_ADO()
        {
            this.DodajInformacjeDoRaportu("Pobieram dane Rb-28S z bazy danych.");
            DBWrapper.Administracja.DBDbfImport db = new DBWrapper.Administracja.DBDbfImport(this.RowniezNieZatwPrzezRIO);
            System.Collections.ArrayList lista = new System.Collections.ArrayList();
            DBFStruct_Rb28s glob;
            // The reader is opened outside the try, so only a successfully opened reader is closed
            // in finally.
            SqlDataReader r = db.Rb28s(Rok, this._okresSpr, Data, Tryb);
            try
            {
                while (r.Read())
                {
                    glob = new DBFStruct_Rb28s();
                    glob.REGON = (r["REGON"] == DBNull.Value) ? "" : (string)r["REGON"];
                    glob.WK = (r["WK"] == DBNull.Value) ? "" : (string)r["WK"];
                    glob.PK = (r["PK"] == DBNull.Value) ? "" : (string)r["PK"];
                    glob.GK = (r["GK"] == DBNull.Value) ? "" : (string)r["GK"];
                    glob.GT = (r["GT"] == DBNull.Value) ? "" : (string)r["GT"];
                    glob.PT = (r["PT"] == DBNull.Value) ? "" : (string)r["PT"];
                    glob.KODMSWIA = (r["KODMSWIA"] == DBNull.Value) ? "" : (string)r["KODMSWIA"];
                    glob.ROK = (r["ROK"] == DBNull.Value) ? "" : (string)r["ROK"];
                    // As for Rb-27S, KWARTAL is taken through ToString so its column type does not
                    // matter.
                    glob.KWARTAL = (r["KWARTAL"] == DBNull.Value) ? "" : r["KWARTAL"].ToString();
                    glob.DAT_SKW = (r["DAT_SKW"] == DBNull.Value) ? DateTime.MinValue : (DateTime)r["DAT_SKW"];
                    glob.WERSJA = (r["WERSJA"] == DBNull.Value) ? 0 : (int)r["WERSJA"];

                    glob.DZIAL = (r["DZIAL"] == DBNull.Value) ? "" : (string)r["DZIAL"];
                    glob.ROZDZIAL = (r["ROZDZIAL"] == DBNull.Value) ? "" : (string)r["ROZDZIAL"];
                    // GRUPA is mapped with the same empty-string rule as the other text columns.
                    glob.GRUPA = (r["GRUPA"] == DBNull.Value) ? "" : (string)r["GRUPA"];
                    glob.PAR = (r["PAR"] == DBNull.Value) ? "" : (string)r["PAR"];
                    glob.PAR4 = (r["PAR4"] == DBNull.Value) ? "" : (string)r["PAR4"];
                    // Amount columns absent in a row (DBNull) are exported as 0. This makes a
                    // missing value indistinguishable from a real zero in the file.
                    glob.R1 = (r["R1"] == DBNull.Value) ? 0 : (decimal)r["R1"];
                    glob.R10 = (r["R10"] == DBNull.Value) ? 0 : (decimal)r["R10"];
                    glob.R4 = (r["R4"] == DBNull.Value) ? 0 : (decimal)r["R4"];
                    glob.R11 = (r["R11"] == DBNull.Value) ? 0 : (decimal)r["R11"];
                    glob.R12 = (r["R12"] == DBNull.Value) ? 0 : (decimal)r["R12"];
                    glob.R12U = (r["R12U"] == DBNull.Value) ? 0 : (decimal)r["R12U"];
                    glob.R12B = (r["R12B"] == DBNull.Value) ? 0 : (decimal)r["R12B"];
                    glob.R9 = (r["R9"] == DBNull.Value) ? 0 : (decimal)r["R9"];
                    glob.R13 = (r["R13"] == DBNull.Value) ? 0 : (decimal)r["R13"];
                    glob.NAZWAJST = (r["NAZWAJST"] == DBNull.Value) ? "" : (string)r["NAZWAJST"];

                    lista.Add(glob);
                }
            }
            finally
            {
                // Closing in finally releases the reader even when a mapping cast throws.
                r.Close();
            }

            // The Rb28S_ADO prefix keeps these files apart from the Rb-27S and Rb-28Sd outputs in
            // the same folder.
            string nazwa = podajNazwe("Rb28S_ADO");

            if (FormatDBF)
            {
                this.DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + nazwa + ".dbf");

                // The DBF column layout comes from DBFStruct_Rb28s, the same type used for the CSV
                // header below.
                Flex.Export.Dbf.DBFExporterWrapper f = new Flex.Export.Dbf.DBFExporterWrapper(typeof(DBFStruct_Rb28s));
                foreach (object tmp in lista)
                {
                    f.Rows.Add(tmp);
                    onSubProgressChanged();
                }
                f.ExportToFile(Katalog + @"\" + nazwa + ".dbf");
            }

            if (FormatCSV)
            {
                this.DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + nazwa + ".csv");
                // Overwrites any CSV file already at this path, such as one from an earlier run
                // the same day with the same settings.
                using (var writer = new System.IO.StreamWriter(Katalog + @"\" + nazwa + ".csv"))
                {
                    using (var csv = new CsvHelper.CsvWriter(writer, GetCsvConfiguration()))
                    {
                        // Write the header row dynamically based on DBFStruct_Rb28s
                        csv.WriteHeader(typeof(DBFStruct_Rb28s));
                        // Terminates the header row before the first record is written.
                        csv.NextRecord();

                        // Write the data rows
                        foreach (var tmp in lista)
                        {
                            csv.WriteRecord(tmp);
                            csv.NextRecord();
                            onSubProgressChanged();
                        }
                    }
                }
            }
            // Signals completion of this report to the overall progress.
            AbstractDomainClass.onProgressChanged();
        }
        /// <summary>
        /// Same flow for Rb-28Sd, mapping the d1p … d23w column pairs into the D1P … D23W fields of
        /// DBFStruct_Rb28sd.
        /// </summary>
        private void EksportDoGusRb28Sd_ADO()
        {

            this.DodajInformacjeDoRaportu("Pobieram dane Rb-28Sd z bazy danych.");
            DBWrapper.Administracja.DBDbfImport db = new DBWrapper.Administracja.DBDbfImport(this.RowniezNieZatwPrzezRIO);
            System.Collections.ArrayList lista = new System.Collections.ArrayList();
            DBFStruct_Rb28sd glob;
            // Uses the same four filter values as the other two reports, with the RIO flag already
            // given to the constructor.
            SqlDataReader r = db.Rb28sd(Rok, this._okresSpr, Data, Tryb);
            try
            {
                while (r.Read())
                {
                    glob = new DBFStruct_Rb28sd();
                    glob.REGON = (r["REGON"] == DBNull.Value) ? "" : (string)r["REGON"];
                    glob.WK = (r["WK"] == DBNull.Value) ? "" : (string)r["WK"];
                    glob.PK = (r["PK"] == DBNull.Value) ? "" : (string)r["PK"];
                    glob.GK = (r["GK"] == DBNull.Value) ? "" : (string)r["GK"];
                    glob.GT = (r["GT"] == DBNull.Value) ? "" : (string)r["GT"];
                    glob.PT = (r["PT"] == DBNull.Value) ? "" : (string)r["PT"];
                    glob.KODMSWIA = (r["KODMSWIA"] == DBNull.Value) ? "" : (string)r["KODMSWIA"];
                    glob.ROK = (r["ROK"] == DBNull.Value) ? "" : (string)r["ROK"];
                    glob.KWARTAL = (r["KWARTAL"] == DBNull.Value) ? "" : r["KWARTAL"].ToString();
                    glob.DAT_SKW = (r["DAT_SKW"] == DBNull.Value) ? DateTime.MinValue : (DateTime)r["DAT_SKW"];
                    glob.WERSJA = (r["WERSJA"] == DBNull.Value) ? 0 : (int)r["WERSJA"];

                    // These source columns are named in lower case, while the struct fields are
                    // upper case. The mapping ties each lower-case column to its field explicitly.
                    glob.D1P = (r["d1p"] == DBNull.Value) ? 0 : (decimal)r["d1p"];
                    glob.D1W = (r["d1w"] == DBNull.Value) ? 0 : (decimal)r["d1w"];
                    glob.D2P = (r["d2p"] == DBNull.Value) ? 0 : (decimal)r["d2p"];
                    glob.D2W = (r["d2w"] == DBNull.Value) ? 0 : (decimal)r["d2w"];
                    glob.D21P = (r["d21p"] == DBNull.Value) ? 0 : (decimal)r["d21p"];
                    glob.D21W = (r["d21w"] == DBNull.Value) ? 0 : (decimal)r["d21w"];
                    glob.D22P = (r["d22p"] == DBNull.Value) ? 0 : (decimal)r["d22p"];
                    glob.D22W = (r["d22w"] == DBNull.Value) ? 0 : (decimal)r["d22w"];
                    glob.D23P = (r["d23p"] == DBNull.Value) ? 0 : (decimal)r["d23p"];
                    glob.D23W = (r["d23w"] == DBNull.Value) ? 0 : (decimal)r["d23w"];

                    // The unit name is read last, but its position in the output comes from the
                    // struct type, not from this order.
                    glob.NAZWAJST = (r["NAZWAJST"] == DBNull.Value) ? "" : (string)r["NAZWAJST"];

                    lista.Add(glob);
                }
            }
            finally
            {
                // The reader is closed before any file work starts, so the connection is not held
                // during export.
                r.Close();
            }

            // The Rb28Sd_ADO prefix distinguishes this report's files from the Rb28S ones.
            string nazwa = podajNazwe("Rb28Sd_ADO");

            if (FormatDBF)
            {
                this.DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + nazwa + ".dbf");

                // The exporter's columns follow DBFStruct_Rb28sd.
                Flex.Export.Dbf.DBFExporterWrapper f = new Flex.Export.Dbf.DBFExporterWrapper(typeof(DBFStruct_Rb28sd));
                   
                foreach (object tmp in lista)
                {
                    f.Rows.Add(tmp);
                    onSubProgressChanged();
                }
                // The DBF file is written only after all rows have been added to the exporter.
                f.ExportToFile(Katalog + @"\" + nazwa + ".dbf");
            }

            if (FormatCSV)
            {
                this.DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + nazwa + ".csv");
                // Opened inside using blocks so the writer is flushed and closed even if writing a
                // record throws.
                using (var writer = new System.IO.StreamWriter(Katalog + @"\" + nazwa + ".csv"))
                {
                    using (var csv = new CsvHelper.CsvWriter(writer, GetCsvConfiguration()))
                    {
                        // Write the header row dynamically based on DBFStruct_Rb28sd
                        csv.WriteHeader(typeof(DBFStruct_Rb28sd));
                        // Ends the header line generated from DBFStruct_Rb28sd.
                        csv.NextRecord();

                        // Write the data rows
                        foreach (var tmp in lista)
                        {
                            csv.WriteRecord(tmp);
                            csv.NextRecord();
                            // One sub-progress tick per CSV row, in addition to any DBF ticks
                            // above.
                            onSubProgressChanged();
                        }
                    }
                }
            }
            // Final progress step for the Rb-28Sd export.
            AbstractDomainClass.onProgressChanged();
        }

		

    }

}
