/*
 * Lists document templates with their group name and description, keyed on tem_Id. It also offers
 * a reference check and a delete. The LEFT join keeps a template that has no group, with the group
 * columns NULL. CzyMoznaUsunacSzablon counts sub_Pismo rows that use the template. UsunSzablon
 * deletes the template inside a transaction. Nothing here makes the delete wait for the check, so
 * callers must call CzyMoznaUsunacSzablon first.
 */
using System;
using System.Data.SqlClient;
using Velletec.Library.DataAccess;

using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
    public class DBTemplates : Velletec.Library.DbWrapper.AbstractMSSQLWrapper
    {
        public DBTemplates() : base()
        {
            this.selectCommand = this.createSelectCommand("Template");
            setExtendedSelectCommand("defaultExtendedAdapter"
                                      , new System.Data.SqlClient.SqlCommand(
                                         @"SELECT     TemplateGroup.tgr_Name, TemplateGroup.tgr_Description, Template.tem_Id, Template.tem_Name, Template.tem_Description
FROM         Template LEFT OUTER JOIN
                      TemplateGroup ON Template.tem_grpID = TemplateGroup.tgr_Id")
                                      , "tem_Id");
            this.setCustomCommand("UsunSzablon", new SqlCommand(
                                                    @"
delete from Template where tem_ID=@tem_ID"));
            // Counts letters that use the template either as their main template (psm_tmp_ID) or
            // as an attachment (psm_Zalacznik_tmp_ID).
            this.setCustomCommand("CzyMoznaUsunacSzablon", new System.Data.SqlClient.SqlCommand(
                                                    @"
Select count(*) from sub_Pismo where psm_Zalacznik_tmp_ID=@tem_ID or psm_tmp_ID=@tem_ID"));
        }
        /// <summary>
        /// Returns true when the scalar is null or zero and false for any positive count. The (int)
        /// cast matches COUNT(*), which SQL Server returns as int.
        /// </summary>
        public bool CzyMoznaUsunacSzablon(Guid tem_ID)
        {
            this.attachParameterToCustomCommand("CzyMoznaUsunacSzablon",new SqlParameter("@tem_ID",tem_ID));
            object iloscIstniejacychWzoru = this.executeScalar("CzyMoznaUsunacSzablon");
            if (iloscIstniejacychWzoru == null || ((int)iloscIstniejacychWzoru) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The parameter is attached before the transaction starts. The delete and the commit run
        /// inside it.
        /// </summary>
        public void UsunSzablon(Guid tem_ID)
        {
            this.attachParameterToCustomCommand("UsunSzablon", new SqlParameter("@tem_ID", tem_ID));
            this.beginTransaction();
            try 
            {                
                this.executeNonQuery("UsunSzablon");
                this.commitTransaction();
            }
            catch (Exception e)
            {
                // A failing rollback is swallowed, so the exception that gets rethrown is the one
                // from the delete or the commit.
                try
                {
                    this.rollbackTransaction();
                }
                catch { }
                throw e;
            }
        }

    }
}
