/*
 * Loads and saves the lines of the Rb-UZsw part of an Rb-UZ report. The constructor sets three
 * commands on the base wrapper. A select returns one row per definition valid on the report date,
 * with this report's stored values where present. An update inserts or updates each row by the
 * select's Nowy column, and a delete removes a report's lines. Saved rows must keep the Nowy and
 * rbuzsw_ID values they were loaded with.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-UZsw part of Rb-UZ (sb_RbUZsw), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbUZsw : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbUZsw() : base()
		{
			// All commands are set up here, on the branch taken only when isInCache() returns
			// false.
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbuzsw_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbuzsw_ID, NEWID()) AS rbuzsw_ID, rbuzsw_spr_ID = @spr_id, rbuzsw_sw_ID = sw_ID,
						rbuzsw_CHF, rbuzsw_EUR, rbuzsw_O, rbuzsw_PLZ, rbuzsw_PWA, rbuzsw_PWASA, rbuzsw_USD, rbuzsw_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbUZsw RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbuzsw_sw_ID = sw_ID AND (rbuzsw_spr_ID = @spr_id OR rbuzsw_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-UZ' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-UZsw'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbuzsw_ID");
				// Because the ON clause requires rbuzsw_spr_ID = @spr_id, lines of other reports
				// never join. Their definitions still come through the RIGHT OUTER JOIN with NULL
				// values. Both ad_Slownik codes must match: Rb-UZ for the type and Rb-UZsw for the
				// part. The definition must also be valid on @spr_StanNa, inclusive at both ends,
				// with a null sw_DataDo meaning no end.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// The parameters get no value here. @spr_id also fills rbuzsw_spr_ID for every
				// returned row.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbUZsw] ([rbuzsw_ID], [rbuzsw_spr_ID], [rbuzsw_sw_ID], [rbuzsw_CHF], [rbuzsw_EUR], [rbuzsw_O], [rbuzsw_PLZ], [rbuzsw_PWA], [rbuzsw_PWASA], [rbuzsw_USD], [rbuzsw_UwagaJST])
					VALUES (@rbuzsw_ID, @rbuzsw_spr_ID, @rbuzsw_sw_ID, @rbuzsw_CHF, @rbuzsw_EUR, @rbuzsw_O, @rbuzsw_PLZ, @rbuzsw_PWA, @rbuzsw_PWASA, @rbuzsw_USD, @rbuzsw_UwagaJST)
				ELSE
					UPDATE [sb_RbUZsw]
					SET [rbuzsw_CHF] = @rbuzsw_CHF,
						[rbuzsw_EUR] = @rbuzsw_EUR,
						[rbuzsw_O] = @rbuzsw_O,
						[rbuzsw_PLZ] = @rbuzsw_PLZ,
						[rbuzsw_PWA] = @rbuzsw_PWA,
						[rbuzsw_PWASA] = @rbuzsw_PWASA,
						[rbuzsw_USD] = @rbuzsw_USD,
						[rbuzsw_UwagaJST] = @rbuzsw_UwagaJST
					WHERE [rbuzsw_ID] = @rbuzsw_ID");
				// Each parameter reads the DataRow column named by its last argument. The UPDATE
				// changes the seven Money columns and rbuzsw_UwagaJST, locating the line by
				// rbuzsw_ID, so report and definition ids are fixed at INSERT.
				this.updateCommand.Parameters.Add("@rbuzsw_ID", SqlDbType.UniqueIdentifier, 16, "rbuzsw_ID");
				this.updateCommand.Parameters.Add("@rbuzsw_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbuzsw_spr_ID");
				this.updateCommand.Parameters.Add("@rbuzsw_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbuzsw_sw_ID");
				// The Money values of a row with no stored line arrive as NULL and are inserted as
				// NULL unless set first.
				this.updateCommand.Parameters.Add("@rbuzsw_CHF", SqlDbType.Money, 8, "rbuzsw_CHF");
				this.updateCommand.Parameters.Add("@rbuzsw_EUR", SqlDbType.Money, 8, "rbuzsw_EUR");
				this.updateCommand.Parameters.Add("@rbuzsw_O", SqlDbType.Money, 8, "rbuzsw_O");
				this.updateCommand.Parameters.Add("@rbuzsw_PLZ", SqlDbType.Money, 8, "rbuzsw_PLZ");
				this.updateCommand.Parameters.Add("@rbuzsw_PWA", SqlDbType.Money, 8, "rbuzsw_PWA");
				this.updateCommand.Parameters.Add("@rbuzsw_PWASA", SqlDbType.Money, 8, "rbuzsw_PWASA");
				this.updateCommand.Parameters.Add("@rbuzsw_USD", SqlDbType.Money, 8, "rbuzsw_USD");
				this.updateCommand.Parameters.Add("@rbuzsw_UwagaJST", SqlDbType.NText, 5000, "rbuzsw_UwagaJST");
				// Nowy is a computed column of the select. If it is 0 for a line that was never
				// stored, the UPDATE matches nothing.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				// Removes every line of one report; the definitions reappear as new rows on the
				// next load.
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbUZsw] WHERE [rbuzsw_spr_ID] = @spr_ID"));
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
