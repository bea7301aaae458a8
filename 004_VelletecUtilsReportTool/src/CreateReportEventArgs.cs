using System;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// Arguments of event of custom report creation
    /// </summary>
    public class CreateReportEventArgs : EventArgs
    {
        /// <summary>
        /// Report object
        /// </summary>
        public UiAbstractReport Report;

        /// <summary>
        /// Source of calling
        /// </summary>
        public CreateReportSource Source;
        /// <summary>
        /// Report's parameters
        /// </summary>
        public SimpleParameterCollection Parameters;

        /// <summary>
        /// Init class
        /// </summary>
        /// <param name="report">Report object</param>
        /// <param name="source">Source of creation</param>
        public CreateReportEventArgs(UiAbstractReport report, CreateReportSource source)
        {
            // Parameters stays null with this overload, so handlers that read it must allow for
            // null; the other overload sets all three fields.
            Report = report;
            Source = source;
        }
        /// <summary>
        /// Init class with parameters
        /// </summary>
        /// <param name="report">Report object</param>
        /// <param name="source">Source of creation</param>
        /// <param name="parameters">Report's parameters</param>
        public CreateReportEventArgs(UiAbstractReport report,
            CreateReportSource source, SimpleParameterCollection parameters)
        {

            // The parameter collection reference is stored as given, so later changes to it are
            // visible to handlers.
            Report = report;
            Source = source;
            Parameters = parameters;
        }
    }
}
