/*
 * Serves report templates in rt_report on MySQL, with ids stored as VarChar. The constructor sets
 * the key rp_ID and the generated select. It then registers the delete, per-group, all-reports and
 * version-list queries, the list view, the last-version lookup, rights and current-version
 * queries, and the default-owner update. Finally it takes a version wrapper from WrapperFactory.
 * Most queries join each report to its newest version: a correlated subquery picks the rv_ID with
 * the latest rv_create_date (ORDER BY ... DESC LIMIT 1). Because of the inner join, reports
 * without any version are left out of those results. GetLastVersionInformation chains the
 * last-version scalar with the version wrapper's GetItem.
 */
using System;
using System.Data;

using MySql.Data.MySqlClient;

using Velletec.Library.Utils.DbWrapper;
using Velletec.Library.DbWrapper;

/// <summary>
/// Tabela z szablonami raportów
/// </summary>
namespace Velletec.Utils.ReportTool.DbWrapper.MySQLWrapper
{
    public class ReportWrapper : AbstractMySQLWrapper, IReportWrapper
    {
        /// <summary>
        /// Set once in the constructor and used only by GetLastVersionInformation.
        /// </summary>
        private IReportVersionWrapper _reportVersionWrapper;

        public ReportWrapper()
        {
            // Set before createSelectCommand, which receives it as the key column together with
            // its VarChar type.
            primaryKey = "rp_ID";

            MySqlCommand selectCommand = createSelectCommand("rt_report", primaryKey, MySqlDbType.VarChar);
            this.selectCommand = selectCommand;

            setCommands();
            setReportListView();
            setReportLastVersion();

            String sqlCommand = @"SELECT rp_ID, rp_name, rp_owner_ID, rp_state, rp_servicetype FROM rt_report";
            setExtendedSelectCommand("GetReportRights", new MySqlCommand(sqlCommand), "rp_ID");
            // rozszerzenie metody select o ostatnią wersję szablonu
            sqlCommand = @"SELECT t.rp_ID, t.rv_ID, v.rv_version, v.rv_version_stamp
					FROM (
						SELECT rp_ID, (
							SELECT rv_ID
							FROM rt_report_version
							WHERE rv_report_rp_ID = rt_report.rp_ID
							ORDER BY rv_create_date DESC LIMIT 1) AS rv_ID, rp_name
						FROM rt_report) t 
					INNER JOIN rt_report_version v
					ON t.rv_ID = v.rv_ID
					WHERE ?rp_ID IS NULL OR rp_ID = ?rp_ID";
            // When ?rp_ID is NULL the query returns the current version of every report; when it
            // holds an id it returns only that report's row.
            MySqlCommand sqlSelectCommand = new MySqlCommand(sqlCommand);
            sqlSelectCommand.Parameters.Add("?rp_ID", MySqlDbType.VarChar);

            setExtendedSelectCommand("GetReportCurrentVersion", sqlSelectCommand, "rp_ID");

            // parametry zapytania aktualizacji
            MySqlCommand updateCommand = new MySqlCommand(@"UPDATE rt_report SET rp_owner_ID = ?rp_owner_ID WHERE rp_owner_ID IS NULL; UPDATE rt_report SET rp_state = 0 WHERE rp_state IS NULL");
            // Runs two statements: reports with no owner get the given ?rp_owner_ID, and reports
            // with a NULL state get 0. Rows that already have values are not touched.
            updateCommand.Parameters.Add("?rp_owner_ID", MySqlDbType.VarChar);

            setCustomCommand("SetReportDefaultOwner", updateCommand);

            // Fetched by name from the factory and cast to IReportVersionWrapper.
            _reportVersionWrapper = (IReportVersionWrapper)WrapperFactory.Instance.GetWrapper("ReportVersionWrapper");
        }

        /// <summary>
        /// Wiele wersji jednego raportu w zasadzie nie ma sensu. Dlatego zdecydowałem się na połączenie
        /// tabel po ID najnowszej wersji raportu.
        /// </summary>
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

            // Registered without a name, unlike the other extended selects, and sorted by report
            // name.
            this.setExtendedSelectCommand(new MySqlCommand(sql), "rp_ID");
        }

        public DataRow GetLastVersionInformation(Guid idReport)
        {
            // First finds the newest version id, then loads that version's row and returns its
            // first row.
            Guid idVersion = GetLastVersion(idReport);
            DataTable data = _reportVersionWrapper.GetItem(idVersion);
            return data.Rows[0];
        }

