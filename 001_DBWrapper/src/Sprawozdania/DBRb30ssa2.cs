namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The part sa2 of the Rb-30s report (sb_Rb30ssa2), by the name the report uses.
	/// </summary>
	public class DBRb30ssa2 : ReportSa2LinesAdapter
	{
	}
}
