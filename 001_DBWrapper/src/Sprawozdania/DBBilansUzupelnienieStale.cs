using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the @spr_czesc part of the report type @spr_typ (sb_BilansUzupelnienieStale), one row for each row definition valid on the report date.
	/// </summary>
	public class DBBilansUzupelnienieStale : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBBilansUzupelnienieStale() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN bus_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(bus_ID, NEWID()) AS bus_ID, bus_spr_ID = @spr_id, bus_sw_ID = sw_ID,
						bus_UwagaJST, bus_Wartosc,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_BilansUzupelnienieStale RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON bus_sw_ID = sw_ID AND (bus_spr_ID = @spr_id OR bus_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = @spr_czesc
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "bus_ID");
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_typ", SqlDbType.NVarChar));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_czesc", SqlDbType.NVarChar));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_BilansUzupelnienieStale] ([bus_ID], [bus_spr_ID], [bus_sw_ID], [bus_UwagaJST], [bus_Wartosc])
					VALUES (@bus_ID, @bus_spr_ID, @bus_sw_ID, @bus_UwagaJST, @bus_Wartosc)
				ELSE
					UPDATE [sb_BilansUzupelnienieStale]
					SET [bus_UwagaJST] = @bus_UwagaJST,
						[bus_Wartosc] = @bus_Wartosc
					WHERE [bus_ID] = @bus_ID");
				this.updateCommand.Parameters.Add("@bus_ID", SqlDbType.UniqueIdentifier, 16, "bus_ID");
				this.updateCommand.Parameters.Add("@bus_spr_ID", SqlDbType.UniqueIdentifier, 16, "bus_spr_ID");
				this.updateCommand.Parameters.Add("@bus_sw_ID", SqlDbType.UniqueIdentifier, 16, "bus_sw_ID");
				this.updateCommand.Parameters.Add("@bus_UwagaJST", SqlDbType.NText, 5000, "bus_UwagaJST");
				this.updateCommand.Parameters.Add("@bus_Wartosc", SqlDbType.Money, 8, "bus_Wartosc");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_BilansUzupelnienieStale] WHERE [bus_spr_ID] = @spr_ID"));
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
