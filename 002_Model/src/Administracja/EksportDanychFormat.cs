/*
 * Lists the file formats available for data export.
 */
namespace Model.Administracja
{
    public enum EksportDanychFormat
    {
        DBF,
        CSV,
        /// <summary>
        /// These aliases reuse the DBF and CSV values, so each pair compares equal.
        /// </summary>
        FormatDBF = DBF,
        FormatCSV = CSV
    }
}
