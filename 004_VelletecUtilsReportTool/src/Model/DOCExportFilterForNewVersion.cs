/*
 * Adds a DOC entry to the PerpetuumSoft export filter list that reuses the RTF exporter for its
 * output and only labels it with the doc extension and DOC format. The static constructor
 * registers one shared factory the first time the class is used, and the factory creates a new
 * filter object for each export. ShowDialog returns OK without showing anything, so exports start
 * with no options dialog.
 */
using System;
using PerpetuumSoft.Reporting;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.Rtf;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.DOM;




namespace Velletec.Utils.ReportTool.Model
{
    public class DOCExportFilterForNewVersion : RtfExportFilter
    {
        /// <summary>
        /// Runs once, on first use of this type, so the DOC entry appears in ExportFilters only
        /// after something touches the class.
        /// </summary>
        static DOCExportFilterForNewVersion()
        {
            ExportFilter.ExportFilters.Add((ExportFilterFactory)DOCExportFilterFactory.Factory);
        }

        public override ExportFilterFactory GetFactory()
        {
            return DOCExportFilterFactory.Factory;
        }

        public override DialogResult ShowDialog()
        {
            return DialogResult.OK;
        }
       
        /// <summary>
        /// Factory class containing metadata for DOC export filter.
        /// </summary>
        private class DOCExportFilterFactory : ExportFilterFactory
        {
            private static readonly object _syncRoot = new Object();
            private static volatile DOCExportFilterFactory _instance;

            public static DOCExportFilterFactory Factory
            {
                get
                {
                    // Double-checked lock: the volatile field and the second null check inside the
                    // lock make sure concurrent callers all get one factory instance.
                    if (_instance == null)
                    {
                        lock (_syncRoot)
                        {
                            if (_instance == null)
                                _instance = new DOCExportFilterFactory();
                        }
                    }
                    return _instance;
                }
            }

            public override ExportFilter CreateFilter()
            {
                return new DOCExportFilterForNewVersion();
            }

            public override string GetFilterFileExtension()
            {
                return "doc";
            }

            public override string GetFilterFormat()
            {
                return "DOC";
            }

            public override string GetFilterName()
            {
                return "DOC export filter";
            }
        }
    }
}
