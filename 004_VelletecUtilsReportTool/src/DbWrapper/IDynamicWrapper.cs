using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper
{
	/// <summary>
	/// Runs the SQL text it was created with.
	/// </summary>
	public interface IDynamicWrapper : IDBWrapper
	{
		DataColumnCollection RetrieveStructure();
		SqlCommand GetSqlCommand();
		void Execute();
	}
}
