namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The part sc of the Rb-30s report (sb_Rb30sc), by the name the report uses.
	/// </summary>
	public class DBRb30sc : ReportScLinesAdapter
	{
	}
}
