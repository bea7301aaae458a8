/*
 * Wraps one Excel workbook opened through COM interop and declares three value types for tabular
 * figures. The constructor starts an Excel instance, opens the workbook at the given path, and
 * keeps its first worksheet. Callers read through the exposed application, workbook and worksheet
 * objects, then call CloseFile. Wojewodztwo holds one string key, Powiat two and Gmina four, each
 * alongside a set of decimal columns.
 */
using Microsoft.Office.Interop.Excel;

namespace Model.Administracja
{
    public class ExcelFile
    {
        /// <summary>
        /// Excel instance started by the constructor; it keeps running until CloseFile calls Quit.
        /// </summary>
        public Application xlApp { get; private set; }
        public Workbook xlWorkBook { get; private set; }
        public Worksheet xlWorkSheet { get; private set; }

        public ExcelFile(string path)
        {
            // A new instance is created for every ExcelFile, so each open file has its own Excel
            // process.
            xlApp = new ApplicationClass();
            // Only the path is passed; Type.Missing leaves every other Open option at Excel's
            // default.
            xlWorkBook = xlApp.Workbooks.Open(path,
                System.Type.Missing, System.Type.Missing,
                System.Type.Missing, System.Type.Missing,
                System.Type.Missing, System.Type.Missing,
                System.Type.Missing, System.Type.Missing,
                System.Type.Missing, System.Type.Missing,
                System.Type.Missing, System.Type.Missing);
            // Worksheet indexes in Excel interop start at 1, so this is the first sheet of the
            // workbook.
            xlWorkSheet = (Worksheet)xlWorkBook.Worksheets.get_Item(1);
        }

        /// <summary>
        /// Must be called once the work is done; otherwise the workbook and the Excel instance stay
        /// open.
        /// </summary>
        public void CloseFile()
        {
            // Passing false closes the workbook without saving any changes made through the
            // interop objects.
            xlWorkBook.Close(false, System.Type.Missing, System.Type.Missing);
            xlApp.Quit();
        }
    }

    /// <summary>
    /// Internal value type with one string key and twelve decimal fields, in P/W pairs.
    /// </summary>
    struct Wojewodztwo
    {
        public string WK { get; set; }
        public decimal OSW_PW { get; set; }
        public decimal OSW_WW { get; set; }
        public decimal DRO_PW { get; set; }
        public decimal DRO_WW { get; set; }
        public decimal WYR_PW { get; set; }
        public decimal WYR_WW { get; set; }
        public decimal UDZW_P { get; set; }
        public decimal UDZW_W { get; set; }
        public decimal REZ_P { get; set; }
        public decimal REZ_W { get; set; }
        public decimal REZ2_P { get; set; }
        public decimal REZ2_W { get; set; }
    }

    /// <summary>
    /// Repeats the WK key and adds PK, followed by seven P/W pairs of decimals.
    /// </summary>
    struct Powiat
    {
        public string WK { get; set; }
        public string PK { get; set; }
        public decimal OSW_PP { get; set; }
        public decimal OSW_WP { get; set; }
        public decimal DRO_PP { get; set; }
        public decimal DRO_WP { get; set; }
        public decimal WYR_PP { get; set; }
        public decimal WYR_WP { get; set; }
        public decimal UDZP_P { get; set; }
        public decimal UDZP_W { get; set; }
        public decimal REZ1_P { get; set; }
        public decimal REZ1_W { get; set; }
        public decimal REZ2_P { get; set; }
        public decimal REZ2_W { get; set; }
        public decimal REZ3_P { get; set; }
        public decimal REZ3_W { get; set; }
    }

    /// <summary>
    /// Carries WK, PK, GK and GT as strings, plus nine decimal amounts.
    /// </summary>
    struct Gmina
    {
        public string WK { get; set; }
        public string PK { get; set; }
        public string GK { get; set; }
        public string GT { get; set; }
        public decimal WYR_PL { get; set; }
        public decimal WYR_WYK { get; set; }
        public decimal OSW_PL { get; set; }
        public decimal OSW_WYK { get; set; }
        public decimal ROW_PL { get; set; }
        public decimal ROW_WYK { get; set; }
        public decimal REK { get; set; }
        public decimal REZ { get; set; }
        public decimal PIT_WYK { get; set; }
    }
}
