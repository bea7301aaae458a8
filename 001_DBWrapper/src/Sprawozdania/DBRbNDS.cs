using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-NDS part of Rb-NDS (sb_RbNDS), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbNDS : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbNDS() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbnds_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbnds_ID, NEWID()) AS rbnds_ID, rbnds_spr_ID = @spr_id, rbnds_sw_ID = sw_ID,
						rbnds_P, rbnds_UwagaJST, rbnds_W,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbNDS RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbnds_sw_ID = sw_ID AND (rbnds_spr_ID = @spr_id OR rbnds_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-NDS' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-NDS'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbnds_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbNDS] ([rbnds_ID], [rbnds_spr_ID], [rbnds_sw_ID], [rbnds_P], [rbnds_UwagaJST], [rbnds_W])
					VALUES (@rbnds_ID, @rbnds_spr_ID, @rbnds_sw_ID, @rbnds_P, @rbnds_UwagaJST, @rbnds_W)
				ELSE
					UPDATE [sb_RbNDS]
					SET [rbnds_P] = @rbnds_P,
						[rbnds_UwagaJST] = @rbnds_UwagaJST,
						[rbnds_W] = @rbnds_W
					WHERE [rbnds_ID] = @rbnds_ID");
				this.updateCommand.Parameters.Add("@rbnds_ID", SqlDbType.UniqueIdentifier, 16, "rbnds_ID");
				this.updateCommand.Parameters.Add("@rbnds_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbnds_spr_ID");
				this.updateCommand.Parameters.Add("@rbnds_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbnds_sw_ID");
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
