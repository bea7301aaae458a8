using System.Collections;
using System.Data;
using System.Data.SqlClient;
using DBWrapper;
using DBWrapper.ACL;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Podsumowanie opisu klasy DBUsuwanieWiad.
	/// </summary>
	public class DBUsuwanieWiad : DBTemporaryTable
	{
		#region Konstruktor
		/// <summary>
		/// Konstruktor.
		/// </summary>
		public DBUsuwanieWiad()
		{
			// Deletion goes through a temporary table so that any number of ids is removed by one
			// statement.
			setCustomCommand("usun", new SqlCommand("delete from kom_Dane where dn_ID in (select ID from #TmpTable)"));
		}
		#endregion
		
		#region Publiczne metody

		/// <summary>
		/// Metoda usuwa wiadomoci z bazy.
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public void UsunWiadomosci(ArrayList guidy)
		{
			// The table must exist before rows are uploaded and is dropped only when the delete
			// succeeds.
			CreateTable();
			
			DataTable dataTable = GetEmptyTable();
			foreach (System.Guid guidWiadomosci in guidy)
			{
				DataRow newRow = dataTable.NewRow();
				newRow["ID"] = guidWiadomosci;
				dataTable.Rows.Add(newRow);
			}
			
			UpdateTable(dataTable);
			
			// An empty list uploads no rows and deletes nothing.
			this.executeNonQuery("usun");

			DropTable();
		}
		#endregion
	}
}
