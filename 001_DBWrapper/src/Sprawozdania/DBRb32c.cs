using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The Rb-32c part of the Rb-32 report (sb_Rb32c), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRb32c : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb32c() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rb32c_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rb32c_ID, NEWID()) AS rb32c_ID, rb32c_spr_ID = @spr_id, rb32c_sw_ID = sw_ID,
						rb32c_K, rb32c_P, rb32c_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_Rb32c RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rb32c_sw_ID = sw_ID AND (rb32c_spr_ID = @spr_id OR rb32c_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-32' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-32c'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rb32c_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_Rb32c] ([rb32c_ID], [rb32c_spr_ID], [rb32c_sw_ID], [rb32c_K], [rb32c_P], [rb32c_UwagaJST])
					VALUES (@rb32c_ID, @rb32c_spr_ID, @rb32c_sw_ID, @rb32c_K, @rb32c_P, @rb32c_UwagaJST)
				ELSE
					UPDATE [sb_Rb32c]
					SET [rb32c_K] = @rb32c_K,
						[rb32c_P] = @rb32c_P,
						[rb32c_UwagaJST] = @rb32c_UwagaJST
					WHERE [rb32c_ID] = @rb32c_ID");
				this.updateCommand.Parameters.Add("@rb32c_ID", SqlDbType.UniqueIdentifier, 16, "rb32c_ID");
				this.updateCommand.Parameters.Add("@rb32c_spr_ID", SqlDbType.UniqueIdentifier, 16, "rb32c_spr_ID");
				this.updateCommand.Parameters.Add("@rb32c_sw_ID", SqlDbType.UniqueIdentifier, 16, "rb32c_sw_ID");
				this.updateCommand.Parameters.Add("@rb32c_K", SqlDbType.Money, 8, "rb32c_K");
				this.updateCommand.Parameters.Add("@rb32c_P", SqlDbType.Money, 8, "rb32c_P");
				this.updateCommand.Parameters.Add("@rb32c_UwagaJST", SqlDbType.NText, 5000, "rb32c_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb32c] WHERE [rb32c_spr_ID] = @spr_ID"));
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
