/*
 * Pairs a source Report with its copy for event handlers.
 */
namespace Velletec.Utils.ReportTool.Model
{
    public class CopyReportEventArgs
    {
        public CopyReportEventArgs( Report oryginalReport, Report newReport )
        {
            this.OryginalReport = oryginalReport;
            this.NewReport      = newReport;
        }

        /// <summary>
        /// The private setters keep both references fixed after construction.
        /// </summary>
        public Report OryginalReport { get; private set; }
        public Report NewReport { get; private set; }
    }
}
