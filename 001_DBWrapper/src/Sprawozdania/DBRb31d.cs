using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The Rb-31d part of the Rb-31 report (sb_Rb31d), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRb31d : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb31d() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rb31d_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rb31d_ID, NEWID()) AS rb31d_ID, rb31d_spr_ID = @spr_id, rb31d_sw_ID = sw_ID,
						rb31d_P, rb31d_UwagaJST, rb31d_W,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_Rb31d RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rb31d_sw_ID = sw_ID AND (rb31d_spr_ID = @spr_id OR rb31d_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-31' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-31d'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rb31d_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_Rb31d] ([rb31d_ID], [rb31d_spr_ID], [rb31d_sw_ID], [rb31d_P], [rb31d_UwagaJST], [rb31d_W])
					VALUES (@rb31d_ID, @rb31d_spr_ID, @rb31d_sw_ID, @rb31d_P, @rb31d_UwagaJST, @rb31d_W)
				ELSE
					UPDATE [sb_Rb31d]
					SET [rb31d_P] = @rb31d_P,
						[rb31d_UwagaJST] = @rb31d_UwagaJST,
						[rb31d_W] = @rb31d_W
					WHERE [rb31d_ID] = @rb31d_ID");
				this.updateCommand.Parameters.Add("@rb31d_ID", SqlDbType.UniqueIdentifier, 16, "rb31d_ID");
				this.updateCommand.Parameters.Add("@rb31d_spr_ID", SqlDbType.UniqueIdentifier, 16, "rb31d_spr_ID");
				this.updateCommand.Parameters.Add("@rb31d_sw_ID", SqlDbType.UniqueIdentifier, 16, "rb31d_sw_ID");
				this.updateCommand.Parameters.Add("@rb31d_P", SqlDbType.Money, 8, "rb31d_P");
				this.updateCommand.Parameters.Add("@rb31d_UwagaJST", SqlDbType.NText, 5000, "rb31d_UwagaJST");
				this.updateCommand.Parameters.Add("@rb31d_W", SqlDbType.Money, 8, "rb31d_W");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb31d] WHERE [rb31d_spr_ID] = @spr_ID"));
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
