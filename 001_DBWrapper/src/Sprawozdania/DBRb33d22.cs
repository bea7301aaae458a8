using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The Rb-33d22 part of the Rb-33 report (sb_Rb33d22), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRb33d22 : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb33d22() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rb33d22_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rb33d22_ID, NEWID()) AS rb33d22_ID, rb33d22_spr_ID = @spr_id, rb33d22_sw_ID = sw_ID,
						rb33d22_K, rb33d22_P, rb33d22_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_Rb33d22 RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rb33d22_sw_ID = sw_ID AND (rb33d22_spr_ID = @spr_id OR rb33d22_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-33' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-33d22'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rb33d22_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_Rb33d22] ([rb33d22_ID], [rb33d22_spr_ID], [rb33d22_sw_ID], [rb33d22_K], [rb33d22_P], [rb33d22_UwagaJST])
					VALUES (@rb33d22_ID, @rb33d22_spr_ID, @rb33d22_sw_ID, @rb33d22_K, @rb33d22_P, @rb33d22_UwagaJST)
				ELSE
					UPDATE [sb_Rb33d22]
					SET [rb33d22_K] = @rb33d22_K,
						[rb33d22_P] = @rb33d22_P,
						[rb33d22_UwagaJST] = @rb33d22_UwagaJST
					WHERE [rb33d22_ID] = @rb33d22_ID");
				this.updateCommand.Parameters.Add("@rb33d22_ID", SqlDbType.UniqueIdentifier, 16, "rb33d22_ID");
				this.updateCommand.Parameters.Add("@rb33d22_spr_ID", SqlDbType.UniqueIdentifier, 16, "rb33d22_spr_ID");
				this.updateCommand.Parameters.Add("@rb33d22_sw_ID", SqlDbType.UniqueIdentifier, 16, "rb33d22_sw_ID");
				this.updateCommand.Parameters.Add("@rb33d22_K", SqlDbType.Money, 8, "rb33d22_K");
				this.updateCommand.Parameters.Add("@rb33d22_P", SqlDbType.Money, 8, "rb33d22_P");
				this.updateCommand.Parameters.Add("@rb33d22_UwagaJST", SqlDbType.NText, 5000, "rb33d22_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb33d22] WHERE [rb33d22_spr_ID] = @spr_ID"));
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
