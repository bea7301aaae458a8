using System;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper
{
	/// <summary>
	/// Presentation data of report versions (rt_presentation).
	/// </summary>
	public interface IPresentationWrapper : IDBWrapper
	{
	}
}
