/*
 * Stores and reads remembered input texts for report controls in rt_autocomplete, keyed by report
 * id and control name. When isInCache() reports false, the constructor prepares three commands on
 * the base connection: the base select lists stored texts for one report and control, one custom
 * command adds a text, and another deletes one. Callers run the custom commands through the key
 * strings held in the nested Commands class, so those keys and the names passed to
 * setCustomCommand must stay the same.
 */
using Velletec.Library.Utils.DbWrapper;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;
namespace Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper
{
    /// <summary>
    /// Obsługa kontrolek AutoComplete
    /// </summary>
    public class AutoCompleteWrapper : AbstractMSSQLWrapper, IReportVersionWrapper
    {
        public AutoCompleteWrapper()
        {
            // Commands are prepared only on this branch; when isInCache() is true the constructor
            // builds nothing.
            if (isInCache() == false)
            {
                // SELECT
                SqlCommand selectCommand = new SqlCommand(@"SELECT rac_text FROM rt_autocomplete WHERE rac_report_rp_ID = @reportId and rac_control = @control", base._connection);
                selectCommand.Parameters.Add("@reportId", SqlDbType.UniqueIdentifier);
                // The control name is capped at 255 characters; the insert and delete commands use
                // the same size for it.
                selectCommand.Parameters.Add("@control", SqlDbType.NVarChar, 255);
                base.selectCommand = selectCommand;

                // insert
                SqlCommand addFilterCommand = new SqlCommand(@"IF NOT EXISTS (SELECT * FROM rt_autocomplete WHERE rac_report_rp_ID = @reportId AND rac_control = @control AND rac_text = @text)
										BEGIN
											INSERT INTO rt_autocomplete (rac_report_rp_ID, rac_text, rac_control) VALUES (@reportId, @text, @control)
										END", base._connection);
                // The IF NOT EXISTS guard turns adding a text already stored for the same report
                // and control into a no-op, so repeated entries never pile up as duplicates.
                addFilterCommand.Parameters.Add("@reportId", SqlDbType.UniqueIdentifier);
                addFilterCommand.Parameters.Add("@control", SqlDbType.NVarChar, 255);
                addFilterCommand.Parameters.Add("@text", SqlDbType.NVarChar, 4000);
                // Registered under Commands.UpdateAutoComplete, so callers run this insert by that
                // key rather than by a separate method.
                base.setCustomCommand(Commands.UpdateAutoComplete, addFilterCommand);

                // delete
                SqlCommand deleteFilterCommand = new SqlCommand(@"DELETE FROM rt_autocomplete WHERE rac_report_rp_ID = @reportId AND rac_control = @control AND rac_text = @text", base._connection);
                // The delete matches report, control and text together, so it removes only that
                // exact entry and leaves other texts of the control alone.
                deleteFilterCommand.Parameters.Add("@reportId", SqlDbType.UniqueIdentifier);
                deleteFilterCommand.Parameters.Add("@control", SqlDbType.NVarChar, 255);
                deleteFilterCommand.Parameters.Add("@text", SqlDbType.NVarChar, 4000);
                base.setCustomCommand(Commands.DeleteAutoComplete, deleteFilterCommand);
            }
        }

        /// <summary>
        /// These are the key strings the constructor registers its custom commands under.
        /// </summary>
        public class Commands
        {
            public static string UpdateAutoComplete = "UpdateAutoComplete";

            public static string DeleteAutoComplete = "DeleteAutoComplete";

        }

    }
}
