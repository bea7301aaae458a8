using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_BilansUzupelnienieStale; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBBilansUzupelnienieStale : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBBilansUzupelnienieStale() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN buzs_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(buzs_ID, NEWID()) AS buzs_ID, @spr_id AS buzs_spr_ID, buzs_UwagaJST, buzs_Wartosc
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_BilansUzupelnienieStale ON buzs_spr_ID = @spr_id"), "buzs_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_BilansUzupelnienieStale] ([buzs_ID], [buzs_spr_ID], [buzs_UwagaJST], [buzs_Wartosc])
					VALUES (@buzs_ID, @buzs_spr_ID, @buzs_UwagaJST, @buzs_Wartosc)
				ELSE
					UPDATE [sb_BilansUzupelnienieStale]
					SET [buzs_UwagaJST] = @buzs_UwagaJST,
						[buzs_Wartosc] = @buzs_Wartosc
					WHERE [buzs_ID] = @buzs_ID");
				this.updateCommand.Parameters.Add("@buzs_ID", SqlDbType.UniqueIdentifier, 16, "buzs_ID");
				this.updateCommand.Parameters.Add("@buzs_spr_ID", SqlDbType.UniqueIdentifier, 16, "buzs_spr_ID");
				this.updateCommand.Parameters.Add("@buzs_UwagaJST", SqlDbType.NText, 5000, "buzs_UwagaJST");
				this.updateCommand.Parameters.Add("@buzs_Wartosc", SqlDbType.Money, 8, "buzs_Wartosc");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_BilansUzupelnienieStale] WHERE [buzs_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
