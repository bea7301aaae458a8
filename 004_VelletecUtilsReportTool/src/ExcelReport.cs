/*
 * Produces an Excel report by copying each SQL data source into a temporary table and then
 * evaluating the functions found in an Excel workbook against those tables. SetView stores the
 * workbook bytes. Bind creates the #RT_ tables and records their column lists. Run reads the
 * workbook's functions and builds SQL for each; it executes scalar and parameter queries in one
 * batch container, writes the results back into the functions and shows the workbook. Run depends
 * on SetView and Bind having run first, since it uses _data and _tableColumns. Progress runs on a
 * scale of 20: Bind reaches 1, the function loop 1 to 5, batch execution 5 to 19 and the end 20.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.Model.ExcelReader;

namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// Componentem do obsługi wydruku do Excela
    /// </summary>
    public class ExcelReport : UiAbstractReport
    {
        /// <summary>
        /// File type passed to ExcelWrapper in Run; stays null when the parameterless constructor
        /// is used.
        /// </summary>
        private string _fileType;

        public ExcelReport()
        {
        }

        public ExcelReport(string fileType)
        {
            _fileType = fileType;
        }

        /// <summary>
        /// Prefix of every temporary table; in SQL Server a name starting with # is a local
        /// temporary table visible only to the session that created it.
        /// </summary>
        private const string _tempTablePrefix = "#RT_";

        private byte[] _data;
        /// <summary>
        /// Names of the bound sources, in the order of the list passed to Bind; entries that are
        /// not ReportDataSource stay null.
        /// </summary>
        private string[] _tableNames;
        /// <summary>
        /// Column names of each temporary table, keyed by the source name with '-' removed and
        /// lower-cased; Run looks them up by a scalar function's TableName, so that name must be in
        /// the same form.
        /// </summary>
        private Hashtable _tableColumns = new Hashtable();
        public override void SetView(Object data)
        {
            // Expects the workbook contents as a byte array; any other type throws
            // InvalidCastException here.
            _data = (byte[])data;
        }

        public override void Bind(ArrayList sources)
        {
            UiProgress.Instance.Show("Trwa generowanie raportu Excela..");

            storeDataSources(sources);
            ExcelWrapper.RecreateParametersTable();
            // Runs every source query against the database now, so Run only has to query the
            // prepared tables.
            buildTemporaryTable(sources);

            UiProgress.Instance.Progress(20, 1);
        }

        /// <summary>
        /// Buduje tabele tymczasową na podstawie rodzaju danych.
        /// </summary>
        private void buildTemporaryTable(ArrayList sources)
        {
            // One randomly named procedure per Bind call; the GUID's dashes are removed so the
            // name is a plain identifier. The same name serves every source because each iteration
            // drops the procedure before the next one creates it.
            string procedureName = "RT_Temporary_Procedure_" + Guid.NewGuid().ToString().Replace("-", "");

            foreach (ReportDataSource rds in sources)
            {
                // Dashes are stripped so the name can be part of table and index names, e.g.
                // source 'sales-2' gives table #RT_sales2.
                string sourceName = rds.Name.Replace("-", "");
                DynamicWrapper wrapper = new DynamicWrapper(rds.Sql);

                // Column definitions and names come from the user's query before it is wrapped,
                // and the names are kept for Run.
                string[] columnsDefinition = wrapper.GetTableColumnsDefinition();
                string[] columns = wrapper.GetTableColumns();
                _tableColumns[sourceName.ToLower()] = columns;

                #region Tworzy procedurę tymczasową z zapytania użytkownika
                StringBuilder sb = new StringBuilder();
                // Wrapping the query in a stored procedure lets its result set be captured with
                // INSERT ... EXEC below.
                sb.Append("CREATE PROCEDURE ");
                sb.Append(procedureName);
                sb.Append(Environment.NewLine);
                sb.Append("AS");
                sb.Append(Environment.NewLine);
                sb.Append("BEGIN");
                sb.Append(Environment.NewLine);
                sb.Append(rds.Sql);
                sb.Append(Environment.NewLine);
                sb.Append("END");
                
                wrapper = new DynamicWrapper(sb.ToString());
                // If creating the procedure fails, the exception leaves the method before the try,
                // so there is no procedure to drop.
                wrapper.Execute();
                #endregion
                try
                {
                    #region Podnosi dane z procedury tymczasowej do tymczasowej tabeli
                    // Removes any existing table of that name first; the failure when none exists
                    // is ignored.
                    try
                    {
                        sb = new StringBuilder();
                        sb.Append("DROP TABLE ");
                        sb.Append(_tempTablePrefix);
                        sb.Append(sourceName);
                    
                        wrapper = new DynamicWrapper(sb.ToString());
                        wrapper.Execute();                    
                    }
                    catch
                    {
                    }

                    sb = new StringBuilder();
                    // Creates the table from the column definitions and fills it from the
                    // procedure in one batch, e.g. CREATE TABLE #RT_sales (...) INSERT INTO
                    // #RT_sales EXEC RT_Temporary_Procedure_<guid>.
                    sb.Append("CREATE TABLE ");
                    sb.Append(_tempTablePrefix);
                    sb.Append(sourceName);
                    sb.Append(" (");
                    sb.Append(string.Join(", ", columnsDefinition));
                    sb.Append(")");
                    sb.Append(Environment.NewLine);
                    sb.Append("INSERT INTO ");
                    sb.Append(_tempTablePrefix);
                    sb.Append(sourceName);
                    sb.Append(" EXEC ");
                    sb.Append(procedureName);

                    wrapper = new DynamicWrapper(sb.ToString());
                    wrapper.Execute();
                    #endregion
                    #region Tworzy indeksy
                    // Adds one single-column index per column for the queries Run generates; an
                    // index that cannot be created is skipped and the table stays usable.
                    foreach (string column in columns)
                    {
                        try
                        {
                            sb = new StringBuilder();
                            sb.Append("CREATE INDEX RT_index_");
                            sb.Append(sourceName);
                            sb.Append("_");
                            sb.Append(column);
                            sb.Append(" ON [");
                            sb.Append(_tempTablePrefix);
                            sb.Append(sourceName);
                            sb.Append("] (");
                            sb.Append(column);
                            sb.Append(")");

                            wrapper = new DynamicWrapper(sb.ToString());
                            wrapper.Execute();
                        }
                        catch (Exception ex)
                        {
                            // Ignorujemy
                        }
                    }
                    #endregion
                }
                finally
                {
                #region Kasuje procedurę tymczasową
                // The drop runs even when an earlier step throws, so the procedure does not stay in
                // the database.
                sb = new StringBuilder();
                sb.Append("DROP PROCEDURE ");
                sb.Append(procedureName);

                wrapper = new DynamicWrapper(sb.ToString());
                wrapper.Execute();                
                #endregion
                }
            }
        }

        private void storeDataSources(ArrayList sources)
        {
            // The array has one slot per source even when an entry is not a ReportDataSource.
            _tableNames = new string[sources.Count];
            for (int i = 0; i < sources.Count; i++)
            {
                ReportDataSource rd = sources[i] as ReportDataSource;
                if (rd != null)
                {
                    _tableNames[i] = rd.Name;
                }
            }
        }

        public override void Run()
        {
            // Collects the SQL of scalar and parameter functions so they are executed together,
            // each result stored under the function's Id.
            SqlContainer container = new SqlContainer();
            try
            {
                ExcelWrapper wrapper = new ExcelWrapper(_data, _fileType);
                wrapper.AlwaysSaveBeforeClose = false;
                ArrayList functions = wrapper.ExcelFunctions;

                // Counts processed functions, including skipped and failed ones, for the progress
                // bar.
                int b = 0;
                foreach (ExcelFunction f in functions)
                {
                    try
                    {
                        // Functions already marked as faulty by the workbook reader are not
                        // queried; the finally block still advances the progress.
                        if (f.HasError)
                        {
                            continue;
                        }

                        if (f is ExcelScalarFunction)
                        {
                            ExcelScalarFunction func = (f as ExcelScalarFunction);
                            // The scalar SQL is built from the temp-table prefix and the column
                            // list Bind stored for the function's table.
                            string sql = func.Sql(_tempTablePrefix, (string[])_tableColumns[func.TableName]);
                            container.AddSql(sql, f.Id);
                        }
                        else if (f is ExcelTableFunction)
                        {
                            ExcelTableFunction func = (f as ExcelTableFunction);
                            // Table functions are executed immediately rather than batched, and
                            // the resulting DataTable is stored in the function.
                            string sql = func.Sql(_tempTablePrefix, null);
                            DynamicWrapper w = new DynamicWrapper(sql);
                            func.Table = w.GetTable();
                        }
                        else if(f is ExcelParameterFunction)
                        {
                            ExcelParameterFunction func = (f as ExcelParameterFunction);
                            string sql = func.Sql(_tempTablePrefix, null);
                            container.AddSql(sql, f.Id);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in one function is recorded on that function and does not stop
                        // the others.
                        f.HasError = true;
                        f.ErrorText = ex.Message;
                        continue;
                    }
                    finally
                    {
                        // Maps the share of processed functions onto steps 1 to 4; e.g. with 8
                        // functions and b = 4, i = 1 + (int)(0.5 * 4) = 3. The bar is only updated
                        // when the step changes.
                        int i = 1 + (int)(b / (double)functions.Count * 4);

                        if(UiProgress.Instance.Current != i)
                            UiProgress.Instance.Progress(20, i);

                        b++;
                    }
                }
                UiProgress.Instance.Progress(20, 5);

                // The handler moves the progress bar while the batch runs and is removed in the
                // finally block.
                container.PacketExcuted += new EventHandler(container_PacketExcuted);
                container.ExecuteCommands();
                // Second pass: copies the batched results into the functions, skipping those that
                // failed while their SQL was being built.
                foreach (ExcelFunction f in functions)
                {
                    if (f.HasError)
                    {
                        continue;
                    }

                    try
                    {
                        #region Wypełnia zmienne pakietu, gdy skończono go wykonywać

                        if (f is ExcelScalarFunction)
                        {
                            ExcelScalarFunction func = (f as ExcelScalarFunction);

                            object obj = container.GetValue(f.Id);

                            // The container returns an SqlError in place of a value when that
                            // function's query failed; its message becomes the function's error
                            // text.
                            if (obj is SqlError)
                            {
                                func.HasError = true;
                                func.ErrorText = ((SqlError)obj).Message;
                            }
                            else
                            {
                                func.Value = obj;
                            }
                        }
                        else if (f is ExcelParameterFunction)
                        {
                            ExcelParameterFunction func = (f as ExcelParameterFunction);

                            object obj = container.GetValue(f.Id);

                            if (obj is SqlError)
                            {
                                func.HasError = true;
                                func.ErrorText = ((SqlError)obj).Message;
                            }
                            else
                            {
                                func.Value = obj;
                            }
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        f.HasError = true;
                        f.ErrorText = ex.Message;
                    }
                }
                UiProgress.Instance.Progress(20, 20);

                // The workbook receives every function, including failed ones with their error
                // text.
                wrapper.SetFunctions(functions);
                wrapper.ShowWorkbook();
            }
            finally
            {
                // A new delegate for the same instance method compares equal to the registered
                // one, so this removes the subscription.
                container.PacketExcuted -= new EventHandler(container_PacketExcuted);
                // Runs on success and on failure, together with hiding the progress window.
                ExcelWrapper.EndExcelProcessing();
                UiProgress.Instance.Hide();
            }
        }

        private void container_PacketExcuted(object sender, EventArgs e)
        {
            SqlContainer container = (SqlContainer)sender;
            // Spreads batch execution over steps 5 to 19; e.g. if PercentExecuted is 0.5, i =
            // (int)7.0 + 5 = 12.
            int i = (int)(container.PercentExecuted * 14) + 5;
            UiProgress.Instance.Progress(20, i);
        }

        #region Komponent w tym przypadku nie jest widoczny
        
        /// <summary>
        /// The component has no visible content of its own; the result is shown through the
        /// workbook.
        /// </summary>
        public override bool IsVisible
        {
            get
            {
                return false;
            }
        }
        #endregion
        internal override UiAbstractReport.BindingTypes GetBindingType()
        {
            // Data sources are SQL queries, which Bind runs into temporary tables.
            return UiAbstractReport.BindingTypes.SqlQuery;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExcelReport
            // 
            this.Name = "ExcelReport";
            this.Size = new System.Drawing.Size( 1226, 849 );
            this.ResumeLayout( false );

        }
    }
}
