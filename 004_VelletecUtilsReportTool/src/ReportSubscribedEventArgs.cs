/*
 * Event data that carries the Report an event refers to.
 */
using System;

namespace Velletec.Utils.ReportTool
{
    public class ReportSubscribedEventArgs : EventArgs
    {
        public Report Report;

        public ReportSubscribedEventArgs(Report report)
        {
            Report = report;
        }
    }
}
