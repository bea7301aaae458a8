using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the @spr_czesc part of the report type @spr_typ (sb_Rb31e), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRb31e : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRb31e() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rb31e_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rb31e_ID, NEWID()) AS rb31e_ID, rb31e_spr_ID = @spr_id, rb31e_sw_ID = sw_ID,
						rb31e_O, rb31e_P, rb31e_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_Rb31e RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rb31e_sw_ID = sw_ID AND (rb31e_spr_ID = @spr_id OR rb31e_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = @spr_czesc
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rb31e_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_typ", SqlDbType.NVarChar));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_czesc", SqlDbType.NVarChar));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_Rb31e] ([rb31e_ID], [rb31e_spr_ID], [rb31e_sw_ID], [rb31e_O], [rb31e_P], [rb31e_UwagaJST])
					VALUES (@rb31e_ID, @rb31e_spr_ID, @rb31e_sw_ID, @rb31e_O, @rb31e_P, @rb31e_UwagaJST)
				ELSE
					UPDATE [sb_Rb31e]
					SET [rb31e_O] = @rb31e_O,
						[rb31e_P] = @rb31e_P,
						[rb31e_UwagaJST] = @rb31e_UwagaJST
					WHERE [rb31e_ID] = @rb31e_ID");
				this.updateCommand.Parameters.Add("@rb31e_ID", SqlDbType.UniqueIdentifier, 16, "rb31e_ID");
				this.updateCommand.Parameters.Add("@rb31e_spr_ID", SqlDbType.UniqueIdentifier, 16, "rb31e_spr_ID");
				this.updateCommand.Parameters.Add("@rb31e_sw_ID", SqlDbType.UniqueIdentifier, 16, "rb31e_sw_ID");
				this.updateCommand.Parameters.Add("@rb31e_O", SqlDbType.Money, 8, "rb31e_O");
				this.updateCommand.Parameters.Add("@rb31e_P", SqlDbType.Money, 8, "rb31e_P");
				this.updateCommand.Parameters.Add("@rb31e_UwagaJST", SqlDbType.NText, 5000, "rb31e_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb31e] WHERE [rb31e_spr_ID] = @spr_ID"));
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
