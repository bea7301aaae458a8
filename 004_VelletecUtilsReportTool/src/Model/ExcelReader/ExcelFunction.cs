/*
 * Turns a worksheet cell that calls a custom report function into parts for SQL. The cell
 * constructor records sheet, row and column, cuts the call text out of the formula and, only if
 * that works, lets the subclass split it in setFunctionArguments. Subclasses take arguments with
 * _setArgument, evaluate them in Excel with _calculateArgument and translate a condition written
 * with Polish keywords through parseWhereClause inside their Sql override. XmlInclude lets
 * XmlSerializer handle the three derived kinds through this base type.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Excel = Microsoft.Office.Interop.Excel;
using System.Xml.Serialization;

namespace Velletec.Utils.ReportTool.Model.ExcelReader
{
    [XmlInclude(typeof(ExcelScalarFunction))]
    [XmlInclude(typeof(ExcelTableFunction))]
    [XmlInclude(typeof(ExcelParameterFunction))]
    public abstract class ExcelFunction
    {
        #region Fields
        
        protected int _row;
        protected int _column;
        protected string _function;
        protected string _functionName;
        protected bool _hasError;
        /// <summary>
        /// Stays empty until _setFunction fails; exposed through ErrorText.
        /// </summary>
        protected string _errorText = "";

        protected int _sheetIndex;
        protected Excel.Range _cell;
        protected Guid _id;

        protected string _apostrophe = "'";
        protected string _whereClause = "";

        //lista z nazwami kolumn
        protected string[] _columnNames = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Parameterless form needed for XML deserialization; it only assigns a fresh Id, and
        /// position and function text come back through the settable properties.
        /// </summary>
        public ExcelFunction()
        {
            _id = Guid.NewGuid();
        }
        public ExcelFunction(Excel.Range cell, string functionName, string formula): this()
        {   
            _sheetIndex = ((Excel._Worksheet)cell.Worksheet).Index;
            _row = cell.Row;
            _column = cell.Column;
            _functionName = functionName;
            _cell = cell;

            // setFunctionArguments runs only when _setFunction returns true; after a failed
            // extraction HasError is set and _function is left unset.
            bool isOpenedParenthesis = _setFunction(functionName, formula);
            if (isOpenedParenthesis)
            {
                setFunctionArguments();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Cuts from the first occurrence of functionName to the parenthesis closing its first
        /// opening one. Example: =A1+RT_T_suma("Kol",B2)*2 with name RT_T_suma gives
        /// RT_T_suma("Kol",B2). A null or empty formula still returns true.
        /// </summary>
        private bool _setFunction(string functionName, string formula)
        {
            try
            {
                if (formula != null && formula != "")
                {
                    string sub = formula.Substring(formula.IndexOf(functionName));
                    _function = sub.Substring(0, _findEndIndex(sub));
                    // Empty arguments become "" so every argument has text; one Replace pass turns
                    // ,,, into ,"",, which is why the loop repeats until no ,, remains.
                    while (_function.IndexOf(",,") != -1)
                    {
                        _function = _function.Replace(",,",",\"\",");
                    }
                }
                return true;
            }
            catch 
            {
                // Every exception lands here: name not in the formula, no opening parenthesis, or
                // parentheses that never balance.
                _errorText = "Nie wszystkie nawiasy zostały prawidłowo zamknięte.";
                _hasError = true;
                return false;
            }
        }

        /// <summary>
        /// Ustawia parametry funkcji.
        /// </summary>
       protected abstract void setFunctionArguments();

        /// <summary>
        /// Metoda szuka indeksu otwarcia nawiasu, a nast??pnie szuka domkni??cia tego nawiasu.<br/>
        /// </summary>
        /// <returns>
        /// Zwraca indeks domkni??cia zewn??trznego nawiasu
        /// </returns>
        protected int _findEndIndex(string s)
        {
            // Counts nesting from the first '(' and returns the index just past its matching ')'.
            // Example: for f(a(b),c)x the loop stops with i = 7, giving 7 + 1 + 1 = 9. Parentheses
            // inside quotes count too.
            char[] Arr = s.Substring(s.IndexOf('(')).ToCharArray();
            int OpenBrackets = 0, i;
            for (i = 0; i < Arr.Length; i++)
            {
                if (Arr[i] == '(') OpenBrackets++;
                if (Arr[i] == ')') OpenBrackets--;
                if (OpenBrackets == 0) break;
            }

            // If the count never reaches zero the result is s.Length + 1, so the caller's
            // Substring throws.
            return i + s.IndexOf('(') + 1;
        }


        /// <summary> Metoda zwraca pierwszy argument funkcji z arkusza Excela zawarty w <paramref name="arguments"/> </summary>
        protected string _setArgument(string arguments)
        {
            // Takes the text after an opening parenthesis and returns the first argument as
            // written, unevaluated; a quoted one keeps its quotes, so "Kol",B2) gives "Kol".
            int indexOfBrackets = 0;

            string parameter = arguments;
            if (parameter[0] == '"')
            {
                parameter = parameter.Substring(1);
                parameter = arguments.Substring(0, parameter.IndexOf('"') + 2);
            }
            else
            {
                // A call before the first comma is skipped as a whole so its inner commas are not
                // separators. Example: MAX(A1,B1),C1) jumps past the group, indexOfBrackets
                // becomes 10 and the result is MAX(A1,B1).
                if (parameter.IndexOf(',') > parameter.IndexOf('('))
                {
                    while (parameter.IndexOf('(') > 0 && (parameter.IndexOf(',') < 0 || parameter.IndexOf('(') < parameter.IndexOf(',')))
                    {
                        int endIndex = _findEndIndex(parameter);
                        indexOfBrackets = arguments.Length - parameter.Length + endIndex;
                        parameter = parameter.Substring(endIndex);
                    }
                }

                if (indexOfBrackets != 0)
                {
                    parameter = arguments.Substring(0, indexOfBrackets);
                }
                else
                {
                    int indexOfComma = arguments.IndexOf(',');
                    if (indexOfComma > 0)
                    {
                        parameter = arguments.Substring(0, indexOfComma);
                    }
                    else
                    {
                        // No comma means this is the last argument; its final character, the outer
                        // closing parenthesis, is dropped, so B2) gives B2.
                        parameter = arguments.Substring(0, arguments.Length - 1);
                    }
                }
            }
            return parameter;
        }

        protected string _calculateArgument(string argument)
        {
            // A single quoted literal without inner quotes is unwrapped without touching Excel,
            // e.g. "Kol" gives Kol.
            string parameter = argument.Trim();

            if (parameter.Length > 1 && parameter.StartsWith("\"") && parameter.EndsWith("\"") &&
                  parameter.Trim(new char[] { '"' }).IndexOf('"') == -1)
            {
                return parameter.Trim(new char[] { '"' });
            }

            // Anything else is evaluated by Excel: the cell's formula becomes =argument, is
            // recalculated, its value read as text and the saved formula written back.
            string temp = _cell.Formula;
            _cell.Formula = "=" + argument;
            _cell.Calculate();
            string value = _cell.Value.ToString();
            _cell.Formula = temp;

            return value;
        }

        /// <summary>
        /// Appends a finished word, quoting it when a literal is expected. inPossibleString 0
        /// expects none, 1 expects one value after a comparison or JAK, and 2 expects a list that
        /// lasts until ')'. The word stays bare when ValueTypeHelper.IsValue accepts it or it
        /// equals a column name, compared case-insensitively after trimming.
        /// </summary>
        private void addNewWordInApostrophe(ref int inPossibleString, System.Text.StringBuilder lastWord, System.Text.StringBuilder newWhere)
        {
            bool valueType = false;
            if (inPossibleString > 0)
            {
                valueType = ValueTypeHelper.IsValue(lastWord.ToString());
            }
            if (!valueType && _columnNames != null)
            {
                foreach (string name in _columnNames)
                {
                    if (name.ToLower() == lastWord.ToString().Trim().ToLower())
                    {
                        valueType = true;
                        break;
                    }
                }
            }
            if (inPossibleString > 0 && !valueType)
            {
                newWhere.Append(_apostrophe);
            }
            newWhere.Append(lastWord);
            if (inPossibleString > 0 && !valueType)
            {
                // In state 1 one quoted word clears the state; state 2 keeps quoting each list
                // item.
                if (inPossibleString == 1)
                {
                    inPossibleString = 0;
                }
                newWhere.Append(_apostrophe);
            }

        }
        /// <summary>
        /// General algorithm :<br/>
        ///   1. There are used parenthesis and sql connectors (AND, OR)<br/>
        ///   2. There are allowed 3 structures : <br/>
        ///          a) 1 firstColumn porównanie 2 secondColumn<br/>
        ///          b) 1 firstColumn porównanie 'j??zyk'<br/>
        ///          c) 1 firstColumn porównanie 100<br/>
        ///          where porówanie is one of <br/>
        ///              =, &lt;, &gt;, &lt;=, =&gt;, &lt;&gt;, like<br/>
        /// </summary>
        /// <param name="whereClause">
        /// parent WhereClause
        /// </param>
        /// <returns></returns>
        protected string parseWhereClause(string whereClause)
        {
            // Characters collect in lastWord until a delimiter outside apostrophes ends the word;
            // the word then becomes a keyword or goes to addNewWordInApostrophe, and the delimiter
            // is copied, dropped or changed. Null or blank input gives an empty string. Example,
            // with Ilosc2 among the column names and IsValue rejecting Polska: Kraj = Polska I
            // Ilosc > Ilosc2 gives Kraj = 'Polska' AND Ilosc > Ilosc2.
            System.Text.StringBuilder script = new System.Text.StringBuilder(whereClause);
            System.Text.StringBuilder outputString = new System.Text.StringBuilder();
            System.Text.StringBuilder lastWord = new System.Text.StringBuilder();
            char[] delimiters = new char[] { ' ', '(', ')', '>', '<', '=', ',' };
            bool inApostrophe = false;
            int inPossibleString = 0;
            bool isLike = false;
            string nameColumn = "";
            if (whereClause != null && whereClause.Trim().Length > 0)
            {
                while (script.Length > 0)
                {
                    // Text between apostrophes is copied as is, delimiters included; the opening
                    // one clears the state so that word is not quoted twice.
                    if (script[0] == char.Parse("'"))
                    {
                        //tekst pomi?dzy apostrofami
                        inApostrophe = !inApostrophe;
                        if (inApostrophe)
                        {
                            inPossibleString = 0;
                        }
                        lastWord.Append(script[0]);
                        script.Remove(0, 1);
                    }
                    //delimiters on index 0
                    else if (script[0].ToString().IndexOfAny(delimiters) == 0 && !inApostrophe)
                    {
                        string addValue = null;
                        if (lastWord.Length > 0)
                        {
                            if (lastWord.ToString().ToUpper() == "I")
                            {
                                addValue = "AND";
                                inPossibleString = 0;
                            }
                            else if (lastWord.ToString().ToUpper() == "LUB")
                            {
                                addValue = "OR";
                                inPossibleString = 0;
                            }
                            else if (lastWord.ToString().ToUpper() == "ZAWIERA")
                            {
                                addValue = "IN";
                                inPossibleString = 2;
                            }
                            else if (lastWord.ToString().ToUpper() == "JAK")
                            {
                                addValue = "LIKE";
                                inPossibleString = 1;
                            }
                            else if (lastWord.ToString().ToUpper() == "NIEZAWIERA")
                            {
                                addValue = "NOT IN";
                                inPossibleString = 2;
                            }
                            else if (lastWord.ToString().ToUpper() == "NIEJAK")
                            {
                                addValue = "NOT LIKE";
                                // The column for repeated NOT LIKE tests is the last non-empty
                                // token already written, e.g. Nazwa from Nazwa NIEJAK (a,b).
                                string[] likes = outputString.ToString().Split(' ');
                                if (likes.Length > 0)
                                {
                                    int index = likes.Length - 1;
                                    while (index > 0 && (likes[index] == null || likes[index] == "" || likes[index] == " "))
                                        index--;
                                    nameColumn = likes[index];
                                }
                                inPossibleString = 2;
                                isLike = true;
                            }
                        }
                        if (lastWord.Length > 0)
                        {
                            if (addValue != null)
                            {
                                outputString.Append(addValue);
                            }
                            else
                            {
                                addNewWordInApostrophe(ref inPossibleString, lastWord, outputString);
                            }
                            lastWord.Remove(0, lastWord.Length);
                        }
                        // In a NIEJAK list the parentheses are dropped and each comma repeats the
                        // test, so Nazwa NIEJAK (a,b) becomes Nazwa NOT LIKE 'a' AND Nazwa NOT
                        // LIKE 'b' when IsValue rejects a and b.
                        if (isLike && (script[0] == '(' || script[0] == ')' || script[0] == ','))
                        {
                            if (script[0] == ',')
                            {
                                outputString.Append(" AND ");
                                outputString.Append(nameColumn);
                                outputString.Append(" NOT LIKE ");
                            }
                        }
                        else if (inPossibleString < 2 && script[0] == ',')
                        {
                            // Outside IN lists a comma is written as a dot, turning a decimal
                            // comma into a dot.
                            outputString.Append(".");
                        }
                        else
                        {
                            outputString.Append(script[0]);
                        }
                        if (script[0] == '=' || script[0] == '>' || script[0] == '<')
                        {
                            inPossibleString = 1;
                        }
                        if (script[0] == ')')
                        {
                            if (inPossibleString == 2)
                            {
                                inPossibleString = 0;
                            }
                            if (isLike)
                            {
                                isLike = false;
                            }
                        }
                        script.Remove(0, 1);
                    }
                    else
                    {
                        lastWord.Append(script[0]);
                        script.Remove(0, 1);
                    }
                }
            }
            // The last word has no delimiter after it, so it is flushed here, and a keyword in
            // this position is handled as a plain word.
            if (lastWord.Length > 0)
            {
                addNewWordInApostrophe(ref inPossibleString, lastWord, outputString);
                lastWord.Remove(0, lastWord.Length);
            }

            return outputString.ToString();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Has no setter, so XmlSerializer does not save it and a deserialized function gets a new
        /// Guid.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
        }

        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }

        public int Column
        {
            get { return _column; }
            set { _column = value; }
        }

        public string Function
        {
            get { return _function; }
            set { _function = value; }
        }

        public string FunctionName
        {
            get { return _functionName; }
            set { _functionName = value; }
        }

        public bool HasError
        {
            get { return _hasError; }
            set { _hasError = value; }
        }

        public string ErrorText
        {
            get { return _errorText; }
            set { _errorText = value; }
        }

        public abstract string Sql(string tablePrefix, string[] columnNames);

        public abstract string TableName { get; set; }

        public int SheetIndex
        {
            get { return _sheetIndex; }
            set { _sheetIndex = value; }
        }
     
        public string WhereClause
        {
            get { return _whereClause; }
            set { _whereClause = value; }
        }
        #endregion
    }
}
