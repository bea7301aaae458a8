// Shared by the report-engine stand-ins (NineRays, PerpetuumSoft, FastReport): writes a report's data tables as a file.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace ReportStandIn
{
	/// <summary>The data a rendered report holds: a title, the page orientation and its tables.</summary>
	internal sealed class ReportContent
	{
		public string Title = "";
		public bool Landscape;
		public List<DataTable> Tables = new List<DataTable>();

		public static List<DataTable> TablesOf(object source)
		{
			var list = new List<DataTable>();
			if (source is DataSet)
				list.AddRange(((DataSet)source).Tables.Cast<DataTable>());
			else if (source is DataTable)
				list.Add((DataTable)source);
			else if (source is DataView)
				list.Add(((DataView)source).ToTable());
			else if (source is System.Collections.IEnumerable)
				list.Add(FromObjects((System.Collections.IEnumerable)source, "Dane"));
			return list;
		}

		/// <summary>Turns a list of objects into a table, one column for each readable public property.</summary>
		public static DataTable FromObjects(System.Collections.IEnumerable items, string name)
		{
			var table = new DataTable(name);
			System.Reflection.PropertyInfo[] props = null;
			foreach (object item in items)
			{
				if (item == null) continue;
				if (props == null)
				{
					props = item.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && !p.PropertyType.IsArray).ToArray();
					foreach (var p in props)
						table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
				}
				table.Rows.Add(props.Select(p => p.GetValue(item, null) ?? DBNull.Value).ToArray());
			}
			return table;
		}
	}

	internal static class ReportFiles
	{
		static string Text(object value)
		{
			if (value == null || value == DBNull.Value) return "";
			if (value is DateTime) return ((DateTime)value).ToString(((DateTime)value).TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss");
			if (value is byte[]) return "";
			return Convert.ToString(value);
		}

		static bool IsNumber(object v)
		{
			return v is byte || v is short || v is int || v is long || v is decimal || v is double || v is float;
		}

		/// <summary>Writes the content in the format named by its usual file extension.</summary>
		public static void Write(ReportContent content, string format, Stream stream)
		{
			// Every format holds only the title, the orientation and the raw data tables, while
			// the real engines' export filters write the laid-out report pages.
			switch (format.ToLowerInvariant())
			{
				case "pdf": WritePdf(content, stream); break;
				case "csv": WriteDelimited(content, stream, ";", true); break;
				case "txt": WriteDelimited(content, stream, "\t", false); break;
				case "xlsx": WriteXlsx(content, stream); break;
				case "xml": WriteSpreadsheetXml(content, stream); break;
				case "docx": WriteDocx(content, stream); break;
				case "rtf":
				case "doc": WriteRtf(content, stream); break;
				case "htm":
				case "html": WriteHtml(content, stream); break;
				default: throw new NotSupportedException("Nieobsługiwany format: " + format);
			}
		}

		public static void Write(ReportContent content, string format, string fileName)
		{
			using (var file = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
				Write(content, format, file);
		}

		/// <summary>Prints the tables on the default printer, a line a row.</summary>
		public static void Print(ReportContent content)
		{
			// Printing sets out column names and rows as plain text lines, with a blank line after
			// each table, on the default printer with no choice of printer, unlike the engines,
			// which print the designed pages.
			var lines = new Queue<string>(content.Tables.SelectMany(t =>
				new[] { string.Join("  ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) }
				.Concat(t.Rows.Cast<DataRow>().Select(r => string.Join("  ", r.ItemArray.Select(Text)))).Concat(new[] { "" })));
			using (var print = new System.Drawing.Printing.PrintDocument())
			using (var font = new System.Drawing.Font("Arial", 8))
			{
				print.DocumentName = content.Title;
				print.DefaultPageSettings.Landscape = content.Landscape;
				print.PrintPage += (s, e) =>
				{
					float y = e.MarginBounds.Top;
					while (lines.Count > 0 && y + font.Height <= e.MarginBounds.Bottom)
					{
						e.Graphics.DrawString(lines.Dequeue(), font, System.Drawing.Brushes.Black, e.MarginBounds.Left, y);
						y += font.Height;
					}
					e.HasMorePages = lines.Count > 0;
				};
				print.Print();
			}
		}

		static void WriteDelimited(ReportContent content, Stream stream, string separator, bool quote)
		{
			var writer = new StreamWriter(stream, new UTF8Encoding(true));
			Func<string, string> cell = s => quote && (s.Contains(separator) || s.Contains("\"") || s.Contains("\n"))
				? "\"" + s.Replace("\"", "\"\"") + "\"" : s.Replace("\t", " ").Replace("\r", " ").Replace("\n", " ");
			bool first = true;
			foreach (var table in content.Tables)
			{
				if (!first) writer.WriteLine();
				first = false;
				writer.WriteLine(string.Join(separator, table.Columns.Cast<DataColumn>().Select(c => cell(c.ColumnName))));
				foreach (DataRow row in table.Rows)
					writer.WriteLine(string.Join(separator, row.ItemArray.Select(v => cell(Text(v)))));
			}
			writer.Flush();
		}

		static void WriteHtml(ReportContent content, Stream stream)
		{
			var sb = new StringBuilder();
			sb.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>").Append(WebUtility.HtmlEncode(content.Title)).Append("</title></head><body>\n");
			if (content.Title.Length > 0) sb.Append("<h1>").Append(WebUtility.HtmlEncode(content.Title)).Append("</h1>\n");
			foreach (var table in content.Tables)
			{
				sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\">\n<tr>");
				foreach (DataColumn c in table.Columns) sb.Append("<th>").Append(WebUtility.HtmlEncode(c.ColumnName)).Append("</th>");
				sb.Append("</tr>\n");
				foreach (DataRow row in table.Rows)
				{
					sb.Append("<tr>");
					foreach (var v in row.ItemArray) sb.Append(IsNumber(v) ? "<td align=\"right\">" : "<td>").Append(WebUtility.HtmlEncode(Text(v))).Append("</td>");
					sb.Append("</tr>\n");
				}
				sb.Append("</table>\n<br/>\n");
			}
			sb.Append("</body></html>\n");
			var bytes = Encoding.UTF8.GetBytes(sb.ToString());
			stream.Write(bytes, 0, bytes.Length);
		}

		static string Rtf(string s)
		{
			var sb = new StringBuilder();
			foreach (char ch in s)
			{
				if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
				else if (ch == '\n') sb.Append("\\line ");
				else if (ch == '\r') { }
				else if (ch > 127) sb.Append("\\u").Append((int)(short)ch).Append('?');
				else sb.Append(ch);
			}
			return sb.ToString();
		}

		static void WriteRtf(ReportContent content, Stream stream)
		{
			var sb = new StringBuilder("{\\rtf1\\ansi\\ansicpg1250\\deff0{\\fonttbl{\\f0 Arial;}}\\fs18\n");
			if (content.Landscape) sb.Append("\\landscape\\paperw16838\\paperh11906\n");
			if (content.Title.Length > 0) sb.Append("{\\b\\fs28 ").Append(Rtf(content.Title)).Append("}\\par\n");
			int width = content.Landscape ? 14000 : 9600;
			foreach (var table in content.Tables)
			{
				int n = Math.Max(1, table.Columns.Count);
				Action<IEnumerable<string>, bool> row = (cells, bold) =>
				{
					sb.Append("\\trowd\\trgaph70");
					for (int i = 1; i <= n; i++) sb.Append("\\clbrdrt\\brdrs\\clbrdrl\\brdrs\\clbrdrb\\brdrs\\clbrdrr\\brdrs\\cellx").Append(width * i / n);
					sb.Append('\n');
					foreach (var c in cells) sb.Append("\\pard\\intbl ").Append(bold ? "{\\b " + Rtf(c) + "}" : Rtf(c)).Append("\\cell ");
					sb.Append("\\row\n");
				};
				row(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName), true);
				foreach (DataRow r in table.Rows) row(r.ItemArray.Select(Text), false);
				sb.Append("\\pard\\par\n");
			}
			sb.Append("}");
			var bytes = Encoding.ASCII.GetBytes(sb.ToString());
			stream.Write(bytes, 0, bytes.Length);
		}

		static void WriteSpreadsheetXml(ReportContent content, Stream stream)
		{
			const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
			var w = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) });
			w.WriteStartDocument();
			w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
			w.WriteStartElement("Workbook", ss);
			w.WriteAttributeString("xmlns", "ss", null, ss);
			int index = 0;
			foreach (var table in content.Tables)
			{
				w.WriteStartElement("Worksheet", ss);
				w.WriteAttributeString("Name", ss, SheetName(table, ++index));
				w.WriteStartElement("Table", ss);
				Action<IEnumerable<object>> row = values =>
				{
					w.WriteStartElement("Row", ss);
					foreach (var v in values)
					{
						w.WriteStartElement("Cell", ss);
						w.WriteStartElement("Data", ss);
						w.WriteAttributeString("Type", ss, IsNumber(v) ? "Number" : "String");
						w.WriteString(IsNumber(v) ? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) : Text(v));
						w.WriteEndElement();
						w.WriteEndElement();
					}
					w.WriteEndElement();
				};
				row(table.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName));
				foreach (DataRow r in table.Rows) row(r.ItemArray);
				w.WriteEndElement();
				w.WriteEndElement();
			}
			w.WriteEndElement();
			w.WriteEndDocument();
			w.Flush();
		}

		static string SheetName(DataTable table, int index)
		{
			string name = string.IsNullOrEmpty(table.TableName) ? "Arkusz" + index : table.TableName;
			foreach (char ch in "[]:*?/\\") name = name.Replace(ch, '_');
			return name.Length > 31 ? name.Substring(0, 31) : name;
		}

		static void WriteXlsx(ReportContent content, Stream stream)
		{
			var buffer = new MemoryStream();
			using (var document = SpreadsheetDocument.Create(buffer, SpreadsheetDocumentType.Workbook))
			{
				var workbookPart = document.AddWorkbookPart();
				workbookPart.Workbook = new S.Workbook();
				var sheets = workbookPart.Workbook.AppendChild(new S.Sheets());
				uint id = 0;
				var tables = content.Tables.Count > 0 ? content.Tables : new List<DataTable> { new DataTable() };
				var names = new HashSet<string>();
				foreach (var table in tables)
				{
					var sheetData = new S.SheetData();
					Action<IEnumerable<object>> row = values =>
					{
						var r = new S.Row();
						foreach (var v in values)
						{
							if (IsNumber(v))
								r.Append(new S.Cell { DataType = S.CellValues.Number, CellValue = new S.CellValue(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)) });
							else
								r.Append(new S.Cell { DataType = S.CellValues.InlineString, InlineString = new S.InlineString(new S.Text(Text(v))) });
						}
						sheetData.Append(r);
					};
					row(table.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName));
					foreach (DataRow r in table.Rows) row(r.ItemArray);
					var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
					worksheetPart.Worksheet = new S.Worksheet(sheetData);
					string name = SheetName(table, (int)id + 1);
					while (!names.Add(name)) name = SheetName(table, (int)id + 1) + "_" + (id + 1);
					sheets.Append(new S.Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = ++id, Name = name });
				}
				workbookPart.Workbook.Save();
			}
			buffer.WriteTo(stream);
		}

		static void WriteDocx(ReportContent content, Stream stream)
		{
			var buffer = new MemoryStream();
			using (var document = WordprocessingDocument.Create(buffer, WordprocessingDocumentType.Document))
			{
				var body = new W.Body();
				Func<string, bool, W.Paragraph> para = (text, bold) =>
				{
					var run = new W.Run(new W.Text(text) { Space = SpaceProcessingModeValues.Preserve });
					if (bold) run.RunProperties = new W.RunProperties(new W.Bold());
					return new W.Paragraph(run);
				};
				if (content.Title.Length > 0) body.Append(para(content.Title, true));
				foreach (var table in content.Tables)
				{
					var t = new W.Table(new W.TableProperties(new W.TableBorders(
						new W.TopBorder { Val = W.BorderValues.Single, Size = 4 }, new W.BottomBorder { Val = W.BorderValues.Single, Size = 4 },
						new W.LeftBorder { Val = W.BorderValues.Single, Size = 4 }, new W.RightBorder { Val = W.BorderValues.Single, Size = 4 },
						new W.InsideHorizontalBorder { Val = W.BorderValues.Single, Size = 4 }, new W.InsideVerticalBorder { Val = W.BorderValues.Single, Size = 4 })));
					Action<IEnumerable<string>, bool> row = (cells, bold) =>
					{
						var tr = new W.TableRow();
						foreach (var c in cells) tr.Append(new W.TableCell(para(c, bold)));
						t.Append(tr);
					};
					row(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName), true);
					foreach (DataRow r in table.Rows) row(r.ItemArray.Select(Text), false);
					body.Append(t);
					body.Append(new W.Paragraph());
				}
				if (content.Landscape)
					body.Append(new W.SectionProperties(new W.PageSize { Width = 16838, Height = 11906, Orient = W.PageOrientationValues.Landscape }));
				document.AddMainDocumentPart().Document = new W.Document(body);
			}
			buffer.WriteTo(stream);
		}

		/// <summary>Finds a TrueType font with Polish letters: Arial on Windows, DejaVu Sans or Liberation Sans elsewhere.</summary>
		sealed class SystemFonts : IFontResolver
		{
			static readonly string[] Regular = { "arial.ttf", "DejaVuSans.ttf", "LiberationSans-Regular.ttf" };
			static readonly string[] Bold = { "arialbd.ttf", "DejaVuSans-Bold.ttf", "LiberationSans-Bold.ttf" };

			static string Find(string[] names)
			{
				var dirs = new List<string> { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts", "/Library/Fonts" };
				foreach (var name in names)
					foreach (var dir in dirs.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d)))
					{
						var hit = Directory.EnumerateFiles(dir, name, SearchOption.AllDirectories).FirstOrDefault();
						if (hit != null) return hit;
					}
				throw new FileNotFoundException("Nie znaleziono czcionki TrueType do zapisu PDF.");
			}

			public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
			{
				return new FontResolverInfo(isBold ? "bold" : "regular");
			}

			public byte[] GetFont(string faceName)
			{
				return File.ReadAllBytes(Find(faceName == "bold" ? Bold : Regular));
			}
		}

		static readonly object FontLock = new object();

		static void WritePdf(ReportContent content, Stream stream)
		{
			lock (FontLock)
				if (GlobalFontSettings.FontResolver == null)
					try { GlobalFontSettings.FontResolver = new SystemFonts(); } catch (InvalidOperationException) { }

			var document = new PdfDocument();
			document.Info.Title = content.Title;
			var font = new XFont("Report", 8);
			var bold = new XFont("Report", 8, XFontStyleEx.Bold);
			var titleFont = new XFont("Report", 13, XFontStyleEx.Bold);
			const double margin = 36, line = 12;
			PdfPage page = null;
			XGraphics g = null;
			double y = 0;
			Action newPage = () =>
			{
				if (g != null) g.Dispose();
				page = document.AddPage();
				page.Size = PdfSharp.PageSize.A4;
				page.Orientation = content.Landscape ? PdfSharp.PageOrientation.Landscape : PdfSharp.PageOrientation.Portrait;
				g = XGraphics.FromPdfPage(page);
				y = margin;
			};
			newPage();
			if (content.Title.Length > 0)
			{
				g.DrawString(content.Title, titleFont, XBrushes.Black, new XRect(margin, y, page.Width.Point - 2 * margin, 18), XStringFormats.TopLeft);
				y += 24;
			}
			foreach (var table in content.Tables)
			{
				int n = Math.Max(1, table.Columns.Count);
				Action<IList<string>, XFont, IList<bool>> row = (cells, f, right) =>
				{
					if (y + line > page.Height.Point - margin) newPage();
					double width = (page.Width.Point - 2 * margin) / n;
					for (int i = 0; i < cells.Count; i++)
					{
						string s = cells[i];
						while (s.Length > 1 && g.MeasureString(s, f).Width > width - 4) s = s.Substring(0, s.Length - 1);
						var rect = new XRect(margin + i * width + 2, y, width - 4, line);
						g.DrawString(s, f, XBrushes.Black, rect, right != null && right[i] ? XStringFormats.TopRight : XStringFormats.TopLeft);
					}
					g.DrawLine(XPens.LightGray, margin, y + line, page.Width.Point - margin, y + line);
					y += line + 1;
				};
				row(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList(), bold, null);
				foreach (DataRow r in table.Rows)
					row(r.ItemArray.Select(Text).ToList(), font, r.ItemArray.Select(IsNumber).ToList());
				y += line;
			}
			g.Dispose();
			document.Save(stream, false);
		}
	}
}
