/*
 * Sets up a select of ad_OkresyRachunku rows for one unit's constant ID, taken in the constructor.
 * The ID is bound as @jst_ConstID, so each instance is tied to that single unit.
 */
using System;
using System.Data.SqlClient;
using DBWrapper;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public class DBOkresyRachunku : AbstractMSSQLWrapper
    {
		public DBOkresyRachunku(Guid jst_constID)
        {
            this.selectCommand = new SqlCommand("SELECT * FROM ad_OkresyRachunku WHERE or_jst_ConstID = @jst_ConstID");

            if (this.selectCommand.Parameters.Contains("@jst_ConstID")) 
                 this.selectCommand.Parameters["@jst_ConstID"].Value = jst_constID; 
            else
                selectCommand.Parameters.AddWithValue("@jst_ConstID", jst_constID);


        }
    }
}
