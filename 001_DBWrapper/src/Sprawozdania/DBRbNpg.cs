/*
 * Keeps the amount lines of one report in sb_RbNpg, with 'Rb-N' as the report type code and
 * 'Rb-Npg' as the part code. The extended select returns one row per row definition valid on
 * @spr_StanNa, in sw_Kolejnosc order, joined to any line already stored for @spr_id. The update
 * command then inserts or updates each row by its Nowy column, and Usun deletes the lines of a
 * report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-Npg part of Rb-N (sb_RbNpg), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbNpg : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbNpg() : base()
		{
			// Setup runs only when isInCache() returns false.
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbnpg_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbnpg_ID, NEWID()) AS rbnpg_ID, rbnpg_spr_ID = @spr_id, rbnpg_sw_ID = sw_ID,
						rbnpg_FP, rbnpg_G1, rbnpg_G2, rbnpg_G3, rbnpg_G4, rbnpg_O, rbnpg_PP, rbnpg_UwagaJST,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbNpg RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbnpg_sw_ID = sw_ID AND (rbnpg_spr_ID = @spr_id OR rbnpg_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-N' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-Npg'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbnpg_ID");
				// @spr_id also fills rbnpg_spr_ID in each returned row, so rows for unsaved
				// definitions carry the report key the INSERT needs.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Keeps definitions with sw_DataOd <= @spr_StanNa and sw_DataDo NULL or >= it; a
				// definition whose end precedes the report date drops out of the select.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbNpg] ([rbnpg_ID], [rbnpg_spr_ID], [rbnpg_sw_ID], [rbnpg_FP], [rbnpg_G1], [rbnpg_G2], [rbnpg_G3], [rbnpg_G4], [rbnpg_O], [rbnpg_PP], [rbnpg_UwagaJST])
					VALUES (@rbnpg_ID, @rbnpg_spr_ID, @rbnpg_sw_ID, @rbnpg_FP, @rbnpg_G1, @rbnpg_G2, @rbnpg_G3, @rbnpg_G4, @rbnpg_O, @rbnpg_PP, @rbnpg_UwagaJST)
				ELSE
					UPDATE [sb_RbNpg]
					SET [rbnpg_FP] = @rbnpg_FP,
						[rbnpg_G1] = @rbnpg_G1,
						[rbnpg_G2] = @rbnpg_G2,
						[rbnpg_G3] = @rbnpg_G3,
						[rbnpg_G4] = @rbnpg_G4,
						[rbnpg_O] = @rbnpg_O,
						[rbnpg_PP] = @rbnpg_PP,
						[rbnpg_UwagaJST] = @rbnpg_UwagaJST
					WHERE [rbnpg_ID] = @rbnpg_ID");
				// Parameters are filled from the DataRow column given last; @rbnpg_ID keys the
				// UPDATE and becomes the stored key on INSERT.
				this.updateCommand.Parameters.Add("@rbnpg_ID", SqlDbType.UniqueIdentifier, 16, "rbnpg_ID");
				// Report and definition keys reach only the INSERT branch.
				this.updateCommand.Parameters.Add("@rbnpg_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbnpg_spr_ID");
				this.updateCommand.Parameters.Add("@rbnpg_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbnpg_sw_ID");
				this.updateCommand.Parameters.Add("@rbnpg_FP", SqlDbType.Money, 8, "rbnpg_FP");
				this.updateCommand.Parameters.Add("@rbnpg_G1", SqlDbType.Money, 8, "rbnpg_G1");
				this.updateCommand.Parameters.Add("@rbnpg_G2", SqlDbType.Money, 8, "rbnpg_G2");
				this.updateCommand.Parameters.Add("@rbnpg_G3", SqlDbType.Money, 8, "rbnpg_G3");
				this.updateCommand.Parameters.Add("@rbnpg_G4", SqlDbType.Money, 8, "rbnpg_G4");
				this.updateCommand.Parameters.Add("@rbnpg_O", SqlDbType.Money, 8, "rbnpg_O");
				this.updateCommand.Parameters.Add("@rbnpg_PP", SqlDbType.Money, 8, "rbnpg_PP");
				// The note column goes as NText with size 5000; the seven amounts above go as
				// money.
				this.updateCommand.Parameters.Add("@rbnpg_UwagaJST", SqlDbType.NText, 5000, "rbnpg_UwagaJST");
				// Without this binding to the computed Nowy column the IF could not tell made-up
				// rows from stored ones.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbNpg] WHERE [rbnpg_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// Attaches the report key for this call; the delete then removes every stored line of
			// that report.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
