namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The part sb1 of the Rb-30s report (sb_Rb30sb1), by the name the report uses.
	/// </summary>
	public class DBRb30sb1 : ReportSb1ListAdapter
	{
	}
}
