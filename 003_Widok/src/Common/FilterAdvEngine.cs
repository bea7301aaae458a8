/*
 * Turns a Janus grid's applied root-table filter into editable DataTables and back again. The grid
 * constructor captures the applied filter first, then fills an operator list, a list of the first
 * table's columns, and one filter row per existing condition, and these are exposed as DataViews
 * for binding. Reading Filter builds a fresh condition from the current filter rows and joins them
 * with OR, so edits made through the Filters view take effect only when Filter is read.
 */
using System;
using System.Collections.Generic;
using Velletec.Library.Grid;
using Janus.Windows.GridEX;
using Janus.Data;
using System.Data;

namespace Widok.Common
{
    public class FilterAdvEngine
    {
        private Grid _grid;
        private DataTable _operDT = new DataTable();
        private DataTable _colsDT = new DataTable();
        private DataTable _filtersDT = new DataTable();
        /// <summary>
        /// Replaced in the grid constructor by the root table's applied filter, which may be null;
        /// FillFiltersDT checks for that.
        /// </summary>
        private GridEXFilterCondition _filter = new GridEXFilterCondition();

        /// <summary>
        /// Leaves _grid null and all three tables empty with no columns; reading Filter then finds
        /// no rows and returns an empty condition without touching the grid.
        /// </summary>
        public FilterAdvEngine()
        {
        }

        public FilterAdvEngine(Grid grid)
        {
            _grid = grid;

            // Must be set before FillFiltersDT runs, since that method copies its conditions into
            // rows.
            _filter = _grid.RootTable.FilterApplied;

            FillOperatorsDT();
            FillColumnsDT();
            FillFiltersDT();
        }

        public DataView Operators
        {
            get { return _operDT.DefaultView; }
        }

        public DataView Columns
        {
            get { return _colsDT.DefaultView; }
        }

        public DataView Filters
        {
            get { return _filtersDT.DefaultView; }
        }

        public GridEXFilterCondition Filter
        {
            get
            {
                GridEXFilterCondition resultFilter = new GridEXFilterCondition();
                resultFilter.Clear();

                if ( _filtersDT.Rows.Count > 0)
                {
                    foreach (DataRow dr in _filtersDT.Rows)
                    {
                        // Rows left without a column name hold DBNull and are skipped, so a
                        // half-filled new row adds no condition.
                        if ( dr["NazwaKolumny1"] != DBNull.Value)
                        {
                            // Looks the column up in the table whose key is that of Tables[0], the
                            // same table FillColumnsDT lists.
                            GridEXColumn filterColumn = _grid.Tables[_grid.Tables[0].Key].Columns[dr["NazwaKolumny1"].ToString()];
                            // An empty operator cell turns into an empty string here, which
                            // GetOperatorFromStr maps to Equal.
                            ConditionOperator op = GetOperatorFromStr(dr["KodOperatora"].ToString());
                            // The text is converted to the column's type; if conversion fails, the
                            // condition gets a null value.
                            object value = GetObjectFromStr(filterColumn, dr["Wartosc"].ToString());

                            GridEXFilterCondition filterCondition = new GridEXFilterCondition(filterColumn, op, value);
                            // Each condition is joined with OR, so a grid row passes if any one
                            // holds; for example A > 10 and A < 0 keep values outside 0 to 10.
                            resultFilter.AddCondition(LogicalOperator.Or, filterCondition);
                        }
                    }
                }

                return resultFilter;
            }
        }

        private void FillOperatorsDT()
        {
            // The key is the code stored in filter rows and parsed by GetOperatorFromStr, and the
            // value is the display text. Only eight operators are offered, so a loaded condition
            // that uses a text operator has a code not in this list.
            Dictionary<string, string> ops = new Dictionary<string, string>();
            ops.Add("=", "=");
            ops.Add("<>", "<>");
            ops.Add("<","<");
            ops.Add(">",">");
            ops.Add(">=",">=");
            ops.Add("<=","<=");
            ops.Add("IsEmpty","jest pusta");
            ops.Add("NotIsEmpty","nie jest pusta");

            _operDT = new DataTable();
            _operDT.Columns.Add("KodOperatora", typeof(String));
            _operDT.Columns.Add("OpisOperatora", typeof(String));

            foreach (KeyValuePair<string, string> kvp in ops )
            {
                DataRow dr = _operDT.NewRow();

                dr["KodOperatora"] = kvp.Key;
                dr["OpisOperatora"] = kvp.Value;

                _operDT.Rows.Add(dr);
            }

        }

