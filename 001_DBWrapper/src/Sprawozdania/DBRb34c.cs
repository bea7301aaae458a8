using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The Rb-34c part of the Rb-34 report (sb_Rb34c), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRb34c : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb34c() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rb34c_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rb34c_ID, NEWID()) AS rb34c_ID, rb34c_spr_ID = @spr_id, rb34c_sw_ID = sw_ID,
						rb34c_K, rb34c_P, rb34c_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_Rb34c RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rb34c_sw_ID = sw_ID AND (rb34c_spr_ID = @spr_id OR rb34c_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-34' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-34c'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rb34c_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_Rb34c] ([rb34c_ID], [rb34c_spr_ID], [rb34c_sw_ID], [rb34c_K], [rb34c_P], [rb34c_UwagaJST])
					VALUES (@rb34c_ID, @rb34c_spr_ID, @rb34c_sw_ID, @rb34c_K, @rb34c_P, @rb34c_UwagaJST)
				ELSE
					UPDATE [sb_Rb34c]
					SET [rb34c_K] = @rb34c_K,
						[rb34c_P] = @rb34c_P,
						[rb34c_UwagaJST] = @rb34c_UwagaJST
					WHERE [rb34c_ID] = @rb34c_ID");
				this.updateCommand.Parameters.Add("@rb34c_ID", SqlDbType.UniqueIdentifier, 16, "rb34c_ID");
				this.updateCommand.Parameters.Add("@rb34c_spr_ID", SqlDbType.UniqueIdentifier, 16, "rb34c_spr_ID");
				this.updateCommand.Parameters.Add("@rb34c_sw_ID", SqlDbType.UniqueIdentifier, 16, "rb34c_sw_ID");
				this.updateCommand.Parameters.Add("@rb34c_K", SqlDbType.Money, 8, "rb34c_K");
				this.updateCommand.Parameters.Add("@rb34c_P", SqlDbType.Money, 8, "rb34c_P");
				this.updateCommand.Parameters.Add("@rb34c_UwagaJST", SqlDbType.NText, 5000, "rb34c_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb34c] WHERE [rb34c_spr_ID] = @spr_ID"));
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
