/*
 * Loads and saves the SP1u lines of one SP-1 report in sb_SP1u, each holding a date, two integers
 * and several text fields, with optional breakdown rows flagged by sp1u_Uszczeg. The select
 * right-joins stored lines onto the SP1u definitions valid on the report date and, where a line
 * has its own symbol or description, shows it in sw_Symbol and sw_Opis. Added and modified rows
 * share one command that inserts or updates by Nowy, and a table delete removes only breakdown
 * lines. Usun clears every line of one report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The SP1u part of the SP-1 report (sb_SP1u), one row for each row definition valid on the report date.
	/// </summary>
	public class DBSP1u : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBSP1u() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN sp1u_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(sp1u_ID, NEWID()) AS sp1u_ID, sp1u_spr_ID = @spr_id, sp1u_sw_ID = sw_ID,
						sp1u_DataPodjecia, sp1u_NrUchwaly, sp1u_Opis, sp1u_Organ, sp1u_PozDzUrzWoj, sp1u_RokDzUrzWoj, sp1u_Symbol, ISNULL(sp1u_Uszczeg, CONVERT(bit, 0)) AS sp1u_Uszczeg, sp1u_UwagaJST, sp1u_WKDzUrzWoj, sp1u_WSprawie,
						sw_Kod, ISNULL(sp1u_Symbol, sw_Symbol) AS sw_Symbol, ISNULL(sp1u_Opis, sw_Opis) AS sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu,
						sw_MoznaUszczeg, sw_Kolejnosc, sw_Format, sw_Maska, sw_JednMiary,
						CASE WHEN sp1u_Uszczeg = 1 THEN sw_ID ELSE NULL END AS Uszczeg_sw_ID, sw_Symbol AS SymbolNadrzedny
					FROM sb_SP1u RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON sp1u_sw_ID = sw_ID AND (sp1u_spr_ID = @spr_id OR sp1u_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'SP-1' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'SP1u'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc, sp1u_Uszczeg, sw_Symbol"), "sp1u_ID");
				// Within one definition the select puts the base row before its breakdown rows,
				// then orders by sw_Symbol as it stands, without the zero-padded key that DBSP1na
				// builds.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Definitions are kept when sw_DataOd is on or before the report date and
				// sw_DataDo is null or on or after it.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up (and rows added under a row: breakdown rows) and UPDATE for stored
				// ones; a breakdown row keeps its own symbol and description.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_SP1u] ([sp1u_ID], [sp1u_spr_ID], [sp1u_sw_ID], [sp1u_DataPodjecia], [sp1u_NrUchwaly], [sp1u_Opis], [sp1u_Organ], [sp1u_PozDzUrzWoj], [sp1u_RokDzUrzWoj], [sp1u_Symbol], [sp1u_Uszczeg], [sp1u_UwagaJST], [sp1u_WKDzUrzWoj], [sp1u_WSprawie])
					VALUES (@sp1u_ID, @sp1u_spr_ID, @sp1u_sw_ID, @sp1u_DataPodjecia, @sp1u_NrUchwaly, @sp1u_Opis, @sp1u_Organ, @sp1u_PozDzUrzWoj, @sp1u_RokDzUrzWoj, @sp1u_Symbol, @sp1u_Uszczeg, @sp1u_UwagaJST, @sp1u_WKDzUrzWoj, @sp1u_WSprawie)
				ELSE
					UPDATE [sb_SP1u]
					SET [sp1u_DataPodjecia] = @sp1u_DataPodjecia,
						[sp1u_NrUchwaly] = @sp1u_NrUchwaly,
						[sp1u_Opis] = @sp1u_Opis,
						[sp1u_Organ] = @sp1u_Organ,
						[sp1u_PozDzUrzWoj] = @sp1u_PozDzUrzWoj,
						[sp1u_RokDzUrzWoj] = @sp1u_RokDzUrzWoj,
						[sp1u_Symbol] = @sp1u_Symbol,
						[sp1u_Uszczeg] = @sp1u_Uszczeg,
						[sp1u_UwagaJST] = @sp1u_UwagaJST,
						[sp1u_WKDzUrzWoj] = @sp1u_WKDzUrzWoj,
						[sp1u_WSprawie] = @sp1u_WSprawie
					WHERE [sp1u_ID] = @sp1u_ID
				IF @sp1u_Uszczeg <> 0
					UPDATE [sb_SP1u] SET [sp1u_Symbol] = @sw_Symbol, [sp1u_Opis] = @sw_Opis WHERE [sp1u_ID] = @sp1u_ID");
				this.updateCommand.Parameters.Add("@sp1u_ID", SqlDbType.UniqueIdentifier, 16, "sp1u_ID");
				this.updateCommand.Parameters.Add("@sp1u_spr_ID", SqlDbType.UniqueIdentifier, 16, "sp1u_spr_ID");
				this.updateCommand.Parameters.Add("@sp1u_sw_ID", SqlDbType.UniqueIdentifier, 16, "sp1u_sw_ID");
				// The date goes as DateTime and the two Int columns below as Int; a DBNull cell in
				// the row reaches the database as NULL.
				this.updateCommand.Parameters.Add("@sp1u_DataPodjecia", SqlDbType.DateTime, 8, "sp1u_DataPodjecia");
				this.updateCommand.Parameters.Add("@sp1u_NrUchwaly", SqlDbType.NVarChar, 500, "sp1u_NrUchwaly");
				this.updateCommand.Parameters.Add("@sp1u_Opis", SqlDbType.NVarChar, 500, "sp1u_Opis");
				this.updateCommand.Parameters.Add("@sp1u_Organ", SqlDbType.NVarChar, 500, "sp1u_Organ");
				this.updateCommand.Parameters.Add("@sp1u_PozDzUrzWoj", SqlDbType.Int, 4, "sp1u_PozDzUrzWoj");
				this.updateCommand.Parameters.Add("@sp1u_RokDzUrzWoj", SqlDbType.Int, 4, "sp1u_RokDzUrzWoj");
				this.updateCommand.Parameters.Add("@sp1u_Symbol", SqlDbType.NVarChar, 500, "sp1u_Symbol");
				// A missing sp1u_Uszczeg is loaded as 0, so made-up rows save as non-breakdown
				// lines and skip the trailing symbol update.
				this.updateCommand.Parameters.Add("@sp1u_Uszczeg", SqlDbType.Bit, 1, "sp1u_Uszczeg");
				this.updateCommand.Parameters.Add("@sp1u_UwagaJST", SqlDbType.NText, 5000, "sp1u_UwagaJST");
				this.updateCommand.Parameters.Add("@sp1u_WKDzUrzWoj", SqlDbType.NVarChar, 500, "sp1u_WKDzUrzWoj");
				this.updateCommand.Parameters.Add("@sp1u_WSprawie", SqlDbType.NVarChar, 500, "sp1u_WSprawie");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				// For breakdown rows, the trailing UPDATE writes these two over sp1u_Symbol and
				// sp1u_Opis; the select filled them with the stored values or, failing that, the
				// definition's.
				this.updateCommand.Parameters.Add("@sw_Symbol", SqlDbType.NVarChar, 500, "sw_Symbol");
				this.updateCommand.Parameters.Add("@sw_Opis", SqlDbType.NVarChar, 500, "sw_Opis");
				// Rows added to the table run the same IF command, so they need Nowy = 1; with
				// Nowy null or 0 the UPDATE branch runs and matches no stored key.
				this.insertCommand = this.updateCommand;
				// The Uszczeg = 1 condition means removing a definition row from the table deletes
				// nothing in sb_SP1u; only breakdown lines go.
				this.deleteCommand = new SqlCommand("DELETE FROM [sb_SP1u] WHERE [sp1u_ID] = @sp1u_ID AND [sp1u_Uszczeg] = 1");
				this.deleteCommand.Parameters.Add("@sp1u_ID", SqlDbType.UniqueIdentifier, 16, "sp1u_ID");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_SP1u] WHERE [sp1u_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// Usun deletes every line of the report, breakdown or not, once the id is attached to
			// the parameterless command.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
