/*
 * Reads and saves the lines of an sb_Rb30sc report section, which hold P and K amounts with two
 * remarks. The select lists each report-row definition that fits the requested type, part and date
 * and attaches the line already saved for the given report, or a blank line flagged Nowy with a
 * newly generated ID. On save, the update command inserts flagged lines and updates the rest by
 * ID. The delete command removes all lines of one report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Db;

namespace DBWrapper.Sprawozdania {
	public class ReportScLinesAdapter : DBAbstractPozycjeSprawozdania {

		public ReportScLinesAdapter() : base() {

			if (!this.isInCache()) {

#region SelectCommand
				// Lines that belong to other reports fail the join condition, so their definitions
				// appear with NULL data, exactly like definitions with no line at all. For such a
				// row rb30sc_ID is NULL, its text form becomes 'null', Nowy is 1 and newid() fills
				// in the ID. The dictionary joins keep only definitions whose type and part codes
				// equal @spr_typ and @spr_czesc, and the WHERE clause keeps those whose validity
				// range, open-ended when sw_DataDo is NULL, contains @spr_StanNa.
				setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(
					@"	SELECT	Nowy = CASE (ISNULL(convert(nvarchar(50), rb30sc_ID),'null')) WHEN 'null' THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
																ISNULL(rb30sc_ID,newid()) AS rb30sc_ID, rb30sc_spr_ID = @spr_id , rb30sc_sw_ID = sw_ID , rb30sc_P, rb30sc_K, rb30sc_UwagaJST, rb30sc_UwagaRIO,
																sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
														FROM	sb_Rb30sc RIGHT OUTER JOIN
																	ad_SprawozdanieWiersz ON rb30sc_sw_ID = sw_ID AND (rb30sc_spr_ID = @spr_id OR rb30sc_ID IS NULL) INNER JOIN
																	ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
																	ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = @spr_czesc
																WHERE	sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
																ORDER BY sw_Kolejnosc"
					),
					"rb30sc_ID");
#endregion
				// Name-based binding in SqlClient makes the order of these attach calls
				// irrelevant.
				attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[]{
					new SqlParameter("@spr_id", System.Data.SqlDbType.UniqueIdentifier),
						});
				attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[]{
					new SqlParameter("@spr_StanNa", System.Data.SqlDbType.DateTime),
						});
				attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[]{
					new SqlParameter("@spr_typ", System.Data.SqlDbType.NVarChar),
						});
				attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[]{
					new SqlParameter("@spr_czesc", System.Data.SqlDbType.NVarChar),
						});


#region updateCommand
				// When Nowy is 0, only P, K and the remarks change. The ID, report and definition
				// columns are written only when the line is inserted.
				updateCommand = new SqlCommand(
				@"IF @Nowy <> 0
								INSERT INTO [sb_Rb30sc]([rb30sc_ID], [rb30sc_spr_ID], [rb30sc_sw_ID], [rb30sc_P], [rb30sc_K], [rb30sc_UwagaJST], [rb30sc_UwagaRIO])
								VALUES(@rb30sc_ID, @rb30sc_spr_ID, @rb30sc_sw_ID, @rb30sc_P, @rb30sc_K, @rb30sc_UwagaJST, @rb30sc_UwagaRIO)
							ELSE
								UPDATE	[sb_Rb30sc]
								SET		[rb30sc_P]= @rb30sc_P,
										[rb30sc_K]= @rb30sc_K,
										[rb30sc_UwagaJST]= @rb30sc_UwagaJST,
										[rb30sc_UwagaRIO]= @rb30sc_UwagaRIO
								WHERE	[rb30sc_ID] = @rb30sc_ID");

				updateCommand.Parameters.Add("@rb30sc_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rb30sc_ID");
				updateCommand.Parameters.Add("@rb30sc_spr_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rb30sc_spr_ID");
				updateCommand.Parameters.Add("@rb30sc_sw_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rb30sc_sw_ID");
				updateCommand.Parameters.Add("@rb30sc_P", System.Data.SqlDbType.Money, 8, "rb30sc_P");
				updateCommand.Parameters.Add("@rb30sc_K", System.Data.SqlDbType.Money, 8, "rb30sc_K");
				updateCommand.Parameters.Add("@rb30sc_UwagaJST", System.Data.SqlDbType.NText, 5000, "rb30sc_UwagaJST");
				updateCommand.Parameters.Add("@rb30sc_UwagaRIO", System.Data.SqlDbType.NText, 5000, "rb30sc_UwagaRIO");
				// The flag is read from the select's computed Nowy column.
				updateCommand.Parameters.Add("@Nowy", System.Data.SqlDbType.Bit, 1, "Nowy");
#endregion

				setCustomCommand("usuniecie", new SqlCommand(
					@"DELETE FROM [sb_Rb30sc] WHERE [rb30sc_spr_ID] = @spr_ID"));

			}
		}
	}
}
