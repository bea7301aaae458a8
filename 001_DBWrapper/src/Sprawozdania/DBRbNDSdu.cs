using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-NDSdu part of Rb-NDS (sb_RbNDSdu), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbNDSdu : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbNDSdu() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbndsdu_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbndsdu_ID, NEWID()) AS rbndsdu_ID, rbndsdu_spr_ID = @spr_id, rbndsdu_sw_ID = sw_ID,
						rbndsdu_P, rbndsdu_W,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbNDSdu RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbndsdu_sw_ID = sw_ID AND (rbndsdu_spr_ID = @spr_id OR rbndsdu_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-NDS' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-NDSdu'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbndsdu_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbNDSdu] ([rbndsdu_ID], [rbndsdu_spr_ID], [rbndsdu_sw_ID], [rbndsdu_P], [rbndsdu_W])
					VALUES (@rbndsdu_ID, @rbndsdu_spr_ID, @rbndsdu_sw_ID, @rbndsdu_P, @rbndsdu_W)
				ELSE
					UPDATE [sb_RbNDSdu]
					SET [rbndsdu_P] = @rbndsdu_P,
						[rbndsdu_W] = @rbndsdu_W
					WHERE [rbndsdu_ID] = @rbndsdu_ID");
				this.updateCommand.Parameters.Add("@rbndsdu_ID", SqlDbType.UniqueIdentifier, 16, "rbndsdu_ID");
				this.updateCommand.Parameters.Add("@rbndsdu_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbndsdu_spr_ID");
				this.updateCommand.Parameters.Add("@rbndsdu_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbndsdu_sw_ID");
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
