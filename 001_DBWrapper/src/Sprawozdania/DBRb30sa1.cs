namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The part sa1 of the Rb-30s report (sb_Rb30sa1), by the name the report uses.
	/// </summary>
	public class DBRb30sa1 : ReportSa1ListAdapter
	{
	}
}
