/*
 * Exports the GUS Rb-27S and Rb-28S budget reports to DBF and/or CSV files. Each method asks the
 * database function ListaSprawozdanWgDatyIPotw which reports match the year, period, date, mode
 * and RIO-approval setting. It flattens their positions into one DBFStruct row each, sorted by
 * territorial codes and budget classification. It buffers the rows while the EF context is open,
 * then writes the files after the context is disposed. Progress follows onSubProgressStart, then
 * onSubProgressChanged per row read and written, then one onProgressChanged at the end.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using CsvHelper;
using Flex.Export.Dbf;
using Model.Common;
using Model.EF;

namespace Model.Administracja
{
    public partial class EksportDanych : Common.Element
    {
        #region Metody i funkcje

        private void EksportDoGusRb27S_EF()
        {
            // Holds the materialised rows so the file writers can run after the context is
            // disposed; the DBF and CSV branches both iterate this same list.
            var result = new ArrayList();
            string plik;

            using (var entities = new EF.Entities(EF.Entities.ConnectionString))
            {
                // Deferred query keeping positions whose report ID is among the function's spr_ID
                // results; the last argument is the negated RowniezNieZatwPrzezRIO flag. ROK keeps
                // the year's last two digits, e.g. 2023 gives "23", and a missing report date
                // becomes DateTime.MinValue. The anonymous-type OrderBy sorts by WK, then PK, and
                // so on through PAR4.
                var query =
                        entities.PozycjeRb27S.AsNoTracking().Where(p => entities.ListaSprawozdanWgDatyIPotw("Rb-27s", Rok, _okresSpr, Data, Tryb, !RowniezNieZatwPrzezRIO).Select(r => r.spr_ID).Contains(p.Sprawozdanie.ID)).
                            Select(
                                p =>
                                    new DBFStruct_Rb27s
                                    {
                                        REGON = p.Sprawozdanie.Jednostka.Regon,
                                        WK = p.Sprawozdanie.Jednostka.WK,
                                        PK = p.Sprawozdanie.Jednostka.PK,
                                        GK = p.Sprawozdanie.Jednostka.GK,
                                        GT = p.Sprawozdanie.Jednostka.GT,
                                        PT = p.Sprawozdanie.Jednostka.PT,
                                        KODMSWIA = p.Sprawozdanie.Jednostka.KodMSWiA,
                                        ROK = Rok.ToString().Substring(2, 2),
                                        KWARTAL = p.Sprawozdanie.OkresSprawozdawczy.Okres.Kod,
                                        DAT_SKW = p.Sprawozdanie.DataSprawozdania ?? DateTime.MinValue,
                                        WERSJA = p.Sprawozdanie.Wersja,
                                        DZIAL = p.DzialSymbol,
                                        ROZDZIAL = p.RozdzialSymbol,
                                        PAR = p.ParagrafSymbol,
                                        PAR4 = p.FinParSymbol,
                                        R1 = p.PL,
                                        R2 = p.NA,
                                        R3 = p.PO,
                                        R4 = p.DW,
                                        R5 = p.NZ,
                                        R6 = p.NP,
                                        R7 = p.SO,
                                        R8 = p.SU,
                                        R9 = p.DO,
                                        R10 = p.NO,
                                        R11 = p.SD,
                                        R11R = p.OT,
                                        R11Z = p.UZ,                                        
                                        NAZWAJST = p.Sprawozdanie.Jednostka.Nazwa
                                    }).OrderBy(p => new {p.WK, p.PK, p.GK, p.GT, p.PT, p.KODMSWIA, p.DZIAL, p.ROZDZIAL, p.PAR, p.PAR4});

                // Report message is added before the Count below, which is the first database
                // round trip.
                DodajInformacjeDoRaportu("Pobieram dane Rb-27S z bazy danych.");
                // The sub-progress total is twice the row count: one tick per row while reading
                // and one per row while writing. With both DBF and CSV chosen, the writes tick 2n
                // times, so the total is three times the row count.
                AbstractDomainClass.onSubProgressStart(query.Count() * (FormatDBF && FormatCSV ? 3 : 2));

                // Enumerating runs the sorted query a second time, separately from Count, and each
                // row read advances the sub-progress once.
                foreach (var result_dr in query)
                {
                    result.Add(result_dr);
                    AbstractDomainClass.onSubProgressChanged();
                }
            }

            // Base file name is fetched once, so the DBF and CSV outputs share it and differ only
            // by extension.
            plik = podajNazwe("Rb27S");

            // The DBF and CSV blocks are independent; if neither flag is set, no file is written,
            // but the read ticks still ran against a total of twice the row count.
            if (FormatDBF)
            {
                DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + plik + ".dbf");
                // Column layout of the DBF file is taken from the DBFStruct_Rb27s type passed
                // here.
                var exportToDBFStructure = new DBFExporterWrapper(typeof (DBFStruct_Rb27s));
                foreach (var result_dr in result)
                {
                    exportToDBFStructure.Rows.Add(result_dr);
                    AbstractDomainClass.onSubProgressChanged();
                }
                // File is written in one call after every row has been added, with the path joined
                // by a literal backslash.
                exportToDBFStructure.ExportToFile(Katalog + @"\" + plik + ".dbf");
            }

            if (FormatCSV)
            {
                DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + plik + ".csv");
                // StreamWriter creates or overwrites the CSV file; both using blocks flush and
                // close it even if writing throws.
                using (var file = new StreamWriter(Katalog + @"\" + plik + ".csv"))
                {
                    using (var csv = new CsvWriter(file, GetCsvConfiguration()))
                    {
                        // Header comes from the struct type rather than from a row, so an empty
                        // result still yields a header-only file; NextRecord ends each line.
                        csv.WriteHeader(typeof (DBFStruct_Rb27s));
                        csv.NextRecord();
                        foreach (var result_dr in result)
                        {
                            csv.WriteRecord(result_dr);
                            csv.NextRecord();
                            AbstractDomainClass.onSubProgressChanged();
                        }
                    }
                }
            }

            // Main progress advances one step per finished export, after every sub-progress tick.
            AbstractDomainClass.onProgressChanged();
        }


        /// <summary>
        /// Follows the same read-then-write pattern as Rb-27S, with an extra GRUPA column sorted
        /// after PAR4, different R-column mappings and a longer command timeout around the database
        /// work.
        /// </summary>
        private void EksportDoGusRb28S_EF()
        {
            var result = new ArrayList();
            string plik;

            using (var entities = new EF.Entities(EF.Entities.ConnectionString))
            {
                // Keeps the context's current timeout so it can be put back after the long-running
                // reads.
                var timeout = entities.Database.CommandTimeout;
                // 300 seconds applies to both the Count query and the enumerating query below.
                entities.Database.CommandTimeout = 300;

                // Same report filter as Rb-27S but for "Rb-28s"; R-columns map to different
                // position fields, and GRUPA is the final sort key.
                var query =
                        entities.PozycjeRb28S.AsNoTracking().Where(p => entities.ListaSprawozdanWgDatyIPotw("Rb-28s", Rok, _okresSpr, Data, Tryb, !RowniezNieZatwPrzezRIO).Select(r => r.spr_ID).Contains(p.Sprawozdanie.ID)).
                            Select(
                                p =>
                                    new DBFStruct_Rb28s
                                    {
                                        REGON = p.Sprawozdanie.Jednostka.Regon,
                                        WK = p.Sprawozdanie.Jednostka.WK,
                                        PK = p.Sprawozdanie.Jednostka.PK,
                                        GK = p.Sprawozdanie.Jednostka.GK,
                                        GT = p.Sprawozdanie.Jednostka.GT,
                                        PT = p.Sprawozdanie.Jednostka.PT,
                                        KODMSWIA = p.Sprawozdanie.Jednostka.KodMSWiA,
                                        ROK = Rok.ToString().Substring(2, 2),
                                        KWARTAL = p.Sprawozdanie.OkresSprawozdawczy.Okres.Kod,
                                        DAT_SKW = p.Sprawozdanie.DataSprawozdania ?? DateTime.MinValue,
                                        WERSJA = p.Sprawozdanie.Wersja,
                                        DZIAL = p.DzialSymbol,
                                        ROZDZIAL = p.RozdzialSymbol,
                                        GRUPA = p.GrupaSymbol,
                                        PAR = p.ParagrafSymbol,
                                        PAR4 = p.FinParSymbol,
                                        R1 = p.PL,
                                        R10 = p.ZA,
                                        R4 = p.WW,
                                        R11 = p.ZO,
                                        R12 = p.ZW,
                                        R12U = p.LU,
                                        R12B = p.RB,
                                        R9 = p.WN,
                                        R13 = p.WFS,
                                        NAZWAJST = p.Sprawozdanie.Jednostka.Nazwa
                                    }
                            ).OrderBy(p => new {p.WK, p.PK, p.GK, p.GT, p.PT, p.KODMSWIA, p.DZIAL, p.ROZDZIAL, p.PAR, p.PAR4, p.GRUPA});

                DodajInformacjeDoRaportu("Pobieram dane Rb-28S z bazy danych.");
                // Same progress total as Rb-27S: two ticks per row, or three when both formats are
                // chosen.
                AbstractDomainClass.onSubProgressStart(query.Count() * (FormatDBF && FormatCSV ? 3 : 2));

                foreach (var result_dr in query)
                {
                    result.Add(result_dr);
                    AbstractDomainClass.onSubProgressChanged();
                }
                // Timeout is restored after the last row is read and before the context is
                // disposed.
                entities.Database.CommandTimeout = timeout;

            }

            // Name is computed outside the using block, once the database work has finished.
            plik = podajNazwe("Rb28S");
            
            if (FormatDBF)
            {
                DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + plik + ".dbf");
                // DBF column layout comes from DBFStruct_Rb28s, so it includes the GRUPA field.
                var exportToDBFStructure = new DBFExporterWrapper(typeof(DBFStruct_Rb28s));
                foreach (var result_dr in result)
                {
                    exportToDBFStructure.Rows.Add(result_dr);
                    AbstractDomainClass.onSubProgressChanged();
                }
                exportToDBFStructure.ExportToFile(Katalog + @"\" + plik + ".dbf");
            }

            if (FormatCSV)
            {
                DodajInformacjeDoRaportu("Eksportuję dane do pliku " + Katalog + @"\" + plik + ".csv");
                // Uses the same base name as the DBF file, written into Katalog.
                using (var file = new StreamWriter(Katalog + @"\" + plik + ".csv"))
                {
                    using (var csv = new CsvWriter(file, GetCsvConfiguration()))
                    {
                        // Header row lists the DBFStruct_Rb28s members, matching the fields
                        // written by each WriteRecord below.
                        csv.WriteHeader(typeof (DBFStruct_Rb28s));
                        csv.NextRecord();
                        foreach (var result_dr in result)
                        {
                            csv.WriteRecord(result_dr);
                            csv.NextRecord();
                            AbstractDomainClass.onSubProgressChanged();
                        }
                    }
                }
            }


            // Signals the end of the Rb-28S export to the main progress.
            AbstractDomainClass.onProgressChanged();
        }


        #endregion
    }
}
