/*
 * Event payload that carries one Report, fixed at construction by a private setter.
 */
namespace Velletec.Utils.ReportTool.Model
{
    public class SavedReportEventArgs
    {
        public SavedReportEventArgs( Report report )
        {
            this.Report = report;
        }

        public Report Report { get; private set; }
    }
}
