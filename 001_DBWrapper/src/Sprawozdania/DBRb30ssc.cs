namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The part sc of the Rb-30s report (sb_Rb30ssc), by the name the report uses.
	/// </summary>
	public class DBRb30ssc : ReportScLinesAdapter
	{
	}
}
