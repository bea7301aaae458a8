/*
 * Cell function that looks up one report parameter. Sql returns a query for the first stored value
 * whose name equals ParameterName, doubling single quotes so the name stays inside its SQL
 * literal. The call takes no arguments, so setFunctionArguments does nothing and TableName is
 * always empty.
 */
using System;

using Excel = Microsoft.Office.Interop.Excel;
using System.Xml.Serialization;

namespace Velletec.Utils.ReportTool.Model.ExcelReader
{
    /// <summary>
    /// Funkcja pobierajaca wartosc parametru.<br/>
    /// Funkcja ma nazwe RT_Param_PARAMETR<br/>
    /// Wartosci parametrow sa pobierane z tabeli tymczasowej [#RT_TemporaryParameters] (parameterName, parameterValue)
    /// </summary>
    public class ExcelParameterFunction : ExcelFunction
    {

        object _value;

        #region Constructors

        public ExcelParameterFunction() : base()
        { }

        public ExcelParameterFunction(Excel.Range cell, string functionName, string formula) : base(cell, functionName, formula)
        { }
        #endregion

        #region Methods

        protected override void setFunctionArguments()
        {
        }

        public override string Sql(string tablePrefix, string[] columnNames)
        {
            string sqlScript = "SELECT TOP 1 parameterValue FROM [#RT_TemporaryParameters] WHERE parameterName = '{0}' ";

            return String.Format(sqlScript, ParameterName.Replace("'", "''"));
        }
        #endregion

        #region Properties

        public string ParameterName
        {
            get
            {
                // Drops an RT_ prefix, then everything up to the first underscore: RT_Param_Kwota
                // gives Kwota and Param_A_B gives A_B; with no underscore the whole text is kept.
                string parameter = _functionName.StartsWith("RT_", StringComparison.Ordinal) ? _functionName.Substring(3) : _functionName;
                parameter = parameter.Substring(parameter.IndexOf("_") + 1);

                return parameter;
            }
        }


        /// <summary>
        /// Excluded from XML serialization, so it is not saved with the function.
        /// </summary>
        [XmlIgnore]
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override string TableName
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
        #endregion
    }
}
