/*
 * Is a UiFastReport with the file cache turned on when constructed.
 */
namespace Velletec.Utils.ReportTool
{
    public class UiFastReportWithCache : UiFastReport
    {
        public UiFastReportWithCache()
            : base()
        {
            UseFileCache = true;
        }
    }
}
