/*
 * Reads and saves the Rb-ZNtd lines of one report. The constructor builds three commands, but only
 * when isInCache returns false. The select lists every row definition of report type Rb-ZN, part
 * Rb-ZNtd, that is valid on @spr_StanNa, in sw_Kolejnosc order. Each definition is joined to the
 * stored line of report @spr_id; where there is none, the row gets a fresh key, empty values and
 * Nowy = 1. The update command reads Nowy back to choose between INSERT and UPDATE, and Usun runs
 * the delete.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-ZNtd part of Rb-ZN (sb_RbZNtd), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbZNtd : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZNtd() : base()
		{
			// All commands are set up only when isInCache returns false; otherwise the constructor
			// sets nothing itself.
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbzntd_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbzntd_ID, NEWID()) AS rbzntd_ID, rbzntd_spr_ID = @spr_id, rbzntd_sw_ID = sw_ID,
						rbzntd_KBC, rbzntd_KBK, rbzntd_KFP, rbzntd_KG1, rbzntd_KG2, rbzntd_KG3, rbzntd_KG4, rbzntd_KGD, rbzntd_KIF, rbzntd_KIN, rbzntd_KO, rbzntd_KPN, rbzntd_UwagaJST, rbzntd_Z, rbzntd_ZO, rbzntd_ZPZ, rbzntd_ZSE,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbZNtd RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbzntd_sw_ID = sw_ID AND (rbzntd_spr_ID = @spr_id OR rbzntd_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-ZN' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-ZNtd'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbzntd_ID");
				// @spr_id filters the stored lines and is also copied into rbzntd_spr_ID of
				// made-up rows, so the INSERT writes the right report.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// A definition is listed when its range holds @spr_StanNa, with both ends
				// inclusive. A null sw_DataDo leaves the range open, so that definition stays
				// listed for every later report date.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbZNtd] ([rbzntd_ID], [rbzntd_spr_ID], [rbzntd_sw_ID], [rbzntd_KBC], [rbzntd_KBK], [rbzntd_KFP], [rbzntd_KG1], [rbzntd_KG2], [rbzntd_KG3], [rbzntd_KG4], [rbzntd_KGD], [rbzntd_KIF], [rbzntd_KIN], [rbzntd_KO], [rbzntd_KPN], [rbzntd_UwagaJST], [rbzntd_Z], [rbzntd_ZO], [rbzntd_ZPZ], [rbzntd_ZSE])
					VALUES (@rbzntd_ID, @rbzntd_spr_ID, @rbzntd_sw_ID, @rbzntd_KBC, @rbzntd_KBK, @rbzntd_KFP, @rbzntd_KG1, @rbzntd_KG2, @rbzntd_KG3, @rbzntd_KG4, @rbzntd_KGD, @rbzntd_KIF, @rbzntd_KIN, @rbzntd_KO, @rbzntd_KPN, @rbzntd_UwagaJST, @rbzntd_Z, @rbzntd_ZO, @rbzntd_ZPZ, @rbzntd_ZSE)
				ELSE
					UPDATE [sb_RbZNtd]
					SET [rbzntd_KBC] = @rbzntd_KBC,
						[rbzntd_KBK] = @rbzntd_KBK,
						[rbzntd_KFP] = @rbzntd_KFP,
						[rbzntd_KG1] = @rbzntd_KG1,
						[rbzntd_KG2] = @rbzntd_KG2,
						[rbzntd_KG3] = @rbzntd_KG3,
						[rbzntd_KG4] = @rbzntd_KG4,
						[rbzntd_KGD] = @rbzntd_KGD,
						[rbzntd_KIF] = @rbzntd_KIF,
						[rbzntd_KIN] = @rbzntd_KIN,
						[rbzntd_KO] = @rbzntd_KO,
						[rbzntd_KPN] = @rbzntd_KPN,
						[rbzntd_UwagaJST] = @rbzntd_UwagaJST,
						[rbzntd_Z] = @rbzntd_Z,
						[rbzntd_ZO] = @rbzntd_ZO,
						[rbzntd_ZPZ] = @rbzntd_ZPZ,
						[rbzntd_ZSE] = @rbzntd_ZSE
					WHERE [rbzntd_ID] = @rbzntd_ID");
				// Each parameter takes its value from the same-named column of the saved row, so
				// the select must keep returning every column named here, Nowy included. rbzntd_ID
				// is the key the UPDATE matches on; for a new row it is the NEWID the select made,
				// so reading again before saving gives that row a different key.
				this.updateCommand.Parameters.Add("@rbzntd_ID", SqlDbType.UniqueIdentifier, 16, "rbzntd_ID");
				// The report and definition keys are written only by the INSERT branch; the UPDATE
				// never changes them.
				this.updateCommand.Parameters.Add("@rbzntd_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbzntd_spr_ID");
				this.updateCommand.Parameters.Add("@rbzntd_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbzntd_sw_ID");
				// Seventeen values are saved: sixteen Money amounts of size 8 and the NText note.
				this.updateCommand.Parameters.Add("@rbzntd_KBC", SqlDbType.Money, 8, "rbzntd_KBC");
				this.updateCommand.Parameters.Add("@rbzntd_KBK", SqlDbType.Money, 8, "rbzntd_KBK");
				this.updateCommand.Parameters.Add("@rbzntd_KFP", SqlDbType.Money, 8, "rbzntd_KFP");
				this.updateCommand.Parameters.Add("@rbzntd_KG1", SqlDbType.Money, 8, "rbzntd_KG1");
				this.updateCommand.Parameters.Add("@rbzntd_KG2", SqlDbType.Money, 8, "rbzntd_KG2");
				this.updateCommand.Parameters.Add("@rbzntd_KG3", SqlDbType.Money, 8, "rbzntd_KG3");
				this.updateCommand.Parameters.Add("@rbzntd_KG4", SqlDbType.Money, 8, "rbzntd_KG4");
				this.updateCommand.Parameters.Add("@rbzntd_KGD", SqlDbType.Money, 8, "rbzntd_KGD");
				this.updateCommand.Parameters.Add("@rbzntd_KIF", SqlDbType.Money, 8, "rbzntd_KIF");
				this.updateCommand.Parameters.Add("@rbzntd_KIN", SqlDbType.Money, 8, "rbzntd_KIN");
				this.updateCommand.Parameters.Add("@rbzntd_KO", SqlDbType.Money, 8, "rbzntd_KO");
				this.updateCommand.Parameters.Add("@rbzntd_KPN", SqlDbType.Money, 8, "rbzntd_KPN");
				this.updateCommand.Parameters.Add("@rbzntd_UwagaJST", SqlDbType.NText, 5000, "rbzntd_UwagaJST");
				this.updateCommand.Parameters.Add("@rbzntd_Z", SqlDbType.Money, 8, "rbzntd_Z");
				this.updateCommand.Parameters.Add("@rbzntd_ZO", SqlDbType.Money, 8, "rbzntd_ZO");
				this.updateCommand.Parameters.Add("@rbzntd_ZPZ", SqlDbType.Money, 8, "rbzntd_ZPZ");
				this.updateCommand.Parameters.Add("@rbzntd_ZSE", SqlDbType.Money, 8, "rbzntd_ZSE");
				// @Nowy is read from the Nowy column the select computed: 1 runs the INSERT and 0
				// runs the UPDATE.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				// The delete ignores definition dates and removes every line of one report. After
				// it runs, the select shows each valid definition again with Nowy = 1 and empty
				// values.
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZNtd] WHERE [rbzntd_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// The report key goes on the command named usuniecie in the constructor, and then the
			// DELETE runs. The name must match the one used there.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
