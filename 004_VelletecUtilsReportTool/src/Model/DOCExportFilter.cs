/*
 * Registers a "DOC" export filter with the NineRays reporting export framework by reusing the
 * inherited RTF export and adding its own factory with the doc extension and DOC format name. The
 * static constructor adds the single shared factory to ExportFilter.ExportFilters the first time
 * the type is touched, and GetFactory returns that same instance, so the registry and every filter
 * share one factory. ShowDialog skips any options dialog.
 */
using System;
using NineRays.Reporting.Export.RTF;
using NineRays.Reporting.Export;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.Model
{
    public class DOCExportFilter : RTFExportFilter
    {
        private class DOCExportFilterFactory : ExportFilterFactory
        {
            private static readonly Object _syncRoot = new Object();

            /// <summary>
            /// Volatile, so that the double-checked lock in Factory hands other threads a fully
            /// constructed instance.
            /// </summary>
            private static volatile DOCExportFilterFactory _instance;

            public static DOCExportFilterFactory Factory
            {
                get
                {
                    // The outer check avoids taking the lock once the factory exists; the inner
                    // check stops two threads that both saw null from creating two factories.
                    if (_instance == null)
                        lock (_syncRoot)
                        {
                            if (_instance == null)
                                _instance = new DOCExportFilterFactory();
                        }

                    return _instance;
                }
            }

            public override NineRays.Reporting.Export.ExportFilter CreateFilter()
            {
                return new DOCExportFilter();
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

        static DOCExportFilter()
        {
            ExportFilter.ExportFilters.Add(DOCExportFilterFactory.Factory);
        }

        public override NineRays.Reporting.Export.ExportFilterFactory GetFactory()
        {
            return DOCExportFilterFactory.Factory;
        }

        /// <summary>
        /// Always answers OK without showing anything, so an export never stops to ask the user for
        /// options.
        /// </summary>
        public override DialogResult ShowDialog()
        {
            return DialogResult.OK;
        }
    }
}
