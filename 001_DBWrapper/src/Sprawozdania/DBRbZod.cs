using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_RbZod; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBRbZod : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZod() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbzod_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbzod_ID, NEWID()) AS rbzod_ID, @spr_id AS rbzod_spr_ID, rbzod_UwagaJST, rbzod_ZN, rbzod_ZO, rbzod_ZW
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_RbZod ON rbzod_spr_ID = @spr_id"), "rbzod_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbZod] ([rbzod_ID], [rbzod_spr_ID], [rbzod_UwagaJST], [rbzod_ZN], [rbzod_ZO], [rbzod_ZW])
					VALUES (@rbzod_ID, @rbzod_spr_ID, @rbzod_UwagaJST, @rbzod_ZN, @rbzod_ZO, @rbzod_ZW)
				ELSE
					UPDATE [sb_RbZod]
					SET [rbzod_UwagaJST] = @rbzod_UwagaJST,
						[rbzod_ZN] = @rbzod_ZN,
						[rbzod_ZO] = @rbzod_ZO,
						[rbzod_ZW] = @rbzod_ZW
					WHERE [rbzod_ID] = @rbzod_ID");
				this.updateCommand.Parameters.Add("@rbzod_ID", SqlDbType.UniqueIdentifier, 16, "rbzod_ID");
				this.updateCommand.Parameters.Add("@rbzod_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbzod_spr_ID");
				this.updateCommand.Parameters.Add("@rbzod_UwagaJST", SqlDbType.NText, 5000, "rbzod_UwagaJST");
				this.updateCommand.Parameters.Add("@rbzod_ZN", SqlDbType.Money, 8, "rbzod_ZN");
				this.updateCommand.Parameters.Add("@rbzod_ZO", SqlDbType.Money, 8, "rbzod_ZO");
				this.updateCommand.Parameters.Add("@rbzod_ZW", SqlDbType.Money, 8, "rbzod_ZW");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZod] WHERE [rbzod_spr_ID] = @spr_ID"));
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
