/*
 * Loads and saves the data blob of a report in sb_Szczegoly, keyed by report id. The extended
 * select always yields at least one row, so a report without details still gets a row to edit.
 * When saved, that row is inserted or updated by one shared command.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
    public class DBSzczegoly : AbstractMSSQLWrapper,IDBSprawozdanie
    {
        public DBSzczegoly()
        {
            selectCommand = createSelectCommand("sb_Szczegoly");
            // The right join to a one-row table keeps a row even when nothing matches. For a
            // report with no details, every column comes back null, giving Nowy = 1, a fresh
            // newid() for szcz_ID and WielkoscDanych 0. When @uwzgledniajDane is not 1, the blob
            // is left out, but WielkoscDanych still reports its stored length.
            setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"		SELECT	Nowy = CASE (ISNULL(convert(nvarchar(50), szcz_ID),'null')) WHEN 'null' THEN CONVERT(bit, 1) ELSE CONVERT(bit, 0) END,
																							ISNULL(szcz_ID,newid()) AS szcz_ID, szcz_spr_ID = @spr_id ,
                                                                                            CASE  WHEN @uwzgledniajDane=1 THEN  szcz_Dane ELSE null END szcz_Dane , 
                                                                                            CASE  WHEN szcz_Dane IS null  THEN 0 ELSE  DATALENGTH(szcz_Dane) END  WielkoscDanych
																					FROM	sb_Szczegoly
																					RIGHT OUTER JOIN
																							 (select 1 as col1) f on  (szcz_spr_ID = @spr_id OR szcz_ID IS NULL)
"), "szcz_ID");
            
            attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@spr_id", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@uwzgledniajDane", SqlDbType.Bit));

            // A row loaded without data has szcz_Dane null, so the update branch skips it and the
            // stored blob is kept.
            updateCommand = new SqlCommand(@"IF @Nowy <> 0
                            BEGIN
								INSERT INTO sb_Szczegoly ([szcz_ID], [szcz_spr_ID], [szcz_Dane])
								VALUES(@szcz_ID, @szcz_spr_ID,  @szcz_Dane)                               
							END
							ELSE
							BEGIN
                            IF @szcz_Dane is not null
                                BEGIN
							            UPDATE	sb_Szczegoly
								        SET		[szcz_Dane]= @szcz_Dane
								        WHERE	[szcz_ID] = @szcz_ID                              
                                END
                           END");
            updateCommand.Parameters.Add("@szcz_ID", SqlDbType.UniqueIdentifier, 16, "szcz_ID");
            updateCommand.Parameters.Add("@szcz_spr_ID", SqlDbType.UniqueIdentifier, 16, "szcz_spr_ID");
            updateCommand.Parameters.Add("@szcz_Dane", SqlDbType.Image);
            updateCommand.Parameters["@szcz_Dane"].SourceColumn = "szcz_Dane";
            updateCommand.Parameters.Add("@Nowy", SqlDbType.Bit, 1, "Nowy");
            // Insert and update share one command, and the Nowy column picks the branch.
            insertCommand = updateCommand;

            setCustomCommand("usuniecie", new SqlCommand("DELETE FROM sb_Szczegoly WHERE szcz_spr_ID = @spr_id"));
        }


        /// <summary>
        /// Deletes every detail row of the given report.
        /// </summary>
        public void Usun(Guid spr_id)
        {
            SqlParameter param = new SqlParameter("@spr_ID", spr_id);
            attachParameterToCustomCommand("usuniecie", param);
            executeNonQuery("usuniecie");
        }
    }
}
