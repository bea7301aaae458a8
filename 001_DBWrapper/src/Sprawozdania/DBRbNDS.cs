using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_RbNDS; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBRbNDS : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbNDS() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbnds_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbnds_ID, NEWID()) AS rbnds_ID, @spr_id AS rbnds_spr_ID, rbnds_P, rbnds_UwagaJST, rbnds_W
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_RbNDS ON rbnds_spr_ID = @spr_id"), "rbnds_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbNDS] ([rbnds_ID], [rbnds_spr_ID], [rbnds_P], [rbnds_UwagaJST], [rbnds_W])
					VALUES (@rbnds_ID, @rbnds_spr_ID, @rbnds_P, @rbnds_UwagaJST, @rbnds_W)
				ELSE
					UPDATE [sb_RbNDS]
					SET [rbnds_P] = @rbnds_P,
						[rbnds_UwagaJST] = @rbnds_UwagaJST,
						[rbnds_W] = @rbnds_W
					WHERE [rbnds_ID] = @rbnds_ID");
				this.updateCommand.Parameters.Add("@rbnds_ID", SqlDbType.UniqueIdentifier, 16, "rbnds_ID");
				this.updateCommand.Parameters.Add("@rbnds_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbnds_spr_ID");
				this.updateCommand.Parameters.Add("@rbnds_P", SqlDbType.Money, 8, "rbnds_P");
				this.updateCommand.Parameters.Add("@rbnds_UwagaJST", SqlDbType.NText, 5000, "rbnds_UwagaJST");
				this.updateCommand.Parameters.Add("@rbnds_W", SqlDbType.Money, 8, "rbnds_W");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbNDS] WHERE [rbnds_spr_ID] = @spr_ID"));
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
