/*
 * Gives MySQL access to rt_report_version: rv_ID is the key, the select comes from
 * createSelectCommand, and a hand-built UPDATE writes changed version rows back. Each parameter is
 * bound to the column named by its parameter name minus the leading "?", so parameter names must
 * match column names exactly.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using Velletec.Library.Utils.DbWrapper;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper.MySQLWrapper
{
	/// <summary>
	/// don't use this class. use instead factory - WrapperFactory.Instance.GetWrapper().
	/// </summary>
	public class ReportVersionWrapper : AbstractMySQLWrapper, IReportVersionWrapper
	{
		#region Ctor
		public ReportVersionWrapper()
		{
			this.primaryKey = "rv_ID";
			this.selectCommand = this.createSelectCommand("rt_report_version", primaryKey, MySqlDbType.VarChar);

			// rv_create_date is reset to the server's current time on every update, so the
			// latest-version queries that sort by this column treat an updated version as the
			// newest.
			string UpdateSql = @"UPDATE rt_report_version
							   SET rv_datasource = ?rv_datasource,
								   rv_presentation_type = ?rv_presentation_type,
								   rv_presentation_prs_ID = ?rv_presentation_prs_ID, 
								   rv_filter = ?rv_filter,
								   rv_version = ?rv_version,
								   rv_report_rp_ID = ?rv_report_rp_ID,
								   rv_engine_ver = ?rv_engine_ver,
								   rv_create_date = CURRENT_TIMESTAMP,
								   rv_owner = ?rv_owner,
								   rv_version_stamp = ?rv_version_stamp
							   WHERE rv_ID = ?rv_ID";
			MySqlCommand command = new MySqlCommand(UpdateSql);
			// Using the Original row version lets the WHERE clause find the row by the key it was
			// loaded with, even if rv_ID was edited in the DataTable.
			command.Parameters.Add("?rv_ID", MySqlDbType.VarChar).SourceVersion = System.Data.DataRowVersion.Original;
			command.Parameters.Add("?rv_datasource", MySqlDbType.String);
			command.Parameters.Add("?rv_presentation_type", MySqlDbType.Int32);
			command.Parameters.Add("?rv_presentation_prs_ID", MySqlDbType.VarChar);
			command.Parameters.Add("?rv_filter", MySqlDbType.String);
			command.Parameters.Add("?rv_version", MySqlDbType.VarChar, 50);
			command.Parameters.Add("?rv_report_rp_ID", MySqlDbType.VarChar);
			command.Parameters.Add("?rv_engine_ver", MySqlDbType.VarChar, 16);
			command.Parameters.Add("?rv_create_date", MySqlDbType.Timestamp);
			command.Parameters.Add("?rv_owner", MySqlDbType.VarChar, 255);
			command.Parameters.Add("?rv_version_stamp", MySqlDbType.VarChar);
			// Substring(1) strips the "?", so "?rv_owner" maps to column rv_owner, and so on for
			// each parameter.
			for (int i = 0; i < command.Parameters.Count; i++)
				command.Parameters[i].SourceColumn = command.Parameters[i].ParameterName.Substring(1);

			this.updateCommand = command;
		}
		#endregion
	}
}