        private void FillColumnsDT()
        {
            _colsDT = new DataTable();

            _colsDT.Columns.Add("NazwaKolumny", typeof(String));
            _colsDT.Columns.Add("OpisKolumny", typeof(String));

            // Lists the first table's columns, with Key kept as the stored name and Caption shown
            // to the user.
            GridEXColumn[] cols = _grid.GetTableColumns(_grid.Tables[0].Key, true, true);
            for (int i = 0; i < cols.Length; i++)
            {
                DataRow row = _colsDT.NewRow();

                row["NazwaKolumny"] = cols[i].Key; 
                row["OpisKolumny"] = cols[i].Caption;

                _colsDT.Rows.Add(row);
            }
        }

        private void FillFiltersDT()
        {
            _filtersDT = new DataTable();
            _filtersDT.Columns.Add("NazwaKolumny1", typeof(String));
            _filtersDT.Columns.Add("KodOperatora", typeof(String));
            _filtersDT.Columns.Add("Wartosc", typeof(String));
            _filtersDT.Columns.Add("NazwaKolumny2", typeof(String));

            _filtersDT.Rows.Clear();

            if(_filter != null)
            {
                // Only the top-level Conditions are walked, and each becomes one row holding its
                // column key, operator code and first value as text.
                foreach (GridEXFilterCondition fc in (JanusCollectionBase)_filter.Conditions)
                {
                    DataRow dr = _filtersDT.NewRow();
                    dr["NazwaKolumny1"] = fc.Column.Key;
                    dr["KodOperatora"] = GetStrFromOperator(fc.ConditionOperator);
                    dr["Wartosc"] = (fc.Value1 == null)?null:fc.Value1.ToString();
                    _filtersDT.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Maps stored codes back to Janus operators, twelve in all; any unknown or empty code
        /// falls back to Equal.
        /// </summary>
        private ConditionOperator GetOperatorFromStr( string sop )
        {
            ConditionOperator co = ConditionOperator.Equal;

            switch (sop )
            {
                case "=":
                    co = ConditionOperator.Equal;
                    break;
                case "<>":
                    co = ConditionOperator.NotEqual;
                    break;
                case "<":
                    co = ConditionOperator.LessThan;
                    break;
                case ">":
                    co = ConditionOperator.GreaterThan;
                    break;
                case "<=":
                    co = ConditionOperator.LessThanOrEqualTo;
                    break;
                case ">=":
                    co = ConditionOperator.GreaterThanOrEqualTo;
                    break;
                case "IsEmpty":
                    co = ConditionOperator.IsEmpty;
                    break;
                case "NotIsEmpty":
                    co = ConditionOperator.NotIsEmpty;
                    break;
                case "BeginsWith":
                    co = ConditionOperator.BeginsWith;
                    break;
                case "EndsWith":
                    co = ConditionOperator.EndsWith;
                    break;
                case "Contains":
                    co = ConditionOperator.Contains;
                    break;
                case "NotContains":
                    co = ConditionOperator.NotContains;
                    break;

            }
            
            return co;
        }

        /// <summary>
        /// Inverse of GetOperatorFromStr for the same twelve operators; any other operator is
        /// written as "=", so reading Filter back turns it into Equal.
        /// </summary>
        private string GetStrFromOperator(ConditionOperator op)
        {
            string s = "=";
            switch (op)
            {
                case ConditionOperator.Equal:
                    s = "=";
                    break;
                case ConditionOperator.NotEqual:
                    s = "<>";
                    break;
                case ConditionOperator.LessThan:
                    s = "<";
                    break;
                case ConditionOperator.GreaterThan:
                    s = ">";
                    break;
                case ConditionOperator.LessThanOrEqualTo:
                    s = "<=";
                    break;
                case ConditionOperator.GreaterThanOrEqualTo:
                    s = ">=";
                    break;
                case ConditionOperator.IsEmpty:
                    s = "IsEmpty";
                    break;
                case ConditionOperator.NotIsEmpty:
                    s = "NotIsEmpty";
                    break;
                case ConditionOperator.BeginsWith:
                    s = "BeginsWith";
                    break;
                case ConditionOperator.EndsWith:
                    s = "EndsWith";
                    break;
                case ConditionOperator.Contains:
                    s = "Contains";
                    break;
                case ConditionOperator.NotContains:
                    s = "NotContains";
                    break;
            }

            return s;

        }

        /// <summary>
        /// Only Decimal and DateTime columns are converted, and every other type, integers
        /// included, keeps the raw text. Conversion uses the current culture, and a failure such as
        /// "abc" or an empty cell on a decimal column returns null instead of throwing.
        /// </summary>
        private object GetObjectFromStr(GridEXColumn col, string svalue)
        {
            object value = null;

            try
            {
                if (col.Type.Equals(Type.GetType("System.Decimal")))
                {
                    value = Convert.ToDecimal(svalue);
                }
                else if (col.Type.Equals(Type.GetType("System.DateTime")))
                {
                    value = Convert.ToDateTime(svalue);
                }
                else
                {
                    value = svalue;
                }
            }
            catch
            {
                value = null;
            }

            return value;
        }
    }
}
