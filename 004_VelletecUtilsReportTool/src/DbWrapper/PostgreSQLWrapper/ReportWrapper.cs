/*
 * Gives PostgreSQL access to rt_report and its versions in rt_report_version. Most queries pick a
 * report's current version with a correlated subquery: the newest rv_create_date wins via LIMIT 1.
 * They then join back to rt_report_version for its columns, and the inner join drops reports that
 * have no version. GetLastVersion returns that id through a scalar query, and
 * GetLastVersionInformation fetches the full version row through a factory-made version wrapper.
 * Update writes report rows first, then presentations and versions through separate wrappers.
 */
using System;
using System.Data;
using Npgsql;
using Velletec.Library.Utils.DbWrapper;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper.PostgreSQLWrapper
{
	/// <summary>
	/// don't use this class. use instead factory - WrapperFactory.Instance.GetWrapper().
	/// </summary>
	public class ReportWrapper : AbstractPostgreSQLWrapper, IReportWrapper
	{
		#region Ctor
		/// <summary>
		/// This wrapper is created once in the constructor and used only to load a version row by
		/// its id.
		/// </summary>
		IReportVersionWrapper _reportVersionWrapper;

		public ReportWrapper()
		{
			this.primaryKey = "rp_ID";
			selectCommand = createSelectCommand("rt_report", primaryKey, NpgsqlTypes.NpgsqlDbType.Varchar);
			setCommands();
			setReportListView();
			setReportLastVersion();
			string sql = @"SELECT rp_ID, rp_name, rp_owner_ID, rp_state, rp_servicetype FROM rt_report";
			setExtendedSelectCommand("GetReportRights"
				, new NpgsqlCommand(sql)
				, "rp_ID"
				);
			// When :rp_ID is null, the query returns the current version of every report, and when
			// it is set, the result is limited to that report.
			sql = @"SELECT t.rp_ID, t.rv_ID, v.rv_version, v.rv_version_stamp
					FROM (
						SELECT rp_ID, (
							SELECT rv_ID
							FROM rt_report_version
							WHERE rv_report_rp_ID = rt_report.rp_ID
							ORDER BY rv_create_date DESC LIMIT 1) AS rv_ID, rp_name
						FROM rt_report) t 
					INNER JOIN rt_report_version v
					ON t.rv_ID = v.rv_ID
					WHERE :rp_ID IS NULL OR rp_ID = :rp_ID";
			NpgsqlCommand command = new NpgsqlCommand(sql);
			command.Parameters.Add(":rp_ID", NpgsqlTypes.NpgsqlDbType.Varchar);
			setExtendedSelectCommand("GetReportCurrentVersion"
				, command
				, "rp_ID"
				);
			// The command runs two statements: the first gives the supplied owner to every report
			// without one, and the second sets a NULL rp_state to 0.
			command = new NpgsqlCommand("UPDATE rt_report SET rp_owner_ID = :rp_owner_ID WHERE rp_owner_ID IS NULL; UPDATE rt_report SET rp_state = 0 WHERE rp_state IS NULL");
			command.Parameters.Add(":rp_owner_ID", NpgsqlTypes.NpgsqlDbType.Varchar);
			setCustomCommand("SetReportDefaultOwner",
				command);
			// The wrapper is requested by name with no constructor arguments.
			_reportVersionWrapper = (IReportVersionWrapper)WrapperFactory.Instance.GetWrapper("ReportVersionWrapper", new object[0]);
		}

		private void setReportListView()
		{
			string sql = @"SELECT t.rp_ID, t.rv_ID, t.rp_name, v.rv_version, v.rv_create_date
								FROM (
									SELECT rp_ID, (
										SELECT rv_ID
										FROM rt_report_version
										WHERE rv_report_rp_ID = rt_report.rp_ID
										ORDER BY rv_create_date DESC
										LIMIT 1) AS rv_ID, rp_name
									FROM rt_report) t 
								INNER JOIN rt_report_version v
								ON t.rv_ID = v.rv_ID
								ORDER BY t.rp_name";

			// This query returns one row per report that has at least one version, with the latest
			// version number and date, ordered by report name.
			setExtendedSelectCommand(new NpgsqlCommand(sql), "rp_ID");
		}

		#endregion

		public DataRow GetLastVersionInformation(Guid idReport)
		{
			// GetLastVersion gives the id, and if GetItem then returns an empty table, Rows[0]
			// throws IndexOutOfRangeException.
			Guid id = GetLastVersion(idReport);
			DataTable dt = _reportVersionWrapper.GetItem(id);
			return dt.Rows[0];
		}

		private void setReportLastVersion()
		{
			// This is the same current-version lookup, restricted to one report and returning only
			// rv_ID for ExecuteScalar.
			string sql = @"SELECT t.rv_ID
								FROM (
									SELECT rp_ID, (
										SELECT rv_ID
										FROM rt_report_version
										WHERE rv_report_rp_ID = rt_report.rp_ID
										ORDER BY rv_create_date DESC
										LIMIT 1) AS rv_ID, rp_name
									FROM rt_report) t 
								INNER JOIN rt_report_version v
								ON t.rv_ID = v.rv_ID
								WHERE t.rp_ID = :rp_ID";

			NpgsqlCommand command = new NpgsqlCommand(sql);
			command.Parameters.Add(":rp_ID", NpgsqlTypes.NpgsqlDbType.Varchar);
			setCustomCommand("LastReportVersionId", command);
		}

		public Guid GetLastVersion(Guid idReport)
		{
			SimpleParameterCollection parameters = new SimpleParameterCollection();
			parameters.Add("rp_ID", idReport);
			// The scalar is parsed from its text form, and a result that is not a valid GUID
			// string makes the Guid constructor throw.
			return new Guid(ExecuteScalar("LastReportVersionId", parameters).ToString());
		}

		public int GetReportCountWithNameAndGroup(Guid reportID, string reportName, Guid groupID)
		{
			return 0;
		}

        #region SetCommands
		private void setCommands()
		{
			// setting delete command from report
			string sql = @"DELETE FROM rt_report WHERE rp_ID = :id";
			// SourceColumn binds :id to each deleted row's rp_ID, so deleted DataRows remove their
			// own report.
			NpgsqlParameter param = new NpgsqlParameter();
			param.ParameterName = ":id";
			param.SourceColumn = "rp_ID";
			param.Direction = ParameterDirection.Input;
			deleteCommand = new NpgsqlCommand(sql);
			deleteCommand.Parameters.Add(param);

			//get children
			NpgsqlCommand getChildrenCommand = new NpgsqlCommand(@"SELECT t.rp_ID, t.rv_ID, t.rp_name, v.rv_version, v.rv_create_date, t.rp_hidden
																	FROM (
																		SELECT rp_ID, (
																			SELECT rv_ID
																			FROM rt_report_version
																			WHERE rv_report_rp_ID = rt_report.rp_ID
																			ORDER BY rv_create_date DESC
																			LIMIT 1) AS rv_ID, rp_name, rp_hidden
																		FROM rt_report
																		WHERE rp_grup_rg_ID = :id) t 
																	INNER JOIN rt_report_version v
																	ON t.rv_ID = v.rv_ID
																	ORDER BY t.rp_name");
			getChildrenCommand.Parameters.Add(":id", NpgsqlTypes.NpgsqlDbType.Varchar);
			setExtendedSelectCommand("GetChildren", getChildrenCommand);

			//get all
			getChildrenCommand = new NpgsqlCommand(@"select t.rp_ID, t.rv_ID, t.rp_name, v.rv_version, v.rv_create_date, t.rp_hidden,rp_grup_rg_ID
                                                  from (select rp_ID, rp_hidden,rp_grup_rg_ID, (select rv_ID from rt_report_version WHERE rv_report_rp_ID = rt_report.rp_ID ORDER BY rv_create_date DESC LIMIT 1) as rv_ID, rp_name from rt_report ) t 
                                                    inner join rt_report_version v on t.rv_ID = v.rv_ID
                                                order by rp_grup_rg_ID,t.rp_name");
			setExtendedSelectCommand("GetAll", getChildrenCommand);

			//get versions

			getChildrenCommand = new NpgsqlCommand(@"SELECT v.rv_ID, v.rv_version, v.rv_create_date
									FROM rt_report_version v 
									WHERE v.rv_report_rp_ID = :id 
									ORDER BY v.rv_create_date");
			getChildrenCommand.Parameters.Add(":id", NpgsqlTypes.NpgsqlDbType.Varchar);
			setExtendedSelectCommand("GetVersions", getChildrenCommand);
		}
        #endregion
		
		public void insertRaport()
		{
		}

		public void Update(DataTable report, DataTable presentation, DataTable version)
		{
			try
			{
				// The report table is written first, then presentations, then versions, each
				// through its own wrapper instance.
				this.UpdateTable(report);
				new PresentationWrapper().UpdateTable(presentation);
				new ReportVersionWrapper().UpdateTable(version);
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}

		public int GetReportVersionCountWithNumber(Guid reportID, Guid versionID, string versionNumber)
		{
            return 0;
		}

        #region IReportWrapper Members

        public void SaveExecuteParameters(Guid executeID, byte[] xml)
        {
            return;
        }

        #endregion
    }
}
