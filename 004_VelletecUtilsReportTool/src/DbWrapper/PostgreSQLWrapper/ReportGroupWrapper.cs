/*
 * Holds the PostgreSQL commands for the rt_report_group tree, where each group points to its
 * parent through rg_parent_rg_ID and root groups have no parent. The constructor registers named
 * queries for children, all groups, roots and a parent lookup, plus a delete command, and
 * GetParentId runs the parent lookup.
 */
using System;
using Npgsql;
using System.Data;
using Velletec.Library.Utils.DbWrapper;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;

namespace Velletec.Utils.ReportTool.DbWrapper.PostgreSQLWrapper{
	public class ReportGroupWrapper : AbstractPostgreSQLWrapper,IReportGroupWrapper {
		public ReportGroupWrapper() {
			primaryKey = "rg_ID";
			selectCommand = createSelectCommand("rt_report_group", primaryKey, NpgsqlTypes.NpgsqlDbType.Varchar);
			
			NpgsqlCommand getChildrenCommand = new NpgsqlCommand("" +
				"SELECT rg_ID, rg_name FROM rt_report_group " +
				"WHERE rg_parent_rg_ID = :id ORDER BY rg_name");
			getChildrenCommand.Parameters.Add(":id", NpgsqlTypes.NpgsqlDbType.Varchar);
			setExtendedSelectCommand("GetChildren",getChildrenCommand);
			
			getChildrenCommand = new NpgsqlCommand("SELECT rg_ID,rg_name,rg_parent_rg_ID FROM rt_report_group "+
				" ORDER BY rg_parent_rg_ID, rg_name");
			setExtendedSelectCommand("GetAll", getChildrenCommand);

			getChildrenCommand = new NpgsqlCommand("SELECT rg_ID,rg_name FROM rt_report_group WHERE rg_parent_rg_ID IS NULL");
			setExtendedSelectCommand("GetRoot",getChildrenCommand);

			getChildrenCommand  =
				new NpgsqlCommand("SELECT rg_parent_rg_ID FROM rt_report_group WHERE rg_ID = :id");
			getChildrenCommand.Parameters.Add(":id", NpgsqlTypes.NpgsqlDbType.Varchar);
			setCustomCommand("GetParent", getChildrenCommand);
			// Removes the group and its direct children only, not deeper descendants; the single
			// :id parameter fills both places.
			string deleteCommandText = "DELETE FROM rt_report_group WHERE rg_ID = :id OR rg_parent_rg_ID = :id";
			NpgsqlParameter idParameter = new NpgsqlParameter();
			idParameter.ParameterName = ":id";
			// SourceColumn lets an adapter update take :id from the rg_ID value of each deleted
			// row.
			idParameter.SourceColumn = "rg_ID";
			idParameter.Direction = ParameterDirection.Input;			
			deleteCommand = new NpgsqlCommand(deleteCommandText);
			deleteCommand.Parameters.Add(idParameter);

			string selectCommandText = "SELECT rg_ID, rg_name FROM rt_report_group";
			NpgsqlCommand selectReportGroups = new NpgsqlCommand(selectCommandText);
			setExtendedSelectCommand("GetReportGroupRights", selectReportGroups,"rg_ID"); 


		}

		#region IReportGroupWrapper Members

		/// <summary>
		/// A root group has a NULL parent, for which Guid.Empty is returned.
		/// </summary>
		public Guid GetParentId(Guid groupId) {
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("id",groupId);
			object parent = base.ExecuteScalar("GetParent", pc);
			if (parent == null || parent == DBNull.Value) return Guid.Empty;
			// A non-null result is read through its string form, so a value that is not GUID text
			// makes the Guid constructor throw.
			return new Guid(parent.ToString());
		}

		#endregion
	}
}
