using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_RbZzk; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBRbZzk : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZzk() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbzzk_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbzzk_ID, NEWID()) AS rbzzk_ID, @spr_id AS rbzzk_spr_ID, rbzzk_O, rbzzk_UwagaJST
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_RbZzk ON rbzzk_spr_ID = @spr_id"), "rbzzk_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbZzk] ([rbzzk_ID], [rbzzk_spr_ID], [rbzzk_O], [rbzzk_UwagaJST])
					VALUES (@rbzzk_ID, @rbzzk_spr_ID, @rbzzk_O, @rbzzk_UwagaJST)
				ELSE
					UPDATE [sb_RbZzk]
					SET [rbzzk_O] = @rbzzk_O,
						[rbzzk_UwagaJST] = @rbzzk_UwagaJST
					WHERE [rbzzk_ID] = @rbzzk_ID");
				this.updateCommand.Parameters.Add("@rbzzk_ID", SqlDbType.UniqueIdentifier, 16, "rbzzk_ID");
				this.updateCommand.Parameters.Add("@rbzzk_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbzzk_spr_ID");
				this.updateCommand.Parameters.Add("@rbzzk_O", SqlDbType.Money, 8, "rbzzk_O");
				this.updateCommand.Parameters.Add("@rbzzk_UwagaJST", SqlDbType.NText, 5000, "rbzzk_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZzk] WHERE [rbzzk_spr_ID] = @spr_ID"));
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
