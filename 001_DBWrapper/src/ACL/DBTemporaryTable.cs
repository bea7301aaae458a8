/*
 * Wraps a temporary table #TmpTable of unique identifiers, with its select, create and drop
 * commands registered on the wrapper base. CreateTable recreates the table empty, dropping any
 * earlier one, and DropTable removes it if present; the select returns one ID or, with a null @id,
 * every row.
 */
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.ACL
{
	/// <summary>
	/// The session's temporary table #TmpTable(ID) of chosen identifiers, read by other commands of
	/// the same connection.
	/// </summary>
	public class DBTemporaryTable : AbstractMSSQLWrapper
	{
		public DBTemporaryTable()
		{
			this.primaryKeyColumnName = "ID";
			if (!this.isInCache())
			{
				this.selectCommand = new SqlCommand("SELECT * FROM #TmpTable WHERE (ID = @id OR @id IS NULL)");
				this.selectCommand.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				// A #-table belongs to its connection, so the select and other commands must run
				// on the connection that created it.
				this.setCustomCommand("CreateTmpTable", new SqlCommand(@"IF OBJECT_ID(N'tempdb..#TmpTable') IS NOT NULL DROP TABLE #TmpTable
					CREATE TABLE #TmpTable (ID uniqueidentifier NOT NULL PRIMARY KEY)"));
				this.setCustomCommand("DropTmpTable", new SqlCommand("IF OBJECT_ID(N'tempdb..#TmpTable') IS NOT NULL DROP TABLE #TmpTable"));
			}
		}

		public void CreateTable()
		{
			this.executeNonQuery("CreateTmpTable");
		}

		public void DropTable()
		{
			this.executeNonQuery("DropTmpTable");
		}
	}
}
