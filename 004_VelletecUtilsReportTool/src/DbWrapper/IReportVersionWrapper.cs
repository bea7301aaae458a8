using Velletec.Library.DbWrapper;
namespace Velletec.Utils.ReportTool.DbWrapper
{
	/// <summary>
	/// Summary description for IReportVersionWrapper.
	/// </summary>
	public interface IReportVersionWrapper: IDBWrapper
	{
	}
}
