/*
 * A single shared factory describes the TXT export format, its txt extension and its display name,
 * and creates the nested filter on request. That filter answers GetFactory with the same shared
 * instance.
 */
using System;
using PerpetuumSoft.Reporting.Export;

namespace Velletec.Utils.ReportTool.Model
{
	/// <summary>
	/// Eksport dokumentu do pliku tekstowego: wiersze tabel, kolumny oddzielone tabulatorem.
	/// </summary>
	public class TxtExportFilterFactory : ExportFilterFactory
	{
		private static readonly TxtExportFilterFactory _factory = new TxtExportFilterFactory();

		public static TxtExportFilterFactory Factory
		{
			get { return _factory; }
		}

		public override ExportFilter CreateFilter()
		{
			return new TxtExportFilter();
		}

		public override string GetFilterFileExtension()
		{
			return "txt";
		}

		public override string GetFilterFormat()
		{
			return "TXT";
		}

		public override string GetFilterName()
		{
			return "TXT export filter";
		}

		private class TxtExportFilter : ExportFilter
		{
			public override ExportFilterFactory GetFactory()
			{
				// Returns the static instance, not whichever factory created this filter.
				return _factory;
			}
		}
	}
}
