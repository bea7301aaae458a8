/*
 * Adds an XML entry to the NineRays export filter list by overriding the HTML filter's
 * ExportDocument so it writes an XmlDocument to fileName instead of HTML. The static constructor
 * registers one lazily created factory, which supplies the xml extension and XML format and
 * creates a new filter per export. ShowDialog returns OK at once, so no options dialog appears.
 */
using System;
using System.Windows.Forms;

using NineRays.Reporting.DOM;
using NineRays.Reporting.Export;
using NineRays.Reporting.Export.Html;
using NineRays.Reporting.Export.Rich;
using System.Xml;

namespace Velletec.Utils.ReportTool.Model
{
    public class XMLExportFilter : HtmlExportFilter
    {
        static XMLExportFilter()
        {
            ExportFilter.ExportFilters.Add((ExportFilterFactory)XMLExportFilterFactory.Factory);
        }

        public override ExportFilterFactory GetFactory()
        {
            return XMLExportFilterFactory.Factory;
        }

        public override DialogResult ShowDialog()
        {
            return DialogResult.OK;
        }
        /// <summary>
        /// Does not read the report document: every export writes the same small XML, a Foo root
        /// with a Bar attribute and a Nested child containing data.
        /// </summary>
        protected override void ExportDocument(Document document, string fileName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement root = (XmlElement)xmlDoc.AppendChild(xmlDoc.CreateElement("Foo"));
            // XmlDocument escapes the ampersand as &amp; when saving.
            root.SetAttribute("Bar", "some & value");
            XmlElement element1 = (XmlElement)root.AppendChild(xmlDoc.CreateElement("Nested"));
            element1.InnerText = "data";
            xmlDoc.Save(fileName);
        }

        /// <summary>
        /// Factory class containing metadata for XML export filter.
        /// </summary>
        private class XMLExportFilterFactory : ExportFilterFactory
        {
            private static readonly object _syncRoot = new Object();
            private static volatile XMLExportFilterFactory _instance;
            public static XMLExportFilterFactory Factory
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
                                _instance = new XMLExportFilterFactory();
                        }
                    }
                    return _instance;
                }
            }
            public override ExportFilter CreateFilter()
            {
                return new XMLExportFilter();
            }
            public override string GetFilterFileExtension()
            {
                return "xml";
            }
            public override string GetFilterFormat()
            {
                return "XML";
            }
            public override string GetFilterName()
            {
                return "XML export filter";
            }
        }
    }

}
