using System.Data;
using MySql.Data.MySqlClient;
using Velletec.Library.Utils.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper.MySQLWrapper
{
    public class DynamicWrapper : AbstractMySQLWrapper, IDynamicWrapper
    {
        /// <summary>
        /// The given SQL becomes the select command, so the same text serves both RetrieveStructure
        /// and Execute.
        /// </summary>
        public DynamicWrapper(string sql)
        {
            this.selectCommand = new MySqlCommand(sql);
        }

        #region IDynamicWrapper Members

        public DataColumnCollection RetrieveStructure()
        {
            // Only the columns of the empty result are returned, which gives the shape of the
            // query without its rows.
            return this.GetEmptyTable().Columns;
        }

        public void Execute()
        {
            this.selectCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// No SQL Server command exists for this MySQL wrapper, so there is none to keep for the XML
        /// export.
        /// </summary>
        public System.Data.SqlClient.SqlCommand GetSqlCommand()
        {
            return null;
        }

        #endregion
    }
}
