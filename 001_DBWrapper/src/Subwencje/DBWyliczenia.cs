/*
 * The constructor (re)creates the session temporary table #Wyliczenia, which holds date ranges,
 * day counts and interest rates. It then points selectCommand at that table so the table can be
 * read and updated.
 */
using System.Data.SqlClient;
using Velletec.Library.DataAccess;
using Velletec.Library.UserAccess;
using Velletec.Library.DbWrapper;
namespace DBWrapper.Subwencje
{
    public class DBWyliczenia : Velletec.Library.DbWrapper.AbstractMSSQLWrapper
    {
        public DBWyliczenia()
            : base()
        {
            // The leading object_id check drops a #Wyliczenia left in tempdb by the same session.
            // Without it, a second construction fails because the table already exists.
            this.setCustomCommand("StworzTabele", new System.Data.SqlClient.SqlCommand(
                                                    @"if not object_id(N'[tempdb]..[#Wyliczenia]')
 IS NULL drop table #Wyliczenia


CREATE TABLE #Wyliczenia
	(
	ID uniqueidentifier not NULL primary key,
	ods_ID uniqueidentifier,
	DataOd datetime NULL,
	DataDo datetime NULL,
	LiczbaDni int NULL,
	RocznaStopaProcentowa decimal(18, 8) NULL,
	ProcentNaTDni decimal(18, 8) NULL
	)   "));
            // Runs in the constructor itself, so every new instance starts with an empty table.
            this.ExecuteNonQuery("StworzTabele");
            this.selectCommand = this.createSelectCommand("#Wyliczenia");
        }
    }
}
