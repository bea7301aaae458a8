/*
 * Writes one DataTable, or a chain of related tables, as flat XML and reads such XML back into
 * tables. Each serializer instance holds one level's table, its row element name, ignored columns,
 * column-to-element name maps and the name of the element that nests child rows. Writing goes
 * through the first level's rows and, for each row, recurses into the child rows found through the
 * DataRelation that links consecutive levels. Reading walks the same shape and adds rows level by
 * level. Values are written as culture-independent text and parsed back by the target column's
 * type, so a value absent from the XML leaves the column at its NewRow default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Xml;

namespace Model.Common
{
    /// <summary>
    /// Zapis tabeli do XML w postaci płaskiej i jej odczyt:
    /// &lt;Tabela&gt;&lt;wiersz&gt;&lt;kolumna&gt;wartość&lt;/kolumna&gt;...&lt;/wiersz&gt;...&lt;/Tabela&gt;.
    /// Wiersz nosi nazwę TagTableName (domyślnie nazwę tabeli), puste wartości są pomijane.
    /// W zapisie z relacjami wiersze podrzędne leżą w wierszu nadrzędnym w elemencie TagChildItems.
    /// </summary>
    public class DataTableSerializer
    {
        /// <summary>
        /// Root element that wraps all top-level rows on write; on read its name is not checked,
        /// only its children are read.
        /// </summary>
        public const string TagTabela = "Tabela";

        /// <summary>
        /// Null after the parameterless constructor; FlatDeserialize(XmlReader, DataTable) copies
        /// this instance's settings onto a new instance bound to the given table, so reading does
        /// not need it.
        /// </summary>
        private readonly DataTable _table;
        /// <summary>
        /// Column names, not XML names, skipped on write and, after XML-to-column mapping, on read.
        /// </summary>
        private readonly List<string> _ignoredColumns = new List<string>();
        /// <summary>
        /// Two directions of AddColumnNameMapping: writing looks up the column name here, reading
        /// looks up the element name in _xmlToColumn.
        /// </summary>
        private readonly Dictionary<string, string> _columnToXml = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _xmlToColumn = new Dictionary<string, string>();
        private string _tagTableName;
        /// <summary>
        /// Set on read only when the target table starts with no columns; then each unknown value
        /// element creates a string column, otherwise unknown elements are skipped.
        /// </summary>
        private bool _dodawajKolumny;

        public DataTableSerializer()
        {
        }

        public DataTableSerializer(DataTable table)
        {
            _table = table;
        }

        public string TagTableName
        {
            get
            {
                if (!string.IsNullOrEmpty(_tagTableName))
                    return _tagTableName;
                // Example: table name "Pozycja faktury" gives the element "Pozycja_x0020_faktury";
                // with no table or an empty name rows are written as "Wiersz".
                return _table != null && !string.IsNullOrEmpty(_table.TableName) ? XmlConvert.EncodeLocalName(_table.TableName) : "Wiersz";
            }
            set { _tagTableName = value; }
        }

        /// <summary>
        /// Element that holds child rows inside a parent row; when null or empty nothing is nested
        /// on write and no element is read as child rows.
        /// </summary>
        public string TagChildItems { get; set; }

        public void AddIgnoredColumn(string columnName)
        {
            // Duplicates are skipped so the list behaves as a set.
            if (!_ignoredColumns.Contains(columnName))
                _ignoredColumns.Add(columnName);
        }

        /// <summary>
        /// Kolumna columnName zapisuje się jako xmlName i przy odczycie xmlName wraca do columnName.
        /// </summary>
        public void AddColumnNameMapping(string columnName, string xmlName)
        {
            // The last mapping wins in each direction; mapping two columns to one XML name leaves
            // the reverse map pointing at the later column.
            _columnToXml[columnName] = xmlName;
            _xmlToColumn[xmlName] = columnName;
        }

        #region Zapis

        public void FlatSerialize(XmlWriter xml)
        {
            // A one-level chain: the same path as the relation variant, with no nesting.
            Serialize(xml, new DataTableSerializer[] { this });
        }

        public static void FlatRelationSerialize(XmlWriter xml, params DataTableSerializer[] poziomy)
        {
            // poziomy[0] is the top table and each next entry is a child table of the previous
            // one; a level nests only when its TagChildItems is set.
            Serialize(xml, poziomy);
        }

        private static void Serialize(XmlWriter xml, DataTableSerializer[] poziomy)
        {
            xml.WriteStartElement(TagTabela);
            // Deleted rows are skipped because their current values can no longer be read.
            foreach (DataRow row in poziomy[0]._table.Rows)
                if (row.RowState != DataRowState.Deleted)
                    WriteRow(xml, row, poziomy, 0);
            xml.WriteEndElement();
        }

        private static void WriteRow(XmlWriter xml, DataRow row, DataTableSerializer[] poziomy, int poziom)
        {
            DataTableSerializer s = poziomy[poziom];
            xml.WriteStartElement(s.TagTableName);
            foreach (DataColumn column in row.Table.Columns)
            {
                // DBNull values produce no element; on read the column then keeps its NewRow
                // default.
                if (s._ignoredColumns.Contains(column.ColumnName) || row[column] == DBNull.Value)
                    continue;
                string name;
                if (!s._columnToXml.TryGetValue(column.ColumnName, out name))
                    name = XmlConvert.EncodeLocalName(column.ColumnName);
                xml.WriteElementString(name, ToXmlValue(row[column]));
            }
            if (poziom + 1 < poziomy.Length && !string.IsNullOrEmpty(s.TagChildItems))
            {
                // With no relation between the two tables an empty child element is still written,
                // so the document keeps the same shape.
                DataRelation relacja = Relacja(s._table, poziomy[poziom + 1]._table);
                xml.WriteStartElement(s.TagChildItems);
                if (relacja != null)
                    foreach (DataRow child in row.GetChildRows(relacja))
                        WriteRow(xml, child, poziomy, poziom + 1);
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        private static DataRelation Relacja(DataTable parent, DataTable child)
        {
            // The first relation from this parent is used when several exist.
            foreach (DataRelation relacja in child.ParentRelations)
                if (relacja.ParentTable == parent)
                    return relacja;
            return null;
        }

        private static string ToXmlValue(object value)
        {
            // RoundtripKind keeps the DateTime Kind in the text, so FromXmlValue restores the same
            // Kind.
            if (value is DateTime)
                return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
            if (value is byte[])
                return Convert.ToBase64String((byte[])value);
            if (value is bool)
                return XmlConvert.ToString((bool)value);
            // Numbers, Guid, TimeSpan and other IFormattable values use the invariant culture,
            // e.g. decimal 1.5 is written as "1.5" whatever the current culture's decimal
            // separator.
            IFormattable f = value as IFormattable;
            if (f != null)
                return f.ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        #endregion

        #region Odczyt

        /// <summary>
        /// Dopisuje do tabeli wiersze z elementu Tabela, na którym stoi czytnik (albo z pierwszego
        /// elementu dokumentu). Czytnik zostaje na końcu elementu Tabela.
        /// </summary>
        public void FlatDeserialize(XmlReader xml, DataTable table)
        {
            // A fresh serializer bound to the given table, carrying over ignored columns and the
            // XML-to-column map; the row and child tag names are not checked when reading a single
            // level.
            DataTableSerializer s = new DataTableSerializer(table);
            // Columns are created from XML only when the table has none; an existing schema is
            // kept and unknown elements are dropped.
            s._dodawajKolumny = table.Columns.Count == 0;
            s._ignoredColumns.AddRange(_ignoredColumns);
            foreach (KeyValuePair<string, string> mapping in _xmlToColumn)
                s._xmlToColumn[mapping.Key] = mapping.Value;
            Deserialize(xml, new DataTableSerializer[] { s });
        }

        /// <summary>
        /// Tabela bez schematu: kolumny tekstowe nazwane jak elementy wartości.
        /// </summary>
        public DataTable FlatDeserialize(XmlReader xml)
        {
            // Columns come from the first occurrence of each value element, all typed string; the
            // table name comes from the first row element.
            DataTable table = new DataTable();
            FlatDeserialize(xml, table);
            return table;
        }

        public static void FlatRelationDeserialize(XmlReader xml, params DataTableSerializer[] poziomy)
        {
            Deserialize(xml, poziomy);
        }

        private static void Deserialize(XmlReader xml, DataTableSerializer[] poziomy)
        {
            // MoveToContent skips a declaration, whitespace or comments, so a reader at the start
            // of a document ends up on the root element.
            if (xml.NodeType != XmlNodeType.Element)
                xml.MoveToContent();
            ReadRows(xml, poziomy, 0);
        }

        /// <summary>
        /// Wiersze w elemencie, na którym stoi czytnik; czytnik kończy na końcu tego elementu.
        /// </summary>
        private static void ReadRows(XmlReader xml, DataTableSerializer[] poziomy, int poziom)
        {
            // An empty container has no rows, and the reader already stands at its end.
            if (xml.IsEmptyElement)
                return;
            // The container's depth identifies its end tag; the loop stops there, or at EOF for
            // truncated input.
            int depth = xml.Depth;
            xml.Read();
            while (!(xml.NodeType == XmlNodeType.EndElement && xml.Depth == depth) && !xml.EOF)
            {
                // Every child element is read as a row, whatever its name; text and other nodes
                // are skipped.
                if (xml.NodeType == XmlNodeType.Element)
                    ReadRow(xml, poziomy, poziom);
                // ReadRow leaves the reader on the row's end tag, or on the empty row element, so
                // this Read moves on to the next sibling.
                xml.Read();
            }
        }

        private static void ReadRow(XmlReader xml, DataTableSerializer[] poziomy, int poziom)
        {
            DataTableSerializer s = poziomy[poziom];
            DataTable table = s._table;
            // The first row element names an unnamed table, decoding escapes such as "_x0020_"
            // back to a space.
            if (string.IsNullOrEmpty(table.TableName))
                table.TableName = XmlConvert.DecodeName(xml.LocalName);
            // NewRow gives a detached row; it is added at the end, or earlier when child rows
            // appear.
            DataRow row = table.NewRow();
            bool dodany = false;
            if (!xml.IsEmptyElement)
            {
                int depth = xml.Depth;
                xml.Read();
                while (!(xml.NodeType == XmlNodeType.EndElement && xml.Depth == depth) && !xml.EOF)
                {
                    if (xml.NodeType != XmlNodeType.Element)
                    {
                        xml.Read();
                        continue;
                    }
                    // Before child rows are read the parent is added, so it is already in its
                    // table when child rows that refer to it are added; ReadRows ends on the
                    // container's end tag and the Read steps past it.
                    if (poziom + 1 < poziomy.Length && xml.LocalName == s.TagChildItems)
                    {
                        if (!dodany)
                        {
                            table.Rows.Add(row);
                            dodany = true;
                        }
                        ReadRows(xml, poziomy, poziom + 1);
                        xml.Read();
                        continue;
                    }
                    string name;
                    if (!s._xmlToColumn.TryGetValue(xml.LocalName, out name))
                        name = XmlConvert.DecodeName(xml.LocalName);
                    string value;
                    // An empty element reads as an empty string; ReadElementContentAsString
                    // already moves past the end tag, so only the empty case needs its own Read.
                    if (xml.IsEmptyElement)
                    {
                        value = string.Empty;
                        xml.Read();
                    }
                    else
                        value = xml.ReadElementContentAsString();
                    // The ignore check comes after the value is consumed, so the reader still
                    // advances past ignored elements.
                    if (s._ignoredColumns.Contains(name))
                        continue;
                    if (!table.Columns.Contains(name))
                    {
                        if (!s._dodawajKolumny)
                            continue;
                        table.Columns.Add(name, typeof(string));
                    }
                    DataColumn column = table.Columns[name];
                    // Read-only columns keep their NewRow value.
                    if (!column.ReadOnly)
                        row[column] = FromXmlValue(value, column.DataType);
                }
            }
            // Rows without child items are added here, after all their values are set.
            if (!dodany)
                table.Rows.Add(row);
        }

        private static object FromXmlValue(string value, Type type)
        {
            // Strings are returned as they are, even when empty; for any other type an empty
            // string means DBNull.
            if (type == typeof(string))
                return value;
            if (value.Length == 0)
                return DBNull.Value;
            if (type == typeof(Guid))
                return new Guid(value);
            if (type == typeof(DateTime))
                return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.RoundtripKind);
            // Lowercased so that "True" from bool.ToString also parses, since XmlConvert accepts
            // only "true", "false", "1" and "0".
            if (type == typeof(bool))
                return XmlConvert.ToBoolean(value.ToLowerInvariant());
            if (type == typeof(byte[]))
                return Convert.FromBase64String(value);
            if (type == typeof(TimeSpan))
                return TimeSpan.Parse(value, CultureInfo.InvariantCulture);
            // Remaining types, e.g. int or decimal, go through Convert.ChangeType with the
            // invariant culture, matching ToXmlValue; malformed text throws.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
