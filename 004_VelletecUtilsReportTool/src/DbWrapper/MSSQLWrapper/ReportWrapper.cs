/*
 * Gives the rt_report table a SQL Server wrapper: the constructor registers named queries and
 * commands, and the public methods run them by name with parameter collections. Several queries
 * pick each report's latest version with a correlated TOP 1 subquery and inner-join it to
 * rt_report_version, so reports without any version are left out. Version rows are loaded through
 * a ReportVersionWrapper taken from WrapperFactory. Update writes the report, presentation and
 * version tables inside one transaction opened by this wrapper. Execution parameters are saved as
 * bytes keyed by an execution ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper
{
    public class ReportWrapper : Velletec.Library.DbWrapper.AbstractMSSQLWrapper, IReportWrapper
    {
        /// <summary>
        /// Used by GetLastVersionInformation to load the version row once GetLastVersion has found
        /// its ID.
        /// </summary>
        private IReportVersionWrapper _reportVersionWrapper;

        public ReportWrapper()
        {
            // The identifier settings and every named command below are set up only when
            // isInCache() returns false.
            if (!isInCache())
            {
                // Tells the base wrapper which parameter and which column identify a row of
                // rt_report.
                this.config.IdentifierParameterName = "@rp_ID";
                this.config.PrimaryKeyColumnName = "rp_ID";

                this.selectCommand = createSelectCommand("rt_report");

                setCommands();

                setReportListView();

                setReportLastVersion();

                string extendedSelectCommandString = @"SELECT rp_ID, rp_name, rp_owner_ID, rp_state, rp_servicetype FROM rt_report";
                // GetReportRights returns only the ownership, state and service-type columns of
                // each report, keyed by rp_ID.
                base.setExtendedSelectCommand("GetReportRights", new SqlCommand(extendedSelectCommandString), "rp_ID");

                // rv_create_date is the fallback when VersionOrderType matches neither branch
                // below.
                string orderColumn = "rv_create_date";

                if (ReportEngine.Config.VersionOrderType == ReportEngine.VersionOrderType.OrderByCreateDateColumn)
                {
                    orderColumn = "rv_create_date";
                }
                else if (ReportEngine.Config.VersionOrderType == ReportEngine.VersionOrderType.OrderByVersionColumn)
                {
                    orderColumn = "rv_version";
                }

                // For each report, picks the newest version by orderColumn and returns its ID,
                // number and stamp; a null @rp_ID returns every report, and a value returns only
                // that one.
                extendedSelectCommandString = string.Format(@"select t.rp_ID, t.rv_ID, v.rv_version, v.rv_version_stamp
                        from (select rp_ID, (select top 1 rv_ID from rt_report_version WHERE rv_report_rp_ID = rt_report.rp_ID ORDER BY {0} DESC) as rv_ID, rp_name from rt_report) t 
							inner join rt_report_version v on t.rv_ID = v.rv_ID
                        WHERE @rp_ID IS NULL OR rp_ID = @rp_ID", orderColumn);

                SqlCommand extendedSelectCommand = new SqlCommand(extendedSelectCommandString);

                extendedSelectCommand.Parameters.Add("@rp_ID", SqlDbType.UniqueIdentifier);

                base.setExtendedSelectCommand("GetReportCurrentVersion", extendedSelectCommand, "rp_ID");

                // One batch fills three kinds of gaps in every report row that has them: a null
                // owner becomes @rp_owner_ID, a null state becomes 0 and a null service type
                // becomes 2.
                extendedSelectCommand = new SqlCommand("UPDATE rt_report SET rp_owner_ID = @rp_owner_ID WHERE rp_owner_ID IS NULL; UPDATE rt_report SET rp_state = 0 WHERE rp_state IS NULL; UPDATE rt_report SET rp_servicetype = 2 WHERE rp_servicetype IS NULL");

                extendedSelectCommand.Parameters.Add("@rp_owner_ID", SqlDbType.UniqueIdentifier);

                setCustomCommand("SetReportDefaultOwner", extendedSelectCommand);

                // Counts other reports in the same group with the same name; rp_ID <> @rp_ID keeps
                // the report being saved out of its own count, so 0 means the name is free.
                extendedSelectCommand = new SqlCommand("SELECT COUNT(*) FROM dbo.rt_report WHERE rp_name = @rp_name AND rp_grup_rg_ID = @rp_grup_rg_ID AND rp_ID <> @rp_ID");

                extendedSelectCommand.Parameters.Add("@rp_ID", SqlDbType.UniqueIdentifier);
                extendedSelectCommand.Parameters.Add("@rp_name", SqlDbType.NVarChar);
                extendedSelectCommand.Parameters.Add("@rp_grup_rg_ID", SqlDbType.UniqueIdentifier);

                setCustomCommand("GetReportCountWithNameAndGroup", extendedSelectCommand);

                // Same pattern for version numbers: counts other versions of report @rp_ID that
                // already carry @rv_version, leaving out version @rv_id itself.
                extendedSelectCommand = new SqlCommand(@"SELECT COUNT(*) FROM rt_report_version v 
                                    WHERE v.rv_report_rp_ID = @rp_ID
                                    AND v.rv_version = @rv_version
                                    AND v.rv_id <> @rv_id");

                extendedSelectCommand.Parameters.Add("@rp_ID", SqlDbType.UniqueIdentifier);
                extendedSelectCommand.Parameters.Add("@rv_id", SqlDbType.UniqueIdentifier);
                extendedSelectCommand.Parameters.Add("@rv_version", SqlDbType.VarChar);

                setCustomCommand("GetReportVersionCountWithNumber", extendedSelectCommand);

                // Deletes any stored row for @ep_id before inserting the new data and start time,
                // so a repeated save with the same ID replaces the earlier row instead of adding
                // another.
                extendedSelectCommand = new SqlCommand(@"
IF EXISTS(SELECT 1 FROM [dbo].[rt_ExecuteParameters] WHERE ep_ID = @ep_id)
  DELETE [dbo].[rt_ExecuteParameters] WHERE ep_ID = @ep_id

INSERT INTO [dbo].[rt_ExecuteParameters](ep_ID, ep_data, ep_startTime)
SELECT @ep_id, @ep_data, @ep_startTime");

                extendedSelectCommand.Parameters.Add("@ep_id", SqlDbType.UniqueIdentifier);
                extendedSelectCommand.Parameters.Add("@ep_data", SqlDbType.VarBinary);
                extendedSelectCommand.Parameters.Add("@ep_startTime", SqlDbType.DateTime);

                setCustomCommand("SaveExecuteParameters", extendedSelectCommand);
            }

            // Resolved outside the isInCache() branch, so the field is set on every construction
            // even when the command setup above is skipped.
            _reportVersionWrapper = (IReportVersionWrapper)WrapperFactory.Instance.GetWrapper("ReportVersionWrapper");
        }

        /// <summary>
        /// Registers the unnamed extended select: every report with its newest version by
        /// rv_create_date, sorted by report name.
        /// </summary>
        private void setReportListView()
        {
            string extendedSelectCommandString =
            @"select t.rp_ID, t.rv_ID, t.rp_name, v.rv_version, v.rv_create_date
								 from (select rp_ID, (select top 1 rv_ID from rt_report_version WHERE rv_report_rp_ID = rt_report.rp_ID ORDER BY rv_create_date DESC) as rv_ID, rp_name from rt_report) t 
											inner join rt_report_version v on t.rv_ID = v.rv_ID
								 order by t.rp_name";
            base.setExtendedSelectCommand(new System.Data.SqlClient.SqlCommand(extendedSelectCommandString), "rp_ID");
        }

        /// <summary>
        /// Two lookups: GetLastVersion finds the newest version ID, then the version wrapper loads
        /// that row; Rows[0] requires GetItem to return at least one row.
        /// </summary>
        public DataRow GetLastVersionInformation(Guid idReport)
        {
            Guid versionID = GetLastVersion(idReport);
            DataTable versionInfo = _reportVersionWrapper.GetItem(versionID);

            return versionInfo.Rows[0];
        }

        /// <summary>
        /// Registers LastReportVersionId, which yields the ID of one report's newest version by
        /// rv_create_date, or no row when the report has no versions.
        /// </summary>
        private void setReportLastVersion()
        {
            string extendedSelectCommandString =
                @"select t.rv_ID
								  from (select rp_ID, (select top 1 rv_ID from rt_report_version WHERE rv_report_rp_ID = rt_report.rp_ID ORDER BY rv_create_date DESC) as rv_ID, rp_name from rt_report) t 
								  inner join rt_report_version v on t.rv_ID = v.rv_ID WHERE t.rp_ID = @rp_ID";

            SqlCommand selectCommand = new SqlCommand(extendedSelectCommandString);
            selectCommand.Parameters.Add("@rp_ID", SqlDbType.UniqueIdentifier);

            setCustomCommand("LastReportVersionId", selectCommand);
        }

        public Guid GetLastVersion(Guid idReport)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();

            parameters.Add("rp_ID", idReport);

            // The unboxing cast to Guid fails on a null or DBNull result, so call this only for
            // reports that have a version.
            return (Guid)executeScalar("LastReportVersionId", parameters);
        }

        public int GetReportCountWithNameAndGroup(Guid reportID, string reportName, Guid groupID)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();

            parameters.Add("@rp_ID", reportID);
            parameters.Add("@rp_name", reportName);
            parameters.Add("@rp_grup_rg_ID", groupID);

            // Returns how many other reports in the group share the name; a result above 0 means
            // another report already uses it.
            return (int)executeScalar("GetReportCountWithNameAndGroup", parameters);
        }

        private void setCommands()
        {
            string id = "id";
            #region delete command
            string deleteCommand = @"DELETE FROM rt_report WHERE rp_ID = @id";
            // SourceColumn rp_ID lets the base class fill @id from the key of each deleted row.
            SqlParameter resultsDeleteParameter = new SqlParameter();
            resultsDeleteParameter.ParameterName = "@" + id;
            resultsDeleteParameter.SourceColumn = "rp_ID";
            resultsDeleteParameter.Direction = ParameterDirection.Input;

            base.deleteCommand = new SqlCommand(deleteCommand);
            base.deleteCommand.Parameters.Add(resultsDeleteParameter);
            #endregion

            #region GetChildren
            // Reports of group @id, each with its newest version by rv_create_date and its hidden
            // flag, sorted by name.
            string extendedSelectString =
                 @"select t.rp_ID, t.rv_ID, t.rp_name, v.rv_version, v.rv_create_date, t.rp_hidden
										from (select rp_ID, rp_hidden, (select top 1 rv_ID from rt_report_version WHERE rv_report_rp_ID = rt_report.rp_ID ORDER BY rv_create_date DESC) as rv_ID, rp_name from rt_report where rp_grup_rg_ID = @id) t 
													inner join rt_report_version v on t.rv_ID = v.rv_ID
									   order by t.rp_name";

            SqlCommand selectExtendedCommand = new SqlCommand(extendedSelectString);

            selectExtendedCommand.Parameters.Add("@" + id, System.Data.SqlDbType.UniqueIdentifier);

            base.setExtendedSelectCommand("GetChildren", selectExtendedCommand);
            #endregion

            #region GetAll
            // Same as GetChildren but across all groups, with the group ID returned and used as
            // the first sort key.
            string extendedSelectString2 =
                 @"select t.rp_ID, t.rv_ID, t.rp_name, v.rv_version, v.rv_create_date, t.rp_hidden,rp_grup_rg_ID
                                                  from (select rp_ID, rp_hidden,rp_grup_rg_ID, (select top 1 rv_ID from rt_report_version WHERE rv_report_rp_ID = rt_report.rp_ID ORDER BY rv_create_date DESC) as rv_ID, rp_name from rt_report ) t 
                                                    inner join rt_report_version v on t.rv_ID = v.rv_ID
                                                order by rp_grup_rg_ID,t.rp_name";


            SqlCommand selectExtendedCommand2 = new SqlCommand(extendedSelectString2);

            base.setExtendedSelectCommand("GetAll", selectExtendedCommand2);
            #endregion

            #region GetVersions
            // Any order type other than OrderByCreateDateColumn sorts by rv_version here, ascending.
            string extend = string.Format(@"select v.rv_ID, v.rv_version, v.rv_create_date 
									from rt_report_version v 
									where v.rv_report_rp_ID = @id 
                                    order by v.{0}", (ReportEngine.Config.VersionOrderType == ReportEngine.VersionOrderType.OrderByCreateDateColumn) ? "rv_create_date" : "rv_version");


            SqlCommand selectExtendedCommand3 = new SqlCommand(extend);
            selectExtendedCommand3.Parameters.Add("@" + id, System.Data.SqlDbType.UniqueIdentifier);

            base.setExtendedSelectCommand("GetVersions", selectExtendedCommand3);

            #endregion
        }

        public void insertRaport()
        {
        }

        /// <summary>
        /// Writes the report rows first, then the presentations, then the versions, whose
        /// rv_report_rp_ID and rv_presentation_prs_ID columns point at the first two; any exception
        /// rolls the transaction back and is rethrown.
        /// </summary>
        public void Update(DataTable report, DataTable presentation, DataTable version)
        {
            try
            {
                this.beginTransaction();
                UpdateTable(report);

                PresentationWrapper presWrapper = new PresentationWrapper();
                presWrapper.UpdateTable(presentation);

                ReportVersionWrapper verWrapper = new ReportVersionWrapper();
                verWrapper.UpdateTable(version);

                this.commitTransaction();
            }
            catch (Exception ex)
            {
                this.rollbackTransaction(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Counts other versions of the report that already use versionNumber; versionID is left
        /// out so a version does not clash with itself.
        /// </summary>
        public int GetReportVersionCountWithNumber(Guid reportID, Guid versionID, string versionNumber)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();

            parameters.Add("@rp_ID", reportID);
            parameters.Add("@rv_id", versionID);
            parameters.Add("@rv_version", versionNumber);

            return (int)executeScalar("GetReportVersionCountWithNumber", parameters);
        }

        public void SaveExecuteParameters(Guid executeID, byte[] xml)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("@ep_id", executeID);
            parameters.Add("@ep_data", xml);
            // The start time is the local clock of this process at save time.
            parameters.Add("@ep_startTime", DateTime.Now);

            base.executeNonQuery("SaveExecuteParameters", parameters);
        }
    }
}
