using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-NDSfd part of Rb-NDS (sb_RbNDSfd), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbNDSfd : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbNDSfd() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbndsfd_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbndsfd_ID, NEWID()) AS rbndsfd_ID, rbndsfd_spr_ID = @spr_id, rbndsfd_sw_ID = sw_ID,
						rbndsfd_P, rbndsfd_UwagaJST, rbndsfd_W,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbNDSfd RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbndsfd_sw_ID = sw_ID AND (rbndsfd_spr_ID = @spr_id OR rbndsfd_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-NDS' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-NDSfd'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbndsfd_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbNDSfd] ([rbndsfd_ID], [rbndsfd_spr_ID], [rbndsfd_sw_ID], [rbndsfd_P], [rbndsfd_UwagaJST], [rbndsfd_W])
					VALUES (@rbndsfd_ID, @rbndsfd_spr_ID, @rbndsfd_sw_ID, @rbndsfd_P, @rbndsfd_UwagaJST, @rbndsfd_W)
				ELSE
					UPDATE [sb_RbNDSfd]
					SET [rbndsfd_P] = @rbndsfd_P,
						[rbndsfd_UwagaJST] = @rbndsfd_UwagaJST,
						[rbndsfd_W] = @rbndsfd_W
					WHERE [rbndsfd_ID] = @rbndsfd_ID");
				this.updateCommand.Parameters.Add("@rbndsfd_ID", SqlDbType.UniqueIdentifier, 16, "rbndsfd_ID");
				this.updateCommand.Parameters.Add("@rbndsfd_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbndsfd_spr_ID");
				this.updateCommand.Parameters.Add("@rbndsfd_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbndsfd_sw_ID");
				this.updateCommand.Parameters.Add("@rbndsfd_P", SqlDbType.Money, 8, "rbndsfd_P");
				this.updateCommand.Parameters.Add("@rbndsfd_UwagaJST", SqlDbType.NText, 5000, "rbndsfd_UwagaJST");
				this.updateCommand.Parameters.Add("@rbndsfd_W", SqlDbType.Money, 8, "rbndsfd_W");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbNDSfd] WHERE [rbndsfd_spr_ID] = @spr_ID"));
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
