namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Where a tree element comes from: newly added, stored, or subscribed from the report service.
	/// </summary>
	public enum ElementStatuses
	{
		New,
		Existing,
		Subscibed
	}

	/// <summary>
	/// State of a report (rp_state).
	/// </summary>
	public enum ElementStates
	{
		Draft,
		Approved,
		System
	}

	/// <summary>
	/// Who services a report (rp_servicetype): Produkt, Klient, Własny.
	/// </summary>
	public enum ElementServiceTypes
	{
		P,
		K,
		W
	}

	/// <summary>
	/// How a bound report was created: at once, or after the user filled its form.
	/// </summary>
	public enum CreateReportSource
	{
		Direct,
		AfterFormFill
	}

	/// <summary>
	/// Kind of date a calendar filter picks.
	/// </summary>
	public enum CalendarType
	{
		Proste
	}

	/// <summary>
	/// Workbook format of an Excel presentation.
	/// </summary>
	public enum ExcelFormat
	{
		xls,
		xlsm
	}
}
