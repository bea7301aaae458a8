using System;
using Npgsql;
using System.Data;
using Velletec.Library.Utils.DbWrapper;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;

namespace Velletec.Utils.ReportTool.DbWrapper.PostgreSQLWrapper
{
	/// <summary>
	/// Klasa służąca do wykonywania dynamicznych poleceń w bazie danych
	/// </summary>
	public class DynamicWrapper : AbstractPostgreSQLWrapper,IDynamicWrapper
    {
		/// <summary>
		/// The command is made without a connection; executing it depends on one being attached.
		/// </summary>
		public DynamicWrapper(string sql) {
			this.selectCommand = new NpgsqlCommand(sql);
		}
		#region IDynamicWrapper Members
		/// <summary>
		/// Reads only the column set of the query result.
		/// </summary>
		public System.Data.DataColumnCollection RetrieveStructure() {
			return this.GetEmptyTable().Columns;
		}
		#endregion

		#region IDynamicWrapper Members


		public void Execute()
		{
			selectCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// No SQL Server command exists for this PostgreSQL wrapper, so there is none to keep for the
		/// XML export.
		/// </summary>
		public SqlCommand GetSqlCommand()
		{
			return null;
		}
		#endregion
	}
}
