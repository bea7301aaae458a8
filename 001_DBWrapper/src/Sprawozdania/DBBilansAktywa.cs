/*
 * Reads and saves the lines of one report's Bil-A part in sb_BilansAktywa. When isInCache() is
 * false, the constructor registers several commands: a select that puts each row definition of the
 * report type valid on the report date next to this report's stored lines, one command that serves
 * both inserts and updates, a delete limited to breakdown rows, and the named command "usuniecie".
 * Before the select runs, the caller sets @spr_id, @spr_StanNa and @spr_typ. Saved rows go through
 * the shared command, where the Nowy column picks INSERT or UPDATE.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Bil-A part of the report type @spr_typ (sb_BilansAktywa), one row for each row definition valid on the report date.
	/// </summary>
	public class DBBilansAktywa : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBBilansAktywa() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN bakt_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(bakt_ID, NEWID()) AS bakt_ID, bakt_spr_ID = @spr_id, bakt_sw_ID = sw_ID,
						bakt_K, bakt_Opis, bakt_P, bakt_Symbol, ISNULL(bakt_Uszczeg, CONVERT(bit, 0)) AS bakt_Uszczeg, bakt_UwagaJST, sw_MoznaUszczeg,
						sw_Kod, ISNULL(bakt_Symbol, sw_Symbol) AS sw_Symbol, ISNULL(bakt_Opis, sw_Opis) AS sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu,
						CASE WHEN bakt_Uszczeg = 1 THEN sw_ID ELSE NULL END AS Uszczeg_sw_ID, sw_Kolejnosc, sw_Symbol AS SymbolNadrzedny
					FROM sb_BilansAktywa RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON bakt_sw_ID = sw_ID AND (bakt_spr_ID = @spr_id OR bakt_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Bil-A'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc, bakt_Uszczeg, sw_Symbol"), "bakt_ID");
				// Example: a definition whose lines are stored only for other reports fails the ON
				// test bakt_spr_ID = @spr_id, yet the right join still returns it with NULL line
				// columns. It comes back with Nowy = 1, a NEWID() key and bakt_Uszczeg = 0. A
				// definition with one base line and two breakdown rows yields three rows, with 0
				// sorting before 1 within the same sw_Kolejnosc.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_typ", SqlDbType.NVarChar));
				// Nowy chooses INSERT for the rows the select made up (and rows added under a row: breakdown rows) and UPDATE for stored
				// ones; a breakdown row keeps its own symbol and description.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_BilansAktywa] ([bakt_ID], [bakt_spr_ID], [bakt_sw_ID], [bakt_K], [bakt_Opis], [bakt_P], [bakt_Symbol], [bakt_Uszczeg], [bakt_UwagaJST])
					VALUES (@bakt_ID, @bakt_spr_ID, @bakt_sw_ID, @bakt_K, @bakt_Opis, @bakt_P, @bakt_Symbol, @bakt_Uszczeg, @bakt_UwagaJST)
				ELSE
					UPDATE [sb_BilansAktywa]
					SET [bakt_K] = @bakt_K,
						[bakt_Opis] = @bakt_Opis,
						[bakt_P] = @bakt_P,
						[bakt_Symbol] = @bakt_Symbol,
						[bakt_Uszczeg] = @bakt_Uszczeg,
						[bakt_UwagaJST] = @bakt_UwagaJST
					WHERE [bakt_ID] = @bakt_ID
				IF @bakt_Uszczeg <> 0
					UPDATE [sb_BilansAktywa] SET [bakt_Symbol] = @sw_Symbol, [bakt_Opis] = @sw_Opis WHERE [bakt_ID] = @bakt_ID");
				this.updateCommand.Parameters.Add("@bakt_ID", SqlDbType.UniqueIdentifier, 16, "bakt_ID");
				this.updateCommand.Parameters.Add("@bakt_spr_ID", SqlDbType.UniqueIdentifier, 16, "bakt_spr_ID");
				this.updateCommand.Parameters.Add("@bakt_sw_ID", SqlDbType.UniqueIdentifier, 16, "bakt_sw_ID");
				this.updateCommand.Parameters.Add("@bakt_K", SqlDbType.Money, 8, "bakt_K");
				this.updateCommand.Parameters.Add("@bakt_Opis", SqlDbType.NVarChar, 500, "bakt_Opis");
				this.updateCommand.Parameters.Add("@bakt_P", SqlDbType.Money, 8, "bakt_P");
				this.updateCommand.Parameters.Add("@bakt_Symbol", SqlDbType.NVarChar, 500, "bakt_Symbol");
				this.updateCommand.Parameters.Add("@bakt_Uszczeg", SqlDbType.Bit, 1, "bakt_Uszczeg");
				this.updateCommand.Parameters.Add("@bakt_UwagaJST", SqlDbType.NText, 5000, "bakt_UwagaJST");
				// @Nowy comes from each row's Nowy column. A row that has to be inserted needs it
				// set to true, because an UPDATE on a bakt_ID that is not in the table changes no
				// rows.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.updateCommand.Parameters.Add("@sw_Symbol", SqlDbType.NVarChar, 500, "sw_Symbol");
				// For breakdown rows, the final UPDATE stores these two row columns, which the
				// select filled from ISNULL over bakt_Symbol and bakt_Opis, in place of the bakt_
				// ones.
				this.updateCommand.Parameters.Add("@sw_Opis", SqlDbType.NVarChar, 500, "sw_Opis");
				// One command object serves both inserts and updates, so @Nowy chooses the
				// statement and the row state does not.
				this.insertCommand = this.updateCommand;
				// Deleting a line whose stored bakt_Uszczeg is 0 runs this statement but matches
				// no rows.
				this.deleteCommand = new SqlCommand("DELETE FROM [sb_BilansAktywa] WHERE [bakt_ID] = @bakt_ID AND [bakt_Uszczeg] = 1");
				this.deleteCommand.Parameters.Add("@bakt_ID", SqlDbType.UniqueIdentifier, 16, "bakt_ID");
				// Unlike deleteCommand, this removes every line of the report, breakdown or not.
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_BilansAktywa] WHERE [bakt_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// The parameter name must match @spr_ID in the text registered under "usuniecie".
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
