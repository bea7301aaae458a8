/*
 * Builds and runs read-only queries over audit tables named HistoryLog_ followed by a table name,
 * and asks the server for the client host name. GetHistoryTable picks a column list and joins for
 * three known tables and falls back to all columns with no joins for any other. It then turns the
 * table name, operation type and date range into one SQL statement. That statement goes as the
 * single @cmd parameter to the GetHistoryTable extended command, which runs it through
 * sp_executesql. DBHistoryLog repeats only the host-name part.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;


namespace DBWrapper.Administracja
{
	public class DBHistorycznosc : AbstractMSSQLWrapper//czyta wszystkie informacje z bazy
	{
		public DBHistorycznosc()
		{
            // The base select command is created for ad_jednostka; the methods here use only the
            // two extended commands registered below.
            this.selectCommand = this.createSelectCommand("ad_jednostka");
		    this.setExtendedSelectCommand("GetHostName", new SqlCommand("SELECT HOST_NAME()"), null);
            // This command has no SQL of its own: whatever statement text is put into @cmd is what
            // runs.
            this.setExtendedSelectCommand("GetHistoryTable", new System.Data.SqlClient.SqlCommand("exec sp_executesql @cmd"));
            this.attachParametersToExtendedCommand("GetHistoryTable", new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@cmd",System.Data.SqlDbType.NVarChar)});
		}
        /// <summary>
        /// Runs SELECT HOST_NAME() through the extended adapter; the table it reads is not returned
        /// to the caller.
        /// </summary>
        public void GetHostName()
        {
            this.GetExtendedTable("GetHostName");
        }
        /// <summary>
        /// Returns history rows for one table, newest first. typOperacji "all" skips the operation
        /// filter, and both dates are cut to their day parts.
        /// </summary>
        public DataTable GetHistoryTable(string tabela, string typOperacji, DateTime dataOd, DateTime DataDo)
        {
            Velletec.Library.DbWrapper.AbstractMSSQLWrapper.ClearCache();
            string fldList = "*";
            string tableJoins = string.Empty;

            // These are separate ifs, not else-ifs; a name can match at most one of them, and any
            // other name keeps "*" and no joins.
            if (tabela == "AppUser")
            {
                // hist_data is split into a yyyy-mm-dd text (style 120) and an hh:mi:ss text
                // (style 114), so callers get the date and the time as two string columns.
                fldList = @"
                    [hist_id]
                  ,[hist_typ]
                  ,CONVERT(CHAR(10), [hist_data], 120) as hist_data
                ,CONVERT(CHAR(8), [hist_data], 114) as hist_czas
                  ,[hist_uzytkownik]
                  ,[hist_netbios]
                  ,[usr_ID]
                  ,[usr_Login]
                  ,[usr_Password]
                  ,[usr_Description]
                  ,[usr_Blocked]
                  ,[usr_IsBlocked]
                  ,[usr_PasswordChangedDate]
                  ,[usr_EnforceChangingPassword]
                  ,[usr_Membership]";
            }
            if (tabela == "AppAccessControlList")
            {
                fldList = @"
                [hist_id]
                ,[hist_typ]
                ,CONVERT(CHAR(10), [hist_data], 120) as hist_data
                ,CONVERT(CHAR(8), [hist_data], 114) as hist_czas
                ,[hist_uzytkownik]
                ,[hist_netbios]
                ,[acl_ID]
                ,[acl_EntityID]
                ,[acl_rol_ID]
	            ,[rol_Name]
                ,[rol_Description]
                ,[acl_vrb_ID]
	            ,[vrb_Name]
                ,[vrb_Dom_ID]
	            ,[dom_Name]
                ,[acl_Permission]
                ,[acl_IsPrivate] ";
                // Resolves the role, verb and domain IDs of each ACL history row into names. Inner
                // joins drop any row whose verb, role or domain is not found.
                tableJoins = @"
                  inner join AppAclVerb on acl_vrb_id = vrb_id
                  inner join AppRole on acl_rol_ID = rol_id
                  inner join AppAclDomain on vrb_Dom_ID = dom_ID";
            }

            if (tabela == "AppRoleTree2")
            {
                fldList = @"
              [hist_id]
              ,[hist_typ]
                ,CONVERT(CHAR(10), [hist_data], 120) as hist_data
                ,CONVERT(CHAR(8), [hist_data], 114) as hist_czas
              ,[hist_uzytkownik]
              ,[hist_netbios]
                ,[hist_RoleName]
              ,[rotr_ID]
              ,[rotr_Child_rol_ID]
	          ,ChildRole.[rol_Name]
              ,ChildRole.[rol_Description]
              ,[rotr_Parent_rol_ID]
	          ,ParenRole.[rol_Name]
              ,ParenRole.[rol_Description]
              ,[rotr_IsHidden]
              ,[rotr_CreatedWith_rotr_ID]";
                // AppRole is joined twice under two aliases because child and parent role IDs both
                // point at it. Left joins keep a history row even when a role no longer exists.
                tableJoins = @"
                  Left JOIN AppRole ChildRole on rotr_Child_rol_ID = ChildRole.rol_ID
                    Left JOIN AppRole ParenRole on rotr_Parent_rol_ID = ParenRole.rol_ID";
            }
            


           // Doubling ']' keeps the table name inside its [HistoryLog_…] brackets, and doubling
           // quotes keeps typOperacji inside its string literal.
           string cmdText = "SELECT " + fldList + " FROM [HistoryLog_" + tabela.ToString().Replace("]", "]]") + "] "
               + tableJoins + 
               " WHERE " 
                 + ((typOperacji != "all") ? "hist_typ= '" + typOperacji.ToString().Replace("'", "''") + "' AND" : "")
                 + " hist_data BETWEEN '" + dataOd.ToString("yyyy-MM-dd") + "' AND '" + DataDo.ToString("yyyy-MM-dd") + " 23:59:59.999' ORDER BY hist_data desc" + ((fldList != "*") ? ", hist_czas desc" : "");

           
            Velletec.Library.DbWrapper.SimpleParameterCollection spC = new SimpleParameterCollection();
            // The whole generated statement becomes the value of the cmd parameter declared for
            // GetHistoryTable.
            spC.Add(new SimpleParameter("cmd", cmdText));
            
            return this.GetExtendedTable(spC, "GetHistoryTable");
        }
    }



    /// <summary>
    /// Sets up the same ad_jednostka select command and host-name query as DBHistorycznosc, but has
    /// no history query.
    /// </summary>
    public class DBHistoryLog : AbstractMSSQLWrapper//czyta wszystkie informacje z bazy
    {
        public DBHistoryLog()
        {
            this.selectCommand = this.createSelectCommand("ad_jednostka");
            this.setExtendedSelectCommand("GetHostName", new SqlCommand("SELECT HOST_NAME()"), null);
        }
        public void GetHostName()
        {
            this.GetExtendedTable("GetHostName");
        }
    }
}
