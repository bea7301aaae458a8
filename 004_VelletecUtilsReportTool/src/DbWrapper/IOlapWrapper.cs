using System;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper
{
	/// <summary>
	/// Template tables that an OLAP cube reads its data from.
	/// </summary>
	public interface IOlapWrapper : IDBWrapper
	{
		void createTemplateLocal(string sql);
		string createTemplateGlobal(string sql);
		string prepareSql(string sql);
		void dropTemplate();
		void dropTemplate(string name);
	}
}
