/*
 * Serves the tree of report groups in rt_report_group, where each row points to its parent through
 * rg_parent_rg_ID. The constructor registers named queries: children of one parent sorted by name,
 * all groups, root groups, a parent lookup, a delete by id, and a rights list. GetParentId runs
 * the parent lookup as a scalar and turns a missing parent into Guid.Empty.
 */
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper
{
    public class ReportGroupWrapper : AbstractMSSQLWrapper, IReportGroupWrapper
    {
        /// <summary>
        /// Tworzy wrapper.
        /// </summary>
        public ReportGroupWrapper()
        {
            // running only once per session
            if (!isInCache())
            {
                selectCommand = createSelectCommand("rt_report_group");

                // getChildren
                SqlCommand getChildrenCommand = new SqlCommand(@"SELECT [rg_ID],[rg_name] FROM [rt_report_group] WHERE [rg_parent_rg_ID] = @id ORDER BY [rg_name]");
                getChildrenCommand.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
                setExtendedSelectCommand("GetChildren", getChildrenCommand);

                // get all
                SqlCommand getAllCommand = new SqlCommand(@"SELECT [rg_ID],[rg_name],[rg_parent_rg_ID] FROM [rt_report_group]  ORDER BY [rg_parent_rg_ID], [rg_name]");
                // Sorting by parent and then name keeps siblings together, so callers can build
                // the tree in one pass.
                setExtendedSelectCommand("GetAll", getAllCommand);

                // get root
                SqlCommand getRootCommand = new SqlCommand(@"SELECT [rg_ID],[rg_name] FROM [rt_report_group] WHERE [rg_parent_rg_ID] IS NULL");
                // Roots are the groups whose parent column is NULL.
                setExtendedSelectCommand("GetRoot", getRootCommand);

                // get parent
                SqlCommand getParentCommand = new SqlCommand(@"SELECT [rg_parent_rg_ID] FROM [rt_report_group] WHERE [rg_ID] = @id");
                getParentCommand.Parameters.Add("@id", SqlDbType.UniqueIdentifier);

                setCustomCommand("GetParent", getParentCommand);

                // delete command
                string deleteCommandText = @"DELETE FROM rt_report_group WHERE rg_ID = @id";
                // SourceColumn rg_ID lets the delete take its id from each row being deleted when
                // the table is updated through the adapter.
                SqlParameter deleteParameter = new SqlParameter();
                deleteParameter.ParameterName = "@id";
                deleteParameter.SourceColumn = "rg_ID";
                deleteParameter.Direction = ParameterDirection.Input;
                this.deleteCommand = new SqlCommand(deleteCommandText);
                this.deleteCommand.Parameters.Add(deleteParameter);

                string sqlCommand = @"SELECT rg_ID, rg_Name FROM rt_report_group";
                setExtendedSelectCommand("GetReportGroupRights", new SqlCommand(sqlCommand), "rg_ID");
            }
        }

        /// <summary>
        /// Zwraca ID rodzica.
        /// </summary>
        public System.Guid GetParentId(System.Guid groupId)
        {
            // wiązanie parametrów
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("id", groupId);

            object parentId = this.executeScalar("GetParent", parameters);
            // A root group's NULL parent comes back as DBNull and is returned as Guid.Empty, so
            // callers test for that value instead of null.
            if (parentId == System.DBNull.Value)
                return System.Guid.Empty;
            return (System.Guid)parentId;
        }
    }
}
