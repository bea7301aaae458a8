/*
 * Builds the select and update commands for the rt_report_version table, so the inherited wrapper
 * methods can read version rows and write changed rows back from a DataTable. Both commands are
 * built only when isInCache() returns false. Each update parameter is tied to the DataTable column
 * with the same name minus its @ prefix.
 */
using System.Data.SqlClient;

namespace Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper
{
    public class ReportVersionWrapper : Velletec.Library.DbWrapper.AbstractMSSQLWrapper, IReportVersionWrapper
    {
        public ReportVersionWrapper()
        {
            if (!isInCache())
            {
                this.selectCommand = createSelectCommand("rt_report_version");

                // rv_create_date is set from the server clock at update time, not from the row.
                string updateCommand = @"UPDATE rt_report_version
							   SET rv_datasource = @rv_datasource,
								   rv_presentation_type = @rv_presentation_type,
								   rv_presentation_prs_ID = @rv_presentation_prs_ID, 
								   rv_filter = @rv_filter,
								   rv_version = @rv_version,
								   rv_report_rp_ID = @rv_report_rp_ID,
								   rv_engine_ver = @rv_engine_ver,
								   rv_create_date = GETDATE(),
								   rv_owner = @rv_owner,
								   rv_version_stamp = @rv_version_stamp
							   WHERE rv_ID = @rv_ID";

                SqlCommand intUpdateCommand = new SqlCommand(updateCommand, this._connection);

                // SourceVersion Original makes the WHERE clause match the row's key as it was
                // loaded, so the stored row is still found after rv_ID is changed in the
                // DataTable.
                intUpdateCommand.Parameters.Add("@rv_ID", System.Data.SqlDbType.UniqueIdentifier).SourceVersion = System.Data.DataRowVersion.Original;
                intUpdateCommand.Parameters.Add("@rv_datasource", System.Data.SqlDbType.Text);
                intUpdateCommand.Parameters.Add("@rv_presentation_type", System.Data.SqlDbType.Int);
                intUpdateCommand.Parameters.Add("@rv_presentation_prs_ID", System.Data.SqlDbType.UniqueIdentifier);
                intUpdateCommand.Parameters.Add("@rv_filter", System.Data.SqlDbType.NText);
                intUpdateCommand.Parameters.Add("@rv_version", System.Data.SqlDbType.NVarChar, 50);
                intUpdateCommand.Parameters.Add("@rv_report_rp_ID", System.Data.SqlDbType.UniqueIdentifier);
                intUpdateCommand.Parameters.Add("@rv_engine_ver", System.Data.SqlDbType.NVarChar, 16);
                intUpdateCommand.Parameters.Add("@rv_create_date", System.Data.SqlDbType.DateTime);
                intUpdateCommand.Parameters.Add("@rv_owner", System.Data.SqlDbType.NVarChar, 255);
                intUpdateCommand.Parameters.Add("@rv_version_stamp", System.Data.SqlDbType.UniqueIdentifier);

                for (int i = 0; i < intUpdateCommand.Parameters.Count; i++)
                {
                    // Strips the leading @ to get the column name, for example @rv_owner becomes
                    // rv_owner, so each parameter reads the DataRow field with that name.
                    intUpdateCommand.Parameters[i].SourceColumn = intUpdateCommand.Parameters[i].ParameterName.Substring(1);
                }
                this.updateCommand = intUpdateCommand;
            }
        }
    }
}
