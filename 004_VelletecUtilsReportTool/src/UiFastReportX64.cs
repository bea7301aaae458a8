using System;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Dokument FastReport dla dużych danych, pobieranych przez raport sam na wartościach filtrów
	/// formatki zamiast zbioru danych przygotowanego przez silnik.
	/// </summary>
	public class UiFastReportX64 : UiFastReport
	{
		/// <summary>
		/// Runs the report's data sources on the given filter values, which stand in this session's
		/// filter tables already, and binds the result.
		/// </summary>
		public void RunExternal(Filter[] filters)
		{
			IReportWrapper wrapper = (IReportWrapper)WrapperFactory.Instance.GetWrapper("ReportWrapper");
			Report report = new Report(wrapper.GetLastVersion(ReportId));
			ReportForm form = ReportForm.ReadXml(report.Filter);
			Bind(form.GetDataSource(true));
		}
	}
}
