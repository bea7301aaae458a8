/*
 * Reads and writes the lines of the Rb-ZNna part of an Rb-ZN report. The constructor registers
 * three commands with the AbstractMSSQLWrapper base. A select pairs each row definition valid on
 * the report date with this report's stored line. An update command inserts or updates each row as
 * its Nowy column says, and a delete clears a report. The select needs @spr_id and @spr_StanNa,
 * and saving relies on the Nowy and rbznna_ID values the select produced.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-ZNna part of Rb-ZN (sb_RbZNna), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbZNna : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZNna() : base()
		{
			// Nothing below runs when isInCache() returns true, so no command is created here in
			// that case.
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbznna_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbznna_ID, NEWID()) AS rbznna_ID, rbznna_spr_ID = @spr_id, rbznna_sw_ID = sw_ID,
						rbznna_KBC, rbznna_KBK, rbznna_KFP, rbznna_KG1, rbznna_KG2, rbznna_KG3, rbznna_KG4, rbznna_KGD, rbznna_KIF, rbznna_KIN, rbznna_KO, rbznna_KPN, rbznna_N, rbznna_UwagaJST, rbznna_ZO, rbznna_ZPZ, rbznna_ZSE,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbZNna RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbznna_sw_ID = sw_ID AND (rbznna_spr_ID = @spr_id OR rbznna_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-ZN' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-ZNna'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbznna_ID");
				// A stored line joins only if its rbznna_spr_ID equals @spr_id; otherwise the
				// RIGHT OUTER JOIN still returns the definition with NULL values. Only definitions
				// whose type code is Rb-ZN and whose part code is Rb-ZNna are read. Validity on
				// @spr_StanNa is inclusive at both ends. Example: a definition ending on that very
				// date is kept, and a null sw_DataDo means no end. A null @spr_StanNa returns no
				// rows.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Neither parameter has a value yet. @spr_id also fills rbznna_spr_ID of every
				// row, which the INSERT later stores.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbZNna] ([rbznna_ID], [rbznna_spr_ID], [rbznna_sw_ID], [rbznna_KBC], [rbznna_KBK], [rbznna_KFP], [rbznna_KG1], [rbznna_KG2], [rbznna_KG3], [rbznna_KG4], [rbznna_KGD], [rbznna_KIF], [rbznna_KIN], [rbznna_KO], [rbznna_KPN], [rbznna_N], [rbznna_UwagaJST], [rbznna_ZO], [rbznna_ZPZ], [rbznna_ZSE])
					VALUES (@rbznna_ID, @rbznna_spr_ID, @rbznna_sw_ID, @rbznna_KBC, @rbznna_KBK, @rbznna_KFP, @rbznna_KG1, @rbznna_KG2, @rbznna_KG3, @rbznna_KG4, @rbznna_KGD, @rbznna_KIF, @rbznna_KIN, @rbznna_KO, @rbznna_KPN, @rbznna_N, @rbznna_UwagaJST, @rbznna_ZO, @rbznna_ZPZ, @rbznna_ZSE)
				ELSE
					UPDATE [sb_RbZNna]
					SET [rbznna_KBC] = @rbznna_KBC,
						[rbznna_KBK] = @rbznna_KBK,
						[rbznna_KFP] = @rbznna_KFP,
						[rbznna_KG1] = @rbznna_KG1,
						[rbznna_KG2] = @rbznna_KG2,
						[rbznna_KG3] = @rbznna_KG3,
						[rbznna_KG4] = @rbznna_KG4,
						[rbznna_KGD] = @rbznna_KGD,
						[rbznna_KIF] = @rbznna_KIF,
						[rbznna_KIN] = @rbznna_KIN,
						[rbznna_KO] = @rbznna_KO,
						[rbznna_KPN] = @rbznna_KPN,
						[rbznna_N] = @rbznna_N,
						[rbznna_UwagaJST] = @rbznna_UwagaJST,
						[rbznna_ZO] = @rbznna_ZO,
						[rbznna_ZPZ] = @rbznna_ZPZ,
						[rbznna_ZSE] = @rbznna_ZSE
					WHERE [rbznna_ID] = @rbznna_ID");
				// The last argument of each Add names the DataRow column read at save time, so it
				// must match an alias in the select. The UPDATE leaves rbznna_spr_ID and
				// rbznna_sw_ID untouched and finds the line by rbznna_ID.
				this.updateCommand.Parameters.Add("@rbznna_ID", SqlDbType.UniqueIdentifier, 16, "rbznna_ID");
				this.updateCommand.Parameters.Add("@rbznna_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbznna_spr_ID");
				this.updateCommand.Parameters.Add("@rbznna_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbznna_sw_ID");
				// NULL amounts from the outer join are inserted as NULL when a made-up row is
				// saved unedited.
				this.updateCommand.Parameters.Add("@rbznna_KBC", SqlDbType.Money, 8, "rbznna_KBC");
				this.updateCommand.Parameters.Add("@rbznna_KBK", SqlDbType.Money, 8, "rbznna_KBK");
				this.updateCommand.Parameters.Add("@rbznna_KFP", SqlDbType.Money, 8, "rbznna_KFP");
				this.updateCommand.Parameters.Add("@rbznna_KG1", SqlDbType.Money, 8, "rbznna_KG1");
				this.updateCommand.Parameters.Add("@rbznna_KG2", SqlDbType.Money, 8, "rbznna_KG2");
				this.updateCommand.Parameters.Add("@rbznna_KG3", SqlDbType.Money, 8, "rbznna_KG3");
				this.updateCommand.Parameters.Add("@rbznna_KG4", SqlDbType.Money, 8, "rbznna_KG4");
				this.updateCommand.Parameters.Add("@rbznna_KGD", SqlDbType.Money, 8, "rbznna_KGD");
				this.updateCommand.Parameters.Add("@rbznna_KIF", SqlDbType.Money, 8, "rbznna_KIF");
				this.updateCommand.Parameters.Add("@rbznna_KIN", SqlDbType.Money, 8, "rbznna_KIN");
				this.updateCommand.Parameters.Add("@rbznna_KO", SqlDbType.Money, 8, "rbznna_KO");
				this.updateCommand.Parameters.Add("@rbznna_KPN", SqlDbType.Money, 8, "rbznna_KPN");
				this.updateCommand.Parameters.Add("@rbznna_N", SqlDbType.Money, 8, "rbznna_N");
				// rbznna_UwagaJST is the only text column and is sent as NText, among sixteen
				// Money columns.
				this.updateCommand.Parameters.Add("@rbznna_UwagaJST", SqlDbType.NText, 5000, "rbznna_UwagaJST");
				this.updateCommand.Parameters.Add("@rbznna_ZO", SqlDbType.Money, 8, "rbznna_ZO");
				this.updateCommand.Parameters.Add("@rbznna_ZPZ", SqlDbType.Money, 8, "rbznna_ZPZ");
				this.updateCommand.Parameters.Add("@rbznna_ZSE", SqlDbType.Money, 8, "rbznna_ZSE");
				// Nowy exists only in the loaded rows. A 0 on a line that was never stored would
				// make the UPDATE match nothing.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				// The DELETE matches by report only and removes all of its lines. The definitions
				// stay, so a later load returns them with Nowy = 1.
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbZNna] WHERE [rbznna_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			// A report without stored lines deletes nothing and raises no error.
			this.executeNonQuery("usuniecie");
		}
	}
}
