/*
 * Reads and saves the Rb-Zpg lines of one report. The select lists every row definition of report
 * type Rb-Z, part Rb-Zpg, that is valid on @spr_StanNa, ordered by sw_Kolejnosc. It adds the
 * stored line of report @spr_id where one exists, and a fresh key with empty values where none
 * does. The Nowy flag it computes is what the update command tests to insert or update each line.
 * Usun removes all lines of a report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-Zpg part of Rb-Z (sb_RbZpg), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbZpg : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZpg() : base()
		{
			// Set-up runs only when isInCache returns false.
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbzpg_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbzpg_ID, NEWID()) AS rbzpg_ID, rbzpg_spr_ID = @spr_id, rbzpg_sw_ID = sw_ID,
						rbzpg_FP, rbzpg_G1, rbzpg_G2, rbzpg_G3, rbzpg_G4, rbzpg_O, rbzpg_PP, rbzpg_SP, rbzpg_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbZpg RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbzpg_sw_ID = sw_ID AND (rbzpg_spr_ID = @spr_id OR rbzpg_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-Z' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-Zpg'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbzpg_ID");
				// Stored lines of other reports fail the join condition, so their definitions
				// appear as new rows that carry this report's key.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// The test is inclusive: a definition is listed when sw_DataOd is not after the
				// report date and sw_DataDo is null or not before it.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbZpg] ([rbzpg_ID], [rbzpg_spr_ID], [rbzpg_sw_ID], [rbzpg_FP], [rbzpg_G1], [rbzpg_G2], [rbzpg_G3], [rbzpg_G4], [rbzpg_O], [rbzpg_PP], [rbzpg_SP], [rbzpg_UwagaJST])
					VALUES (@rbzpg_ID, @rbzpg_spr_ID, @rbzpg_sw_ID, @rbzpg_FP, @rbzpg_G1, @rbzpg_G2, @rbzpg_G3, @rbzpg_G4, @rbzpg_O, @rbzpg_PP, @rbzpg_SP, @rbzpg_UwagaJST)
				ELSE
					UPDATE [sb_RbZpg]
					SET [rbzpg_FP] = @rbzpg_FP,
						[rbzpg_G1] = @rbzpg_G1,
						[rbzpg_G2] = @rbzpg_G2,
						[rbzpg_G3] = @rbzpg_G3,
						[rbzpg_G4] = @rbzpg_G4,
						[rbzpg_O] = @rbzpg_O,
						[rbzpg_PP] = @rbzpg_PP,
						[rbzpg_SP] = @rbzpg_SP,
						[rbzpg_UwagaJST] = @rbzpg_UwagaJST
					WHERE [rbzpg_ID] = @rbzpg_ID");
				// Parameters take their values from the same-named columns of the saved row.
				// rbzpg_ID is the generated key for new rows and the WHERE key for updates.
				this.updateCommand.Parameters.Add("@rbzpg_ID", SqlDbType.UniqueIdentifier, 16, "rbzpg_ID");
				// The report and definition keys are written by the INSERT only.
				this.updateCommand.Parameters.Add("@rbzpg_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbzpg_spr_ID");
				this.updateCommand.Parameters.Add("@rbzpg_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbzpg_sw_ID");
				this.updateCommand.Parameters.Add("@rbzpg_FP", SqlDbType.Money, 8, "rbzpg_FP");
				this.updateCommand.Parameters.Add("@rbzpg_G1", SqlDbType.Money, 8, "rbzpg_G1");
				this.updateCommand.Parameters.Add("@rbzpg_G2", SqlDbType.Money, 8, "rbzpg_G2");
				this.updateCommand.Parameters.Add("@rbzpg_G3", SqlDbType.Money, 8, "rbzpg_G3");
				this.updateCommand.Parameters.Add("@rbzpg_G4", SqlDbType.Money, 8, "rbzpg_G4");
				this.updateCommand.Parameters.Add("@rbzpg_O", SqlDbType.Money, 8, "rbzpg_O");
				this.updateCommand.Parameters.Add("@rbzpg_PP", SqlDbType.Money, 8, "rbzpg_PP");
				this.updateCommand.Parameters.Add("@rbzpg_SP", SqlDbType.Money, 8, "rbzpg_SP");
				// Nine values are saved: eight Money amounts and this NText note of size 5000.
				this.updateCommand.Parameters.Add("@rbzpg_UwagaJST", SqlDbType.NText, 5000, "rbzpg_UwagaJST");
				// This is a bit taken from the select's Nowy column; a nonzero value runs the
				// INSERT branch.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZpg] WHERE [rbzpg_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// Attaches this report key to the delete set in the constructor and then runs it.
			// Every sb_RbZpg line of that report is removed, whatever its definition dates.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
