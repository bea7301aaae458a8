namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The part sa2 of the Rb-30s report (sb_Rb30sa2), by the name the report uses.
	/// </summary>
	public class DBRb30sa2 : ReportSa2LinesAdapter
	{
	}
}
