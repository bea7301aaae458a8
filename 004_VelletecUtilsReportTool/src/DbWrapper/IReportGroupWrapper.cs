using System;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper
{
	/// <summary>
	/// Report groups (rt_report_group), a tree.
	/// </summary>
	public interface IReportGroupWrapper : IDBWrapper
	{
		Guid GetParentId(Guid groupId);
	}
}
