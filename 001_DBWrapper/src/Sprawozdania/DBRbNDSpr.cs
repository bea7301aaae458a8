using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_RbNDSpr; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBRbNDSpr : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbNDSpr() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbndspr_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbndspr_ID, NEWID()) AS rbndspr_ID, @spr_id AS rbndspr_spr_ID, rbndspr_P, rbndspr_UwagaJST, rbndspr_W
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_RbNDSpr ON rbndspr_spr_ID = @spr_id"), "rbndspr_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbNDSpr] ([rbndspr_ID], [rbndspr_spr_ID], [rbndspr_P], [rbndspr_UwagaJST], [rbndspr_W])
					VALUES (@rbndspr_ID, @rbndspr_spr_ID, @rbndspr_P, @rbndspr_UwagaJST, @rbndspr_W)
				ELSE
					UPDATE [sb_RbNDSpr]
					SET [rbndspr_P] = @rbndspr_P,
						[rbndspr_UwagaJST] = @rbndspr_UwagaJST,
						[rbndspr_W] = @rbndspr_W
					WHERE [rbndspr_ID] = @rbndspr_ID");
				this.updateCommand.Parameters.Add("@rbndspr_ID", SqlDbType.UniqueIdentifier, 16, "rbndspr_ID");
				this.updateCommand.Parameters.Add("@rbndspr_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbndspr_spr_ID");
				this.updateCommand.Parameters.Add("@rbndspr_P", SqlDbType.Money, 8, "rbndspr_P");
				this.updateCommand.Parameters.Add("@rbndspr_UwagaJST", SqlDbType.NText, 5000, "rbndspr_UwagaJST");
				this.updateCommand.Parameters.Add("@rbndspr_W", SqlDbType.Money, 8, "rbndspr_W");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbNDSpr] WHERE [rbndspr_spr_ID] = @spr_ID"));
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
