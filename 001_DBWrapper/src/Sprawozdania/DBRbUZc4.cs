using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_RbUZc4; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBRbUZc4 : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbUZc4() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbuzc4_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbuzc4_ID, NEWID()) AS rbuzc4_ID, @spr_id AS rbuzc4_spr_ID, rbuzc4_K01, rbuzc4_K15, rbuzc4_KP5, rbuzc4_KWL, rbuzc4_UwagaJST
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_RbUZc4 ON rbuzc4_spr_ID = @spr_id"), "rbuzc4_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbUZc4] ([rbuzc4_ID], [rbuzc4_spr_ID], [rbuzc4_K01], [rbuzc4_K15], [rbuzc4_KP5], [rbuzc4_KWL], [rbuzc4_UwagaJST])
					VALUES (@rbuzc4_ID, @rbuzc4_spr_ID, @rbuzc4_K01, @rbuzc4_K15, @rbuzc4_KP5, @rbuzc4_KWL, @rbuzc4_UwagaJST)
				ELSE
					UPDATE [sb_RbUZc4]
					SET [rbuzc4_K01] = @rbuzc4_K01,
						[rbuzc4_K15] = @rbuzc4_K15,
						[rbuzc4_KP5] = @rbuzc4_KP5,
						[rbuzc4_KWL] = @rbuzc4_KWL,
						[rbuzc4_UwagaJST] = @rbuzc4_UwagaJST
					WHERE [rbuzc4_ID] = @rbuzc4_ID");
				this.updateCommand.Parameters.Add("@rbuzc4_ID", SqlDbType.UniqueIdentifier, 16, "rbuzc4_ID");
				this.updateCommand.Parameters.Add("@rbuzc4_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbuzc4_spr_ID");
				this.updateCommand.Parameters.Add("@rbuzc4_K01", SqlDbType.Money, 8, "rbuzc4_K01");
				this.updateCommand.Parameters.Add("@rbuzc4_K15", SqlDbType.Money, 8, "rbuzc4_K15");
				this.updateCommand.Parameters.Add("@rbuzc4_KP5", SqlDbType.Money, 8, "rbuzc4_KP5");
				this.updateCommand.Parameters.Add("@rbuzc4_KWL", SqlDbType.Money, 8, "rbuzc4_KWL");
				this.updateCommand.Parameters.Add("@rbuzc4_UwagaJST", SqlDbType.NText, 5000, "rbuzc4_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbUZc4] WHERE [rbuzc4_spr_ID] = @spr_ID"));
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
