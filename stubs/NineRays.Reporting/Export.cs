// Replaces NineRays.Reporting (9Rays SharpShooter Reports): the export filters that write a rendered document to a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NineRays.Reporting.DOM;

namespace NineRays.Reporting.Export
{
	public abstract class ExportFilterFactory
	{
		public abstract ExportFilter CreateFilter();
		public abstract string GetFilterFileExtension();
		public abstract string GetFilterFormat();
		public abstract string GetFilterName();
	}

	public class ExportFilterFactoryCollection : List<ExportFilterFactory>
	{
		public new void Add(ExportFilterFactory factory)
		{
			if (!Contains(factory))
				base.Add(factory);
		}
	}

	/// <summary>Writes a document; the formats register their factories in ExportFilters when first used.</summary>
	public abstract class ExportFilter
	{
		public static ExportFilterFactoryCollection ExportFilters { get; } = new ExportFilterFactoryCollection();

		public abstract ExportFilterFactory GetFactory();

		public virtual DialogResult ShowDialog()
		{
			return DialogResult.OK;
		}

		public void Export(Document document, string fileName)
		{
			Export(document, fileName, true);
		}

		public void Export(Document document, string fileName, bool showDialog)
		{
			if (document == null)
				throw new ArgumentNullException("document");
			if (showDialog && ShowDialog() != DialogResult.OK)
				return;
			ExportDocument(document, fileName);
		}

		public void Export(Document document, Stream stream)
		{
			if (document == null)
				throw new ArgumentNullException("document");
			ExportDocument(document, stream);
		}

		protected virtual void ExportDocument(Document document, string fileName)
		{
			using (var file = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
				ExportDocument(document, file);
		}

		protected virtual void ExportDocument(Document document, Stream stream)
		{
			ReportStandIn.ReportFiles.Write(document.Content, GetFactory().GetFilterFileExtension(), stream);
		}
	}

	internal sealed class Factory<T> : ExportFilterFactory where T : ExportFilter, new()
	{
		readonly string _extension, _format, _name;

		public Factory(string extension, string format, string name)
		{
			_extension = extension;
			_format = format;
			_name = name;
		}

		public override ExportFilter CreateFilter() { return new T(); }
		public override string GetFilterFileExtension() { return _extension; }
		public override string GetFilterFormat() { return _format; }
		public override string GetFilterName() { return _name; }
	}
}

namespace NineRays.Reporting.Export.PDF
{
	public class PDFExportFilter : ExportFilter
	{
		static readonly ExportFilterFactory Factory = new Factory<PDFExportFilter>("pdf", "PDF", "Adobe PDF");
		static PDFExportFilter() { ExportFilters.Add(Factory); }
		public override ExportFilterFactory GetFactory() { return Factory; }
	}
}

namespace NineRays.Reporting.Export.CSV
{
	public class CSVExportFilter : ExportFilter
	{
		static readonly ExportFilterFactory Factory = new Factory<CSVExportFilter>("csv", "CSV", "CSV");
		static CSVExportFilter() { ExportFilters.Add(Factory); }
		public override ExportFilterFactory GetFactory() { return Factory; }
	}
}

namespace NineRays.Reporting.Export.Excel
{
	public class ExcelExportFilter : ExportFilter
	{
		static readonly ExportFilterFactory Factory = new Factory<ExcelExportFilter>("xlsx", "Excel", "Microsoft Excel");
		static ExcelExportFilter() { ExportFilters.Add(Factory); }
		public override ExportFilterFactory GetFactory() { return Factory; }
	}
}

namespace NineRays.Reporting.Export.ExcelXML
{
	public class ExcelXMLExportFilter : ExportFilter
	{
		static readonly ExportFilterFactory Factory = new Factory<ExcelXMLExportFilter>("xml", "ExcelXML", "Microsoft Excel XML");
		static ExcelXMLExportFilter() { ExportFilters.Add(Factory); }
		public override ExportFilterFactory GetFactory() { return Factory; }
	}
}

namespace NineRays.Reporting.Export.RTF
{
	public class RTFExportFilter : ExportFilter
	{
		static readonly ExportFilterFactory Factory = new Factory<RTFExportFilter>("rtf", "RTF", "Rich Text Format");
		static RTFExportFilter() { ExportFilters.Add(Factory); }
		public override ExportFilterFactory GetFactory() { return Factory; }

		protected override void ExportDocument(Document document, Stream stream)
		{
			ReportStandIn.ReportFiles.Write(document.Content, "rtf", stream);
		}
	}
}

namespace NineRays.Reporting.Export.Html
{
	public class HtmlExportFilter : ExportFilter
	{
		static readonly ExportFilterFactory Factory = new Factory<HtmlExportFilter>("html", "HTML", "HTML");
		static HtmlExportFilter() { ExportFilters.Add(Factory); }
		public override ExportFilterFactory GetFactory() { return Factory; }

		protected override void ExportDocument(Document document, Stream stream)
		{
			ReportStandIn.ReportFiles.Write(document.Content, "html", stream);
		}
	}
}

namespace NineRays.Reporting.Export.Rich
{
	internal static class NamespaceMarker { }
}