        private void setReportLastVersion()
        {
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
								WHERE t.rp_ID = ?rp_ID";

            // Returns one rv_ID per report: the version with the latest rv_create_date.
            MySqlCommand command = new MySqlCommand(sql);
            command.Parameters.Add("?rp_ID", MySqlDbType.VarChar);
            setCustomCommand("LastReportVersionId", command);
        }

        public Guid GetLastVersion(Guid idReport)
        {
            // wiązanie parametrów
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("rp_ID", idReport);

            // The scalar is converted through ToString into a Guid, since ids are stored as
            // VarChar.
            return new Guid(ExecuteScalar("LastReportVersionId", parameters).ToString());
        }

        public int GetReportCountWithNameAndGroup(Guid reportID, string reportName, Guid groupID)
        {
            return 0;
        }

        private void setCommands()
        {
            // przygotowanie zapytania do kasowania wiersza
            String deleteCommandText = @"DELETE FROM rt_report WHERE rp_ID = ?id";
            // SourceColumn rp_ID lets the delete take each deleted row's id when a table is
            // updated through the adapter.
            MySqlParameter deleteParameter = new MySqlParameter();
            deleteParameter.ParameterName = "?id";
            deleteParameter.SourceColumn = "rp_ID";
            deleteParameter.Direction = ParameterDirection.Input;
            this.deleteCommand = new MySqlCommand(deleteCommandText);
            this.deleteCommand.Parameters.Add(deleteParameter);

            // przygotowanie zapytania do wyciągania szablonów
            String getChildrenSql = @"SELECT t.rp_ID, t.rv_ID, t.rp_name, v.rv_version, v.rv_create_date, t.rp_hidden
											FROM (
												SELECT rp_ID, (
													SELECT rv_ID
													FROM rt_report_version
													WHERE rv_report_rp_ID = rt_report.rp_ID
													ORDER BY rv_create_date DESC
													LIMIT 1) AS rv_ID, rp_name, rp_hidden
												FROM rt_report
												WHERE rp_grup_rg_ID = ?id) t 
											INNER JOIN rt_report_version v
											ON t.rv_ID = v.rv_ID
											ORDER BY t.rp_name";

            // Lists the reports of one group through rp_grup_rg_ID, each with its newest version
            // and its rp_hidden flag.
            MySqlCommand getChildrenCommand = new MySqlCommand(getChildrenSql);
            getChildrenCommand.Parameters.Add("?id", MySqlDbType.VarChar);

            setExtendedSelectCommand("GetChildren", getChildrenCommand);

            // przygotowanie zapytania do wyciągania szablonów
            String getAllSql = @"select t.rp_ID, t.rv_ID, t.rp_name, v.rv_version, v.rv_create_date, t.rp_hidden,rp_grup_rg_ID
                                                  from (select rp_ID, rp_hidden,rp_grup_rg_ID, (select rv_ID from rt_report_version WHERE rv_report_rp_ID = rt_report.rp_ID ORDER BY rv_create_date DESC LIMIT 1) as rv_ID, rp_name from rt_report ) t 
                                                    inner join rt_report_version v on t.rv_ID = v.rv_ID
                                                order by rp_grup_rg_ID,t.rp_name";

            // Returns every report with its newest version, ordered by group and then name so each
            // group's reports come together.
            setExtendedSelectCommand("GetAll", new MySqlCommand(getAllSql));

            // przygotowanie zapytania do wyciągania wersji raportu
            String getVersionsSql = @"SELECT v.rv_ID, v.rv_version, v.rv_create_date
									FROM rt_report_version v 
									WHERE v.rv_report_rp_ID = ?id 
									ORDER BY v.rv_create_date";

            // Lists every version of one report, oldest first by creation date.
            MySqlCommand getVersionsCommand = new MySqlCommand(getVersionsSql);
            getVersionsCommand.Parameters.Add("?id", MySqlDbType.VarChar);

            setExtendedSelectCommand("GetVersions", getVersionsCommand);
        }

        public void insertRaport()
        {
        }

        public void Update(DataTable report, DataTable presentation, DataTable version)
        {
            try
            {
                // Saves in a fixed order: report rows first, then presentation and version tables,
                // each through a freshly created wrapper.
                this.UpdateTable(report);
                new PresentationWrapper().UpdateTable(presentation);
                new ReportVersionWrapper().UpdateTable(version);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetReportVersionCountWithNumber(Guid reportID, Guid versionID, string versionNumber)
        {
            return 0;
        }

        public void SaveExecuteParameters(Guid executeID, byte[] xml)
        {
        }
    }
}
