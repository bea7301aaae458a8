/*
 * Builds a one-value aggregate query from a call such as RT_Tab_suma("Kwota","Kraj = PL"). The
 * cell constructor fills ColumnName from the first argument and the where clause from the optional
 * second, both evaluated through Excel; Sql then returns SELECT ISNULL(aggregate,0) FROM prefix
 * plus TableName WHERE 1=1 plus the translated condition.
 */
using System;
using System.Text;

using Excel = Microsoft.Office.Interop.Excel;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace Velletec.Utils.ReportTool.Model.ExcelReader
{
    public class ExcelScalarFunction : ExcelFunction
    {
        #region Fields
        private string _columnName;
        private object _value;
        #endregion

        #region Constructors

        public ExcelScalarFunction(): base()
        {}

        public ExcelScalarFunction(Excel.Range cell, string functionName, string formula) : base(cell, functionName,formula)
        {}
        #endregion

        #region Methods

        /// <summary>
        /// Excluded from XML serialization, so it is not saved with the function.
        /// </summary>
        [XmlIgnore]
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        /// <param name="columnNames">
        /// Array of column names in selected sql select
        /// </param>
        public override string Sql(string tablePrefix, string[] columnNames)
        {
            // Stored before parseWhereClause so column names of this query stay unquoted in the
            // condition.
            _columnNames = columnNames;

            string table = tablePrefix + TableName;

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ISNULL(");
            string agregateFunction = null;
            // Suffix suma selects SUM and licz COUNT, in any letter case; with neither,
            // getAgregates only wraps each term in parentheses.
            if (_functionName.ToLower().EndsWith("suma"))
            {
                agregateFunction = "SUM";
            }
            else if (_functionName.ToLower().EndsWith("licz"))
            {
                agregateFunction = "COUNT";
            }
            sb.Append(getAgregates(agregateFunction, _columnName));
            sb.Append(",0) FROM ");
            sb.Append(table);
            sb.Append(" WHERE 1=1 ");

            // WHERE 1=1 lets the condition follow with AND, which is added only when the clause is
            // not blank.
            if (_whereClause != null && _whereClause.Trim().Length > 0)
            {
                sb.Append(" AND ");
            }
            string where = parseWhereClause(_whereClause);
            sb.Append(where);
            return sb.ToString();
        }

        /// <summary>
        /// Wraps each term between operators in the aggregate: Kolumna-Koszt with SUM gives
        /// SUM(Kolumna) -SUM(Koszt) with a trailing space.
        /// </summary>
        private string getAgregates(string agregate, string columnData)
        {
            /*****
            W excelu możemy zrobić np. SUMA(Kolumna)-SUMA(Koszt) i musimy zastąpic to na SUM(kolumna)-SUM(Koszt)
             * *****/

            return Regex.Replace(columnData, @"(?<a>[^+-/**]+)(?<z>[+-/**]?)", agregate + "(${a}) ${z}");
        }
        #endregion

        #region Properties

        public override string TableName
        {
            get
            {
                // Strips RT_ and the part after the last underscore: RT_Tab_suma gives Tab.
                string tableName = _functionName.StartsWith("RT_", StringComparison.Ordinal) ? _functionName.Substring(3) : _functionName;
                tableName = tableName.Substring(0, tableName.LastIndexOf("_"));
                return tableName;
            }
            set { }
        }

        protected override void setFunctionArguments()
        {
            /************* ARGUMENT 1 *******************/

            string inner = _function.Substring(_function.IndexOf('(') + 1);
            string column = _setArgument(inner);
            _columnName = _calculateArgument(column);

            /************* ARGUMENT 2 *******************/
            int property = column.Length + 1;
            // The second argument starts after the raw first argument and its comma, so a
            // one-argument call leaves inner empty and sets no condition.
            inner = _function.Substring(_function.IndexOf('(') + 1 + property);

            if (inner.Trim() != "")
            {
                // A result of 0, which Excel gives for a reference to an empty cell, is taken as
                // no condition.
                _whereClause = _calculateArgument(_setArgument(inner));
                if (_whereClause == "0")
                    _whereClause = "";
            }
        }
        #endregion
    }
}
