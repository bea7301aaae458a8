/*
 * Loads and saves the Rb-Ztk part of a report. The extended select returns one row for each line
 * definition in ad_SprawozdanieWiersz of type Rb-Z and part Rb-Ztk that is in force on
 * @spr_StanNa. That row is right-joined with any amounts already stored in sb_RbZtk. A line with
 * nothing stored gets a fresh newid() key and Nowy = 1, and the update command reads that flag to
 * choose between INSERT and UPDATE. Usun removes every stored row of one report. All commands are
 * configured only when isInCache() returns false.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DataAccess;

using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	//klasa reprezentujaca bd
	public class DBRbZtk : Velletec.Library.DbWrapper.AbstractMSSQLWrapper, IDBSprawozdanie
	{
		public DBRbZtk() : base()
		{
            if (!this.isInCache())
            {
                // Nowy is 1 exactly when no stored rbztk_ID exists for the line. The same NULL
                // case gets a newid() key, and rbztk_spr_ID is filled from @spr_id, so a new row
                // already carries its report. Rows come back in sw_Kolejnosc order, along with the
                // cell-availability columns from the line definition.
                this.setExtendedSelectCommand("defaultExtendedAdapter"
                                              , new System.Data.SqlClient.SqlCommand(
                                                 @"	SELECT	Nowy = CASE (ISNULL(convert(nvarchar(50), rbztk_ID),'null')) WHEN 'null' THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
												ISNULL(rbztk_ID,newid()) AS rbztk_ID, rbztk_spr_ID = @spr_id , rbztk_sw_ID = sw_ID, 
												rbztk_O, rbztk_BK, rbztk_INF, rbztk_IP, rbztk_PN, rbztk_PW, rbztk_WZ,
												rbztk_UwagaJST, rbztk_UwagaRIO,
												sw_Symbol, sw_Opis, sw_NiedostepneKomorki, sw_KomorkiTylkoDoOdczytu
													FROM	sb_RbZtk RIGHT OUTER JOIN
																ad_SprawozdanieWiersz ON rbztk_sw_ID = sw_ID AND (rbztk_spr_ID = @spr_id OR rbztk_ID IS NULL) INNER JOIN
																ad_Slownik ad_Slownik1 ON ad_Slownik1.slo_ID = sw_TypSprawozdania_slo_ID AND ad_Slownik1.slo_Kod = 'Rb-Z' INNER JOIN
																ad_Slownik ad_Slownik2 ON ad_Slownik2.slo_ID = sw_CzescSprawozdania_slo_ID AND ad_Slownik2.slo_Kod = 'Rb-Ztk'
																WHERE	sw_DataOd <= @spr_StanNa AND (sw_DataDo >= @spr_StanNa OR sw_DataDo IS NULL)		
																ORDER BY sw_Kolejnosc")
                                              , "rbztk_ID");
                // @spr_id and @spr_StanNa are attached in separate calls, and both need values
                // before the query runs.
                this.attachParametersToExtendedCommand("defaultExtendedAdapter"
                                             , new System.Data.SqlClient.SqlParameter[]{
                                                new System.Data.SqlClient.SqlParameter("@spr_id",System.Data.SqlDbType.UniqueIdentifier)
                                                });

                // A line definition qualifies when sw_DataOd is on or before @spr_StanNa and
                // sw_DataDo is on or after it or is NULL.
                this.attachParametersToExtendedCommand("defaultExtendedAdapter"
                                           , new System.Data.SqlClient.SqlParameter[]{
                                                new System.Data.SqlClient.SqlParameter("@spr_StanNa",System.Data.SqlDbType.DateTime)
                                            });


                // The INSERT branch writes the keys and all values. The UPDATE branch changes only
                // the seven money columns and the two remarks, matched by rbztk_ID, so it never
                // moves a row to another report or line.
                this.updateCommand = new System.Data.SqlClient.SqlCommand(
                                @"IF @Nowy <> 0
								INSERT INTO [sb_RbZtk]([rbztk_ID], [rbztk_spr_ID], [rbztk_sw_ID], [rbztk_O], [rbztk_BK], [rbztk_INF],[rbztk_IP],[rbztk_PN],[rbztk_PW],[rbztk_WZ], [rbztk_UwagaJST], [rbztk_UwagaRIO])
								VALUES(@rbztk_ID, @rbztk_spr_ID, @rbztk_sw_ID, @rbztk_O, @rbztk_BK, @rbztk_INF,@rbztk_IP,@rbztk_PN,@rbztk_PW,@rbztk_WZ, @rbztk_UwagaJST, @rbztk_UwagaRIO)
							ELSE
								UPDATE	[sb_RbZtk]
								SET		[rbztk_O]= @rbztk_O,
										[rbztk_BK]= @rbztk_BK,
										[rbztk_INF]= @rbztk_INF,
										[rbztk_IP]= @rbztk_IP,
										[rbztk_PN]= @rbztk_PN,
										[rbztk_PW]= @rbztk_PW,
										[rbztk_WZ]= @rbztk_WZ,
										[rbztk_UwagaJST]= @rbztk_UwagaJST,
										[rbztk_UwagaRIO]= @rbztk_UwagaRIO
								WHERE	[rbztk_ID] = @rbztk_ID");
                // Each parameter names its source column, so the adapter fills it from the
                // matching column of the DataRow being saved.
                this.updateCommand.Parameters.Add("@rbztk_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rbztk_ID");
                this.updateCommand.Parameters.Add("@rbztk_spr_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rbztk_spr_ID");
                this.updateCommand.Parameters.Add("@rbztk_sw_ID", System.Data.SqlDbType.UniqueIdentifier, 16, "rbztk_sw_ID");
                this.updateCommand.Parameters.Add("@rbztk_O", System.Data.SqlDbType.Money, 8, "rbztk_O");
                this.updateCommand.Parameters.Add("@rbztk_BK", System.Data.SqlDbType.Money, 8, "rbztk_BK");
                this.updateCommand.Parameters.Add("@rbztk_INF", System.Data.SqlDbType.Money, 8, "rbztk_INF");
                this.updateCommand.Parameters.Add("@rbztk_IP", System.Data.SqlDbType.Money, 8, "rbztk_IP");
                this.updateCommand.Parameters.Add("@rbztk_PN", System.Data.SqlDbType.Money, 8, "rbztk_PN");
                this.updateCommand.Parameters.Add("@rbztk_PW", System.Data.SqlDbType.Money, 8, "rbztk_PW");
                this.updateCommand.Parameters.Add("@rbztk_WZ", System.Data.SqlDbType.Money, 8, "rbztk_WZ");
                // The remarks are bound as NText with size 5000. The amounts above are bound as
                // 8-byte Money.
                this.updateCommand.Parameters.Add("@rbztk_UwagaJST", System.Data.SqlDbType.NText, 5000, "rbztk_UwagaJST");
                this.updateCommand.Parameters.Add("@rbztk_UwagaRIO", System.Data.SqlDbType.NText, 5000, "rbztk_UwagaRIO");
                // Nowy comes only from the extended select, so rows saved through this command
                // need that column present.
                this.updateCommand.Parameters.Add("@Nowy", System.Data.SqlDbType.Bit, 1, "Nowy");
                // The delete command is stored without parameters. Usun attaches @spr_ID each time
                // it runs.
                this.setCustomCommand("usuniecie", new SqlCommand(
                    @"DELETE FROM [sb_RbZtk] WHERE [rbztk_spr_ID] = @spr_ID"));
            
            }
        }
		
		/// <summary>
		/// Attaches the report id to the "usuniecie" command and executes it, which deletes every
		/// sb_RbZtk row of that report.
		/// </summary>
		public void Usun(System.Guid spr_id)
		{
			SqlParameter spr_ID = new SqlParameter("@spr_ID",spr_id);
			this.attachParameterToCustomCommand("usuniecie",spr_ID);
			this.executeNonQuery("usuniecie");
		}
	}
}
