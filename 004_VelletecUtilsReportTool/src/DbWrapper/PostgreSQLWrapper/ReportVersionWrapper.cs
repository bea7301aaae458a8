/*
 * Configures the PostgreSQL wrapper for rt_report_version: a select keyed by rv_ID and a
 * parameterized UPDATE set as the update command. Each parameter is bound to the row column of the
 * same name, so saving a changed row rewrites every listed column of that version. The server sets
 * the timestamp itself.
 */
using Npgsql;
using System.Data;
using Velletec.Library.Utils.DbWrapper;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;

namespace Velletec.Utils.ReportTool.DbWrapper.PostgreSQLWrapper {
	public class ReportVersionWrapper : AbstractPostgreSQLWrapper, IReportVersionWrapper {
		public ReportVersionWrapper() {
			this.primaryKey = "rv_ID";
			this.selectCommand = this.createSelectCommand("rt_report_version", this.primaryKey, NpgsqlTypes.NpgsqlDbType.Varchar);
			// rv_create_date is set by the server on each update, so the :rv_create_date parameter
			// added below is never used by this SQL.
			string result = @"UPDATE
								rt_report_version
							   SET
								rv_datasource = :rv_datasource,
								rv_presentation_type = :rv_presentation_type,
								rv_presentation_prs_ID = :rv_presentation_prs_ID, 
								rv_filter = :rv_filter,
								rv_version = :rv_version,
								rv_report_rp_ID = :rv_report_rp_ID,
								rv_engine_ver = :rv_engine_ver,
								rv_create_date = CURRENT_TIMESTAMP,
								rv_owner = :rv_owner,
								rv_version_stamp = :rv_version_stamp
							   WHERE
								rv_ID = :rv_ID";

			//update using parameterized SQL   
			NpgsqlCommand replaceCommand = new NpgsqlCommand(result);
			// Reading rv_ID from the row's original version lets the WHERE clause find the record
			// even if the key was changed in memory.
			replaceCommand.Parameters.Add(":rv_ID", NpgsqlTypes.NpgsqlDbType.Varchar).SourceVersion = DataRowVersion.Original;
			replaceCommand.Parameters.Add(":rv_datasource", NpgsqlTypes.NpgsqlDbType.Text);
			replaceCommand.Parameters.Add(":rv_presentation_type", NpgsqlTypes.NpgsqlDbType.Integer);
			replaceCommand.Parameters.Add(":rv_presentation_prs_ID", NpgsqlTypes.NpgsqlDbType.Varchar);
			replaceCommand.Parameters.Add(":rv_filter", NpgsqlTypes.NpgsqlDbType.Text);
			replaceCommand.Parameters.Add(":rv_version", NpgsqlTypes.NpgsqlDbType.Varchar, 50);
			replaceCommand.Parameters.Add(":rv_report_rp_ID", NpgsqlTypes.NpgsqlDbType.Varchar);
			replaceCommand.Parameters.Add(":rv_engine_ver", NpgsqlTypes.NpgsqlDbType.Varchar , 16);
			replaceCommand.Parameters.Add(":rv_create_date", NpgsqlTypes.NpgsqlDbType.Timestamp);
			replaceCommand.Parameters.Add(":rv_owner", NpgsqlTypes.NpgsqlDbType.Varchar , 255);
			replaceCommand.Parameters.Add(":rv_version_stamp", NpgsqlTypes.NpgsqlDbType.Varchar);
			// Dropping the leading colon maps each parameter to its column, for example :rv_owner
			// to rv_owner, so the adapter fills values from the row being saved.
			for (int i = 0; i < replaceCommand.Parameters.Count; i++) {
				replaceCommand.Parameters[i].SourceColumn =
					replaceCommand.Parameters[i].ParameterName.Substring(1);
			}

			this.updateCommand = replaceCommand;
		}
		
	}
}
