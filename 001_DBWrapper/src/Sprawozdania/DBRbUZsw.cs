using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The one row of a report in sb_RbUZsw; a report with no stored row gets a new one (Nowy = 1).
	/// </summary>
	public class DBRbUZsw : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbUZsw() : base()
		{
			if (!this.isInCache())
			{
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbuzsw_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbuzsw_ID, NEWID()) AS rbuzsw_ID, @spr_id AS rbuzsw_spr_ID, rbuzsw_CHF, rbuzsw_EUR, rbuzsw_O, rbuzsw_PLZ, rbuzsw_PWA, rbuzsw_PWASA, rbuzsw_USD, rbuzsw_UwagaJST
					FROM (SELECT 1 AS Jeden) Raport LEFT OUTER JOIN sb_RbUZsw ON rbuzsw_spr_ID = @spr_id"), "rbuzsw_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbUZsw] ([rbuzsw_ID], [rbuzsw_spr_ID], [rbuzsw_CHF], [rbuzsw_EUR], [rbuzsw_O], [rbuzsw_PLZ], [rbuzsw_PWA], [rbuzsw_PWASA], [rbuzsw_USD], [rbuzsw_UwagaJST])
					VALUES (@rbuzsw_ID, @rbuzsw_spr_ID, @rbuzsw_CHF, @rbuzsw_EUR, @rbuzsw_O, @rbuzsw_PLZ, @rbuzsw_PWA, @rbuzsw_PWASA, @rbuzsw_USD, @rbuzsw_UwagaJST)
				ELSE
					UPDATE [sb_RbUZsw]
					SET [rbuzsw_CHF] = @rbuzsw_CHF,
						[rbuzsw_EUR] = @rbuzsw_EUR,
						[rbuzsw_O] = @rbuzsw_O,
						[rbuzsw_PLZ] = @rbuzsw_PLZ,
						[rbuzsw_PWA] = @rbuzsw_PWA,
						[rbuzsw_PWASA] = @rbuzsw_PWASA,
						[rbuzsw_USD] = @rbuzsw_USD,
						[rbuzsw_UwagaJST] = @rbuzsw_UwagaJST
					WHERE [rbuzsw_ID] = @rbuzsw_ID");
				this.updateCommand.Parameters.Add("@rbuzsw_ID", SqlDbType.UniqueIdentifier, 16, "rbuzsw_ID");
				this.updateCommand.Parameters.Add("@rbuzsw_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbuzsw_spr_ID");
				this.updateCommand.Parameters.Add("@rbuzsw_CHF", SqlDbType.Money, 8, "rbuzsw_CHF");
				this.updateCommand.Parameters.Add("@rbuzsw_EUR", SqlDbType.Money, 8, "rbuzsw_EUR");
				this.updateCommand.Parameters.Add("@rbuzsw_O", SqlDbType.Money, 8, "rbuzsw_O");
				this.updateCommand.Parameters.Add("@rbuzsw_PLZ", SqlDbType.Money, 8, "rbuzsw_PLZ");
				this.updateCommand.Parameters.Add("@rbuzsw_PWA", SqlDbType.Money, 8, "rbuzsw_PWA");
				this.updateCommand.Parameters.Add("@rbuzsw_PWASA", SqlDbType.Money, 8, "rbuzsw_PWASA");
				this.updateCommand.Parameters.Add("@rbuzsw_USD", SqlDbType.Money, 8, "rbuzsw_USD");
				this.updateCommand.Parameters.Add("@rbuzsw_UwagaJST", SqlDbType.NText, 5000, "rbuzsw_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbUZsw] WHERE [rbuzsw_spr_ID] = @spr_ID"));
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
