// Replaces PerpetuumSoft.Reporting (PerpetuumSoft SharpShooter Reports.WinForms): the export filters that write a rendered document to a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Export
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

namespace PerpetuumSoft.Reporting.Export.Pdf
{
	public class PdfExportFilter : ExportFilter
	{
		static readonly ExportFilterFactory Factory = new Factory<PdfExportFilter>("pdf", "PDF", "Adobe PDF");
		static PdfExportFilter() { ExportFilters.Add(Factory); }
		public override ExportFilterFactory GetFactory() { return Factory; }
	}
}

namespace PerpetuumSoft.Reporting.Export.Csv
{
	public class CsvExportFilter : ExportFilter
	{
		static readonly ExportFilterFactory Factory = new Factory<CsvExportFilter>("csv", "CSV", "CSV");
		static CsvExportFilter() { ExportFilters.Add(Factory); }
		public override ExportFilterFactory GetFactory() { return Factory; }
	}
}

namespace PerpetuumSoft.Reporting.Export.Excel
{
	public class ExcelExportFilter : ExportFilter
	{
		static readonly ExportFilterFactory Factory = new Factory<ExcelExportFilter>("xlsx", "Excel", "Microsoft Excel");
		static ExcelExportFilter() { ExportFilters.Add(Factory); }
		public override ExportFilterFactory GetFactory() { return Factory; }
	}
}

namespace PerpetuumSoft.Reporting.Export.ExcelXml
{
	public class ExcelXmlExportFilter : ExportFilter
	{
		static readonly ExportFilterFactory Factory = new Factory<ExcelXmlExportFilter>("xml", "ExcelXML", "Microsoft Excel XML");
		static ExcelXmlExportFilter() { ExportFilters.Add(Factory); }
		public override ExportFilterFactory GetFactory() { return Factory; }
	}
}

namespace PerpetuumSoft.Reporting.Export.Rtf
{
	public class RtfExportFilter : ExportFilter
	{
		static readonly ExportFilterFactory Factory = new Factory<RtfExportFilter>("rtf", "RTF", "Rich Text Format");
		static RtfExportFilter() { ExportFilters.Add(Factory); }
		public override ExportFilterFactory GetFactory() { return Factory; }

		protected override void ExportDocument(Document document, Stream stream)
		{
			ReportStandIn.ReportFiles.Write(document.Content, "rtf", stream);
		}
	}
}

namespace PerpetuumSoft.Reporting.Export.Html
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

namespace PerpetuumSoft.Reporting.Export.Html.Drawing
{
	internal static class NamespaceMarker { }
}
