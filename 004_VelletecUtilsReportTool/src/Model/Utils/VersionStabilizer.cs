/*
 * Handles SQL Server's FMTONLY setting on the shared connection: one method detects whether it is
 * on, the other switches it off. For other servers the check returns false and Stabilize does
 * nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Npgsql;
using NpgsqlTypes;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper;

namespace Velletec.Utils.ReportTool.Model.Utils
{
    //VersionStabilizer dostrzega i uwzględnia różnice w zachowaniu obsługiwanych serwerów SQL
    public class VersionStabilizer
    {
        private VersionStabilizer() { }

        public static bool StaticCheckConnectionFmtonlyOn()
        {
            // A connection that is not open also gives false, so the check never opens it.
            if (DbWrapper.WrapperFactory.Instance.Serwer != DBServer.MSSQL ||
                AbstractMSSQLWrapper.Connection.State != ConnectionState.Open)
                    return false;
            SqlCommand command = new SqlCommand();
            SqlDataReader reader = null;
            bool result;
            try
            {
                command.Connection = AbstractMSSQLWrapper.Connection;
                command.CommandText = "Select dummy=1";

                reader = command.ExecuteReader();
                // With FMTONLY on, SQL Server returns only column metadata, so this one-row query
                // comes back empty and the method returns true.
                result = !reader.HasRows;
            }
            finally
            {
                if (reader != null) reader.Close();
                command.Cancel();
            }
            return result;
        }
        public static void Stabilize()
        {
            try
            {
                if (DbWrapper.WrapperFactory.Instance.Serwer == DBServer.MSSQL)
                {
                    DynamicWrapper commandWrapper = new
                        DynamicWrapper("SET FMTONLY OFF");
                    commandWrapper.Execute();
                }
            }
            catch(Exception ex)
            {
                // Failures are recorded by ErrorHelper and not rethrown, so callers continue
                // either way.
                ErrorHelper.Save(ex, true);
            }
        }
    }
}
