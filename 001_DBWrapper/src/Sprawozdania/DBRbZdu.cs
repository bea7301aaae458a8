using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_RbZdu; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBRbZdu : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZdu() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbzdu_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbzdu_ID, NEWID()) AS rbzdu_ID, @spr_id AS rbzdu_spr_ID, rbzdu_P, rbzdu_UwagaJST, rbzdu_W
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_RbZdu ON rbzdu_spr_ID = @spr_id"), "rbzdu_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbZdu] ([rbzdu_ID], [rbzdu_spr_ID], [rbzdu_P], [rbzdu_UwagaJST], [rbzdu_W])
					VALUES (@rbzdu_ID, @rbzdu_spr_ID, @rbzdu_P, @rbzdu_UwagaJST, @rbzdu_W)
				ELSE
					UPDATE [sb_RbZdu]
					SET [rbzdu_P] = @rbzdu_P,
						[rbzdu_UwagaJST] = @rbzdu_UwagaJST,
						[rbzdu_W] = @rbzdu_W
					WHERE [rbzdu_ID] = @rbzdu_ID");
				this.updateCommand.Parameters.Add("@rbzdu_ID", SqlDbType.UniqueIdentifier, 16, "rbzdu_ID");
				this.updateCommand.Parameters.Add("@rbzdu_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbzdu_spr_ID");
				this.updateCommand.Parameters.Add("@rbzdu_P", SqlDbType.Money, 8, "rbzdu_P");
				this.updateCommand.Parameters.Add("@rbzdu_UwagaJST", SqlDbType.NText, 5000, "rbzdu_UwagaJST");
				this.updateCommand.Parameters.Add("@rbzdu_W", SqlDbType.Money, 8, "rbzdu_W");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZdu] WHERE [rbzdu_spr_ID] = @spr_ID"));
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
