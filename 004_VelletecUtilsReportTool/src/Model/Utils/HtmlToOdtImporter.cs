/*
 * Converts an HTML file into an OpenDocument text package in two calls. Import reads the file and
 * builds content.xml in memory as an XmlDocument, and Save zips that content with generated styles
 * and a manifest. Import splits the body into tables, h1–h6 headings and loose text by regular
 * expressions and flattens every cell, heading and paragraph to plain text, so inline formatting
 * is lost. The landscape flag that Import stores only shapes styles.xml at save time. Neither call
 * throws; both collect exception messages in ImportError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Velletec.Utils.ReportTool.Model.Utils
{
    /// <summary>
    /// Przenosi dokument HTML (nagłówki, akapity, tabele) do dokumentu tekstowego OpenDocument (.odt).
    /// </summary>
    public class HtmlToOdtImporter
    {
        private const string OfficeNs = "urn:oasis:names:tc:opendocument:xmlns:office:1.0";
        private const string TextNs = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";
        private const string TableNs = "urn:oasis:names:tc:opendocument:xmlns:table:1.0";
        private const string StyleNs = "urn:oasis:names:tc:opendocument:xmlns:style:1.0";
        private const string FoNs = "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0";

        /// <summary>
        /// Import and Save both append here and nothing clears the list, so errors from earlier
        /// calls on the same instance stay.
        /// </summary>
        private readonly List<string> _importError = new List<string>();
        private XmlDocument _content;
        private bool _landscape;

        public List<string> ImportError
        {
            get { return _importError; }
        }

        public string ErrorMessage
        {
            // Empty string when nothing was recorded; otherwise one message per line, in the order
            // they occurred.
            get { return string.Join(Environment.NewLine, _importError.ToArray()); }
        }

        public void Import(string htmlFile, bool landscape)
        {
            _landscape = landscape;
            _content = new XmlDocument();
            XmlElement root = _content.CreateElement("office", "document-content", OfficeNs);
            root.SetAttribute("xmlns:text", TextNs);
            root.SetAttribute("xmlns:table", TableNs);
            root.SetAttribute("version", OfficeNs, "1.2");
            _content.AppendChild(root);
            // The office:body/office:text skeleton exists before the file is read, so a failed
            // read still leaves well-formed, empty content for Save.
            XmlElement text = (XmlElement)root.AppendChild(_content.CreateElement("office", "body", OfficeNs)).AppendChild(_content.CreateElement("office", "text", OfficeNs));
            try
            {
                string html = File.ReadAllText(htmlFile, Encoding.UTF8);
                // Greedy match from the first body tag to the last </body>. Without a body element
                // the whole file is imported, and plain() later drops head and title contents.
                Match body = Regex.Match(html, @"<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                importBlocks(body.Success ? body.Groups[1].Value : html, text);
            }
            catch (Exception ex)
            {
                // Import returns normally, and whatever was appended before the exception stays in
                // _content.
                _importError.Add(ex.Message);
            }
        }

        /// <summary>
        /// Tables become tables (a th or td a cell), headings headings; all other text becomes paragraphs.
        /// </summary>
        private void importBlocks(string html, XmlElement parent)
        {
            int tableNo = 0;
            // Alternatives are tried in order: a table up to the first </table> (group 1), a
            // heading closed at its own level via \2 (groups 2 and 3), or a run of text up to the
            // next <table or <h1–<h6 (group 4). For example, "<p>A</p><h2>B</h2>" gives a text
            // block "<p>A</p>" and then a level-2 heading B.
            foreach (Match block in Regex.Matches(html, @"<table[^>]*>(.*?)</table>|<h([1-6])[^>]*>(.*?)</h\2>|((?:(?!<table|<h[1-6]).)+)", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                if (block.Groups[1].Success)
                {
                    XmlElement table = _content.CreateElement("table", "table", TableNs);
                    table.SetAttribute("name", TableNs, "Tabela" + (++tableNo));
                    int columns = 0;
                    // Rows are held back because the table-column element must come before them,
                    // and its repeat count is known only after every row is read.
                    List<XmlElement> rows = new List<XmlElement>();
                    foreach (Match tr in Regex.Matches(block.Groups[1].Value, @"<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                    {
                        XmlElement row = _content.CreateElement("table", "table-row", TableNs);
                        // th and td are handled alike, and \1 ends a cell only at a closing tag of
                        // its own kind.
                        MatchCollection cells = Regex.Matches(tr.Groups[1].Value, @"<t([hd])[^>]*>(.*?)</t\1>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                        foreach (Match td in cells)
                        {
                            XmlElement cell = (XmlElement)row.AppendChild(_content.CreateElement("table", "table-cell", TableNs));
                            cell.SetAttribute("value-type", OfficeNs, "string");
                            cell.AppendChild(paragraph(td.Groups[2].Value));
                        }
                        // The widest row sets the count: rows of 2 and 3 cells give 3, and shorter
                        // rows are not padded.
                        columns = Math.Max(columns, cells.Count);
                        rows.Add(row);
                    }
                    XmlElement column = (XmlElement)table.AppendChild(_content.CreateElement("table", "table-column", TableNs));
                    // At least one column is declared, even for a table with no cells.
                    column.SetAttribute("number-columns-repeated", TableNs, Math.Max(1, columns).ToString());
                    foreach (XmlElement row in rows)
                        table.AppendChild(row);
                    parent.AppendChild(table);
                }
                else if (block.Groups[2].Success)
                {
                    XmlElement heading = _content.CreateElement("text", "h", TextNs);
                    heading.SetAttribute("outline-level", TextNs, block.Groups[2].Value);
                    heading.InnerText = plain(block.Groups[3].Value);
                    parent.AppendChild(heading);
                }
                else
                {
                    // Loose text is split at <br>, </p> and </div>, and each piece whose plain
                    // text is not blank becomes a paragraph. For example, "a<br>b</p>" gives
                    // paragraphs a and b and drops the empty tail.
                    foreach (string line in Regex.Split(block.Groups[4].Value, @"<br\s*/?>|</p>|</div>", RegexOptions.IgnoreCase))
                        if (plain(line).Trim().Length > 0)
                            parent.AppendChild(paragraph(line));
                }
            }
        }

        private XmlElement paragraph(string html)
        {
            XmlElement p = _content.CreateElement("text", "p", TextNs);
            // InnerText escapes the text, so a < decoded by plain() stays literal text.
            p.InnerText = plain(html);
            return p;
        }

        private static string plain(string html)
        {
            string text = Regex.Replace(html, @"<head.*?</head>|<title.*?</title>|<[^>]+>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Entities are decoded only after tags are stripped, so an encoded &lt;b&gt; survives
            // as the text <b>. Whitespace runs collapse to one space first, and the result is
            // trimmed.
            return WebUtility.HtmlDecode(Regex.Replace(text, @"\s+", " ")).Trim();
        }

        /// <summary>
        /// Writes the package: mimetype first and unpacked, then the content, styles (page orientation) and manifest.
        /// </summary>
        public void Save(string odtFile)
        {
            if (_content == null)
                return;
            try
            {
                // FileMode.Create overwrites an existing file. The archive is disposed before the
                // stream, so the zip directory gets written.
                using (FileStream file = new FileStream(odtFile, FileMode.Create))
                using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
                {
                    // The ODF package format requires mimetype as the first entry, stored
                    // uncompressed.
                    write(zip, "mimetype", "application/vnd.oasis.opendocument.text", CompressionLevel.NoCompression);
                    write(zip, "content.xml", _content.OuterXml, CompressionLevel.Optimal);
                    write(zip, "styles.xml", styles(), CompressionLevel.Optimal);
                    write(zip, "META-INF/manifest.xml",
                        "<manifest:manifest xmlns:manifest=\"urn:oasis:names:tc:opendocument:xmlns:manifest:1.0\" manifest:version=\"1.2\">" +
                        "<manifest:file-entry manifest:full-path=\"/\" manifest:media-type=\"application/vnd.oasis.opendocument.text\"/>" +
                        "<manifest:file-entry manifest:full-path=\"content.xml\" manifest:media-type=\"text/xml\"/>" +
                        "<manifest:file-entry manifest:full-path=\"styles.xml\" manifest:media-type=\"text/xml\"/>" +
                        "</manifest:manifest>", CompressionLevel.Optimal);
                }
            }
            catch (Exception ex)
            {
                _importError.Add(ex.Message);
            }
        }

        private string styles()
        {
            // In landscape the page width and height swap. Layout pm1 is tied to the Standard
            // master page.
            string width = _landscape ? "29.7cm" : "21cm", height = _landscape ? "21cm" : "29.7cm";
            return "<office:document-styles xmlns:office=\"" + OfficeNs + "\" xmlns:style=\"" + StyleNs + "\" xmlns:fo=\"" + FoNs + "\" office:version=\"1.2\">" +
                "<office:automatic-styles><style:page-layout style:name=\"pm1\"><style:page-layout-properties fo:page-width=\"" + width + "\" fo:page-height=\"" + height +
                "\" style:print-orientation=\"" + (_landscape ? "landscape" : "portrait") + "\" fo:margin=\"1.5cm\"/></style:page-layout></office:automatic-styles>" +
                "<office:master-styles><style:master-page style:name=\"Standard\" style:page-layout-name=\"pm1\"/></office:master-styles></office:document-styles>";
        }

        private static void write(ZipArchive zip, string name, string text, CompressionLevel level)
        {
            using (Stream entry = zip.CreateEntry(name, level).Open())
            {
                // UTF-8 without a byte order mark, so the mimetype entry holds exactly its text.
                byte[] bytes = new UTF8Encoding(false).GetBytes(text);
                entry.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
