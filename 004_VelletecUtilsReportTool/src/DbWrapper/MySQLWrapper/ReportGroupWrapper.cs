/*
 * Gives MySQL access to rt_report_group, a tree of groups in which rg_parent_rg_ID points to the
 * parent row and is NULL for roots. The constructor registers the key, the select and delete
 * commands, and named queries for children, all groups, roots, a parent lookup and rights.
 * GetParentId runs the parent lookup and converts the stored value to a Guid.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using Velletec.Library.DbWrapper;
using Velletec.Library.Utils.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper.MySQLWrapper
{
	/// <summary>
	/// don't use this class. use instead factory - WrapperFactory.Instance.GetWrapper().
	/// </summary>
	public class ReportGroupWrapper : AbstractMySQLWrapper, IReportGroupWrapper
	{
		public ReportGroupWrapper()
		{
			this.primaryKey = "rg_ID";
			this.selectCommand = this.createSelectCommand("rt_report_group", primaryKey, MySqlDbType.VarChar);
			MySqlCommand command = new MySqlCommand("SELECT rg_ID, rg_name FROM rt_report_group WHERE rg_parent_rg_ID = ?id ORDER BY rg_name");
			command.Parameters.Add("?id", MySqlDbType.VarChar);
			setExtendedSelectCommand("GetChildren", command);
			// Sorting by parent first keeps the groups of one parent adjacent, each run ordered by
			// name.
			command = new MySqlCommand("SELECT rg_ID,rg_name,rg_parent_rg_ID FROM rt_report_group  ORDER BY rg_parent_rg_ID, rg_name");
			setExtendedSelectCommand("GetAll", command);

			command = new MySqlCommand("SELECT rg_ID,rg_name FROM rt_report_group WHERE rg_parent_rg_ID IS NULL");
			setExtendedSelectCommand("GetRoot", command);

			command = new MySqlCommand("SELECT rg_parent_rg_ID FROM rt_report_group WHERE rg_ID = ?id");
			command.Parameters.Add("?id", MySqlDbType.VarChar);
			setCustomCommand("GetParent", command);

			// The statement deletes the group row and rows whose parent is that group, which is
			// one level down. SourceColumn binds ?id to the rg_ID of the row being deleted.
			string sql = @"DELETE FROM rt_report_group WHERE rg_ID = ?id OR rg_parent_rg_ID = ?id";
			MySqlParameter param = new MySqlParameter();
			param.ParameterName = "?id";
			param.SourceColumn = "rg_ID";
			param.Direction = ParameterDirection.Input;
			this.deleteCommand = new MySqlCommand(sql);
			this.deleteCommand.Parameters.Add(param);

			string sqlGroups = @"SELECT rg_ID, rg_name FROM rt_report_group";
			this.setExtendedSelectCommand("GetReportGroupRights"
				, new MySqlCommand(sqlGroups)
				, "rg_ID"
				);
		}

		public Guid GetParentId(Guid groupId)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection();
			parameters.Add("id", groupId);
			// A root group has a NULL parent, for which Guid.Empty is returned.
			object parentId = ExecuteScalar("GetParent", parameters);
			if (parentId == null || parentId == DBNull.Value)
				return Guid.Empty;
			// The stored id is parsed from its text form, and the Guid constructor throws
			// FormatException if the text is not a valid GUID.
			return new Guid(parentId.ToString());
		}
	}
}
