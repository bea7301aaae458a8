// Replaces FastReport (Fast Reports .NET 4): the exports that write a prepared report to a file.
using System.IO;
using System.Windows.Forms;

namespace FastReport.Export
{
	public abstract class ExportBase
	{
		public bool OpenAfterExport { get; set; }

		internal abstract string Format { get; }

		/// <summary>Asks for the export's options; the stand-in has none to ask.</summary>
		public bool ShowDialog()
		{
			// Returns true without showing anything; FastReport's ShowDialog opens the export's
			// options form and returns false when it is cancelled.
			return true;
		}

		public void Clear()
		{
		}

		internal void Export(ReportStandIn.ReportContent content, string fileName)
		{
			ReportStandIn.ReportFiles.Write(content, Format, fileName);
			if (OpenAfterExport)
				System.Diagnostics.Process.Start(fileName);
		}
	}
}

namespace FastReport.Export.Pdf
{
	public class PDFExport : ExportBase
	{
		internal override string Format { get { return "pdf"; } }
	}
}

namespace FastReport.Export.OoXML
{
	public class Excel2007Export : ExportBase
	{
		internal override string Format { get { return "xlsx"; } }
	}

	public class Word2007Export : ExportBase
	{
		internal override string Format { get { return "docx"; } }
	}
}

namespace FastReport.Export.Standard
{
	internal class CSVExport : ExportBase
	{
		internal override string Format { get { return "csv"; } }
	}

	internal class RTFExport : ExportBase
	{
		internal override string Format { get { return "rtf"; } }
	}

	internal class HTMLExport : ExportBase
	{
		internal override string Format { get { return "html"; } }
	}

	internal class XMLExport : ExportBase
	{
		internal override string Format { get { return "xml"; } }
	}

	internal class TextExport : ExportBase
	{
		internal override string Format { get { return "txt"; } }
	}
}
