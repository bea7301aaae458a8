/*
 * Manages the session temporary table #TmpTable, with an ID primary key and three nullable
 * columns. CreateTable, Count and DropTable run the stored commands. SQL Server keeps a # table
 * only for the session that created it, so creating, filling, counting and dropping all need the
 * same connection. The commands are configured only when isInCache() returns false.
 */
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DataAccess;

using Velletec.Library.DbWrapper;

namespace DBWrapper.Subwencje
{
    public class DBTemporary : Velletec.Library.DbWrapper.AbstractMSSQLWrapper
    {
        public DBTemporary()
            : base()
        {
            // Set before the cache check, so every instance gets the key column name.
            this.primaryKeyColumnName = "ID";
            if (!this.isInCache())
            {
                // Selecting from #TmpTable fails unless CreateTable has run first in the same
                // session.
                this.selectCommand = this.createSelectCommand("#TmpTable");
                this.setCustomCommand("CreateTmpTable"
                                    , new System.Data.SqlClient.SqlCommand(
                               @"CREATE TABLE #TmpTable (
	[ID]  uniqueidentifier PRIMARY KEY NOT NULL,
	[sur_ID] [uniqueidentifier] NULL ,
	[pwa_ID] [uniqueidentifier] NULL ,
	[czyStary] [int] NULL 
	
) ON [PRIMARY]
"));
                this.setCustomCommand("Count"
                                    , new System.Data.SqlClient.SqlCommand(
                               @"Select count(*) from #TmpTable"));

                this.setCustomCommand("DropTmpTable"
                                   , new System.Data.SqlClient.SqlCommand(
                                            @"Drop TABLE #TmpTable"));

                // Inserts each sur_ID of the given @padr_ID into ID, leaving the other three
                // columns NULL. A sur_ID already present breaks the primary key. The parameter is
                // typed with no value.
                this.setCustomCommand("DodajDoTabeliPodzialyDoUsuniecia", new System.Data.SqlClient.SqlCommand(
                                                 @"insert into #TmpTable select sur_ID,null,null,null from sub_SubwencjaRealizacjaMax where sur_padr_ID=@padr_ID"));
                this.attachParameterToCustomCommand("DodajDoTabeliPodzialyDoUsuniecia", new System.Data.SqlClient.SqlParameter("@padr_ID", System.Data.SqlDbType.UniqueIdentifier));
  
            }
        }
        public void CreateTable()
        {

            this.executeNonQuery("CreateTmpTable");
        }

        /// <summary>
        /// Casts COUNT(*)'s int result directly, so the table must exist when this is called.
        /// </summary>
        public int Count()
        {
            return (int)(this.executeScalar("Count"));
        }
        
        public void DropTable()
        {
            this.executeNonQuery("DropTmpTable");
        }
    }
}
