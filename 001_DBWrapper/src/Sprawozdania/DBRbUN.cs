/*
 * Reads and writes the lines of one Rb-UN report. The constructor registers three commands on the
 * AbstractMSSQLWrapper base. A select pairs every row definition valid on the report date with
 * this report's stored line. An update command inserts or updates each line according to the
 * select's Nowy column, and a delete removes all lines of a report. Loading needs @spr_id and
 * @spr_StanNa set, and saving relies on the Nowy and rbun_ID values the select put into each row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-UN part of Rb-UN (sb_RbUN), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbUN : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbUN() : base()
		{
			// The commands below are built only when isInCache() returns false; otherwise this
			// constructor sets up nothing itself.
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbun_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbun_ID, NEWID()) AS rbun_ID, rbun_spr_ID = @spr_id, rbun_sw_ID = sw_ID,
						rbun_KBC, rbun_KBK, rbun_KFP, rbun_KG1, rbun_KG2, rbun_KG3, rbun_KG4, rbun_KGD, rbun_KIF, rbun_KIN, rbun_KO, rbun_KPN, rbun_N, rbun_UwagaJST, rbun_ZO, rbun_ZPZ, rbun_ZSE,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbUN RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbun_sw_ID = sw_ID AND (rbun_spr_ID = @spr_id OR rbun_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-UN' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-UN'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbun_ID");
				// The RIGHT OUTER JOIN keeps every definition. Its ON clause also requires
				// rbun_spr_ID = @spr_id, so a line stored for another report leaves the definition
				// unmatched instead of dropping it. Both ad_Slownik joins must find the code
				// Rb-UN, one for the report type and one for the part. Example: a definition whose
				// sw_DataDo equals @spr_StanNa is kept, because both bounds are inclusive, while
				// one ending a day earlier is dropped. A null @spr_StanNa makes every comparison
				// unknown, so no rows come back.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Neither parameter gets a value here. @spr_id also becomes rbun_spr_ID of every
				// row, so made-up rows already carry the report id their INSERT needs.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbUN] ([rbun_ID], [rbun_spr_ID], [rbun_sw_ID], [rbun_KBC], [rbun_KBK], [rbun_KFP], [rbun_KG1], [rbun_KG2], [rbun_KG3], [rbun_KG4], [rbun_KGD], [rbun_KIF], [rbun_KIN], [rbun_KO], [rbun_KPN], [rbun_N], [rbun_UwagaJST], [rbun_ZO], [rbun_ZPZ], [rbun_ZSE])
					VALUES (@rbun_ID, @rbun_spr_ID, @rbun_sw_ID, @rbun_KBC, @rbun_KBK, @rbun_KFP, @rbun_KG1, @rbun_KG2, @rbun_KG3, @rbun_KG4, @rbun_KGD, @rbun_KIF, @rbun_KIN, @rbun_KO, @rbun_KPN, @rbun_N, @rbun_UwagaJST, @rbun_ZO, @rbun_ZPZ, @rbun_ZSE)
				ELSE
					UPDATE [sb_RbUN]
					SET [rbun_KBC] = @rbun_KBC,
						[rbun_KBK] = @rbun_KBK,
						[rbun_KFP] = @rbun_KFP,
						[rbun_KG1] = @rbun_KG1,
						[rbun_KG2] = @rbun_KG2,
						[rbun_KG3] = @rbun_KG3,
						[rbun_KG4] = @rbun_KG4,
						[rbun_KGD] = @rbun_KGD,
						[rbun_KIF] = @rbun_KIF,
						[rbun_KIN] = @rbun_KIN,
						[rbun_KO] = @rbun_KO,
						[rbun_KPN] = @rbun_KPN,
						[rbun_N] = @rbun_N,
						[rbun_UwagaJST] = @rbun_UwagaJST,
						[rbun_ZO] = @rbun_ZO,
						[rbun_ZPZ] = @rbun_ZPZ,
						[rbun_ZSE] = @rbun_ZSE
					WHERE [rbun_ID] = @rbun_ID");
				// The last argument of each Add names the DataRow column read at save time, so it
				// must match an alias in the select. The UPDATE branch leaves rbun_spr_ID and
				// rbun_sw_ID alone and finds the line by rbun_ID, so a stored line never moves to
				// another report or definition.
				this.updateCommand.Parameters.Add("@rbun_ID", SqlDbType.UniqueIdentifier, 16, "rbun_ID");
				this.updateCommand.Parameters.Add("@rbun_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbun_spr_ID");
				this.updateCommand.Parameters.Add("@rbun_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbun_sw_ID");
				// Amounts of a made-up row come from the outer join as NULL, so saving it without
				// edits inserts NULL amounts.
				this.updateCommand.Parameters.Add("@rbun_KBC", SqlDbType.Money, 8, "rbun_KBC");
				this.updateCommand.Parameters.Add("@rbun_KBK", SqlDbType.Money, 8, "rbun_KBK");
				this.updateCommand.Parameters.Add("@rbun_KFP", SqlDbType.Money, 8, "rbun_KFP");
				this.updateCommand.Parameters.Add("@rbun_KG1", SqlDbType.Money, 8, "rbun_KG1");
				this.updateCommand.Parameters.Add("@rbun_KG2", SqlDbType.Money, 8, "rbun_KG2");
				this.updateCommand.Parameters.Add("@rbun_KG3", SqlDbType.Money, 8, "rbun_KG3");
				this.updateCommand.Parameters.Add("@rbun_KG4", SqlDbType.Money, 8, "rbun_KG4");
				this.updateCommand.Parameters.Add("@rbun_KGD", SqlDbType.Money, 8, "rbun_KGD");
				this.updateCommand.Parameters.Add("@rbun_KIF", SqlDbType.Money, 8, "rbun_KIF");
				this.updateCommand.Parameters.Add("@rbun_KIN", SqlDbType.Money, 8, "rbun_KIN");
				this.updateCommand.Parameters.Add("@rbun_KO", SqlDbType.Money, 8, "rbun_KO");
				this.updateCommand.Parameters.Add("@rbun_KPN", SqlDbType.Money, 8, "rbun_KPN");
				this.updateCommand.Parameters.Add("@rbun_N", SqlDbType.Money, 8, "rbun_N");
				this.updateCommand.Parameters.Add("@rbun_UwagaJST", SqlDbType.NText, 5000, "rbun_UwagaJST");
				this.updateCommand.Parameters.Add("@rbun_ZO", SqlDbType.Money, 8, "rbun_ZO");
				this.updateCommand.Parameters.Add("@rbun_ZPZ", SqlDbType.Money, 8, "rbun_ZPZ");
				this.updateCommand.Parameters.Add("@rbun_ZSE", SqlDbType.Money, 8, "rbun_ZSE");
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				// The DELETE matches by report only and removes all of its lines. The definitions
				// stay, so a later load returns each of them again with Nowy = 1.
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbUN] WHERE [rbun_spr_ID] = @spr_ID"));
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
