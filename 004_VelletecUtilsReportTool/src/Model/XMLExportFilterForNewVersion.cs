/*
 * Writes an XML shipment file from data, not from the rendered document, whose Name is the only
 * part used. ExportDocument reruns the SQL commands kept in XmlExportDatSet on the session
 * connection, fills a Nadawca from the first row and adds one Przesylka per row to a Zbior. It
 * then serializes the tree with XmlSerializer. The nested factory exposes one shared instance and
 * creates a fresh filter on each CreateFilter call; the static constructor adds that instance to
 * the library's export filter list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.Html;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.Model
{
    /// <summary>
    /// Eksport przesyłek do XML (Nadawca / Zbior / Przesylka) z danych źródła "Tabela" ostatniego
    /// raportu: wiersz to przesyłka. Kolumny Nadawca_[atrybut] pierwszego wiersza dają dane nadawcy.
    /// Źródło "Mapowanie" (kolumny Atrybut, Kolumna, Nazwa, Typ) mówi, która kolumna wypełnia który
    /// atrybut przesyłki; bez niego atrybut bierze kolumnę o swojej nazwie.
    /// </summary>
    public class XMLExportFilterForNewVersion : HtmlExportFilter
    {
        static XMLExportFilterForNewVersion()
        {
            ExportFilter.ExportFilters.Add(XMLExportFilterFactory.Factory);
        }

        public override ExportFilterFactory GetFactory()
        {
            return XMLExportFilterFactory.Factory;
        }

        public override DialogResult ShowDialog()
        {
            // No options dialog is shown, so export always proceeds.
            return DialogResult.OK;
        }

        protected override void ExportDocument(Document document, string fileName)
        {
            // Without the kept command there is no shipment data, so the export throws instead of
            // writing a file.
            if (XmlExportDatSet.lastReportSqlCommand == null)
                throw new ApplicationException("Raport nie ma źródła danych \"Tabela\" z przesyłkami.");
            DataTable shipments = read(XmlExportDatSet.lastReportSqlCommand);
            DataTable mapping = XmlExportDatSet.ShipmentMappingSqlCommand == null ? null : read(XmlExportDatSet.ShipmentMappingSqlCommand);

            Nadawca<string> sender = new Nadawca<string>();
            // Only properties marked with XmlAttribute are filled, each from column Nadawca_ plus
            // its attribute name in the first row; for example, attribute A reads Nadawca_A. With
            // no rows, the sender keeps its defaults.
            if (shipments.Rows.Count > 0)
                foreach (PropertyInfo property in typeof(Nadawca<string>).GetProperties())
                {
                    XmlAttributeAttribute attribute = (XmlAttributeAttribute)Attribute.GetCustomAttribute(property, typeof(XmlAttributeAttribute));
                    if (attribute != null && shipments.Columns.Contains("Nadawca_" + attribute.AttributeName))
                        property.SetValue(sender, text(shipments.Rows[0]["Nadawca_" + attribute.AttributeName]), null);
                }

            Zbior<string> set = new Zbior<string>();
            set.nazwa = document.Name;
            // The date comes from the local clock, the count is the row count as text, and each
            // export gets a new GUID.
            set.dataUtworzenia = DateTime.Now.ToString("yyyy-MM-dd");
            set.iloscPrzesylek = shipments.Rows.Count.ToString();
            set.GUID = Guid.NewGuid().ToString();
            set.przesylka = new List<Przesylka<string>>();
            foreach (DataRow row in shipments.Rows)
                set.przesylka.Add(shipment(row, mapping));
            sender.zbior = set;

            XmlSerializer serializer = new XmlSerializer(typeof(Nadawca<string>));
            // UTF-8 without a byte order mark; an existing file is overwritten.
            using (StreamWriter writer = new StreamWriter(fileName, false, new UTF8Encoding(false)))
                serializer.Serialize(writer, sender);
        }

        private static Przesylka<string> shipment(DataRow row, DataTable mapping)
        {
            Przesylka<string> result = new Przesylka<string>();
            // A DBNull in the Guid column gives a null GUID, not a new one.
            result.GUID = row.Table.Columns.Contains("Guid") ? text(row["Guid"]) : Guid.NewGuid().ToString();
            foreach (PropertyInfo property in typeof(Przesylka<string>).GetProperties())
            {
                if (property.PropertyType != typeof(Atrybut<string>))
                    continue;
                // Without a mapping, an attribute reads the column of its own property name, takes
                // that name and has no type.
                string column = property.Name, name = property.Name, type = null;
                if (mapping != null)
                {
                    // With a mapping, an attribute without a matching Atrybut row gets no column
                    // and stays unset. When several rows match, the last one wins because the loop
                    // does not stop.
                    column = null;
                    foreach (DataRow map in mapping.Rows)
                        if (string.Equals(text(map["Atrybut"]), property.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            column = text(map["Kolumna"]);
                            name = mapping.Columns.Contains("Nazwa") ? text(map["Nazwa"]) : property.Name;
                            type = mapping.Columns.Contains("Typ") ? text(map["Typ"]) : null;
                        }
                }
                if (column == null || !row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
                    continue;
                property.SetValue(result, new Atrybut<string> { nazwa = name, typ = type, wartosc = text(row[column]) }, null);
            }
            return result;
        }

        private static string text(object value)
        {
            // Invariant culture writes a decimal 12.5 as 12.5 on every machine.
            return value == null || value == DBNull.Value ? null : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The kept command of the report's data source, run again on the session's connection.
        /// </summary>
        private static DataTable read(SqlCommand command)
        {
            // The kept command is attached to the current connection and transaction before each
            // run.
            command.Connection = AbstractMSSQLWrapper.Connection;
            command.Transaction = AbstractMSSQLWrapper._transaction;
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                adapter.Fill(table);
            return table;
        }

        /// <summary>
        /// Factory class containing metadata for XML export filter.
        /// </summary>
        public class XMLExportFilterFactory : ExportFilterFactory
        {
            private static readonly XMLExportFilterFactory _instance = new XMLExportFilterFactory();

            /// <summary>
            /// A factory made by hand registers the filter with the export filters.
            /// </summary>
            public XMLExportFilterFactory()
            {
                // While _instance is being created it is still null, so the shared factory does
                // not add itself. Each later constructor call adds the shared instance, not the
                // new object.
                if (_instance != null)
                    ExportFilter.ExportFilters.Add(_instance);
            }

            public static XMLExportFilterFactory Factory
            {
                get { return _instance; }
            }

            public override ExportFilter CreateFilter()
            {
                return new XMLExportFilterForNewVersion();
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
