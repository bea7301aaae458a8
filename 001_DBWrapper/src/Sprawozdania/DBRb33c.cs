using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The Rb-33c part of the Rb-33 report (sb_Rb33c), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRb33c : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb33c() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rb33c_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rb33c_ID, NEWID()) AS rb33c_ID, rb33c_spr_ID = @spr_id, rb33c_sw_ID = sw_ID,
						rb33c_K, rb33c_P, rb33c_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_Rb33c RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rb33c_sw_ID = sw_ID AND (rb33c_spr_ID = @spr_id OR rb33c_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-33' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-33c'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rb33c_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_Rb33c] ([rb33c_ID], [rb33c_spr_ID], [rb33c_sw_ID], [rb33c_K], [rb33c_P], [rb33c_UwagaJST])
					VALUES (@rb33c_ID, @rb33c_spr_ID, @rb33c_sw_ID, @rb33c_K, @rb33c_P, @rb33c_UwagaJST)
				ELSE
					UPDATE [sb_Rb33c]
					SET [rb33c_K] = @rb33c_K,
						[rb33c_P] = @rb33c_P,
						[rb33c_UwagaJST] = @rb33c_UwagaJST
					WHERE [rb33c_ID] = @rb33c_ID");
				this.updateCommand.Parameters.Add("@rb33c_ID", SqlDbType.UniqueIdentifier, 16, "rb33c_ID");
				this.updateCommand.Parameters.Add("@rb33c_spr_ID", SqlDbType.UniqueIdentifier, 16, "rb33c_spr_ID");
				this.updateCommand.Parameters.Add("@rb33c_sw_ID", SqlDbType.UniqueIdentifier, 16, "rb33c_sw_ID");
				this.updateCommand.Parameters.Add("@rb33c_K", SqlDbType.Money, 8, "rb33c_K");
				this.updateCommand.Parameters.Add("@rb33c_P", SqlDbType.Money, 8, "rb33c_P");
				this.updateCommand.Parameters.Add("@rb33c_UwagaJST", SqlDbType.NText, 5000, "rb33c_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb33c] WHERE [rb33c_spr_ID] = @spr_ID"));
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
