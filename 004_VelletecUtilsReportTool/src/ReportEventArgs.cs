/*
 * Event data carrying a single Report, set by the constructor.
 */
using System;

namespace Velletec.Utils.ReportTool
{
    public class ReportEventArgs : EventArgs
    {
        public Report Report;

        public ReportEventArgs(Report report)
        {
            Report = report;
        }
    }
}
