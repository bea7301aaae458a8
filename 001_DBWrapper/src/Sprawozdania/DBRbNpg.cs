using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_RbNpg; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBRbNpg : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbNpg() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbnpg_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbnpg_ID, NEWID()) AS rbnpg_ID, @spr_id AS rbnpg_spr_ID, rbnpg_FP, rbnpg_G1, rbnpg_G2, rbnpg_G3, rbnpg_G4, rbnpg_O, rbnpg_PP, rbnpg_UwagaJST
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_RbNpg ON rbnpg_spr_ID = @spr_id"), "rbnpg_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbNpg] ([rbnpg_ID], [rbnpg_spr_ID], [rbnpg_FP], [rbnpg_G1], [rbnpg_G2], [rbnpg_G3], [rbnpg_G4], [rbnpg_O], [rbnpg_PP], [rbnpg_UwagaJST])
					VALUES (@rbnpg_ID, @rbnpg_spr_ID, @rbnpg_FP, @rbnpg_G1, @rbnpg_G2, @rbnpg_G3, @rbnpg_G4, @rbnpg_O, @rbnpg_PP, @rbnpg_UwagaJST)
				ELSE
					UPDATE [sb_RbNpg]
					SET [rbnpg_FP] = @rbnpg_FP,
						[rbnpg_G1] = @rbnpg_G1,
						[rbnpg_G2] = @rbnpg_G2,
						[rbnpg_G3] = @rbnpg_G3,
						[rbnpg_G4] = @rbnpg_G4,
						[rbnpg_O] = @rbnpg_O,
						[rbnpg_PP] = @rbnpg_PP,
						[rbnpg_UwagaJST] = @rbnpg_UwagaJST
					WHERE [rbnpg_ID] = @rbnpg_ID");
				this.updateCommand.Parameters.Add("@rbnpg_ID", SqlDbType.UniqueIdentifier, 16, "rbnpg_ID");
				this.updateCommand.Parameters.Add("@rbnpg_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbnpg_spr_ID");
				this.updateCommand.Parameters.Add("@rbnpg_FP", SqlDbType.Money, 8, "rbnpg_FP");
				this.updateCommand.Parameters.Add("@rbnpg_G1", SqlDbType.Money, 8, "rbnpg_G1");
				this.updateCommand.Parameters.Add("@rbnpg_G2", SqlDbType.Money, 8, "rbnpg_G2");
				this.updateCommand.Parameters.Add("@rbnpg_G3", SqlDbType.Money, 8, "rbnpg_G3");
				this.updateCommand.Parameters.Add("@rbnpg_G4", SqlDbType.Money, 8, "rbnpg_G4");
				this.updateCommand.Parameters.Add("@rbnpg_O", SqlDbType.Money, 8, "rbnpg_O");
				this.updateCommand.Parameters.Add("@rbnpg_PP", SqlDbType.Money, 8, "rbnpg_PP");
				this.updateCommand.Parameters.Add("@rbnpg_UwagaJST", SqlDbType.NText, 5000, "rbnpg_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbNpg] WHERE [rbnpg_spr_ID] = @spr_ID"));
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
