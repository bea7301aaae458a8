/*
 * Fills an Excel report workbook in place. The constructor copies the bytes to a temporary file
 * opened in its own Excel instance, ExcelFunctions finds the tool's calls in every sheet's
 * formulas, and SetFunctions writes back the results held by the function objects it is given. A
 * static list of open wrappers lets EndExcelProcessing close the ones not shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper;
using Velletec.Utils.ReportTool.Model.ExcelReader;
using Excel = Microsoft.Office.Interop.Excel;

namespace Velletec.Utils.ReportTool.Model
{
    /// <summary>
    /// Skoroszyt raportu Excela: znajduje w formułach komórek funkcje narzędzia (RT_[tabela]_suma,
    /// RT_[tabela]_licz, RT_Param_[parametr], RT_[tabela]_WstawTabele) i wpisuje w ich miejsce wyniki.
    /// </summary>
    public class ExcelWrapper
    {
        /// <summary>
        /// The # prefix makes it a SQL Server local temporary table, seen only by the session that
        /// created it.
        /// </summary>
        private const string ParametersTable = "#RT_TemporaryParameters";
        private static readonly List<ExcelWrapper> _opened = new List<ExcelWrapper>();

        private readonly Excel.Application _application = new Excel.Application();
        private readonly Excel.Workbook _workbook;
        private ArrayList _functions;
        private bool _shown;

        public ExcelWrapper(byte[] workbook, string fileType)
        {
            // A fresh GUID in the name keeps reports from sharing a temporary file. For example,
            // fileType xlsm gives RT_ plus 32 hex digits plus .xlsm.
            string file = Path.Combine(Path.GetTempPath(), "RT_" + Guid.NewGuid().ToString("N") + "." + fileType);
            File.WriteAllBytes(file, workbook);
            _workbook = _application.Workbooks.Open(file);
            lock (_opened)
                _opened.Add(this);
        }

        public bool AlwaysSaveBeforeClose { get; set; }

        /// <summary>
        /// The tool's functions in the formulas of every sheet, cell by cell.
        /// </summary>
        public ArrayList ExcelFunctions
        {
            get
            {
                // Built on the first read and cached, so later reads return the same list even
                // after SetFunctions has rewritten formulas.
                if (_functions == null)
                {
                    _functions = new ArrayList();
                    foreach (Excel.Worksheet sheet in _workbook.Worksheets)
                        foreach (Excel.Range cell in sheet.UsedCells)
                        {
                            string formula = cell.Formula;
                            if (formula == null || !formula.StartsWith("="))
                                continue;
                            // Only names followed by an opening parenthesis match, in any case, so
                            // =RT_A_suma()+RT_Param_Rok() yields RT_A_suma and RT_Param_Rok.
                            foreach (Match call in Regex.Matches(formula, @"\bRT_\w+(?=\s*\()", RegexOptions.IgnoreCase))
                            {
                                ExcelFunction function = create(cell, call.Value, formula);
                                if (function != null)
                                    _functions.Add(function);
                            }
                        }
                }
                return _functions;
            }
        }

        private static ExcelFunction create(Excel.Range cell, string name, string formula)
        {
            // Order matters: the table postfix is checked first, then the rt_param_ prefix, so
            // RT_Param_X_suma becomes a parameter function. A name of none of the three forms
            // gives null and is skipped.
            string lower = name.ToLower();
            if (lower.EndsWith("_" + ExcelTableFunction.TableFunctionNamePostfix.ToLower()))
                return new ExcelTableFunction(cell, name, formula);
            if (lower.StartsWith("rt_param_"))
                return new ExcelParameterFunction(cell, name, formula);
            if (lower.EndsWith("suma") || lower.EndsWith("licz"))
                return new ExcelScalarFunction(cell, name, formula);
            return null;
        }

        /// <summary>
        /// Puts each function's result where the function stands: a value in its formula (the cell's
        /// value when the formula is the function alone), an error text, or a table's rows from its cell on.
        /// </summary>
        public void SetFunctions(ArrayList functions)
        {
            foreach (ExcelFunction function in functions)
            {
                Excel.Range cell = sheet(function.SheetIndex).Cell(function.Row, function.Column);
                if (function.HasError)
                {
                    cell.Value = "#BŁĄD: " + function.ErrorText;
                    continue;
                }
                if (function is ExcelTableFunction)
                {
                    writeTable((ExcelTableFunction)function);
                    continue;
                }
                // Only scalar and parameter functions get here; any other type would make this
                // cast throw.
                object value = function is ExcelScalarFunction ? ((ExcelScalarFunction)function).Value : ((ExcelParameterFunction)function).Value;
                string formula = cell.Formula;
                // Take Function RT_A_suma() with value 12. A cell holding just =RT_A_suma() gets
                // the plain value 12 and loses its formula, while =RT_A_suma()*2 becomes =12*2 and
                // is recalculated.
                if (function.Function == null || formula == "=" + function.Function)
                    cell.Value = value;
                else
                {
                    cell.Formula = formula.Replace(function.Function, literal(value));
                    cell.Calculate();
                }
            }
        }

        private void writeTable(ExcelTableFunction function)
        {
            DataTable table = function.Table;
            if (table == null)
                return;
            // Lists 1-based table columns that are not written, so those cells keep their content.
            // A 3x4 table at row 5, column 2 with 2 listed fills rows 5 to 7 in sheet columns 2, 4
            // and 5. The first value lands on the function's own cell and replaces its formula.
            ArrayList keep = function.GetEmptyColumns();
            Excel.Worksheet target = sheet(function.SheetIndex);
            for (int r = 0; r < table.Rows.Count; r++)
                for (int c = 0; c < table.Columns.Count; c++)
                    if (!keep.Contains(c + 1))
                        target.Cell(function.Row + r, function.Column + c).Value = table.Rows[r][c];
        }

        private static string literal(object value)
        {
            if (value == null || value == DBNull.Value)
                return "0";
            if (value is string || value is DateTime || value is Guid)
                return "\"" + Convert.ToString(value).Replace("\"", "\"\"") + "\"";
            if (value is bool)
                return (bool)value ? "TRUE" : "FALSE";
            // The invariant culture keeps a dot as the decimal separator, so 3,5 under Polish
            // settings is written 3.5.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private Excel.Worksheet sheet(int index)
        {
            return _workbook.Worksheets[index - 1];
        }

        /// <summary>
        /// Opens the filled workbook in the spreadsheet program.
        /// </summary>
        public void ShowWorkbook()
        {
            _shown = true;
            _application.Visible = true;
        }

        /// <summary>
        /// The session's parameters table of the parameter functions, new and empty; the data sources
        /// of the report may fill it.
        /// </summary>
        public static void RecreateParametersTable()
        {
            // The OBJECT_ID check skips the drop when the table is absent, so the first call in a
            // session does not fail.
            new DynamicWrapper(string.Format("IF OBJECT_ID('tempdb..{0}') IS NOT NULL DROP TABLE [{0}]", ParametersTable)).Execute();
            new DynamicWrapper(string.Format("CREATE TABLE [{0}] (parameterName nvarchar(255), parameterValue sql_variant)", ParametersTable)).Execute();
        }

        /// <summary>
        /// Closes the workbooks not shown to the user, saved first where asked, and removes their files.
        /// </summary>
        public static void EndExcelProcessing()
        {
            List<ExcelWrapper> opened;
            lock (_opened)
            {
                // The list is copied and cleared under the lock, so workbooks are closed outside
                // it and wrappers created meanwhile wait for the next call.
                opened = new List<ExcelWrapper>(_opened);
                _opened.Clear();
            }
            foreach (ExcelWrapper wrapper in opened)
            {
                // Shown workbooks stay open but are no longer tracked after this call.
                if (wrapper._shown)
                    continue;
                string file = wrapper._workbook.FullName;
                if (wrapper.AlwaysSaveBeforeClose)
                    wrapper._workbook.Save();
                wrapper._application.Quit();
                // A saved workbook keeps its temporary file, and a failed delete is ignored.
                if (!wrapper.AlwaysSaveBeforeClose)
                    try { File.Delete(file); }
                    catch (IOException) { }
            }
        }

        internal byte[] GetWorkbook()
        {
            _workbook.Save();
            return File.ReadAllBytes(_workbook.FullName);
        }
    }
}
