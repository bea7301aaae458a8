using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The Rb-34b2 part of the Rb-34 report (sb_Rb34b2), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRb34b2 : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb34b2() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rb34b2_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rb34b2_ID, NEWID()) AS rb34b2_ID, rb34b2_spr_ID = @spr_id, rb34b2_sw_ID = sw_ID,
						rb34b2_P, rb34b2_UwagaJST, rb34b2_W,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_Rb34b2 RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rb34b2_sw_ID = sw_ID AND (rb34b2_spr_ID = @spr_id OR rb34b2_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-34' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-34b2'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rb34b2_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_Rb34b2] ([rb34b2_ID], [rb34b2_spr_ID], [rb34b2_sw_ID], [rb34b2_P], [rb34b2_UwagaJST], [rb34b2_W])
					VALUES (@rb34b2_ID, @rb34b2_spr_ID, @rb34b2_sw_ID, @rb34b2_P, @rb34b2_UwagaJST, @rb34b2_W)
				ELSE
					UPDATE [sb_Rb34b2]
					SET [rb34b2_P] = @rb34b2_P,
						[rb34b2_UwagaJST] = @rb34b2_UwagaJST,
						[rb34b2_W] = @rb34b2_W
					WHERE [rb34b2_ID] = @rb34b2_ID");
				this.updateCommand.Parameters.Add("@rb34b2_ID", SqlDbType.UniqueIdentifier, 16, "rb34b2_ID");
				this.updateCommand.Parameters.Add("@rb34b2_spr_ID", SqlDbType.UniqueIdentifier, 16, "rb34b2_spr_ID");
				this.updateCommand.Parameters.Add("@rb34b2_sw_ID", SqlDbType.UniqueIdentifier, 16, "rb34b2_sw_ID");
				this.updateCommand.Parameters.Add("@rb34b2_P", SqlDbType.Money, 8, "rb34b2_P");
				this.updateCommand.Parameters.Add("@rb34b2_UwagaJST", SqlDbType.NText, 5000, "rb34b2_UwagaJST");
				this.updateCommand.Parameters.Add("@rb34b2_W", SqlDbType.Money, 8, "rb34b2_W");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb34b2] WHERE [rb34b2_spr_ID] = @spr_ID"));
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
