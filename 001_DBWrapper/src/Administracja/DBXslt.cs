/*
 * Gives access to ad_Xslt rows through a select that returns one row by xs_ID or all rows, and a
 * delete by ID. Both are registered under string keys in the constructor.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public class DBXslt : AbstractMSSQLWrapper
    {
        #region Constructors

        public DBXslt()
        {
            selectCommand = createSelectCommand("ad_Xslt");

            // When @id is null the OR matches every row, so all rows come back; a Guid returns at
            // most its own row.
            String selectBasic = @"SELECT ad_Xslt.* 
										FROM ad_Xslt 
                                        where (xs_ID = @id OR @id IS NULL)";

            SqlCommand selectBasicCommand = new SqlCommand(selectBasic);

            setExtendedSelectCommand("defaultExtendedAdapter", selectBasicCommand, "xs_ID");

            attachParametersToExtendedCommand("defaultExtendedAdapter",
                                              new SqlParameter("@id", SqlDbType.UniqueIdentifier));

            SqlCommand usunXslt = new SqlCommand(@"delete from ad_Xslt where xs_ID = @id");
            usunXslt.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            setCustomCommand("usunXslt", usunXslt);
        }

        /// <summary>
        /// Deletes the ad_Xslt row with this ID; an ID that is not there deletes nothing.
        /// </summary>
        public void UsunPozycjeXslt(Guid id)
        {
            attachParameterValueToCustomCommand("usunXslt", "@id", id);
            ExecuteNonQuery("usunXslt");
        }
        #endregion

    }
}
