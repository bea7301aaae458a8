/*
 * Imports control data for one year and quarter from three Excel workbooks into
 * PozycjeDanychKontrolnych rows. The three workbooks are read for Wojewodztwo, Powiat and Gmina
 * units in that order. The constructor lists the headers whose type code is "subwencja". The
 * caller then sets RokKwartalId and calls Init, which loads the header, derives the date StanNa
 * and resolves the classification entries active on that date. ImportData then reads every data
 * row inside one database transaction. Each row is matched to a unit active on StanNa and split
 * into several positions by AddPozycjaDanychKontrolnych, which adds amounts to a matching position
 * or inserts a new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using Model.Common;
using Model.EF;
using Model.Sprawozdania;

namespace Model.Administracja
{
    /// <summary>
    /// Holds the resolved header, date and classification entries between Init and ImportData, so
    /// the two must be called on the same instance and in that order.
    /// </summary>
    public class ImportExcelDaneKontrolne : Element
    {
        /// <summary>
        /// The header row found by Init for RokKwartalId; its Rok and Kwartal decide StanNa.
        /// </summary>
        private EF.DanaKontrolna DanaKontrolna { get; set; }
        /// <summary>
        /// Date on which every dictionary lookup checks validity: a row counts as active when
        /// DataOd &lt;= StanNa and DataDo is null or &gt;= StanNa. It is still default(DateTime)
        /// until Init assigns it, so the Get* helpers must run after that assignment.
        /// </summary>
        private DateTime StanNa { get; set; }
        /// <summary>
        /// Classification entries resolved once by Init and reused for every row; ImportData before
        /// Init would pass null entities to AddPozycjaDanychKontrolnych and fail on their ID.
        /// </summary>
        private EF.Dzial Dzial756 { get; set; }
        private EF.Dzial Dzial758 { get; set; }
        private EF.Rozdzial Rozdzial75621 { get; set; }
        private EF.Rozdzial Rozdzial75622 { get; set; }
        private EF.Rozdzial Rozdzial75623 { get; set; }
        private EF.Rozdzial Rozdzial75801 { get; set; }
        private EF.Rozdzial Rozdzial75802 { get; set; }
        private EF.Rozdzial Rozdzial75803 { get; set; }
        private EF.Rozdzial Rozdzial75804 { get; set; }
        private EF.Rozdzial Rozdzial75805 { get; set; }
        private EF.Rozdzial Rozdzial75807 { get; set; }
        private EF.Rozdzial Rozdzial75831 { get; set; }
        private EF.Rozdzial Rozdzial75832 { get; set; }
        private EF.Rozdzial Rozdzial75833 { get; set; }
        private EF.Paragraf Paragraf001 { get; set; }
        private EF.Paragraf Paragraf275 { get; set; }
        private EF.Paragraf Paragraf276 { get; set; }
        private EF.Paragraf Paragraf277 { get; set; }
        private EF.Paragraf Paragraf279 { get; set; }
        private EF.Paragraf Paragraf292 { get; set; }
        private EF.Paragraf Paragraf618 { get; set; }
        private EF.FinansowanieParagrafu FinansowanieParagrafu0 { get; set; }

        public DataTable RokKwartal { get; private set; }
        /// <summary>
        /// One entry per header of type "subwencja", labelled with its year and quarter, for the
        /// caller to choose from; its ID goes into RokKwartalId.
        /// </summary>
        public List<OkresDanychKontrolnych> ListaOkresow { get; private set; }
        /// <summary>
        /// Selected header ID; Init uses it to load the header, and it is written as
        /// DanaKontrolnaID into every imported position.
        /// </summary>
        public Guid RokKwartalId { get; set; }

        public ImportExcelDaneKontrolne() : base()
        {
            using (Entities context = new Entities(Entities.ConnectionString))
            {
                // Only ID, Rok and Kwartal are fetched; AsEnumerable switches to in-memory LINQ so
                // String.Format runs in .NET and is not sent to LINQ to Entities, which cannot
                // translate it.
                ListaOkresow =
                    context.DaneKontrolne.AsNoTracking().Where(p => p.Typ.Kod == "subwencja")
                        .Select(p => new {p.ID, p.Rok, p.Kwartal})
                        .AsEnumerable()
                        .Select(p => new OkresDanychKontrolnych()
                        {
                            ID = p.ID,
                            RokKwartal = String.Format("Rok: {0} Kwartał: {1}", p.Rok, p.Kwartal)
                        }).ToList();
            }   
        }
        
        /// <summary>
        /// Throws on any missing header, period or classification entry, so the import stops before
        /// any workbook is opened.
        /// </summary>
        public void Init()
        {
            using (Entities context = new Entities(Entities.ConnectionString))
            {
                // An unset RokKwartalId (Guid.Empty) normally finds nothing and ends here.
                DanaKontrolna = context.DaneKontrolne.Where(d => d.ID == RokKwartalId).FirstOrDefault();
                if (DanaKontrolna == null)
                {
                    throw new Exception("Nie udało się pobrać ID nagłówka danych kontrolnych!");
                }

                // The quarter number, as text, is the item code looked up in the okresyMF
                // dictionary; Guid.Empty means no such item.
                var okresySprawozdawczeID = SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, DanaKontrolna.Kwartal.ToString());
                if (okresySprawozdawczeID == Guid.Empty)
                {
                    throw new Exception("Nie udało sie pobrać ID okresu sprawozdawczego!");
                }
                // StanNa has to be set here, before the Get* calls below, because every one of
                // them filters on it.
                this.StanNa = Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego(DanaKontrolna.Rok, okresySprawozdawczeID);
            }

            this.Dzial756 = GetDzial("756");
            this.Dzial758 = GetDzial("758");

            this.Rozdzial75621 = GetRozdzial("75621");
            this.Rozdzial75622 = GetRozdzial("75622");
            this.Rozdzial75623 = GetRozdzial("75623");
            this.Rozdzial75801 = GetRozdzial("75801");
            this.Rozdzial75802 = GetRozdzial("75802");
            this.Rozdzial75803 = GetRozdzial("75803");
            this.Rozdzial75804 = GetRozdzial("75804");
            this.Rozdzial75805 = GetRozdzial("75805");
            this.Rozdzial75807 = GetRozdzial("75807");
            this.Rozdzial75831 = GetRozdzial("75831");
            this.Rozdzial75832 = GetRozdzial("75832");
            this.Rozdzial75833 = GetRozdzial("75833");

            this.Paragraf001 = GetParagraf("001");
            this.Paragraf275 = GetParagraf("275");
            this.Paragraf276 = GetParagraf("276");
            this.Paragraf277 = GetParagraf("277");
            this.Paragraf279 = GetParagraf("279");
            this.Paragraf292 = GetParagraf("292");
            this.Paragraf618 = GetParagraf("618");

            this.FinansowanieParagrafu0 = GetFinansowanieParagrafu("0");
        }

        /// <summary>
        /// Each lookup opens its own short-lived context and reads without tracking, so the
        /// returned entity is detached; only its ID and Symbol are copied later. If several rows
        /// are active on StanNa, FirstOrDefault takes whichever the database returns first.
        /// </summary>
        private EF.Dzial GetDzial(string dzialSymbol)
        {
            using (Entities context = new Entities(Entities.ConnectionString))
            {
                var dzial = context.Dzialy.AsNoTracking().Where(d => d.Symbol == dzialSymbol).Where(d => d.DataOd <= StanNa && (d.DataDo >= StanNa || d.DataDo == null)).FirstOrDefault();
                if (dzial == null)
                {
                    throw new Exception(String.Format("Nie udało się odnaleźć w bazie aktywnego na dzień {0} działu o symbolu {1}!", this.StanNa.ToShortDateString(), dzialSymbol));
                }

                return dzial;
            }
        }

        private EF.Rozdzial GetRozdzial(string rozdzialSymbol)
        {
            using (Entities context = new Entities(Entities.ConnectionString))
            {
                var rozdzial = context.Rozdzialy.AsNoTracking().Where(r => r.Symbol == rozdzialSymbol).Where(r => r.DataOd <= StanNa && (r.DataDo >= StanNa || r.DataDo == null)).FirstOrDefault();
                if (rozdzial == null)
                {
                    throw new Exception(String.Format("Nie udało się odnaleźć w bazie aktywnego na dzień {0} rozdziału o symbolu {1}!", this.StanNa.ToShortDateString(), rozdzialSymbol));
                }

                return rozdzial;
            }
        }

        /// <summary>
        /// Unlike divisions and chapters, paragraphs are also restricted to type code "Dochodowy",
        /// so a symbol shared with another type is not picked.
        /// </summary>
        private EF.Paragraf GetParagraf(string paragrafSymbol)
        {
            using (Entities context = new Entities(Entities.ConnectionString))
            {
                var paragraf = context.Paragrafy.AsNoTracking().Where(p => p.Symbol == paragrafSymbol).Where(p => p.Typ.Kod == "Dochodowy").Where(p => p.DataOd <= StanNa && (p.DataDo >= StanNa || p.DataDo == null)).FirstOrDefault();
                if (paragraf == null)
                {
                    throw new Exception(String.Format("Nie udało się odnaleźć w bazie aktywnego na dzień {0} paragrafu o symbolu {1}!", this.StanNa.ToShortDateString(), paragrafSymbol));
                }

                return paragraf;
            }
        }

        /// <summary>
        /// Restricted to type code "CzwartaCyfraDochodow"; Init asks only for symbol "0".
        /// </summary>
        private EF.FinansowanieParagrafu GetFinansowanieParagrafu(string finansowanieParagrafuSymbol)
        {
            using (Entities context = new Entities(Entities.ConnectionString))
            {
                var finansowanieParagrafu = context.FinansowaniaParagrafu.AsNoTracking().Where(p => p.Symbol == finansowanieParagrafuSymbol).Where(p => p.Typ.Kod == "CzwartaCyfraDochodow").Where(p => p.DataOd <= StanNa && (p.DataDo >= StanNa || p.DataDo == null)).FirstOrDefault();
                if (finansowanieParagrafu == null)
                {
                    throw new Exception(String.Format("Nie udało się odnaleźć w bazie aktywnego na dzień {0} finansowania paragrafu o symbolu {1}!", this.StanNa.ToShortDateString(), finansowanieParagrafuSymbol));
                }

                return finansowanieParagrafu;
            }
        }

        /// <summary>
        /// Writes one position through the shared Entities context opened by ImportData, so it only
        /// works during that call and inside its transaction.
        /// </summary>
        private void AddPozycjaDanychKontrolnych(EF.Jednostka jednostka, EF.Dzial dzial, 
           EF.Rozdzial rozdzial, EF.Paragraf paragraf, EF.FinansowanieParagrafu finansowanieParagrafu, decimal? plan, decimal wykonanie)
        {
            // Lifted comparison: a null plan never equals 0, so the calls with plan null still
            // store a row when wykonanie is 0; only a plan and wykonanie both equal to 0 are
            // skipped.
            if (plan == 0 && wykonanie == 0)
            {
                return;
            }

            // Built before the lookup but only added when no matching position exists.
            var existingItem = new PozycjaDanejKontrolnej()
            {
                ID = Guid.NewGuid(),
                DanaKontrolnaID = this.RokKwartalId,
                JednostkaID = jednostka.ID,
                JednostkaConstID = jednostka.ConstID,
                DzialID = dzial.ID,
                DzialSymbol = dzial.Symbol,
                RozdzialID = rozdzial.ID,
                RozdzialSymbol = rozdzial.Symbol,
                ParagrafID = paragraf.ID,
                ParagrafSymbol = paragraf.Symbol,
                FinansowanieParagrafuID = finansowanieParagrafu.ID,
                FinansowanieParagrafuSymbol = finansowanieParagrafu.Symbol,
                Plan = plan,
                Wykonanie = wykonanie
            };

            // The match key is header, unit ID and ConstID, division, chapter, paragraph and
            // financing. Because SaveChanges runs after every call, rows inserted earlier in the
            // same import are found here too.
            var item = Entities.PozycjeDanychKontrolnych.Where(p => p.DanaKontrolnaID == this.RokKwartalId).Where(p => p.JednostkaID == jednostka.ID).Where(p => p.JednostkaConstID == jednostka.ConstID).Where(p => p.DzialID == dzial.ID)
                .Where(p => p.RozdzialID == rozdzial.ID).Where(p => p.ParagrafID == paragraf.ID).Where(p => p.FinansowanieParagrafuID == finansowanieParagrafu.ID).FirstOrDefault();
            if (item != null)
            {
                // Amounts accumulate, e.g. a stored Plan 100 plus 50 gives 150; a null stored or
                // incoming Plan makes the sum null. A unit of type "M" can match in both the
                // Powiat and Gmina files, and its 75801/292 amounts are then summed.
                item.Plan = item.Plan + plan;
                item.Wykonanie = item.Wykonanie + wykonanie;
            }
            else
            {
                Entities.PozycjeDanychKontrolnych.Add(existingItem);
            }

            // Saving writes the row within the open transaction; nothing is committed until
            // ImportData commits.
            Entities.SaveChanges();

            // After saving there is nothing pending, so once the tracker holds 100 or more entries
            // all of them can be detached to keep it small without losing changes.
            if (Entities.ChangeTracker.Entries().Count() >= 100)
            {
                foreach (var entry in Entities.ChangeTracker.Entries())
                {
                    entry.State = System.Data.Entity.EntityState.Detached;
                }
                GC.Collect();
            }
        }

        /// <summary>
        /// Each file has its own row-count and progress callbacks; the row-count callback is called
        /// once per file before any progress is reported for it.
        /// </summary>
        public void ImportData(string wojewodztwoPath, Action<int> wojewodztwoRowsCount, Action<int> wojewodztwoProgress,
            string powiatPath, Action<int> powiatRowsCount, Action<int> powiatProgress,
            string gminaPath, Action<int> gminaRowsCount, Action<int> gminaProgress)
        {
            // Assigns the shared Entities property that AddPozycjaDanychKontrolnych and the three
            // Import* methods use; it is disposed when this block ends.
            using (this.Entities = new Entities(Entities.ConnectionString))
            {
                using (var transaction = this.Entities.Database.BeginTransaction())
                {
                    try
                    {
                        // The files are read in this fixed order; a failure in any of them aborts
                        // the rest.
                        ImportWojewodztwoData(wojewodztwoPath, wojewodztwoRowsCount, wojewodztwoProgress);
                        ImportPowiatData(powiatPath, powiatRowsCount, powiatProgress);
                        ImportGminaData(gminaPath, gminaRowsCount, gminaProgress);
                        this.Entities.SaveChanges();

                        transaction.Commit();
                    }
                    catch
                    {
                        // Any error, such as an unknown unit, an empty code cell or non-numeric
                        // text, undoes every row written so far for all three files, and
                        // rethrowing keeps the original exception for the caller.
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the Wojewodztwo workbook; each data row gives six positions for one unit of type
        /// "W".
        /// </summary>
        private void ImportWojewodztwoData(string pathWykonanie, Action<int> rowsCountUpdate, Action<int> progressAction)
        {
            ExcelFile file = new ExcelFile(pathWykonanie);
            try
            {
                file.xlWorkSheet.Columns.ClearFormats();
                file.xlWorkSheet.Rows.ClearFormats();

                // Row 1 of the used range is a header, so with 17 used rows 16 data rows are
                // reported, and progress then runs from 1 to 16.
                Excel.Range range = file.xlWorkSheet.UsedRange;
                rowsCountUpdate(range.Rows.Count - 1);

                for (int rowNum = 2; rowNum <= range.Rows.Count; rowNum++)
                {
                    // Cell indices are relative to the used range. An empty code cell makes Value2
                    // null and ToString throw; an empty amount cell is converted to 0 by
                    // Convert.ToDecimal, while text that is not a number throws.
                    var woj = new Wojewodztwo()
                    {
                        WK = (range.Cells[rowNum, 1] as Excel.Range).Value2.ToString(),
                        OSW_PW = Convert.ToDecimal((range.Cells[rowNum, 5] as Excel.Range).Value2),
                        OSW_WW = Convert.ToDecimal((range.Cells[rowNum, 6] as Excel.Range).Value2),
                        DRO_PW = Convert.ToDecimal((range.Cells[rowNum, 7] as Excel.Range).Value2),
                        DRO_WW = Convert.ToDecimal((range.Cells[rowNum, 8] as Excel.Range).Value2),
                        WYR_PW = Convert.ToDecimal((range.Cells[rowNum, 9] as Excel.Range).Value2),
                        WYR_WW = Convert.ToDecimal((range.Cells[rowNum, 10] as Excel.Range).Value2),
                        UDZW_W = Convert.ToDecimal((range.Cells[rowNum, 11] as Excel.Range).Value2),
                        REZ_P = Convert.ToDecimal((range.Cells[rowNum, 14] as Excel.Range).Value2),
                        REZ_W = Convert.ToDecimal((range.Cells[rowNum, 15] as Excel.Range).Value2),
                        REZ2_P = Convert.ToDecimal((range.Cells[rowNum, 16] as Excel.Range).Value2),
                        REZ2_W = Convert.ToDecimal((range.Cells[rowNum, 17] as Excel.Range).Value2)
                    };

                    // Units are matched by WK alone, within type "W" and active on StanNa; no
                    // match stops the whole import.
                    var jednostka = Entities.Jednostki.AsNoTracking().Where(j => j.WK == woj.WK).Where(j => j.Typ.Kod == "W").Where(j => j.DataOd <= this.StanNa && (j.DataDo >= this.StanNa || j.DataDo == null)).FirstOrDefault();
                    if (jednostka == null)
                    {
                        throw new Exception("Nie udało się odnaleźć w bazie aktywnej na dzień " + this.StanNa.ToShortDateString() + " jednostki o kodzie terytorialnym WK=" + woj.WK + "!");
                    }

                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75801, this.Paragraf292, this.FinansowanieParagrafu0, woj.OSW_PW, woj.OSW_WW);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75833, this.Paragraf292, this.FinansowanieParagrafu0, woj.DRO_PW, woj.DRO_WW);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75804, this.Paragraf292, this.FinansowanieParagrafu0, woj.WYR_PW, woj.WYR_WW);
                    // The 75623/001 position has no plan amount, only execution.
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial756, this.Rozdzial75623, this.Paragraf001, this.FinansowanieParagrafu0, null, woj.UDZW_W);
                    // Both 75802 positions go to different paragraphs (618 and 277), so they stay
                    // separate rows.
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75802, this.Paragraf618, this.FinansowanieParagrafu0, woj.REZ_P, woj.REZ_W);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75802, this.Paragraf277, this.FinansowanieParagrafu0, woj.REZ2_P, woj.REZ2_W);

                    // Reports the number of data rows handled so far in this file.
                    progressAction(rowNum - 1);
                }
            }
            finally
            {
                // Runs even when a row throws, so the workbook is closed and its COM objects
                // released before the exception reaches the rollback in ImportData.
                file.CloseFile();
                ReleaseExcelObject(file);
            }
        }

        /// <summary>
        /// Reads the Powiat workbook; each row gives seven positions, three of them in chapter
        /// 75802 with paragraphs 276, 618 and 279.
        /// </summary>
        private void ImportPowiatData(string pathWykonanie, Action<int> rowsCountUpdate, Action<int> progressAction)
        {
            ExcelFile file = new ExcelFile(pathWykonanie);
            try
            {
                file.xlWorkSheet.Columns.ClearFormats();
                file.xlWorkSheet.Rows.ClearFormats();

                Excel.Range range = file.xlWorkSheet.UsedRange;
                rowsCountUpdate(range.Rows.Count - 1);

                for (int rowNum = 2; rowNum <= range.Rows.Count; rowNum++)
                {
                    var pow = new Powiat()
                    {
                        WK = (range.Cells[rowNum, 1] as Excel.Range).Value2.ToString(),
                        PK = (range.Cells[rowNum, 2] as Excel.Range).Value2.ToString(),
                        OSW_PP = Convert.ToDecimal((range.Cells[rowNum, 6] as Excel.Range).Value2),
                        OSW_WP = Convert.ToDecimal((range.Cells[rowNum, 7] as Excel.Range).Value2),
                        DRO_PP = Convert.ToDecimal((range.Cells[rowNum, 8] as Excel.Range).Value2),
                        DRO_WP = Convert.ToDecimal((range.Cells[rowNum, 9] as Excel.Range).Value2),
                        WYR_PP = Convert.ToDecimal((range.Cells[rowNum, 10] as Excel.Range).Value2),
                        WYR_WP = Convert.ToDecimal((range.Cells[rowNum, 11] as Excel.Range).Value2),
                        UDZP_W = Convert.ToDecimal((range.Cells[rowNum, 12] as Excel.Range).Value2),
                        REZ1_P = Convert.ToDecimal((range.Cells[rowNum, 15] as Excel.Range).Value2),
                        REZ1_W = Convert.ToDecimal((range.Cells[rowNum, 16] as Excel.Range).Value2),
                        REZ2_P = Convert.ToDecimal((range.Cells[rowNum, 17] as Excel.Range).Value2),
                        REZ2_W = Convert.ToDecimal((range.Cells[rowNum, 18] as Excel.Range).Value2),
                        REZ3_P = Convert.ToDecimal((range.Cells[rowNum, 19] as Excel.Range).Value2),
                        REZ3_W = Convert.ToDecimal((range.Cells[rowNum, 20] as Excel.Range).Value2)
                    };

                    // Units are matched by WK and PK together and may have type "P" or "M".
                    var jednostka = Entities.Jednostki.AsNoTracking().Where(j => j.WK == pow.WK && j.PK == pow.PK).Where(j => (j.Typ.Kod == "P") || (j.Typ.Kod == "M")).Where(j => j.DataOd <= this.StanNa && (j.DataDo >= this.StanNa || j.DataDo == null)).FirstOrDefault();
                    if (jednostka == null)
                    {
                        throw new Exception("Nie udało się odnaleźć w bazie aktywnej na dzień " + this.StanNa.ToShortDateString() + " jednostki o kodzie terytorialnym WK=" + pow.WK + ", PK=" + pow.PK + "!");
                    }

                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75801, this.Paragraf292, this.FinansowanieParagrafu0, pow.OSW_PP, pow.OSW_WP);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75832, this.Paragraf292, this.FinansowanieParagrafu0, pow.DRO_PP, pow.DRO_WP);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75803, this.Paragraf292, this.FinansowanieParagrafu0, pow.WYR_PP, pow.WYR_WP);
                    // Execution only, with no plan, like the other 756 positions.
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial756, this.Rozdzial75622, this.Paragraf001, this.FinansowanieParagrafu0, null, pow.UDZP_W);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75802, this.Paragraf276, this.FinansowanieParagrafu0, pow.REZ1_P, pow.REZ1_W);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75802, this.Paragraf618, this.FinansowanieParagrafu0, pow.REZ2_P, pow.REZ2_W);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75802, this.Paragraf279, this.FinansowanieParagrafu0, pow.REZ3_P, pow.REZ3_W);

                    progressAction(rowNum - 1);
                }
            }
            finally
            {
                file.CloseFile();
                ReleaseExcelObject(file);
            }
        }

        /// <summary>
        /// Reads the Gmina workbook; each row gives six positions for a unit of type "G" or "M".
        /// </summary>
        private void ImportGminaData(string pathWykonanie, Action<int> rowsCountUpdate, Action<int> progressAction)
        {
            ExcelFile file = new ExcelFile(pathWykonanie);
            try
            {
                file.xlWorkSheet.Columns.ClearFormats();
                file.xlWorkSheet.Rows.ClearFormats();

                Excel.Range range = file.xlWorkSheet.UsedRange;
                rowsCountUpdate(range.Rows.Count - 1);

                for (int rowNum = 2; rowNum <= range.Rows.Count; rowNum++)
                {
                    var gm = new Gmina()
                    {
                        WK = (range.Cells[rowNum, 1] as Excel.Range).Value2.ToString(),
                        PK = (range.Cells[rowNum, 2] as Excel.Range).Value2.ToString(),
                        GK = (range.Cells[rowNum, 3] as Excel.Range).Value2.ToString(),
                        GT = (range.Cells[rowNum, 4] as Excel.Range).Value2.ToString(),
                        WYR_PL = Convert.ToDecimal((range.Cells[rowNum, 6] as Excel.Range).Value2),
                        WYR_WYK = Convert.ToDecimal((range.Cells[rowNum, 7] as Excel.Range).Value2),
                        OSW_PL = Convert.ToDecimal((range.Cells[rowNum, 8] as Excel.Range).Value2),
                        OSW_WYK = Convert.ToDecimal((range.Cells[rowNum, 9] as Excel.Range).Value2),
                        ROW_PL = Convert.ToDecimal((range.Cells[rowNum, 10] as Excel.Range).Value2),
                        ROW_WYK = Convert.ToDecimal((range.Cells[rowNum, 11] as Excel.Range).Value2),
                        REK = Convert.ToDecimal((range.Cells[rowNum, 12] as Excel.Range).Value2),
                        REZ = Convert.ToDecimal((range.Cells[rowNum, 13] as Excel.Range).Value2),
                        PIT_WYK = Convert.ToDecimal((range.Cells[rowNum, 14] as Excel.Range).Value2)
                    };

                    // When PK parses as a number above 60 and GK is "01", the lookup uses GK "00":
                    // PK "61" with GK "01" searches "00", PK "12" keeps "01", and a non-numeric PK
                    // is left as read.
                    int pkInt;
                    if (Int32.TryParse(gm.PK, out pkInt))
                    {
                        if (gm.GK == "01" && pkInt > 60)
                        {
                            gm.GK = "00";
                        }
                    }

                    // Units are matched by WK, PK and the possibly adjusted GK; GT is read but
                    // plays no part in the match.
                    var jednostka = Entities.Jednostki.AsNoTracking().Where(j => j.WK == gm.WK && j.PK == gm.PK && j.GK == gm.GK).Where(j => (j.Typ.Kod == "G") || (j.Typ.Kod == "M")).Where(j => j.DataOd <= this.StanNa && (j.DataDo >= this.StanNa || j.DataDo == null)).FirstOrDefault();
                    if (jednostka == null)
                    {
                        throw new Exception("Nie udało się odnaleźć w bazie aktywnej na dzień " + this.StanNa.ToShortDateString() + " jednostki o kodzie terytorialnym WK=" + gm.WK + ", PK=" + gm.PK + ", GK=" + gm.GK + "!");
                    }

                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75801, this.Paragraf292, this.FinansowanieParagrafu0, gm.OSW_PL, gm.OSW_WYK);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75807, this.Paragraf292, this.FinansowanieParagrafu0, gm.WYR_PL, gm.WYR_WYK);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75831, this.Paragraf292, this.FinansowanieParagrafu0, gm.ROW_PL, gm.ROW_WYK);
                    // The workbook gives one amount for REK and one for REZ, so each is stored as
                    // both plan and execution.
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75805, this.Paragraf292, this.FinansowanieParagrafu0, gm.REK, gm.REK);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial758, this.Rozdzial75802, this.Paragraf275, this.FinansowanieParagrafu0, gm.REZ, gm.REZ);
                    AddPozycjaDanychKontrolnych(jednostka, this.Dzial756, this.Rozdzial75621, this.Paragraf001, this.FinansowanieParagrafu0, null, gm.PIT_WYK);

                    progressAction(rowNum - 1);
                }
            }
            finally
            {
                file.CloseFile();
                ReleaseExcelObject(file);
            }
        }

        /// <summary>
        /// True only when the header with RokKwartalId exists and its status code is
        /// "zatwierdzony"; a missing header gives false.
        /// </summary>
        public bool CheckIfQuarterIsAccepted()
        {
            using (Entities context = new Entities(Entities.ConnectionString))
            {
                var exists = context.DaneKontrolne.AsNoTracking().Where(p => p.ID == this.RokKwartalId).Where(p => p.Status.Kod == "zatwierdzony").Any();
                return exists;
            }
        }

        /// <summary>
        /// Releases the worksheet, workbook and application COM objects in that order. A failure is
        /// shown in a message box and not rethrown, so it never aborts or rolls back the import.
        /// </summary>
        private void ReleaseExcelObject(ExcelFile excel)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(excel.xlWorkSheet);

                System.Runtime.InteropServices.Marshal.ReleaseComObject(excel.xlWorkBook);

                System.Runtime.InteropServices.Marshal.ReleaseComObject(excel.xlApp);

                excel = null;
            }
            catch (Exception ex)
            {
                excel = null;
                System.Windows.Forms.MessageBox.Show("Unable to release the Object " + ex.ToString());
            }
            finally
            {
                // Forces a collection so that the released runtime callable wrappers are finalised
                // straight away.
                GC.Collect();
            }
        }
    }
}
