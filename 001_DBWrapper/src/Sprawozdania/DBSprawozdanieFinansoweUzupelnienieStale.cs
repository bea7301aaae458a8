using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the @spr_czesc part of the report type @spr_typ (sb_SprawozdanieFinansoweUzupelnienieStale), one row for each row definition valid on the report date.
	/// </summary>
	public class DBSprawozdanieFinansoweUzupelnienieStale : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBSprawozdanieFinansoweUzupelnienieStale() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN sfus_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(sfus_ID, NEWID()) AS sfus_ID, sfus_spr_ID = @spr_id, sfus_sw_ID = sw_ID,
						sfus_UwagaJST, sfus_Wartosc,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_SprawozdanieFinansoweUzupelnienieStale RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON sfus_sw_ID = sw_ID AND (sfus_spr_ID = @spr_id OR sfus_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = @spr_czesc
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "sfus_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_typ", SqlDbType.NVarChar));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_czesc", SqlDbType.NVarChar));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_SprawozdanieFinansoweUzupelnienieStale] ([sfus_ID], [sfus_spr_ID], [sfus_sw_ID], [sfus_UwagaJST], [sfus_Wartosc])
					VALUES (@sfus_ID, @sfus_spr_ID, @sfus_sw_ID, @sfus_UwagaJST, @sfus_Wartosc)
				ELSE
					UPDATE [sb_SprawozdanieFinansoweUzupelnienieStale]
					SET [sfus_UwagaJST] = @sfus_UwagaJST,
						[sfus_Wartosc] = @sfus_Wartosc
					WHERE [sfus_ID] = @sfus_ID");
				this.updateCommand.Parameters.Add("@sfus_ID", SqlDbType.UniqueIdentifier, 16, "sfus_ID");
				this.updateCommand.Parameters.Add("@sfus_spr_ID", SqlDbType.UniqueIdentifier, 16, "sfus_spr_ID");
				this.updateCommand.Parameters.Add("@sfus_sw_ID", SqlDbType.UniqueIdentifier, 16, "sfus_sw_ID");
				this.updateCommand.Parameters.Add("@sfus_UwagaJST", SqlDbType.NText, 5000, "sfus_UwagaJST");
				this.updateCommand.Parameters.Add("@sfus_Wartosc", SqlDbType.Money, 8, "sfus_Wartosc");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_SprawozdanieFinansoweUzupelnienieStale] WHERE [sfus_spr_ID] = @spr_ID"));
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
