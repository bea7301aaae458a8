/*
 * Declares report-level database operations on top of IDBWrapper: finding a report's latest
 * version, checking name and version-number clashes, a three-table update, and storing execution
 * parameters as raw bytes.
 */
using System;
using System.Data;
using Velletec.Library.DbWrapper;
namespace Velletec.Utils.ReportTool.DbWrapper
{
	/// <summary>
	/// Summary description for IReportWrapper.
	/// </summary>
	public interface IReportWrapper: IDBWrapper
	{
		DataRow GetLastVersionInformation(Guid ID);

		int GetReportCountWithNameAndGroup(Guid reportID, string reportName, Guid groupID);
	
		void Update(DataTable report, DataTable presentation, DataTable version);

		Guid GetLastVersion(Guid idReport);

		int GetReportVersionCountWithNumber(Guid reportID, Guid versionID, string versionNumber);

		void SaveExecuteParameters(Guid executeID, byte[] xml);
	}
}
