using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-Zdu part of Rb-Z (sb_RbZdu), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbZdu : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZdu() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbzdu_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbzdu_ID, NEWID()) AS rbzdu_ID, rbzdu_spr_ID = @spr_id, rbzdu_sw_ID = sw_ID,
						rbzdu_P, rbzdu_UwagaJST, rbzdu_W,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbZdu RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbzdu_sw_ID = sw_ID AND (rbzdu_spr_ID = @spr_id OR rbzdu_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-Z' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-Zdu'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbzdu_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbZdu] ([rbzdu_ID], [rbzdu_spr_ID], [rbzdu_sw_ID], [rbzdu_P], [rbzdu_UwagaJST], [rbzdu_W])
					VALUES (@rbzdu_ID, @rbzdu_spr_ID, @rbzdu_sw_ID, @rbzdu_P, @rbzdu_UwagaJST, @rbzdu_W)
				ELSE
					UPDATE [sb_RbZdu]
					SET [rbzdu_P] = @rbzdu_P,
						[rbzdu_UwagaJST] = @rbzdu_UwagaJST,
						[rbzdu_W] = @rbzdu_W
					WHERE [rbzdu_ID] = @rbzdu_ID");
				this.updateCommand.Parameters.Add("@rbzdu_ID", SqlDbType.UniqueIdentifier, 16, "rbzdu_ID");
				this.updateCommand.Parameters.Add("@rbzdu_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbzdu_spr_ID");
				this.updateCommand.Parameters.Add("@rbzdu_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbzdu_sw_ID");
				this.updateCommand.Parameters.Add("@rbzdu_P", SqlDbType.Money, 8, "rbzdu_P");
				this.updateCommand.Parameters.Add("@rbzdu_UwagaJST", SqlDbType.NText, 5000, "rbzdu_UwagaJST");
				this.updateCommand.Parameters.Add("@rbzdu_W", SqlDbType.Money, 8, "rbzdu_W");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZdu] WHERE [rbzdu_spr_ID] = @spr_ID"));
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
