/*
 * Adds an ODT entry to the NineRays export filter list. ExportDocument first writes HTML to
 * fileName through the base HtmlExportFilter, then converts that file with HtmlToOdtImporter,
 * using the first page's orientation, and saves the result over the same path. Import errors are
 * shown in a message box after saving. The static constructor registers one lazily created
 * factory, which creates a new filter for each export.
 */
using System;

using NineRays.Reporting.DOM;
using NineRays.Reporting.Export;
using NineRays.Reporting.Export.Html;
using NineRays.Reporting.Export.Rich;
using NineRays.Reporting.Data.XmlData;

using System.Windows.Forms;
using Velletec.Utils.ReportTool.Model.Utils;

namespace Velletec.Utils.ReportTool.Model
{
    class OdtExportFilter : HtmlExportFilter
    {
        static OdtExportFilter()
        {
            ExportFilter.ExportFilters.Add((ExportFilterFactory)OdtExportFilterFactory.Factory);
        }

        public override ExportFilterFactory GetFactory()
        {
            return OdtExportFilterFactory.Factory;
        }

        /// <summary>
        /// No options dialog; the export continues as if the user confirmed.
        /// </summary>
        public override DialogResult ShowDialog()
        {
            return DialogResult.OK;
        }
        protected override void ExportDocument(Document document, string fileName)
        {
            base.ExportDocument(document, fileName);

            //Domyslna orientacja portretowa
            Boolean isLandscape = false;

            //Orientacja pierwszej strony
            if ((document.Pages != null) && (document.Pages.Count > 0))
            {
                // Only the first page decides; a document with no pages is exported as portrait.
                isLandscape = (document.Pages[0].Orientation == PageOrientation.Landscape);
            }

            HtmlToOdtImporter importer = new HtmlToOdtImporter();
            importer.Import(fileName, isLandscape);

            // Saving happens before the error check, so the file is written even when ImportError
            // has entries.
            importer.Save(fileName);

            if (importer.ImportError.Count > 0)
            {
                System.Windows.Forms.MessageBox.Show(importer.ErrorMessage, "Błąd podczas eksportu");
            }
        }

        /// <summary>
        /// Factory class containing metadata for Odt export filter.
        /// </summary>
        private class OdtExportFilterFactory : ExportFilterFactory
        {
            private static readonly object _syncRoot = new Object();
            private static volatile OdtExportFilterFactory _instance;

            public static OdtExportFilterFactory Factory
            {
                get
                {
                    // Double-checked lock with a volatile field so concurrent callers share one
                    // factory instance.
                    if (_instance == null)
                    {
                        lock (_syncRoot)
                        {
                            if (_instance == null)
                                _instance = new OdtExportFilterFactory();
                        }
                    }
                    return _instance;
                }
            }

            public override ExportFilter CreateFilter()
            {
                return new OdtExportFilter();
            }

            public override string GetFilterFileExtension()
            {
                return "odt";
            }

            public override string GetFilterFormat()
            {
                return "Odt";
            }

            public override string GetFilterName()
            {
                return "Odt export filter";
            }
        }
    }
}
