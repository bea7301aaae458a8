/*
 * Event payload that pairs a Report with a clipboard SQL text. Both are set in the constructor and
 * have private setters.
 */
namespace Velletec.Utils.ReportTool.Model
{
    public class SavedClipboardSQLEventArgs
    {
        public SavedClipboardSQLEventArgs( Report report, string clipboardSQL)
        {
            this.Report = report;
            this.ClipboardSQL = clipboardSQL;
        } 
        public string ClipboardSQL { get; private set; }
        public Report Report { get; private set; }
    }
}
