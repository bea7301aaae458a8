/*
 * Binds the generic MySQL wrapper to the rt_presentation table: prs_ID is the key, and the select
 * command is built through createSelectCommand with a VarChar key parameter.
 */
using MySql.Data.MySqlClient;
using Velletec.Library.Utils.DbWrapper;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper.MySQLWrapper
{
    /// <summary>
    /// don't use this class. use instead factory - WrapperFactory.Instance.GetWrapper().
    /// </summary>
    public class PresentationWrapper : AbstractMySQLWrapper, IPresentationWrapper
    {
        #region ctor
        public PresentationWrapper()
        {
            this.primaryKey = "prs_ID";
            this.selectCommand = this.createSelectCommand("rt_presentation", primaryKey, MySqlDbType.VarChar);
        }
        #endregion
    }
}
