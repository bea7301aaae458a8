/*
 * Keeps the amount lines of one report in sb_RbN. The extended select right-joins stored lines to
 * row definitions that are valid on @spr_StanNa and whose type and part dictionary codes are both
 * 'Rb-N'. It returns them in sw_Kolejnosc order, so each such definition yields one row whether or
 * not a line for it was saved. The update command takes those rows back and reads their Nowy
 * column to insert or update, while Usun drops the lines of a report through the 'usuniecie'
 * custom command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of the Rb-N part of Rb-N (sb_RbN), one row for each row definition valid on the report date.
	/// </summary>
	public class DBRbN : AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbN() : base()
		{
			// The commands are built only when isInCache() returns false; otherwise none of the
			// setup below runs in this constructor.
			if (!this.isInCache())
			{
				// Row definitions with no stored line get Nowy = 1 and a new key, so the update command inserts them.
				this.setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT Nowy = CASE WHEN rbn_ID IS NULL THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
						ISNULL(rbn_ID, NEWID()) AS rbn_ID, rbn_spr_ID = @spr_id, rbn_sw_ID = sw_ID,
						rbn_KBC, rbn_KBK, rbn_KFP, rbn_KG1, rbn_KG2, rbn_KG3, rbn_KG4, rbn_KGD, rbn_KIF, rbn_KIN, rbn_KO, rbn_KPN, rbn_KSP, rbn_N, rbn_UwagaJST, rbn_ZIF, rbn_ZIP, rbn_ZO, rbn_ZPZ, rbn_ZSE,
						sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
					FROM sb_RbN RIGHT OUTER JOIN
						ad_SprawozdanieWiersz ON rbn_sw_ID = sw_ID AND (rbn_spr_ID = @spr_id OR rbn_ID IS NULL) INNER JOIN
						ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-N' INNER JOIN
						ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-N'
					WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
					ORDER BY sw_Kolejnosc"), "rbn_ID");
				// Declared without a value; @spr_id matches stored lines to the report and is also
				// written into rbn_spr_ID of every returned row, so made-up rows already carry the
				// report they will be inserted for.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
				// A definition is kept when sw_DataOd <= @spr_StanNa and sw_DataDo is NULL or >=
				// @spr_StanNa; for example one with no end date appears in every report dated on
				// or after its start.
				this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_StanNa", SqlDbType.DateTime));
				// Nowy chooses INSERT for the rows the select made up and UPDATE for stored ones.
				this.updateCommand = new SqlCommand(@"IF @Nowy <> 0
					INSERT INTO [sb_RbN] ([rbn_ID], [rbn_spr_ID], [rbn_sw_ID], [rbn_KBC], [rbn_KBK], [rbn_KFP], [rbn_KG1], [rbn_KG2], [rbn_KG3], [rbn_KG4], [rbn_KGD], [rbn_KIF], [rbn_KIN], [rbn_KO], [rbn_KPN], [rbn_KSP], [rbn_N], [rbn_UwagaJST], [rbn_ZIF], [rbn_ZIP], [rbn_ZO], [rbn_ZPZ], [rbn_ZSE])
					VALUES (@rbn_ID, @rbn_spr_ID, @rbn_sw_ID, @rbn_KBC, @rbn_KBK, @rbn_KFP, @rbn_KG1, @rbn_KG2, @rbn_KG3, @rbn_KG4, @rbn_KGD, @rbn_KIF, @rbn_KIN, @rbn_KO, @rbn_KPN, @rbn_KSP, @rbn_N, @rbn_UwagaJST, @rbn_ZIF, @rbn_ZIP, @rbn_ZO, @rbn_ZPZ, @rbn_ZSE)
				ELSE
					UPDATE [sb_RbN]
					SET [rbn_KBC] = @rbn_KBC,
						[rbn_KBK] = @rbn_KBK,
						[rbn_KFP] = @rbn_KFP,
						[rbn_KG1] = @rbn_KG1,
						[rbn_KG2] = @rbn_KG2,
						[rbn_KG3] = @rbn_KG3,
						[rbn_KG4] = @rbn_KG4,
						[rbn_KGD] = @rbn_KGD,
						[rbn_KIF] = @rbn_KIF,
						[rbn_KIN] = @rbn_KIN,
						[rbn_KO] = @rbn_KO,
						[rbn_KPN] = @rbn_KPN,
						[rbn_KSP] = @rbn_KSP,
						[rbn_N] = @rbn_N,
						[rbn_UwagaJST] = @rbn_UwagaJST,
						[rbn_ZIF] = @rbn_ZIF,
						[rbn_ZIP] = @rbn_ZIP,
						[rbn_ZO] = @rbn_ZO,
						[rbn_ZPZ] = @rbn_ZPZ,
						[rbn_ZSE] = @rbn_ZSE
					WHERE [rbn_ID] = @rbn_ID");
				// Each parameter takes its value from the DataRow column named last; @rbn_ID is
				// the WHERE key for UPDATE and the new key for INSERT.
				this.updateCommand.Parameters.Add("@rbn_ID", SqlDbType.UniqueIdentifier, 16, "rbn_ID");
				// The report and row definition keys are used only by the INSERT branch; UPDATE
				// never changes them.
				this.updateCommand.Parameters.Add("@rbn_spr_ID", SqlDbType.UniqueIdentifier, 16, "rbn_spr_ID");
				this.updateCommand.Parameters.Add("@rbn_sw_ID", SqlDbType.UniqueIdentifier, 16, "rbn_sw_ID");
				this.updateCommand.Parameters.Add("@rbn_KBC", SqlDbType.Money, 8, "rbn_KBC");
				this.updateCommand.Parameters.Add("@rbn_KBK", SqlDbType.Money, 8, "rbn_KBK");
				this.updateCommand.Parameters.Add("@rbn_KFP", SqlDbType.Money, 8, "rbn_KFP");
				this.updateCommand.Parameters.Add("@rbn_KG1", SqlDbType.Money, 8, "rbn_KG1");
				this.updateCommand.Parameters.Add("@rbn_KG2", SqlDbType.Money, 8, "rbn_KG2");
				this.updateCommand.Parameters.Add("@rbn_KG3", SqlDbType.Money, 8, "rbn_KG3");
				this.updateCommand.Parameters.Add("@rbn_KG4", SqlDbType.Money, 8, "rbn_KG4");
				this.updateCommand.Parameters.Add("@rbn_KGD", SqlDbType.Money, 8, "rbn_KGD");
				this.updateCommand.Parameters.Add("@rbn_KIF", SqlDbType.Money, 8, "rbn_KIF");
				this.updateCommand.Parameters.Add("@rbn_KIN", SqlDbType.Money, 8, "rbn_KIN");
				this.updateCommand.Parameters.Add("@rbn_KO", SqlDbType.Money, 8, "rbn_KO");
				this.updateCommand.Parameters.Add("@rbn_KPN", SqlDbType.Money, 8, "rbn_KPN");
				this.updateCommand.Parameters.Add("@rbn_KSP", SqlDbType.Money, 8, "rbn_KSP");
				this.updateCommand.Parameters.Add("@rbn_N", SqlDbType.Money, 8, "rbn_N");
				this.updateCommand.Parameters.Add("@rbn_UwagaJST", SqlDbType.NText, 5000, "rbn_UwagaJST");
				this.updateCommand.Parameters.Add("@rbn_ZIF", SqlDbType.Money, 8, "rbn_ZIF");
				this.updateCommand.Parameters.Add("@rbn_ZIP", SqlDbType.Money, 8, "rbn_ZIP");
				this.updateCommand.Parameters.Add("@rbn_ZO", SqlDbType.Money, 8, "rbn_ZO");
				this.updateCommand.Parameters.Add("@rbn_ZPZ", SqlDbType.Money, 8, "rbn_ZPZ");
				this.updateCommand.Parameters.Add("@rbn_ZSE", SqlDbType.Money, 8, "rbn_ZSE");
				// Binds the select's computed Nowy column, the only input the IF in the command
				// uses to pick INSERT or UPDATE.
				this.updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
				// The delete is stored without its parameter; Usun attaches @spr_ID before each
				// run.
				this.setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_RbN] WHERE [rbn_spr_ID] = @spr_ID"));
			}
		}

		/// <summary>
		/// Deletes the rows of the given report.
		/// </summary>
		public void Usun(Guid spr_id)
		{
			// The report key is attached on every call, then the delete removes all stored lines
			// of that report, whatever their row definition.
			this.attachParameterToCustomCommand("usuniecie", new SqlParameter("@spr_ID", spr_id));
			this.executeNonQuery("usuniecie");
		}
	}
}
