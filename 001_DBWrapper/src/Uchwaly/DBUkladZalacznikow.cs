/*
 * When isInCache() reports true the constructor changes nothing; otherwise it sets the select
 * command to return uch_UkladZalacznika rows whose uzl_pl_ID equals @pl_ID.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
    public class DBUkladZalacznikow : AbstractMSSQLWrapper
    {
        public DBUkladZalacznikow()
        {
            if (this.isInCache()) return;

            this.selectCommand = this.createSelectCommand("uch_UkladZalacznika");
            this.selectCommand.CommandText = "select * from uch_UkladZalacznika where uzl_pl_ID = @pl_ID";
            this.selectCommand.Parameters.Add(new SqlParameter("@pl_ID", SqlDbType.UniqueIdentifier));
        }
    }
}
