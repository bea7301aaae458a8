/*
 * Configures a PostgreSQL wrapper for rt_presentation, keyed by prs_ID, with a base-built select
 * command that takes a varchar key.
 */
using Npgsql;
using Velletec.Library.Utils.DbWrapper;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;

namespace Velletec.Utils.ReportTool.DbWrapper.PostgreSQLWrapper
{
	public class PresentationWrapper : AbstractPostgreSQLWrapper, IPresentationWrapper
	{
        public PresentationWrapper()
        {
            primaryKey = "prs_ID";
            selectCommand = createSelectCommand("rt_presentation", primaryKey, NpgsqlTypes.NpgsqlDbType.Varchar);            
        }
	}
}
