/*
 * Reads and saves the Rb-Ztd lines of one report. One select returns a row for each definition of
 * report type Rb-Z, part Rb-Ztd, whose date range holds @spr_StanNa, in sw_Kolejnosc order. Each
 * row is joined to this report's stored line; where there is none, it gets NEWID, the report key,
 * empty values and Nowy = 1. The update command reads Nowy back to choose between INSERT and
 * UPDATE, so the select and the update must agree on column names. Usun clears every line of a
 * report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-Ztd part of Rb-Z (sb_RbZtd), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbZtd : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZtd() : base()
		{
			// Set-up runs only when isInCache returns false.
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbztd_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbztd_ID, NEWID()) AS rbztd_ID, rbztd_spr_ID = @spr_id, rbztd_sw_ID = sw_ID,
						rbztd_KBC, rbztd_KBK, rbztd_KFP, rbztd_KG1, rbztd_KG2, rbztd_KG3, rbztd_KG4, rbztd_KGD, rbztd_KIF, rbztd_KIN, rbztd_KO, rbztd_KPN, rbztd_KSP, rbztd_UwagaJST, rbztd_Z, rbztd_ZIF, rbztd_ZIP, rbztd_ZO, rbztd_ZPZ, rbztd_ZSE,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbZtd RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbztd_sw_ID = sw_ID AND (rbztd_spr_ID = @spr_id OR rbztd_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-Z' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-Ztd'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbztd_ID");
				// Besides filtering, @spr_id fills rbztd_spr_ID on rows that have no stored line,
				// and the INSERT then writes it.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Both range ends count: a definition ending on the report date is still listed,
				// and one with a null end never drops out.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbZtd] ([rbztd_ID], [rbztd_spr_ID], [rbztd_sw_ID], [rbztd_KBC], [rbztd_KBK], [rbztd_KFP], [rbztd_KG1], [rbztd_KG2], [rbztd_KG3], [rbztd_KG4], [rbztd_KGD], [rbztd_KIF], [rbztd_KIN], [rbztd_KO], [rbztd_KPN], [rbztd_KSP], [rbztd_UwagaJST], [rbztd_Z], [rbztd_ZIF], [rbztd_ZIP], [rbztd_ZO], [rbztd_ZPZ], [rbztd_ZSE])
					VALUES (@rbztd_ID, @rbztd_spr_ID, @rbztd_sw_ID, @rbztd_KBC, @rbztd_KBK, @rbztd_KFP, @rbztd_KG1, @rbztd_KG2, @rbztd_KG3, @rbztd_KG4, @rbztd_KGD, @rbztd_KIF, @rbztd_KIN, @rbztd_KO, @rbztd_KPN, @rbztd_KSP, @rbztd_UwagaJST, @rbztd_Z, @rbztd_ZIF, @rbztd_ZIP, @rbztd_ZO, @rbztd_ZPZ, @rbztd_ZSE)
				ELSE
					UPDATE [sb_RbZtd]
					SET [rbztd_KBC] = @rbztd_KBC,
						[rbztd_KBK] = @rbztd_KBK,
						[rbztd_KFP] = @rbztd_KFP,
						[rbztd_KG1] = @rbztd_KG1,
						[rbztd_KG2] = @rbztd_KG2,
						[rbztd_KG3] = @rbztd_KG3,
						[rbztd_KG4] = @rbztd_KG4,
						[rbztd_KGD] = @rbztd_KGD,
						[rbztd_KIF] = @rbztd_KIF,
						[rbztd_KIN] = @rbztd_KIN,
						[rbztd_KO] = @rbztd_KO,
						[rbztd_KPN] = @rbztd_KPN,
						[rbztd_KSP] = @rbztd_KSP,
						[rbztd_UwagaJST] = @rbztd_UwagaJST,
						[rbztd_Z] = @rbztd_Z,
						[rbztd_ZIF] = @rbztd_ZIF,
						[rbztd_ZIP] = @rbztd_ZIP,
						[rbztd_ZO] = @rbztd_ZO,
						[rbztd_ZPZ] = @rbztd_ZPZ,
						[rbztd_ZSE] = @rbztd_ZSE
					WHERE [rbztd_ID] = @rbztd_ID");
				// Parameters bind by source column, so each name here must be a column of the
				// selected row. rbztd_ID keys the UPDATE; for a new row it is the key the select
				// generated, and reading again before saving gives that row a different key.
				this.updateCommand.Parameters.Add("@rbztd_ID", SqlDbType.UniqueIdentifier, 16, "rbztd_ID");
				// Only the INSERT uses the report and definition keys; an UPDATE leaves them as
				// stored.
				this.updateCommand.Parameters.Add("@rbztd_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbztd_spr_ID");
				this.updateCommand.Parameters.Add("@rbztd_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbztd_sw_ID");
				// Twenty values are saved: nineteen Money amounts of size 8 and the NText note.
				this.updateCommand.Parameters.Add("@rbztd_KBC", SqlDbType.Money, 8, "rbztd_KBC");
				this.updateCommand.Parameters.Add("@rbztd_KBK", SqlDbType.Money, 8, "rbztd_KBK");
				this.updateCommand.Parameters.Add("@rbztd_KFP", SqlDbType.Money, 8, "rbztd_KFP");
				this.updateCommand.Parameters.Add("@rbztd_KG1", SqlDbType.Money, 8, "rbztd_KG1");
				this.updateCommand.Parameters.Add("@rbztd_KG2", SqlDbType.Money, 8, "rbztd_KG2");
				this.updateCommand.Parameters.Add("@rbztd_KG3", SqlDbType.Money, 8, "rbztd_KG3");
				this.updateCommand.Parameters.Add("@rbztd_KG4", SqlDbType.Money, 8, "rbztd_KG4");
				this.updateCommand.Parameters.Add("@rbztd_KGD", SqlDbType.Money, 8, "rbztd_KGD");
				this.updateCommand.Parameters.Add("@rbztd_KIF", SqlDbType.Money, 8, "rbztd_KIF");
				this.updateCommand.Parameters.Add("@rbztd_KIN", SqlDbType.Money, 8, "rbztd_KIN");
				this.updateCommand.Parameters.Add("@rbztd_KO", SqlDbType.Money, 8, "rbztd_KO");
				this.updateCommand.Parameters.Add("@rbztd_KPN", SqlDbType.Money, 8, "rbztd_KPN");
				this.updateCommand.Parameters.Add("@rbztd_KSP", SqlDbType.Money, 8, "rbztd_KSP");
				this.updateCommand.Parameters.Add("@rbztd_UwagaJST", SqlDbType.NText, 5000, "rbztd_UwagaJST");
				this.updateCommand.Parameters.Add("@rbztd_Z", SqlDbType.Money, 8, "rbztd_Z");
				this.updateCommand.Parameters.Add("@rbztd_ZIF", SqlDbType.Money, 8, "rbztd_ZIF");
				this.updateCommand.Parameters.Add("@rbztd_ZIP", SqlDbType.Money, 8, "rbztd_ZIP");
				this.updateCommand.Parameters.Add("@rbztd_ZO", SqlDbType.Money, 8, "rbztd_ZO");
				this.updateCommand.Parameters.Add("@rbztd_ZPZ", SqlDbType.Money, 8, "rbztd_ZPZ");
				this.updateCommand.Parameters.Add("@rbztd_ZSE", SqlDbType.Money, 8, "rbztd_ZSE");
				// @Nowy comes from the computed Nowy column; a row read with a stored line has 0
				// and is updated in place.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				// The delete ignores definition dates and removes all of the report's lines.
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZtd] WHERE [rbztd_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// The key goes on the command named usuniecie in the constructor, and then the DELETE
			// runs.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
