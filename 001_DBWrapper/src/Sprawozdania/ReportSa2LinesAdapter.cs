/*
 * Returns one editable line for each report-row definition that fits a report type, part and date,
 * merged with any values already saved in sb_Rb30sa2 for that report, and writes the lines back.
 * The select marks a line that has no saved row as Nowy and gives it a fresh ID. The update
 * command reads that flag to choose between INSERT and UPDATE, so a fetched line is created on its
 * first save and changed afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Db;

namespace DBWrapper.Sprawozdania {
	public class ReportSa2LinesAdapter : DBAbstractPozycjeSprawozdania {

		public ReportSa2LinesAdapter() : base() {

			if (!this.isInCache()) {

#region SelectCommand
				// The RIGHT OUTER JOIN keeps every definition row even when no line is saved for
				// it, and the join admits only lines of @spr_id. A definition saved only under
				// other reports therefore comes back with NULLs. For such a row Rb30sa2_ID is
				// NULL, ISNULL turns its text form into 'null', Nowy becomes 1 and newid()
				// supplies the ID. A definition is kept only when its type and part dictionary
				// codes equal @spr_typ and @spr_czesc and @spr_StanNa lies between sw_DataOd and
				// sw_DataDo, where a NULL sw_DataDo leaves the range open.
				setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(
					@"	SELECT	Nowy = CASE (ISNULL(convert(nvarchar(50), Rb30sa2_ID),'null')) WHEN 'null' THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
																ISNULL(Rb30sa2_ID,newid()) AS Rb30sa2_ID, Rb30sa2_spr_ID = @spr_id , Rb30sa2_sw_ID = sw_ID , Rb30sa2_P, Rb30sa2_W, Rb30sa2_UwagaJST, Rb30sa2_UwagaRIO, 
																sw_Kod, sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
														FROM	sb_Rb30sa2 RIGHT OUTER JOIN
																	ad_SprawozdanieWiersz ON Rb30sa2_sw_ID = sw_ID AND (Rb30sa2_spr_ID = @spr_id OR Rb30sa2_ID IS NULL) INNER JOIN
																	ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = @spr_typ INNER JOIN
																	ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = @spr_czesc
																WHERE	sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)
																ORDER BY sw_Kolejnosc"
					),
					"Rb30sa2_ID");
#endregion
				// SqlClient binds these four parameters by name, so the order of the attach calls
				// does not matter.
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
				// The UPDATE branch changes only P, W and the two remarks. The ID, report and
				// definition keys are written only by the INSERT branch.
				updateCommand = new SqlCommand(
				@"IF @Nowy <> 0
								INSERT INTO [sb_Rb30sa2]([Rb30sa2_ID], [Rb30sa2_spr_ID], [Rb30sa2_sw_ID], [Rb30sa2_P], [Rb30sa2_W],  [Rb30sa2_UwagaJST], [Rb30sa2_UwagaRIO])
								VALUES(@Rb30sa2_ID, @Rb30sa2_spr_ID, @Rb30sa2_sw_ID, @Rb30sa2_P, @Rb30sa2_W,  @Rb30sa2_UwagaJST, @Rb30sa2_UwagaRIO)
							ELSE
								UPDATE	[sb_Rb30sa2]
								SET		[Rb30sa2_P]= @Rb30sa2_P,
										[Rb30sa2_W]= @Rb30sa2_W,									
										[Rb30sa2_UwagaJST] = @Rb30sa2_UwagaJST,
										[Rb30sa2_UwagaRIO] = @Rb30sa2_UwagaRIO
								WHERE	[Rb30sa2_ID] = @Rb30sa2_ID");

				updateCommand.Parameters.Add("@Rb30sa2_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "Rb30sa2_ID");
				updateCommand.Parameters.Add("@Rb30sa2_spr_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "Rb30sa2_spr_ID");
				updateCommand.Parameters.Add("@Rb30sa2_sw_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "Rb30sa2_sw_ID");
				updateCommand.Parameters.Add("@Rb30sa2_P", System.Data.SqlDbType.Money, 8, "Rb30sa2_P");
				updateCommand.Parameters.Add("@Rb30sa2_W", System.Data.SqlDbType.Money, 8, "Rb30sa2_W");
				updateCommand.Parameters.Add("@Rb30sa2_UwagaJST", System.Data.SqlDbType.NText, 5000, "Rb30sa2_UwagaJST");
				updateCommand.Parameters.Add("@Rb30sa2_UwagaRIO", System.Data.SqlDbType.NText, 5000, "Rb30sa2_UwagaRIO");
				// @Nowy takes its value from the computed Nowy column, which exists only in the
				// select result and not in sb_Rb30sa2.
				updateCommand.Parameters.Add("@Nowy", System.Data.SqlDbType.Bit, 1, "Nowy");
#endregion

				setCustomCommand("usuniecie", new SqlCommand(
					@"DELETE FROM [sb_Rb30sa2] WHERE [Rb30sa2_spr_ID] = @spr_ID"));

			}
		}
	}
}
