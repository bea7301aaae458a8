using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_RbNDSdu; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBRbNDSdu : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbNDSdu() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbndsdu_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbndsdu_ID, NEWID()) AS rbndsdu_ID, @spr_id AS rbndsdu_spr_ID, rbndsdu_P, rbndsdu_W
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_RbNDSdu ON rbndsdu_spr_ID = @spr_id"), "rbndsdu_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbNDSdu] ([rbndsdu_ID], [rbndsdu_spr_ID], [rbndsdu_P], [rbndsdu_W])
					VALUES (@rbndsdu_ID, @rbndsdu_spr_ID, @rbndsdu_P, @rbndsdu_W)
				ELSE
					UPDATE [sb_RbNDSdu]
					SET [rbndsdu_P] = @rbndsdu_P,
						[rbndsdu_W] = @rbndsdu_W
					WHERE [rbndsdu_ID] = @rbndsdu_ID");
				this.updateCommand.Parameters.Add("@rbndsdu_ID", SqlDbType.UniqueIdentifier, 16, "rbndsdu_ID");
				this.updateCommand.Parameters.Add("@rbndsdu_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbndsdu_spr_ID");
				this.updateCommand.Parameters.Add("@rbndsdu_P", SqlDbType.Money, 8, "rbndsdu_P");
				this.updateCommand.Parameters.Add("@rbndsdu_W", SqlDbType.Money, 8, "rbndsdu_W");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbNDSdu] WHERE [rbndsdu_spr_ID] = @spr_ID"));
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
