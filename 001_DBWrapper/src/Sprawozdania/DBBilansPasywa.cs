/*
 * Reads and saves the lines of one report's Bil-P part in sb_BilansPasywa, built the same way as
 * the Bil-A wrapper with the bpas_ prefix. When isInCache() is false, the constructor registers a
 * select of the definitions valid on @spr_StanNa joined to the lines of @spr_id. It also registers
 * one command that inserts or updates as Nowy says, a delete that removes only breakdown rows, and
 * "usuniecie", which clears a whole report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Bil-P part of the report type @spr_typ (sb_BilansPasywa), one row for each row definition valid on the report date.
	/// </summary>
	public class DBBilansPasywa : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBBilansPasywa() : base()
		{
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN bpas_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(bpas_ID, NEWID()) AS bpas_ID, bpas_spr_ID = @spr_id, bpas_sw_ID = sw_ID,
						bpas_K, bpas_Opis, bpas_P, bpas_Symbol, ISNULL(bpas_Uszczeg, CONVERT(bit, 0)) AS bpas_Uszczeg, bpas_UwagaJST, sw_MoznaUszczeg,
						sw_Kod, ISNULL(bpas_Symbol, sw_Symbol) AS sw_Symbol, ISNULL(bpas_Opis, sw_Opis) AS sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu,
						CASE WHEN bpas_Uszczeg = 1 THEN sw_ID ELSE NULL END AS Uszczeg_sw_ID, sw_Kolejnosc, sw_Symbol AS SymbolNadrzedny
					FROM sb_BilansPasywa RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON bpas_sw_ID = sw_ID AND (bpas_spr_ID = @spr_id OR bpas_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Bil-P'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc, bpas_Uszczeg, sw_Symbol"), "bpas_ID");
				// Example: on a new report no stored line passes bpas_spr_ID = @spr_id, so each
				// valid definition comes back once with Nowy = 1, a fresh key, bpas_Uszczeg = 0
				// and its own symbol and description. Saving those rows unchanged inserts one line
				// per definition.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_typ", SqlDbType.NVarChar));
				// Nowy chooses INSERT for the rows the select made up (and rows added under a row: breakdown rows) and UPDATE for stored
				// ones; a breakdown row keeps its own symbol and description.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_BilansPasywa] ([bpas_ID], [bpas_spr_ID], [bpas_sw_ID], [bpas_K], [bpas_Opis], [bpas_P], [bpas_Symbol], [bpas_Uszczeg], [bpas_UwagaJST])
					VALUES (@bpas_ID, @bpas_spr_ID, @bpas_sw_ID, @bpas_K, @bpas_Opis, @bpas_P, @bpas_Symbol, @bpas_Uszczeg, @bpas_UwagaJST)
				ELSE
					UPDATE [sb_BilansPasywa]
					SET [bpas_K] = @bpas_K,
						[bpas_Opis] = @bpas_Opis,
						[bpas_P] = @bpas_P,
						[bpas_Symbol] = @bpas_Symbol,
						[bpas_Uszczeg] = @bpas_Uszczeg,
						[bpas_UwagaJST] = @bpas_UwagaJST
					WHERE [bpas_ID] = @bpas_ID
				IF @bpas_Uszczeg <> 0
					UPDATE [sb_BilansPasywa] SET [bpas_Symbol] = @sw_Symbol, [bpas_Opis] = @sw_Opis WHERE [bpas_ID] = @bpas_ID");
				this.updateCommand.Parameters.Add("@bpas_ID", SqlDbType.UniqueIdentifier, 16, "bpas_ID");
				this.updateCommand.Parameters.Add("@bpas_spr_ID", SqlDbType.UniqueIdentifier, 16, "bpas_spr_ID");
				this.updateCommand.Parameters.Add("@bpas_sw_ID", SqlDbType.UniqueIdentifier, 16, "bpas_sw_ID");
				this.updateCommand.Parameters.Add("@bpas_K", SqlDbType.Money, 8, "bpas_K");
				this.updateCommand.Parameters.Add("@bpas_Opis", SqlDbType.NVarChar, 500, "bpas_Opis");
				this.updateCommand.Parameters.Add("@bpas_P", SqlDbType.Money, 8, "bpas_P");
				this.updateCommand.Parameters.Add("@bpas_Symbol", SqlDbType.NVarChar, 500, "bpas_Symbol");
				this.updateCommand.Parameters.Add("@bpas_Uszczeg", SqlDbType.Bit, 1, "bpas_Uszczeg");
				this.updateCommand.Parameters.Add("@bpas_UwagaJST", SqlDbType.NText, 5000, "bpas_UwagaJST");
				// The Nowy column must be true on rows that are not stored yet; otherwise the
				// UPDATE finds no bpas_ID and changes nothing.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				this.updateCommand.Parameters.Add("@sw_Symbol", SqlDbType.NVarChar, 500, "sw_Symbol");
				// When @bpas_Uszczeg is nonzero, these values overwrite bpas_Symbol and bpas_Opis
				// after the insert or update. They hold whatever the row's sw_Symbol and sw_Opis
				// columns carry.
				this.updateCommand.Parameters.Add("@sw_Opis", SqlDbType.NVarChar, 500, "sw_Opis");
				// Inserts and updates share this command, so @Nowy, not the row state, decides
				// between INSERT and UPDATE.
				this.insertCommand = this.updateCommand;
				// The bpas_Uszczeg = 1 test makes a delete of a base line a no-op on the table.
				this.deleteCommand = new SqlCommand("DELETE FROM [sb_BilansPasywa] WHERE [bpas_ID] = @bpas_ID AND [bpas_Uszczeg] = 1");
				this.deleteCommand.Parameters.Add("@bpas_ID", SqlDbType.UniqueIdentifier, 16, "bpas_ID");
				// Removes all lines of the report whatever their bpas_Uszczeg value.
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_BilansPasywa] WHERE [bpas_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// The parameter name must match @spr_ID in the registered "usuniecie" text.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
