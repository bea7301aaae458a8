/*
 * Loads and saves the lines of the Rb-UZtd part of an Rb-UZ report. The constructor gives the base
 * wrapper three commands: a select of every row definition valid on the report date with this
 * report's line, an update that picks INSERT or UPDATE per row from the Nowy column, and a delete
 * of a report's lines. Every value column here is Money; there is no text column. Loading needs
 * both select parameters set, and saving needs the rows the select returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-UZtd part of Rb-UZ (sb_RbUZtd), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbUZtd : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbUZtd() : base()
		{
			// The commands exist only because this branch ran, which happens when isInCache()
			// returns false.
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbuztd_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbuztd_ID, NEWID()) AS rbuztd_ID, rbuztd_spr_ID = @spr_id, rbuztd_sw_ID = sw_ID,
						rbuztd_KBC, rbuztd_KBK, rbuztd_KFP, rbuztd_KG1, rbuztd_KG2, rbuztd_KG3, rbuztd_KG4, rbuztd_KGD, rbuztd_KIF, rbuztd_KIN, rbuztd_KO, rbuztd_KPN, rbuztd_Z, rbuztd_ZO, rbuztd_ZPZ, rbuztd_ZSE,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbUZtd RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbuztd_sw_ID = sw_ID AND (rbuztd_spr_ID = @spr_id OR rbuztd_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-UZ' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-UZtd'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbuztd_ID");
				// The ON clause accepts only lines whose rbuztd_spr_ID equals @spr_id. A
				// definition with no line for this report still comes back, with NULL values,
				// through the RIGHT OUTER JOIN. The type code must be Rb-UZ and the part code
				// Rb-UZtd. Example: a definition whose sw_DataOd equals @spr_StanNa is kept, since
				// both bounds are inclusive, and one whose sw_DataDo lies before it is dropped. A
				// null sw_DataDo leaves the range open.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// Both parameters are added without a value. A null @spr_StanNa makes every date
				// comparison unknown, so nothing is returned.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbUZtd] ([rbuztd_ID], [rbuztd_spr_ID], [rbuztd_sw_ID], [rbuztd_KBC], [rbuztd_KBK], [rbuztd_KFP], [rbuztd_KG1], [rbuztd_KG2], [rbuztd_KG3], [rbuztd_KG4], [rbuztd_KGD], [rbuztd_KIF], [rbuztd_KIN], [rbuztd_KO], [rbuztd_KPN], [rbuztd_Z], [rbuztd_ZO], [rbuztd_ZPZ], [rbuztd_ZSE])
					VALUES (@rbuztd_ID, @rbuztd_spr_ID, @rbuztd_sw_ID, @rbuztd_KBC, @rbuztd_KBK, @rbuztd_KFP, @rbuztd_KG1, @rbuztd_KG2, @rbuztd_KG3, @rbuztd_KG4, @rbuztd_KGD, @rbuztd_KIF, @rbuztd_KIN, @rbuztd_KO, @rbuztd_KPN, @rbuztd_Z, @rbuztd_ZO, @rbuztd_ZPZ, @rbuztd_ZSE)
				ELSE
					UPDATE [sb_RbUZtd]
					SET [rbuztd_KBC] = @rbuztd_KBC,
						[rbuztd_KBK] = @rbuztd_KBK,
						[rbuztd_KFP] = @rbuztd_KFP,
						[rbuztd_KG1] = @rbuztd_KG1,
						[rbuztd_KG2] = @rbuztd_KG2,
						[rbuztd_KG3] = @rbuztd_KG3,
						[rbuztd_KG4] = @rbuztd_KG4,
						[rbuztd_KGD] = @rbuztd_KGD,
						[rbuztd_KIF] = @rbuztd_KIF,
						[rbuztd_KIN] = @rbuztd_KIN,
						[rbuztd_KO] = @rbuztd_KO,
						[rbuztd_KPN] = @rbuztd_KPN,
						[rbuztd_Z] = @rbuztd_Z,
						[rbuztd_ZO] = @rbuztd_ZO,
						[rbuztd_ZPZ] = @rbuztd_ZPZ,
						[rbuztd_ZSE] = @rbuztd_ZSE
					WHERE [rbuztd_ID] = @rbuztd_ID");
				// Parameters are bound by name, and each reads the DataRow column named last. The
				// INSERT writes rbuztd_ID, rbuztd_spr_ID and rbuztd_sw_ID with the sixteen
				// amounts. The UPDATE rewrites only the amounts, keyed by rbuztd_ID, so a stored
				// line never changes report or definition.
				this.updateCommand.Parameters.Add("@rbuztd_ID", SqlDbType.UniqueIdentifier, 16, "rbuztd_ID");
				this.updateCommand.Parameters.Add("@rbuztd_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbuztd_spr_ID");
				this.updateCommand.Parameters.Add("@rbuztd_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbuztd_sw_ID");
				// Made-up rows hold NULL in every amount, so an unedited save inserts a line of
				// NULLs.
				this.updateCommand.Parameters.Add("@rbuztd_KBC", SqlDbType.Money, 8, "rbuztd_KBC");
				this.updateCommand.Parameters.Add("@rbuztd_KBK", SqlDbType.Money, 8, "rbuztd_KBK");
				this.updateCommand.Parameters.Add("@rbuztd_KFP", SqlDbType.Money, 8, "rbuztd_KFP");
				this.updateCommand.Parameters.Add("@rbuztd_KG1", SqlDbType.Money, 8, "rbuztd_KG1");
				this.updateCommand.Parameters.Add("@rbuztd_KG2", SqlDbType.Money, 8, "rbuztd_KG2");
				this.updateCommand.Parameters.Add("@rbuztd_KG3", SqlDbType.Money, 8, "rbuztd_KG3");
				this.updateCommand.Parameters.Add("@rbuztd_KG4", SqlDbType.Money, 8, "rbuztd_KG4");
				this.updateCommand.Parameters.Add("@rbuztd_KGD", SqlDbType.Money, 8, "rbuztd_KGD");
				this.updateCommand.Parameters.Add("@rbuztd_KIF", SqlDbType.Money, 8, "rbuztd_KIF");
				this.updateCommand.Parameters.Add("@rbuztd_KIN", SqlDbType.Money, 8, "rbuztd_KIN");
				this.updateCommand.Parameters.Add("@rbuztd_KO", SqlDbType.Money, 8, "rbuztd_KO");
				this.updateCommand.Parameters.Add("@rbuztd_KPN", SqlDbType.Money, 8, "rbuztd_KPN");
				this.updateCommand.Parameters.Add("@rbuztd_Z", SqlDbType.Money, 8, "rbuztd_Z");
				this.updateCommand.Parameters.Add("@rbuztd_ZO", SqlDbType.Money, 8, "rbuztd_ZO");
				this.updateCommand.Parameters.Add("@rbuztd_ZPZ", SqlDbType.Money, 8, "rbuztd_ZPZ");
				this.updateCommand.Parameters.Add("@rbuztd_ZSE", SqlDbType.Money, 8, "rbuztd_ZSE");
				// Nowy comes from the select's CASE, not from sb_RbUZtd. A row with Nowy 0 but no
				// stored line would update nothing.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				// Deletes by report id alone, so all lines of that report go together.
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbUZtd] WHERE [rbuztd_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			// With no stored lines for the id, the DELETE affects no rows and reports no error.
			this.executeNonQuery("usuniecie");
		}
	}
}
