/*
 * Reads import templates from sub_SzablonyImportow together with the name of the linked parameter
 * definition (Parametr) and of the pattern template (Szablon), keyed on sim_ID. The select's three
 * parameters default to DBNull. Usun runs a prepared delete against ad_SzablonyImportowCech by
 * sic_ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DataAccess;

using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
    public class DBSzablonyImportow : Velletec.Library.DbWrapper.AbstractMSSQLWrapper
    {
        public DBSzablonyImportow() : base()
        {
            this.selectCommand = this.createSelectCommand("dbo.sub_SzablonyImportow");
            // The pattern name comes from a self join on sim_Wzorzec_sim_ID. LEFT joins keep
            // templates with no parameter or pattern, leaving Parametr or Szablon NULL. A set @id
            // returns that row alone. With @id NULL, rows must match @sim_CzyWzorcowy and, unless
            // @sim_sprm_ID is NULL, that parameter too. Example: @id NULL, @sim_CzyWzorcowy 1,
            // @sim_sprm_ID NULL gives every pattern template.
            setExtendedSelectCommand("defaultExtendedAdapter"
                                      , new System.Data.SqlClient.SqlCommand(
                                         @"SELECT sub_SzablonyImportow.*, sub_SzablonyImportow_1.sim_Nazwa AS Szablon, sub_ParametrDefinicja.sprm_Nazwa AS Parametr
FROM         sub_SzablonyImportow LEFT OUTER JOIN
                      sub_ParametrDefinicja ON sub_SzablonyImportow.sim_sprm_ID = sub_ParametrDefinicja.sprm_ID LEFT OUTER JOIN
                      sub_SzablonyImportow sub_SzablonyImportow_1 ON sub_SzablonyImportow.sim_Wzorzec_sim_ID = sub_SzablonyImportow_1.sim_ID
where @id=sub_SzablonyImportow.sim_ID OR(@id IS NULL AND   sub_SzablonyImportow.sim_CzyWzorcowy=@sim_CzyWzorcowy AND (@sim_sprm_ID IS NULL OR (sub_SzablonyImportow.sim_sprm_ID=@sim_sprm_ID)))")
                                      , "sim_ID");
            System.Data.SqlClient.SqlParameterCollection paramX = new System.Data.SqlClient.SqlCommand().Parameters;
            // Left as DBNull, @sim_CzyWzorcowy makes the equality unknown, so a query with @id
            // also NULL returns no rows.
            System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter("@sim_CzyWzorcowy", System.Data.SqlDbType.Bit);
            param.Value = System.DBNull.Value;
            paramX.Add(param);
            param = new System.Data.SqlClient.SqlParameter("@sim_sprm_ID", System.Data.SqlDbType.UniqueIdentifier);
            param.Value = System.DBNull.Value;
            paramX.Add(param);
            param = new System.Data.SqlClient.SqlParameter("@id", System.Data.SqlDbType.UniqueIdentifier);
            param.Value = System.DBNull.Value;
            paramX.Add(param);
            this.attachParametersToExtendedCommand("defaultExtendedAdapter",paramX);
            // The delete's @id is declared with a type but no value. Usun fills it by name just
            // before execution.
            SqlCommand deleteCmd = new SqlCommand("delete from ad_SzablonyImportowCech where sic_ID = @id");
            deleteCmd.Parameters.Add("@id", System.Data.SqlDbType.UniqueIdentifier);
            this.setCustomCommand("Usun", deleteCmd);
        }
        public void Usun(System.Guid id)
        {
            this.attachParameterValueToCustomCommand("Usun", "@id", id);
            this.executeNonQuery("Usun");
        }



    }
}
