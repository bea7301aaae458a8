using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_SprawozdanieFinansoweUzupelnienieStale; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBSprawozdanieFinansoweUzupelnienieStale : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBSprawozdanieFinansoweUzupelnienieStale() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN sfus_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(sfus_ID, NEWID()) AS sfus_ID, @spr_id AS sfus_spr_ID, sfus_UwagaJST, sfus_Wartosc
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_SprawozdanieFinansoweUzupelnienieStale ON sfus_spr_ID = @spr_id"), "sfus_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_SprawozdanieFinansoweUzupelnienieStale] ([sfus_ID], [sfus_spr_ID], [sfus_UwagaJST], [sfus_Wartosc])
					VALUES (@sfus_ID, @sfus_spr_ID, @sfus_UwagaJST, @sfus_Wartosc)
				ELSE
					UPDATE [sb_SprawozdanieFinansoweUzupelnienieStale]
					SET [sfus_UwagaJST] = @sfus_UwagaJST,
						[sfus_Wartosc] = @sfus_Wartosc
					WHERE [sfus_ID] = @sfus_ID");
				this.updateCommand.Parameters.Add("@sfus_ID", SqlDbType.UniqueIdentifier, 16, "sfus_ID");
				this.updateCommand.Parameters.Add("@sfus_spr_ID", SqlDbType.UniqueIdentifier, 16, "sfus_spr_ID");
				this.updateCommand.Parameters.Add("@sfus_UwagaJST", SqlDbType.NText, 5000, "sfus_UwagaJST");
				this.updateCommand.Parameters.Add("@sfus_Wartosc", SqlDbType.Money, 8, "sfus_Wartosc");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_SprawozdanieFinansoweUzupelnienieStale] WHERE [sfus_spr_ID] = @spr_ID"));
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
