/*
 * Loads the saved sb_Rb30sb1 lines of one report, sorted by Dzial, Rozdzial, Paragraf and FinPar,
 * and registers a command that deletes all of that report's lines.
 */
using System.Data;
using System.Data.SqlClient;
using Velletec.Db;

namespace DBWrapper.Sprawozdania {
	public class ReportSb1ListAdapter : DBAbstractPozycjeSprawozdania {

		public ReportSb1ListAdapter() : base() {

			// None of the commands below is created when isInCache() returns true.
			if (!this.isInCache()) {

#region SelectCommand
				this.selectCommand = createSelectCommand("sb_Rb30sb1");
				setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(
					@"	SELECT	*	
																	FROM	sb_Rb30sb1
																	WHERE	rb30sb1_spr_ID = @spr_id 
																	ORDER BY  rb30sb1_Dzial,  rb30sb1_Rozdzial, rb30sb1_Paragraf, rb30sb1_FinPar"
					),
					"rb30sb1_ID");
#endregion
				attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter[]{
					new SqlParameter("@spr_id", System.Data.SqlDbType.UniqueIdentifier),
						});


				setCustomCommand("usuniecie", new SqlCommand(
					@"DELETE FROM sb_Rb30sb1 WHERE rb30sb1_spr_ID = @spr_ID"));
			}
		}
	}
}
