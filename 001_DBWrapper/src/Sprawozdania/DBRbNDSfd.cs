using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_RbNDSfd; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBRbNDSfd : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbNDSfd() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbndsfd_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbndsfd_ID, NEWID()) AS rbndsfd_ID, @spr_id AS rbndsfd_spr_ID, rbndsfd_P, rbndsfd_UwagaJST, rbndsfd_W
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_RbNDSfd ON rbndsfd_spr_ID = @spr_id"), "rbndsfd_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbNDSfd] ([rbndsfd_ID], [rbndsfd_spr_ID], [rbndsfd_P], [rbndsfd_UwagaJST], [rbndsfd_W])
					VALUES (@rbndsfd_ID, @rbndsfd_spr_ID, @rbndsfd_P, @rbndsfd_UwagaJST, @rbndsfd_W)
				ELSE
					UPDATE [sb_RbNDSfd]
					SET [rbndsfd_P] = @rbndsfd_P,
						[rbndsfd_UwagaJST] = @rbndsfd_UwagaJST,
						[rbndsfd_W] = @rbndsfd_W
					WHERE [rbndsfd_ID] = @rbndsfd_ID");
				this.updateCommand.Parameters.Add("@rbndsfd_ID", SqlDbType.UniqueIdentifier, 16, "rbndsfd_ID");
				this.updateCommand.Parameters.Add("@rbndsfd_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbndsfd_spr_ID");
				this.updateCommand.Parameters.Add("@rbndsfd_P", SqlDbType.Money, 8, "rbndsfd_P");
				this.updateCommand.Parameters.Add("@rbndsfd_UwagaJST", SqlDbType.NText, 5000, "rbndsfd_UwagaJST");
				this.updateCommand.Parameters.Add("@rbndsfd_W", SqlDbType.Money, 8, "rbndsfd_W");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbNDSfd] WHERE [rbndsfd_spr_ID] = @spr_ID"));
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
