/*
 * Loads and saves the SP1na lines of one SP-1 report, where a definition row may also carry
 * breakdown rows flagged by sp1na_Uszczeg. The select right-joins stored lines onto the SP1na
 * definitions valid on the report date and shows a line's own symbol and description in sw_Symbol
 * and sw_Opis when it has them. Added and modified rows are saved through one command chosen by
 * Nowy, and deleting a table row removes only breakdown lines. Usun clears every line of one
 * report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The SP1na part of the SP-1 report (sb_SP1na), one row for each row definition valid on the report date.
	/// </summary>
	public class DBSP1na : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBSP1na() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN sp1na_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(sp1na_ID, NEWID()) AS sp1na_ID, sp1na_spr_ID = @spr_id, sp1na_sw_ID = sw_ID,
						sp1na_BrakStawki, sp1na_Opis, sp1na_P, sp1na_RoznaStawka, sp1na_S, sp1na_Symbol, ISNULL(sp1na_Uszczeg, CONVERT(bit, 0)) AS sp1na_Uszczeg, sp1na_UwagaJST, sp1na_Z,
						sw_Kod, ISNULL(sp1na_Symbol, sw_Symbol) AS sw_Symbol, ISNULL(sp1na_Opis, sw_Opis) AS sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu,
						sw_MoznaUszczeg, sw_Kolejnosc, sw_Format, sw_Maska, sw_JednMiary, RIGHT(REPLICATE(N'0', 25) + ISNULL(sp1na_Symbol, sw_Symbol), 25) AS Kolejnosc2,
						CASE WHEN sp1na_Uszczeg = 1 THEN sw_ID ELSE NULL END AS Uszczeg_sw_ID, sw_Symbol AS SymbolNadrzedny
					FROM sb_SP1na RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON sp1na_sw_ID = sw_ID AND (sp1na_spr_ID = @spr_id OR sp1na_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'SP-1' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'SP1na'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc, sp1na_Uszczeg, Kolejnosc2"), "sp1na_ID");
				// Kolejnosc2 left-pads the symbol with zeros to 25 characters, so symbol 3 becomes
				// 24 zeros then 3 and sorts before 12 (23 zeros then 12); a symbol longer than 25
				// keeps only its last 25 characters.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// The report date keeps definitions whose sw_DataOd is on or before it and whose
				// sw_DataDo is null or on or after it.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up (and rows added under a row: breakdown rows) and UPDATE for stored
				// ones; a breakdown row keeps its own symbol and description.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_SP1na] ([sp1na_ID], [sp1na_spr_ID], [sp1na_sw_ID], [sp1na_BrakStawki], [sp1na_Opis], [sp1na_P], [sp1na_RoznaStawka], [sp1na_S], [sp1na_Symbol], [sp1na_Uszczeg], [sp1na_UwagaJST], [sp1na_Z])
					VALUES (@sp1na_ID, @sp1na_spr_ID, @sp1na_sw_ID, @sp1na_BrakStawki, @sp1na_Opis, @sp1na_P, @sp1na_RoznaStawka, @sp1na_S, @sp1na_Symbol, @sp1na_Uszczeg, @sp1na_UwagaJST, @sp1na_Z)
				ELSE
					UPDATE [sb_SP1na]
					SET [sp1na_BrakStawki] = @sp1na_BrakStawki,
						[sp1na_Opis] = @sp1na_Opis,
						[sp1na_P] = @sp1na_P,
						[sp1na_RoznaStawka] = @sp1na_RoznaStawka,
						[sp1na_S] = @sp1na_S,
						[sp1na_Symbol] = @sp1na_Symbol,
						[sp1na_Uszczeg] = @sp1na_Uszczeg,
						[sp1na_UwagaJST] = @sp1na_UwagaJST,
						[sp1na_Z] = @sp1na_Z
					WHERE [sp1na_ID] = @sp1na_ID
				IF @sp1na_Uszczeg <> 0
					UPDATE [sb_SP1na] SET [sp1na_Symbol] = @sw_Symbol, [sp1na_Opis] = @sw_Opis WHERE [sp1na_ID] = @sp1na_ID");
				this.updateCommand.Parameters.Add("@sp1na_ID", SqlDbType.UniqueIdentifier, 16, "sp1na_ID");
				this.updateCommand.Parameters.Add("@sp1na_spr_ID", SqlDbType.UniqueIdentifier, 16, "sp1na_spr_ID");
				this.updateCommand.Parameters.Add("@sp1na_sw_ID", SqlDbType.UniqueIdentifier, 16, "sp1na_sw_ID");
				this.updateCommand.Parameters.Add("@sp1na_BrakStawki", SqlDbType.Bit, 1, "sp1na_BrakStawki");
				this.updateCommand.Parameters.Add("@sp1na_Opis", SqlDbType.NVarChar, 500, "sp1na_Opis");
				this.updateCommand.Parameters.Add("@sp1na_P", SqlDbType.Money, 8, "sp1na_P");
				this.updateCommand.Parameters.Add("@sp1na_RoznaStawka", SqlDbType.Bit, 1, "sp1na_RoznaStawka");
				this.updateCommand.Parameters.Add("@sp1na_S", SqlDbType.Money, 8, "sp1na_S");
				this.updateCommand.Parameters.Add("@sp1na_Symbol", SqlDbType.NVarChar, 500, "sp1na_Symbol");
				// The select turns a missing sp1na_Uszczeg into 0, so rows made up for unstored
				// definitions are saved as non-breakdown lines.
				this.updateCommand.Parameters.Add("@sp1na_Uszczeg", SqlDbType.Bit, 1, "sp1na_Uszczeg");
				this.updateCommand.Parameters.Add("@sp1na_UwagaJST", SqlDbType.NText, 5000, "sp1na_UwagaJST");
				this.updateCommand.Parameters.Add("@sp1na_Z", SqlDbType.Money, 8, "sp1na_Z");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				// For a breakdown row, the trailing UPDATE copies these two over sp1na_Symbol and
				// sp1na_Opis, so an edit in sw_Symbol or sw_Opis wins over one in the sp1na_
				// columns.
				this.updateCommand.Parameters.Add("@sw_Symbol", SqlDbType.NVarChar, 500, "sw_Symbol");
				this.updateCommand.Parameters.Add("@sw_Opis", SqlDbType.NVarChar, 500, "sw_Opis");
				// Added rows run the same IF command, so a row added to the table needs Nowy = 1;
				// with Nowy null or 0 it takes the UPDATE branch, which matches no stored key.
				this.insertCommand = this.updateCommand;
				// Because of the Uszczeg = 1 condition, deleting a definition row from the table
				// leaves its stored line in place.
				this.deleteCommand = new SqlCommand("DELETE FROM [sb_SP1na] WHERE [sp1na_ID] = @sp1na_ID AND [sp1na_Uszczeg] = 1");
				this.deleteCommand.Parameters.Add("@sp1na_ID", SqlDbType.UniqueIdentifier, 16, "sp1na_ID");
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_SP1na] WHERE [sp1na_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// Usun removes lines by report id, breakdown or not, after binding that id to the
			// otherwise parameterless command.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
