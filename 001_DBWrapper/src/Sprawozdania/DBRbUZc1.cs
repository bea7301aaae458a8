/*
 * Loads and saves the lines of the Rb-UZc1 part of an Rb-UZ report. The constructor registers
 * three commands on the base wrapper: a select over all row definitions valid on the report date,
 * an update command that inserts or updates each line depending on the select's Nowy column, and a
 * delete of one report's lines. Rows must come from the select before they can be saved.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-UZc1 part of Rb-UZ (sb_RbUZc1), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbUZc1 : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbUZc1() : base()
		{
			// Nothing below runs when isInCache() returns true.
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbuzc1_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbuzc1_ID, NEWID()) AS rbuzc1_ID, rbuzc1_spr_ID = @spr_id, rbuzc1_sw_ID = sw_ID,
						rbuzc1_K01, rbuzc1_K15, rbuzc1_KP5, rbuzc1_KWL, rbuzc1_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbUZc1 RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbuzc1_sw_ID = sw_ID AND (rbuzc1_spr_ID = @spr_id OR rbuzc1_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-UZ' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-UZc1'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbuzc1_ID");
				// The ON clause takes only lines whose rbuzc1_spr_ID equals @spr_id, and the outer
				// join still returns a definition with no such line. A definition counts only when
				// its type code is Rb-UZ and its part code is Rb-UZc1. It is valid when
				// @spr_StanNa lies between sw_DataOd and sw_DataDo inclusive, and a null sw_DataDo
				// means no end.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Both parameters start without a value and must be set before loading.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbUZc1] ([rbuzc1_ID], [rbuzc1_spr_ID], [rbuzc1_sw_ID], [rbuzc1_K01], [rbuzc1_K15], [rbuzc1_KP5], [rbuzc1_KWL], [rbuzc1_UwagaJST])
					VALUES (@rbuzc1_ID, @rbuzc1_spr_ID, @rbuzc1_sw_ID, @rbuzc1_K01, @rbuzc1_K15, @rbuzc1_KP5, @rbuzc1_KWL, @rbuzc1_UwagaJST)
				ELSE
					UPDATE [sb_RbUZc1]
					SET [rbuzc1_K01] = @rbuzc1_K01,
						[rbuzc1_K15] = @rbuzc1_K15,
						[rbuzc1_KP5] = @rbuzc1_KP5,
						[rbuzc1_KWL] = @rbuzc1_KWL,
						[rbuzc1_UwagaJST] = @rbuzc1_UwagaJST
					WHERE [rbuzc1_ID] = @rbuzc1_ID");
				// Each Add maps a parameter to the DataRow column given last. Only the four
				// amounts and rbuzc1_UwagaJST are in the UPDATE, so rbuzc1_spr_ID and rbuzc1_sw_ID
				// are written once, by the INSERT.
				this.updateCommand.Parameters.Add("@rbuzc1_ID", SqlDbType.UniqueIdentifier, 16, "rbuzc1_ID");
				this.updateCommand.Parameters.Add("@rbuzc1_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbuzc1_spr_ID");
				this.updateCommand.Parameters.Add("@rbuzc1_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbuzc1_sw_ID");
				this.updateCommand.Parameters.Add("@rbuzc1_K01", SqlDbType.Money, 8, "rbuzc1_K01");
				this.updateCommand.Parameters.Add("@rbuzc1_K15", SqlDbType.Money, 8, "rbuzc1_K15");
				this.updateCommand.Parameters.Add("@rbuzc1_KP5", SqlDbType.Money, 8, "rbuzc1_KP5");
				this.updateCommand.Parameters.Add("@rbuzc1_KWL", SqlDbType.Money, 8, "rbuzc1_KWL");
				this.updateCommand.Parameters.Add("@rbuzc1_UwagaJST", SqlDbType.NText, 5000, "rbuzc1_UwagaJST");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				// Removes every line of one report. Its definitions remain and would load again as
				// new rows.
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbUZc1] WHERE [rbuzc1_spr_ID] = @spr_ID"));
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
