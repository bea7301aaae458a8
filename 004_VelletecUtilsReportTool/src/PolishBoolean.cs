namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Yes/no as the form definition stores it.
	/// </summary>
	public enum PolishBoolean
	{
		Tak,
		Nie
	}
}
