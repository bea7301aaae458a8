/*
 * Manages ad_CechaDefinicja rows. Unless they are already cached, the constructor registers a
 * select joined to ad_Slownik for slo_Nazwa, a delete by ced_ID and a count of the ad_CechaJst
 * rows that use a definition. NieMaCechy and Usun fill the @id parameter and run those commands.
 */
using System;
using System.Linq;
using Velletec.Library.DataAccess;
using Velletec.Library.DbWrapper;
using System.Data;
using System.Data.SqlClient;

namespace DBWrapper.Administracja
{
    public class DBDefinicjaCechyJST : AbstractMSSQLWrapper
    {
        public DBDefinicjaCechyJST()
        {
            // Commands are built only when isInCache() is false. NieMaCechy and Usun depend on
            // "jestCecha" and "usun" existing under these names.
            if (!isInCache())
            {
                SqlCommand komenda = new SqlCommand(@"select ad_CechaDefinicja.*, slo_Nazwa from ad_Slownik, ad_CechaDefinicja 
														   where slo_ID = ced_Typ_slo_ID");
                this.setExtendedSelectCommand(komenda, "ced_ID");
                this.selectCommand = createSelectCommand("ad_CechaDefinicja");

                this.setCustomCommand("usun", new SqlCommand("delete from ad_CechaDefinicja where ced_ID = @id"));
                this.attachParameterToCustomCommand("usun", new SqlParameter("@id", System.Data.SqlDbType.UniqueIdentifier));

                komenda = new SqlCommand("select count(*) from ad_CechaJst where cjst_dce_ID = @id");
                komenda.Parameters.Add("@id", System.Data.SqlDbType.UniqueIdentifier);
                this.setCustomCommand("jestCecha", komenda);
            }
        }

        public bool NieMaCechy(Guid definicjaID)
        {
            attachParameterValueToCustomCommand("jestCecha", "@id", definicjaID);
            // COUNT(*) comes back as int, so the unboxing cast holds. The method returns true when
            // no ad_CechaJst row references the definition.
            return ((int)this.executeScalar("jestCecha")) == 0;
        }

        public void Usun(Guid id)
        {
            attachParameterValueToCustomCommand("usun", "@id", id);
            this.executeNonQuery("usun");
        }
    }
}
