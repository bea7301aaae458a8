using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The Rb-28sd part of the Rb-28s report (sb_Rb28sd), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRb28sd : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb28sd() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rb28sd_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rb28sd_ID, NEWID()) AS rb28sd_ID, rb28sd_spr_ID = @spr_id, rb28sd_sw_ID = sw_ID,
						rb28sd_P, rb28sd_UwagaJST, rb28sd_W,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_Rb28sd RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rb28sd_sw_ID = sw_ID AND (rb28sd_spr_ID = @spr_id OR rb28sd_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-28s' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-28sd'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rb28sd_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_Rb28sd] ([rb28sd_ID], [rb28sd_spr_ID], [rb28sd_sw_ID], [rb28sd_P], [rb28sd_UwagaJST], [rb28sd_W])
					VALUES (@rb28sd_ID, @rb28sd_spr_ID, @rb28sd_sw_ID, @rb28sd_P, @rb28sd_UwagaJST, @rb28sd_W)
				ELSE
					UPDATE [sb_Rb28sd]
					SET [rb28sd_P] = @rb28sd_P,
						[rb28sd_UwagaJST] = @rb28sd_UwagaJST,
						[rb28sd_W] = @rb28sd_W
					WHERE [rb28sd_ID] = @rb28sd_ID");
				this.updateCommand.Parameters.Add("@rb28sd_ID", SqlDbType.UniqueIdentifier, 16, "rb28sd_ID");
				this.updateCommand.Parameters.Add("@rb28sd_spr_ID", SqlDbType.UniqueIdentifier, 16, "rb28sd_spr_ID");
				this.updateCommand.Parameters.Add("@rb28sd_sw_ID", SqlDbType.UniqueIdentifier, 16, "rb28sd_sw_ID");
				this.updateCommand.Parameters.Add("@rb28sd_P", SqlDbType.Money, 8, "rb28sd_P");
				this.updateCommand.Parameters.Add("@rb28sd_UwagaJST", SqlDbType.NText, 5000, "rb28sd_UwagaJST");
				this.updateCommand.Parameters.Add("@rb28sd_W", SqlDbType.Money, 8, "rb28sd_W");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb28sd] WHERE [rb28sd_spr_ID] = @spr_ID"));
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
