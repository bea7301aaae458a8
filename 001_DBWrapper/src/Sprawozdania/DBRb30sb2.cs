namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The part sb2 of the Rb-30s report (sb_Rb30sb2), by the name the report uses.
	/// </summary>
	public class DBRb30sb2 : ReportSb2LinesAdapter
	{
	}
}
