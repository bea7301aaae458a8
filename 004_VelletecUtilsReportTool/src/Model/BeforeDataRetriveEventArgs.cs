/*
 * Read-only event payload that holds a report's id, its name and an untyped form object. All three
 * are captured by the constructor and never change.
 */
using System;

namespace Velletec.Utils.ReportTool.Model
{
	public class BeforeDataRetriveEventArgs
	{
        public BeforeDataRetriveEventArgs( Guid reportId, string reportName, Object form )
        {
            this.ReportId   = reportId;
            this.ReportName = reportName;
            this.Form       = form;
        }

        public Guid ReportId { get; }
        public string ReportName { get; }
        public Object Form { get; }
    }
}
