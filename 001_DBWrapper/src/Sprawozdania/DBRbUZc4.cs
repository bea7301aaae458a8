/*
 * Loads and saves the lines of the Rb-UZc4 part of an Rb-UZ report. The constructor registers a
 * select over the row definitions valid on the report date. It also registers an update command
 * that inserts or updates each row according to the select's Nowy column, and a delete of one
 * report's lines. A save depends on Nowy and rbuzc4_ID as the select produced them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-UZc4 part of Rb-UZ (sb_RbUZc4), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbUZc4 : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbUZc4() : base()
		{
			// This branch builds every command, and it runs only when isInCache() returns false.
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbuzc4_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbuzc4_ID, NEWID()) AS rbuzc4_ID, rbuzc4_spr_ID = @spr_id, rbuzc4_sw_ID = sw_ID,
						rbuzc4_K01, rbuzc4_K15, rbuzc4_KP5, rbuzc4_KWL, rbuzc4_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbUZc4 RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbuzc4_sw_ID = sw_ID AND (rbuzc4_spr_ID = @spr_id OR rbuzc4_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-UZ' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-UZc4'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbuzc4_ID");
				// The ON clause admits only lines of @spr_id; any definition left unmatched still
				// appears through the RIGHT OUTER JOIN. Definitions must have the type code Rb-UZ
				// and the part code Rb-UZc4. They must also hold on @spr_StanNa: sw_DataOd is on
				// or before it, and sw_DataDo is on or after it or null.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Both parameters are created empty; a null @spr_StanNa returns no rows.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbUZc4] ([rbuzc4_ID], [rbuzc4_spr_ID], [rbuzc4_sw_ID], [rbuzc4_K01], [rbuzc4_K15], [rbuzc4_KP5], [rbuzc4_KWL], [rbuzc4_UwagaJST])
					VALUES (@rbuzc4_ID, @rbuzc4_spr_ID, @rbuzc4_sw_ID, @rbuzc4_K01, @rbuzc4_K15, @rbuzc4_KP5, @rbuzc4_KWL, @rbuzc4_UwagaJST)
				ELSE
					UPDATE [sb_RbUZc4]
					SET [rbuzc4_K01] = @rbuzc4_K01,
						[rbuzc4_K15] = @rbuzc4_K15,
						[rbuzc4_KP5] = @rbuzc4_KP5,
						[rbuzc4_KWL] = @rbuzc4_KWL,
						[rbuzc4_UwagaJST] = @rbuzc4_UwagaJST
					WHERE [rbuzc4_ID] = @rbuzc4_ID");
				// Source columns here must match the select's aliases. The INSERT stores
				// rbuzc4_spr_ID and rbuzc4_sw_ID, but the UPDATE never changes them.
				this.updateCommand.Parameters.Add("@rbuzc4_ID", SqlDbType.UniqueIdentifier, 16, "rbuzc4_ID");
				this.updateCommand.Parameters.Add("@rbuzc4_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbuzc4_spr_ID");
				this.updateCommand.Parameters.Add("@rbuzc4_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbuzc4_sw_ID");
				this.updateCommand.Parameters.Add("@rbuzc4_K01", SqlDbType.Money, 8, "rbuzc4_K01");
				this.updateCommand.Parameters.Add("@rbuzc4_K15", SqlDbType.Money, 8, "rbuzc4_K15");
				this.updateCommand.Parameters.Add("@rbuzc4_KP5", SqlDbType.Money, 8, "rbuzc4_KP5");
				this.updateCommand.Parameters.Add("@rbuzc4_KWL", SqlDbType.Money, 8, "rbuzc4_KWL");
				this.updateCommand.Parameters.Add("@rbuzc4_UwagaJST", SqlDbType.NText, 5000, "rbuzc4_UwagaJST");
				// The Nowy flag read here exists only in the loaded rows, computed by the select.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				// One statement removes every line of the report whose id is passed.
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbUZc4] WHERE [rbuzc4_spr_ID] = @spr_ID"));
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
