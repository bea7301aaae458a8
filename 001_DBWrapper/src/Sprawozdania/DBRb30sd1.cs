namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The part sd1 of the Rb-30s report (sb_Rb30sd1), by the name the report uses.
	/// </summary>
	public class DBRb30sd1 : ReportSd1LinesAdapter
	{
	}
}
