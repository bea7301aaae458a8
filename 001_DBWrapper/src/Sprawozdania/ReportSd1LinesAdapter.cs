/*
 * Produces and stores the editable lines of an sb_Rb30sd1 report section, with P and W amounts and
 * two remarks. The select joins saved lines onto the row definitions that match a report type,
 * part and date, so every such definition shows up once for the given report. A definition without
 * a saved line comes back flagged Nowy with a fresh ID, and the update command inserts those lines
 * and updates the others by ID. A delete command removes all lines of one report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Db;

namespace DBWrapper.Sprawozdania {
	public class ReportSd1LinesAdapter : DBAbstractPozycjeSprawozdania {

		public ReportSd1LinesAdapter() : base() {

			if (!this.isInCache()) {

#region SelectCommand
				// Because the join condition accepts only lines of @spr_id, any definition without
				// a line for this report is returned by the outer join with NULL data. In that
				// case rb30sd1_ID is NULL, ISNULL yields 'null', Nowy is set to 1 and newid()
				// provides the ID that a later INSERT will use. The inner joins restrict the
				// definitions to the type and part codes in @spr_typ and @spr_czesc, and the WHERE
				// clause requires @spr_StanNa to fall between sw_DataOd and sw_DataDo, or after
				// sw_DataOd when sw_DataDo is NULL.
				setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(
					@"	SELECT	Nowy = CASE (ISNULL(convert(nvarchar(50), rb30sd1_ID),'null')) WHEN 'null' THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
																ISNULL(rb30sd1_ID,newid()) AS rb30sd1_ID, rb30sd1_spr_ID = @spr_id , rb30sd1_sw_ID = sw_ID , rb30sd1_P, rb30sd1_W, rb30sd1_UwagaJST, rb30sd1_UwagaRIO,
																sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
														FROM	sb_Rb30sd1 RIGHT OUTER JOIN
																	ad_SprawozdanieWiersz ON rb30sd1_sw_ID = sw_ID AND (rb30sd1_spr_ID = @spr_id OR rb30sd1_ID IS NULL) INNER JOIN
																	ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
																	ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = @spr_czesc
																WHERE	sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
																ORDER BY sw_Kolejnosc"
					),
					"rb30sd1_ID");
#endregion
				// SqlClient binds the parameters by name, so splitting the attach into four calls
				// has no effect on the result.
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
				// The UPDATE branch rewrites only P, W and the two remarks. The key columns are
				// set only by the INSERT branch.
				updateCommand = new SqlCommand(
				@"IF @Nowy <> 0
								INSERT INTO [sb_Rb30sd1]([rb30sd1_ID], [rb30sd1_spr_ID], [rb30sd1_sw_ID], [rb30sd1_P], [rb30sd1_W], [rb30sd1_UwagaJST], [rb30sd1_UwagaRIO])
								VALUES(@rb30sd1_ID, @rb30sd1_spr_ID, @rb30sd1_sw_ID, @rb30sd1_P, @rb30sd1_W, @rb30sd1_UwagaJST, @rb30sd1_UwagaRIO)
							ELSE
								UPDATE	[sb_Rb30sd1]
								SET		[rb30sd1_P]= @rb30sd1_P,
										[rb30sd1_W]= @rb30sd1_W,
										[rb30sd1_UwagaJST]= @rb30sd1_UwagaJST,
										[rb30sd1_UwagaRIO]= @rb30sd1_UwagaRIO
								WHERE	[rb30sd1_ID] = @rb30sd1_ID");

				updateCommand.Parameters.Add("@rb30sd1_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rb30sd1_ID");
				updateCommand.Parameters.Add("@rb30sd1_spr_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rb30sd1_spr_ID");
				updateCommand.Parameters.Add("@rb30sd1_sw_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rb30sd1_sw_ID");
				updateCommand.Parameters.Add("@rb30sd1_P", System.Data.SqlDbType.Money, 8, "rb30sd1_P");
				updateCommand.Parameters.Add("@rb30sd1_W", System.Data.SqlDbType.Money, 8, "rb30sd1_W");
				updateCommand.Parameters.Add("@rb30sd1_UwagaJST", System.Data.SqlDbType.NText, 5000, "rb30sd1_UwagaJST");
				updateCommand.Parameters.Add("@rb30sd1_UwagaRIO", System.Data.SqlDbType.NText, 5000, "rb30sd1_UwagaRIO");
				// @Nowy maps to the computed Nowy column of the select result, which has no column
				// in sb_Rb30sd1.
				updateCommand.Parameters.Add("@Nowy", System.Data.SqlDbType.Bit, 1, "Nowy");
#endregion

				setCustomCommand("usuniecie", new SqlCommand(
					@"DELETE FROM [sb_Rb30sd1] WHERE [rb30sd1_spr_ID] = @spr_ID"));

			}
		}
	}
}
