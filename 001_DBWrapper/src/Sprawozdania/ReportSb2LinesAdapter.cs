/*
 * Builds the editable line set of an sb_Rb30sb2 report section. Every row definition that is valid
 * for the requested type, part and date appears once, carrying the values saved for the given
 * report when they exist. Rows with no saved line get Nowy = 1 and a new GUID, and the combined
 * update command uses that flag to insert them, while rows already stored are updated in place. A
 * separate delete command clears every stored line of a report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Db;

namespace DBWrapper.Sprawozdania {
	public class ReportSb2LinesAdapter : DBAbstractPozycjeSprawozdania {

		public ReportSb2LinesAdapter() : base() {

			if (!this.isInCache()) {

#region SelectCommand
				// The join condition matches only lines of @spr_id, and the outer join still
				// returns each definition that lacks such a line, with NULL data columns. For
				// example, a definition that has nothing saved yields rb30sb2_ID NULL, which
				// ISNULL turns into 'null', so Nowy = 1 and the ID comes from newid(). The two
				// dictionary joins keep only definitions whose type code equals @spr_typ and whose
				// part code equals @spr_czesc. The WHERE clause requires sw_DataOd <= @spr_StanNa
				// and a sw_DataDo that is either NULL or not earlier.
				setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(
					@"	SELECT	Nowy = CASE (ISNULL(convert(nvarchar(50), rb30sb2_ID),'null')) WHEN 'null' THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
																ISNULL(rb30sb2_ID,newid()) AS rb30sb2_ID, rb30sb2_spr_ID = @spr_id , rb30sb2_sw_ID = sw_ID , rb30sb2_P, rb30sb2_W,  rb30sb2_UwagaJST, rb30sb2_UwagaRIO, 
																sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
														FROM	sb_Rb30sb2 RIGHT OUTER JOIN
																	ad_SprawozdanieWiersz ON rb30sb2_sw_ID = sw_ID AND (rb30sb2_spr_ID = @spr_id OR rb30sb2_ID IS NULL) INNER JOIN
																	ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
																	ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = @spr_czesc
																WHERE	sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
																ORDER BY sw_Kolejnosc"
					),
					"rb30sb2_ID");
#endregion
				// The parameters are matched by name, so attaching them in separate calls, in any
				// order, gives the same command.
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
				// For an existing line only P, W and the remarks are overwritten. The key columns
				// are set once, by the INSERT.
				updateCommand = new SqlCommand(
				@"IF @Nowy <> 0
								INSERT INTO [sb_Rb30sb2]([rb30sb2_ID], [rb30sb2_spr_ID], [rb30sb2_sw_ID], [rb30sb2_P], [rb30sb2_W], [rb30sb2_UwagaJST], [rb30sb2_UwagaRIO])
								VALUES(@rb30sb2_ID, @rb30sb2_spr_ID, @rb30sb2_sw_ID, @rb30sb2_P, @rb30sb2_W,  @rb30sb2_UwagaJST, @rb30sb2_UwagaRIO)
							ELSE
								UPDATE	[sb_Rb30sb2]
								SET		[rb30sb2_P]= @rb30sb2_P,
										[rb30sb2_W]= @rb30sb2_W,										
										[rb30sb2_UwagaJST] = @rb30sb2_UwagaJST,
										[rb30sb2_UwagaRIO] = @rb30sb2_UwagaRIO
								WHERE	[rb30sb2_ID] = @rb30sb2_ID");

				updateCommand.Parameters.Add("@rb30sb2_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rb30sb2_ID");
				updateCommand.Parameters.Add("@rb30sb2_spr_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rb30sb2_spr_ID");
				updateCommand.Parameters.Add("@rb30sb2_sw_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rb30sb2_sw_ID");
				updateCommand.Parameters.Add("@rb30sb2_P", System.Data.SqlDbType.Money, 8, "rb30sb2_P");
				updateCommand.Parameters.Add("@rb30sb2_W", System.Data.SqlDbType.Money, 8, "rb30sb2_W");
				updateCommand.Parameters.Add("@rb30sb2_UwagaJST", System.Data.SqlDbType.NText, 5000, "rb30sb2_UwagaJST");
				updateCommand.Parameters.Add("@rb30sb2_UwagaRIO", System.Data.SqlDbType.NText, 5000, "rb30sb2_UwagaRIO");
				// Nowy is a column computed by the select and has no counterpart in sb_Rb30sb2; it
				// only steers the IF.
				updateCommand.Parameters.Add("@Nowy", System.Data.SqlDbType.Bit, 1, "Nowy");
#endregion

				setCustomCommand("usuniecie", new SqlCommand(
					@"DELETE FROM [sb_Rb30sb2] WHERE [rb30sb2_spr_ID] = @spr_ID"));

			}
		}
	}
}
