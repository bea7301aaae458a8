/*
 * Sets up reading of password-policy rows from ad_PolitykaHasel, filtered by policy type.
 */
using System.Data;
using System.Data.SqlClient;
using DBWrapper;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public class DBPolitykaHasel : AbstractMSSQLWrapper
    {
        public DBPolitykaHasel()
        {
			// Commands are built only when the wrapper reports nothing cached.
			if(!this.isInCache())
			{
                this.selectCommand = this.createSelectCommand("ad_PolitykaHasel");
				// A null @ph_Typ selects rows with ph_Typ = 0, and any other value selects rows of
				// exactly that type; rows are keyed by ph_ID.
				this.setExtendedSelectCommand("defaultExtendedAdapter",
				new SqlCommand(@"SELECT *
					  FROM        ad_PolitykaHasel
						WHERE   ( (@ph_Typ IS NULL AND ph_Typ=0) OR (@ph_Typ IS NOT NULL AND ph_Typ=@ph_Typ) )
							"), "ph_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[] { 
					new SqlParameter("@ph_Typ", SqlDbType.Int) });
			}
        }
    }
}
