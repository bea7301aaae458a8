using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-Zzk part of Rb-Z (sb_RbZzk), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbZzk : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZzk() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbzzk_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbzzk_ID, NEWID()) AS rbzzk_ID, rbzzk_spr_ID = @spr_id, rbzzk_sw_ID = sw_ID,
						rbzzk_O, rbzzk_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbZzk RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbzzk_sw_ID = sw_ID AND (rbzzk_spr_ID = @spr_id OR rbzzk_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-Z' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-Zzk'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbzzk_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbZzk] ([rbzzk_ID], [rbzzk_spr_ID], [rbzzk_sw_ID], [rbzzk_O], [rbzzk_UwagaJST])
					VALUES (@rbzzk_ID, @rbzzk_spr_ID, @rbzzk_sw_ID, @rbzzk_O, @rbzzk_UwagaJST)
				ELSE
					UPDATE [sb_RbZzk]
					SET [rbzzk_O] = @rbzzk_O,
						[rbzzk_UwagaJST] = @rbzzk_UwagaJST
					WHERE [rbzzk_ID] = @rbzzk_ID");
				this.updateCommand.Parameters.Add("@rbzzk_ID", SqlDbType.UniqueIdentifier, 16, "rbzzk_ID");
				this.updateCommand.Parameters.Add("@rbzzk_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbzzk_spr_ID");
				this.updateCommand.Parameters.Add("@rbzzk_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbzzk_sw_ID");
				this.updateCommand.Parameters.Add("@rbzzk_O", SqlDbType.Money, 8, "rbzzk_O");
				this.updateCommand.Parameters.Add("@rbzzk_UwagaJST", SqlDbType.NText, 5000, "rbzzk_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZzk] WHERE [rbzzk_spr_ID] = @spr_ID"));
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
