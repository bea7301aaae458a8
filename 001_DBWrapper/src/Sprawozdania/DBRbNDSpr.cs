using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-NDSpr part of Rb-NDS (sb_RbNDSpr), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbNDSpr : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbNDSpr() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbndspr_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbndspr_ID, NEWID()) AS rbndspr_ID, rbndspr_spr_ID = @spr_id, rbndspr_sw_ID = sw_ID,
						rbndspr_P, rbndspr_UwagaJST, rbndspr_W,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbNDSpr RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbndspr_sw_ID = sw_ID AND (rbndspr_spr_ID = @spr_id OR rbndspr_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-NDS' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-NDSpr'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbndspr_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbNDSpr] ([rbndspr_ID], [rbndspr_spr_ID], [rbndspr_sw_ID], [rbndspr_P], [rbndspr_UwagaJST], [rbndspr_W])
					VALUES (@rbndspr_ID, @rbndspr_spr_ID, @rbndspr_sw_ID, @rbndspr_P, @rbndspr_UwagaJST, @rbndspr_W)
				ELSE
					UPDATE [sb_RbNDSpr]
					SET [rbndspr_P] = @rbndspr_P,
						[rbndspr_UwagaJST] = @rbndspr_UwagaJST,
						[rbndspr_W] = @rbndspr_W
					WHERE [rbndspr_ID] = @rbndspr_ID");
				this.updateCommand.Parameters.Add("@rbndspr_ID", SqlDbType.UniqueIdentifier, 16, "rbndspr_ID");
				this.updateCommand.Parameters.Add("@rbndspr_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbndspr_spr_ID");
				this.updateCommand.Parameters.Add("@rbndspr_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbndspr_sw_ID");
				this.updateCommand.Parameters.Add("@rbndspr_P", SqlDbType.Money, 8, "rbndspr_P");
				this.updateCommand.Parameters.Add("@rbndspr_UwagaJST", SqlDbType.NText, 5000, "rbndspr_UwagaJST");
				this.updateCommand.Parameters.Add("@rbndspr_W", SqlDbType.Money, 8, "rbndspr_W");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbNDSpr] WHERE [rbndspr_spr_ID] = @spr_ID"));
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
