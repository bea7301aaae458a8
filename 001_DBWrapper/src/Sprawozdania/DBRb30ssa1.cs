namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The part sa1 of the Rb-30s report (sb_Rb30ssa1), by the name the report uses.
	/// </summary>
	public class DBRb30ssa1 : ReportSa1ListAdapter
	{
	}
}
