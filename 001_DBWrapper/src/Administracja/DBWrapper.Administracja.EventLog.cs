/*
 * Writes and reads the event log table through named commands held by the base MSSQL wrapper. The
 * constructor registers a filtered select, "GetLog", and an insert, "SaveLog", and skips both when
 * isInCache() returns true. LogEvent fills the insert's parameters and runs it.
 * PobierzTabeleZdarzen passes four optional filters to the select, and every filter there has the
 * form (column test OR @param IS NULL), so a null argument switches that filter off.
 */
namespace DBWrapper.Administracja 
{
	using System;
	using System.Data;
	using Velletec.Library.DbWrapper;
	using System.Data.SqlClient;
	
	public class DBEventLog : AbstractMSSQLWrapper
	{
		#region Constructor

		public DBEventLog()
		{
            if (!isInCache())
            {
                // The inner join to AppUser shows the login instead of the user ID and drops log
                // rows whose user is not in AppUser. log_Date is split in two: style 120 cut to 10
                // chars gives yyyy-mm-dd, and style 114 cut to 8 chars gives hh:mi:ss.
                SqlCommand cmd = new SqlCommand(@"
                                                SET DATEFORMAT ymd
                                                select log_ID, CONVERT(CHAR(10), log_Date, 120) as log_Date, CONVERT(CHAR(8), log_Date, 114) as log_Time, usr_Login, log_Domain, log_Type, log_Text
								  from ad_EventLog, AppUser 
								  where usr_ID = log_userID
									and (log_Date >= @od or @od is null) 
									and (log_Date <= @do or @do is null) 
                                                    and (log_Domain = @domain or @domain is null) 
                                                    and (log_Type = @typ or @typ is null) ");
                cmd.Parameters.Add("@od", SqlDbType.DateTime);
                cmd.Parameters.Add("@do", SqlDbType.DateTime);
                cmd.Parameters.Add("@typ", SqlDbType.NVarChar);
                cmd.Parameters.Add("@domain", SqlDbType.NVarChar);
                setExtendedSelectCommand("GetLog", cmd, "log_ID");
            
                cmd = new SqlCommand(@"insert into ad_EventLog(log_UserID, log_Domain, log_Type, log_Text)
								   values(@userID, @domain, @type, @text)");
                cmd.Parameters.Add("@userID", SqlDbType.UniqueIdentifier);
                cmd.Parameters.Add("@domain", SqlDbType.NVarChar);
                cmd.Parameters.Add("@type", SqlDbType.NVarChar);
                cmd.Parameters.Add("@text", SqlDbType.NVarChar);
                setCustomCommand("SaveLog", cmd);
            }
		}

		#endregion Constructor

        #region public
        /// <summary>
        /// Returns true only when exactly one row was inserted. log_Date is not among the inserted
        /// columns, so the caller cannot set it.
        /// </summary>
        public bool LogEvent(Guid userID, String domain, string type, string text)
        {
            attachParameterValueToCustomCommand("SaveLog", "@userID", userID);
            attachParameterValueToCustomCommand("SaveLog", "@domain", domain);
            attachParameterValueToCustomCommand("SaveLog", "@type", type);
            attachParameterValueToCustomCommand("SaveLog", "@text", text);
            return (executeNonQuery("SaveLog") == 1);
        }

        /// <summary>
        /// Each null argument becomes DBNull, which disables that filter in GetLog. For example,
        /// dataOd = null with a value in dataDo returns every entry up to dataDo, subject to the
        /// type and domain filters.
        /// </summary>
        public DataTable PobierzTabeleZdarzen(Object dataOd, Object dataDo, Object typ, Object domain)
        {
            SimpleParameterCollection paramCol = new SimpleParameterCollection();
            dataOd = dataOd != null ? dataOd : DBNull.Value;
            paramCol.Add("od", dataOd);
            dataDo = dataDo != null ? dataDo : DBNull.Value;
            paramCol.Add("do", dataDo);
            typ = typ != null ? typ : DBNull.Value;
            paramCol.Add("typ", typ);
            domain = domain != null ? domain : DBNull.Value;
            paramCol.Add("domain", domain);
            
            return GetExtendedTable(paramCol, "GetLog");
        }
        #endregion public
    }
}
