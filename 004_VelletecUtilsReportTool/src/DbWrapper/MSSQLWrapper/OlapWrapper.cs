/*
 * Materializes a report query into a temporary table that later queries read from. This is either
 * the fixed local table or a global table with a new unique name per call. If the SQL contains the
 * #temporary_table# marker, the marker is replaced by the table name and the text runs as is.
 * Otherwise, buildTemporaryTable reads the query's column definitions through DynamicWrapper and
 * wraps the query in a temporary stored procedure. It then creates the table, fills it with INSERT
 * ... EXEC, tries to index every column and drops the procedure. dropTemplate removes a template
 * table again.
 */
using System;
using System.Text;

using Velletec.Library.Utils.DbWrapper;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;
namespace Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper
{
    /// <summary>
    /// Wrapper do obsługi połączenia wieloldodowego
    /// </summary>
    public class OlapWrapper : AbstractMSSQLWrapper, IOlapWrapper
    {
        /// <summary>
        /// The marker a caller's SQL may contain to say where the template table name goes.
        /// </summary>
        private const string template = "#temporary_table#";

        /// <summary>
        /// One fixed local name is shared by createTemplateLocal, prepareSql and dropTemplate(), so
        /// a connection holds a single local template at a time.
        /// </summary>
        private const string localTemp = "[#rt_template_local]";

        /// <summary>
        /// Tworzy szablon lokalny
        /// </summary>
        public void createTemplateLocal(string sql)
        {
            createTemplate(sql, localTemp);
        }

        /// <summary>
        /// Tworzy szablon globalny
        /// </summary>
        public string createTemplateGlobal(string sql)
        {
            // The double hash makes a global temporary table, and the GUID with its dashes removed
            // (32 hex digits) gives each call its own name. The caller gets the bracketed name
            // back to use for dropping it later.
            string name = "[##rt_template_global_" + Guid.NewGuid().ToString().Replace("-","") + "]";
            createTemplate(sql, name);
            return name;
        }

        /// <summary>
        /// Tworzy szablon
        /// </summary>
        private void createTemplate(string sql, string name)
        {
            // dla zachowania kompatybilności
            if (sql.IndexOf(template) < 0)
            {
                // SQL without the marker takes the procedure path, which builds the table from the
                // query's own schema.
                buildTemporaryTable(sql, name);
                return;
            }

            // Example: "SELECT * INTO #temporary_table# FROM x" becomes "SELECT * INTO
            // [#rt_template_local] FROM x" for the local template.
            SqlCommand command = new SqlCommand(sql.Replace(template, name));
            setCustomCommand("createTemplate", command);
            executeNonQuery("createTemplate");
        }

        private void buildTemporaryTable(string sql, string temporaryTableName)
        {
            // create procedure
            string procedureName = "RT_Temporary_Procedure_" + Guid.NewGuid().ToString().Replace("-","");
            // Definitions must be read before GetTableColumns, because both read the schema that
            // GetTableColumnsDefinition fills into this same wrapper instance.
            DynamicWrapper wrap = new DynamicWrapper(sql);
            string[] columnsMetaData = wrap.GetTableColumnsDefinition();
            string[] columns = wrap.GetTableColumns();

            StringBuilder command = new StringBuilder();

            command.Append("CREATE PROCEDURE ");
            command.Append(procedureName);
            command.Append(Environment.NewLine);
            command.Append("AS");
            command.Append(Environment.NewLine);
            command.Append("BEGIN");
            command.Append(Environment.NewLine);
            // The query becomes the procedure body, so its result set can be captured with INSERT
            // ... EXEC into the table created below.
            command.Append(sql);
            command.Append(Environment.NewLine);
            command.Append("END");

            wrap = new DynamicWrapper(command.ToString());
            // 1800 seconds gives the procedure creation 30 minutes; the fill below uses the same
            // limit.
            wrap.Execute(1800);

            try
            {
                // tworzenie tabeli
                try
                {
                    // Drops any earlier table of this name first; a failure such as the table not
                    // existing is ignored so creation goes on.
                    command = new StringBuilder();

                    command.Append("DROP TABLE ");
                    command.Append(temporaryTableName);

                    wrap = new DynamicWrapper(command.ToString());
                    wrap.Execute();
                }
                catch
                {

                }

                command = new StringBuilder();
                command.Append("CREATE TABLE ");
                command.Append(temporaryTableName);
                command.Append(" (");
                // Example: "rp_ID UniqueIdentifier, rp_name NVarChar(255)". The columns follow the
                // query's order, which the positional INSERT ... EXEC relies on.
                command.Append(string.Join(", ", columnsMetaData));
                command.Append(")");
                command.Append(Environment.NewLine);
                command.Append("INSERT INTO ");
                command.Append(temporaryTableName);
                command.Append(" EXEC ");
                command.Append(procedureName);

                wrap = new DynamicWrapper(command.ToString());
                wrap.Execute(1800);

                // indeksy do tabelki
                foreach (string column in columns)
                {
                    // Each column gets its own index named from RT_index_, the column name and a
                    // fresh GUID. A column whose index cannot be created is left unindexed without
                    // stopping the rest.
                    try
                    {
                        command = new StringBuilder();
                        command.Append("CREATE INDEX RT_index_");
                        command.Append(column);
                        command.Append(Guid.NewGuid().ToString().Replace("-", ""));
                        command.Append(" ON ");
                        command.Append(temporaryTableName);
                        command.Append(" (");
                        command.Append(column);
                        command.Append(")");

                        wrap = new DynamicWrapper(command.ToString());
                        wrap.Execute();
                    }
                    catch (Exception)
                    {
                    }
                }

            }
            finally
            {
            // usuwanie procedury
            command = new StringBuilder();
            // Running in finally drops the temporary procedure even when creating or filling the
            // table throws.
            command.Append("DROP PROCEDURE ");
            command.Append(procedureName);

            wrap = new DynamicWrapper(command.ToString());
            wrap.Execute();
            }
        }

        /// <summary>
        /// Zwraca wersję sql-a gotową do współpracy z esenialem
        /// </summary>
        public string prepareSql(string sql)
        {
            // Returns a zero-row select over the local template, giving the column shape of the
            // materialized data.
            return string.Format("SELECT TOP 0 * FROM {0}", localTemp);
        }

        /// <summary>
        /// Usuwa szablon ze wskazaniem na bieżącą tabelkę tymczasową
        /// </summary>
        public void dropTemplate()
        {
            dropTemplate(localTemp);
        }

        /// <summary>
        /// Usuwa szablon.
        /// </summary>
        /// <param name="name">Nazwa szablonu, który chcemy usunąć</param>
        public void dropTemplate(string name)
        {
            // The name is inserted verbatim, so it must already carry its brackets, as the names
            // from createTemplateGlobal and localTemp do.
            SqlCommand command = new SqlCommand(string.Format("DROP TABLE {0}", name));
            setCustomCommand("dropTemplate", command);
            ExecuteNonQuery("dropTemplate");
        }
    }
}
