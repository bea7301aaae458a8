/*
 * Loads and saves the lines of one report in sb_Rb30sd2. The select joins every row template valid
 * on the report date to the report's stored lines. Templates with no line come back with a fresh
 * key and Nowy = 1, and the update command turns Nowy into an INSERT or an UPDATE for each row.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The lines of one report in sb_Rb30sd2 (the cash settlement of Rb-30s): every row template
	/// valid on the report date, with a fresh key and Nowy = 1 where the report has no line yet.
	/// </summary>
	public class DBRb30sd2 : DBAbstractPozycjeSprawozdania
	{
		public DBRb30sd2() : base()
		{
			if (!this.isInCache())
			{
				// The report filter is in the RIGHT JOIN's ON clause rather than in WHERE. A
				// template with no line for @spr_id therefore still yields a row, with null
				// sb_Rb30sd2 columns, and the compare with 'null' then sets Nowy = 1. A template
				// whose sw_DataDo is null stays in for any @spr_StanNa on or after its sw_DataOd.
				setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(
					@"SELECT Nowy = CASE (ISNULL(convert(nvarchar(50), rb30sd2_ID),'null')) WHEN 'null' THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
							ISNULL(rb30sd2_ID, newid()) AS rb30sd2_ID, rb30sd2_spr_ID = @spr_id, rb30sd2_sw_ID = sw_ID, rb30sd2_P, rb30sd2_O, rb30sd2_UwagaJST,
							sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
						FROM sb_Rb30sd2 RIGHT OUTER JOIN
							ad_SprawozdanieWiersz ON rb30sd2_sw_ID = sw_ID AND (rb30sd2_spr_ID = @spr_id OR rb30sd2_ID IS NULL) INNER JOIN
							ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
							ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = @spr_czesc
						WHERE sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
						ORDER BY sw_Kolejnosc"),
					"rb30sd2_ID");
				// All four values must be set before the select runs. @spr_typ and @spr_czesc are
				// matched against slo_Kod through inner joins, so codes that match no dictionary
				// entry return no rows.
				attachParametersToExtendedCommand("defaultExtendedAdapter",
					new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier),
					new SqlParameter("@spr_StanNa", SqlDbType.DateTime),
					new SqlParameter("@spr_typ", SqlDbType.NVarChar),
					new SqlParameter("@spr_czesc", SqlDbType.NVarChar));

				// An UPDATE changes only P, O and UwagaJST. The report key and template key are
				// written once, when the row is inserted.
				updateCommand = new SqlCommand(
					@"IF @Nowy <> 0
							INSERT INTO [sb_Rb30sd2]([rb30sd2_ID], [rb30sd2_spr_ID], [rb30sd2_sw_ID], [rb30sd2_P], [rb30sd2_O], [rb30sd2_UwagaJST])
							VALUES(@rb30sd2_ID, @rb30sd2_spr_ID, @rb30sd2_sw_ID, @rb30sd2_P, @rb30sd2_O, @rb30sd2_UwagaJST)
						ELSE
							UPDATE [sb_Rb30sd2]
							SET [rb30sd2_P] = @rb30sd2_P,
								[rb30sd2_O] = @rb30sd2_O,
								[rb30sd2_UwagaJST] = @rb30sd2_UwagaJST
							WHERE [rb30sd2_ID] = @rb30sd2_ID");
				updateCommand.Parameters.Add("@rb30sd2_ID", SqlDbType.UniqueIdentifier, 16, "rb30sd2_ID");
				updateCommand.Parameters.Add("@rb30sd2_spr_ID", SqlDbType.UniqueIdentifier, 16, "rb30sd2_spr_ID");
				updateCommand.Parameters.Add("@rb30sd2_sw_ID", SqlDbType.UniqueIdentifier, 16, "rb30sd2_sw_ID");
				updateCommand.Parameters.Add("@rb30sd2_P", SqlDbType.Money, 8, "rb30sd2_P");
				updateCommand.Parameters.Add("@rb30sd2_O", SqlDbType.Money, 8, "rb30sd2_O");
				updateCommand.Parameters.Add("@rb30sd2_UwagaJST", SqlDbType.NText, 5000, "rb30sd2_UwagaJST");
				updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");

				// The DELETE removes every line of the report given in @spr_ID.
				setCustomCommand("usuniecie", new SqlCommand("DELETE FROM [sb_Rb30sd2] WHERE [rb30sd2_spr_ID] = @spr_ID"));
			}
		}
	}
}
