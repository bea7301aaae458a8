/*
 * Wraps the ad_JednostkaRegon table with a listing sorted by REGON and a delete by row ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBWrapper;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public class DBJednostkaRegon : AbstractMSSQLWrapper
    {
		//constructor
		public DBJednostkaRegon ()
        {
            this.selectCommand = this.createSelectCommand("ad_JednostkaRegon");

            // Replaces the generated select text so the listing comes back ordered by jor_Regon.
            this.selectCommand.CommandText = @"select * from ad_JednostkaRegon 
                                        order by jor_Regon";

            // The same command object, with its sorted text, also serves as the default extended
            // select.
            this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

            SqlCommand selectCmd = new SqlCommand(@"DELETE FROM ad_JednostkaRegon WHERE jor_ID = @id");
            selectCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            this.setCustomCommand("usunPozycje", selectCmd);
        }

        public void Usun(Guid id)
        {
            this.attachParameterValueToCustomCommand("usunPozycje", "@id", id);
            this.ExecuteNonQuery("usunPozycje");
        }
	}
}
