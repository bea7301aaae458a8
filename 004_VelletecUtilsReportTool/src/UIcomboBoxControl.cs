/*
 * Combo box that acts as a report filter. It fills its items from an SQL query and, outside report
 * forms, writes each selection into a named filter through the FilterWrapper obtained from
 * WrapperFactory. OnCreateControl runs the setup in order: it checks the SQL settings, may create
 * the filter table, fills the list, applies a default index and raises setActiveFiltersAction so
 * that handlers queued by setActiveFilters can restore saved selections. A change of selection
 * clears and re-adds the filter value, then raises ConnectedControlSelectedValueChanged; a
 * dependent combo's handler then re-queries its own list with the sender's value substituted. In
 * multi-control mode each instance owns one row of the filter, keyed by its id and column name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using System.Data;
using Velletec.Utils.ReportTool.DbWrapper;
using static Velletec.Utils.ReportTool.ReportEngine;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.View;
using Velletec.Utils.ReportTool.View.Form;

namespace Velletec.Utils.ReportTool
{
    public class UiComboBoxControl : UIComboBox, IDisconnectedControl, IMultiControl, IFilterControl, IFilterConnected
    {
        /// <summary>
        /// Outside report forms this must be non-empty and contain the text "value";
        /// OnCreateControl checks both.
        /// </summary>
        private string _filterSql;
        private string _filterName;

        public event EventHandler ConnectedControlSelectedValueChanged;

        /// <summary>
        /// GetFillTable receives the two member fields below by ref, so a fill can replace the
        /// configured column names.
        /// </summary>
        private string _fillSql;
        private string _fillValueMember;
        private string _fillDisplayMember;
        /// <summary>
        /// When true, a placeholder item carrying DBNull.Value heads the list and rows are added as
        /// items; when false, the table is data-bound instead.
        /// </summary>
        private bool _nullValue = true;
        private string _nullValueString = "[wybierz]";
        private FormType _showType;

        /// <summary>
        /// _multiId and _multipleColumnName identify this instance's row in the shared filter in
        /// multi-control mode; they default to 0 and "row".
        /// </summary>
        private int _multiId = 0;

        private string _multipleColumnName = "row";
        private bool _isMultiControl = false;
        /// <summary>
        /// Set by SetMultiControlTemplate. A template still prepares the filter table at creation
        /// and only afterwards switches into multi-control mode.
        /// </summary>
        private bool _isMultiControlTemplate = false;

        public UiComboBoxControl()
        {
            // Default style allows only list choices; the AutoComplete setter switches it.
            ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
        }

        protected override void OnCreateControl()
        {
            try
            {
                base.OnCreateControl();
                // Report forms only fill the list, skipping validation, filter tables, defaults
                // and the restore action; OnSelectedValueChanged also skips the filter there.
                if (_showType == FormType.Report)
                {
                    FillComboBox();
                    return;
                }
                if (string.IsNullOrEmpty(_fillSql))
                {
                    throw new ApplicationException("Nie ma fillSql");
                }
                if (string.IsNullOrEmpty(_filterSql))
                {
                    throw new ApplicationException("Nie ma filterSql");
                }
                // Only the presence of "value" is checked, not how the filter query uses it.
                if (_filterSql.IndexOf("value") < 0)
                {
                    throw new ApplicationException("filter Sql nie ma zdefiniowanego parametru value");
                }
                // Multi controls skip this; their values are cleared and added per row in
                // OnSelectedValueChanged.
                if (!_isMultiControl)
                {
                    PrepareFilterTable();
                }
                FillComboBox();

                // An out-of-range DefaultValue throws on assignment, and the empty catch keeps
                // whatever selection FillComboBox left.
                if (UseDefaultValue)
                {
                    try
                    {
                        SelectedIndex = DefaultValue;
                    }
                    catch
                    {
                    }
                }
                // The switch comes after PrepareFilterTable has run, so a template creates the
                // filter table and then works per row.
                if (_isMultiControlTemplate != false)
                {
                    _isMultiControl = true;
                }
                // Runs the selection-restoring handlers now that items exist; with NullValue set,
                // FillComboBox has already raised this event once.
                if (setActiveFiltersAction != null)
                {
                    setActiveFiltersAction(this, new EventArgs());
                }

            }
            catch (Exception exc)
            {
                // Any failure during creation is logged and shown, not rethrown.
                ErrorHelper.Save(exc);
                ErrorHelper.ShowError(exc);
            }
        }

        /// <summary>
        /// przygotowuje odpowiednie tabele z filtrami. 
        /// </summary>
        private void PrepareFilterTable()
        {
            // The CreateFilters flag of a FormHelper built for this control decides whether the
            // filter is created here.
            var formHelper = new FormHelper(this);
            if (formHelper.CreateFilters)
            {
                var wrapperFilter =
                    (IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper");
                // Creates the named filter from the filter query before any value is added to it.
                wrapperFilter.CreateFilter(_filterName, _filterSql);
            }
        }


        /// <summary>
        /// Wypelnia combo odpowiednimi danymi
        /// </summary>
        private void FillComboBox()
        {
            System.Data.DataTable table = null;

            // Without a fill query the list holds only the placeholder, or stays empty when
            // NullValue is false.
            if (!string.IsNullOrEmpty(_fillSql))
            {
                try
                {
                    // A failing query is logged and shown; table stays null and the list is built
                    // without rows.
                    table = DynamicControlHelper.GetFillTable(_fillSql, ref _fillValueMember,
                                                              ref _fillDisplayMember);
                }
                catch (Exception exc)
                {
                    ErrorHelper.Save(exc);
                    ErrorHelper.ShowError(exc);
                    
                }              
            }

            if (_nullValue)
            {
                // DBNull.Value is the value OnSelectedValueChanged treats as no selection, so
                // picking the placeholder only clears the filter.
                Items.Add(_nullValueString, DBNull.Value);
                if (table != null)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // Each row shows its display column as text and carries the raw
                        // value-column object as the item value.
                        Items.Add(row[_fillDisplayMember].ToString(), row[_fillValueMember]);
                    }
                }
                SelectedIndex = 0;
                if (setActiveFiltersAction!=null)
                {
                    setActiveFiltersAction(this, new EventArgs());
                }
            }
            else
            {
                if (table != null)
                {
                    // Without the placeholder the table is bound directly; index 0 picks its first
                    // row, and the empty catch covers an empty table.
                    ValueMember = _fillValueMember;
                    DisplayMember = _fillDisplayMember;
                    DataSource = table;
                    try
                    {
                        SelectedIndex = 0;
                    }
                    catch
                    {
                    }
                }                
            }           
        }

       

        /// <summary>
        /// Mirrors the selection into the filter. The old value is cleared first, then the new one
        /// is added unless it is the placeholder or nothing is selected, so each control or multi
        /// row holds at most one value.
        /// </summary>
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            try
            {
                base.OnSelectedValueChanged(e);
                if (_showType == FormType.Report)
                {
                    return;
                }
                var wrapperFilter =(IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper");

                if (_isMultiControl)
                {
                    // Clears only this instance's row, leaving the other rows of the same filter.
                    wrapperFilter.ClearFilter(_filterName, _multipleColumnName, _multiId);
                    if ((SelectedValue != DBNull.Value) && (SelectedIndex != -1))
                    {
                       wrapperFilter.AddValueToFilter(_filterName, _filterSql, SelectedValue, _multiId);
                    }
                }
                else
                {
                    // Single mode clears every value of the named filter.
                    wrapperFilter.ClearFilter(_filterName);
                    if ((SelectedValue != DBNull.Value)&&(SelectedIndex!=-1))
                    {
                        wrapperFilter.AddValueToFilter(_filterName, _filterSql, SelectedValue);
                    } 
                }
                

                // Dependent controls are notified with null event args only after the filter is
                // updated.
                if (ConnectedControlSelectedValueChanged != null)
                {
                    ConnectedControlSelectedValueChanged(this, null);
                }
                
            }
            catch (Exception exc)
            {
                ErrorHelper.Save(exc);
                ErrorHelper.ShowError(exc);
            }
        }

        /// <summary>
        /// Handles a parent combo's change. It refills this list from
        /// ConnectedControlSqlQueryString using the parent's value, then applies
        /// ConnectedControlEnablementQueryString; the enablement step runs whatever the sender's
        /// type.
        /// </summary>
        public void ConnectedControlSelectedValueChangedEvent(object sender, EventArgs e)
        {
            if (sender is UiComboBoxControl)
            {
                if (ConnectedControlSqlQueryString != null)
                {
                    // Only Guid or string values drive the query; any other value, such as the
                    // DBNull placeholder, restores the full list through FillComboBox.
                    if ((((UiComboBoxControl)sender).SelectedValue is Guid)||(((UiComboBoxControl)sender).SelectedValue is string))
                    { 
                        DataTable table = null;
                        if ((!string.IsNullOrEmpty(ConnectedControlSqlQueryString))
                            &&(!string.IsNullOrEmpty(ConnectedControlName)))
                        {
                            // Example: with ConnectedControlName "Region" and parent value O'Neil,
                            // every "[Region_value]" in the query becomes O''Neil, so single
                            // quotes are doubled for an SQL string literal.
                            string value = "[" + ConnectedControlName + "_value]";
                            string val = ((UiComboBoxControl)sender).SelectedValue.ToString().Replace("'", "''");
                            string sqlQuery = ConnectedControlSqlQueryString.Replace(value, val);
                            try
                            {
                                table = DynamicControlHelper.GetFillTable(sqlQuery, ref _fillValueMember,
                                                                          ref _fillDisplayMember);
                            }
                            catch (Exception exc)
                            {
                                ErrorHelper.Save(exc);
                                ErrorHelper.ShowError(exc);
                            }
                        }
                        if (_nullValue)
                        {
                            // Clearing first leaves only the placeholder plus the new rows.
                            Items.Clear();
                            Items.Add(_nullValueString, DBNull.Value);
                            if (table != null)
                            {
                                foreach (DataRow row in table.Rows)
                                {
                                    Items.Add(row[_fillDisplayMember].ToString(), row[_fillValueMember]);
                                }
                            }
                            SelectedIndex = 0;
                        }
                        else
                        {
                            // In binding mode a failed query leaves the previous data source in
                            // place.
                            if (table != null)
                            {
                                ValueMember = _fillValueMember;
                                DisplayMember = _fillDisplayMember;
                                DataSource = table;
                                try
                                {
                                    SelectedIndex = 0;
                                } catch
                                {
                                }
                            }
                        }
                    }
                    else
                    {
                        // Clearing first keeps FillComboBox from appending to the old items.
                        Items.Clear();
                        FillComboBox();
                    }
                }
            }
            if (ConnectedControlEnablementQueryString != null)
            {
                // The same token form as the refill query, handed to ProcessEnablement together
                // with the sender.
                string value = "[" + ConnectedControlName + "_value]";

                if ((!string.IsNullOrEmpty(ConnectedControlEnablementQueryString))
                    && (!string.IsNullOrEmpty(ConnectedControlName)))
                {
                    DynamicControlHelper.ProcessEnablement(this, ConnectedControlEnablementQueryString, value, sender);
                }
            }
        }

        /// <summary>
        /// Raised after filling with the placeholder and at the end of creation; setActiveFilters
        /// attaches its restore handlers here.
        /// </summary>
        public event EventHandler setActiveFiltersAction;

        /// <summary>
        /// Definicja zapytania ktore bedzie wykonywane na tabeli z  wartosciami
        /// </summary>
        public string FilterSql
        {
            get { return _filterSql; }
            set { _filterSql = value; }
        }

        public string FillSql
        {
            get { return _fillSql; }
            set { _fillSql = value; }
        }

        public string FillValueMember
        {
            get { return _fillValueMember; }
            set { _fillValueMember = value; }
        }

        public string FillDisplayMember
        {
            get { return _fillDisplayMember; }
            set { _fillDisplayMember = value; }
        }

        public bool NullValue
        {
            get { return _nullValue; }
            set { _nullValue = value; } 
        }

        public string NullValueString
        {
            get { return _nullValueString; }
            set { _nullValueString = value; }
        }

        public string FilterName
        {
            get { return _filterName; }
            set { _filterName = value; }
        }

        /// <summary>
        /// The "[name_value]" token substituted in both connected queries is built from this name.
        /// </summary>
        public string ConnectedControlName { get; set; }

        public string ConnectedControlSqlQueryString { get; set; }

        public string ConnectedControlEnablementQueryString { get; set; }

        public bool UseDefaultValue { get; set; }

        /// <summary>
        /// Index applied at creation when UseDefaultValue is set; an invalid index is ignored.
        /// </summary>
        public int DefaultValue { get; set; }

        private bool _autoComplete;
        /// <summary>
        /// Switches to the editable combo style when on and to list-only when off, and passes the
        /// value on to the base control.
        /// </summary>
        public bool AutoComplete
        {
            get { return _autoComplete; }
            set
            {
                _autoComplete = value;
                if (_autoComplete)
                {
                    ComboStyle = Janus.Windows.EditControls.ComboStyle.Combo;
                }
                else
                {
                    ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
                }
                base.AutoComplete = _autoComplete;
            }
        }

        public FormType ShowType
        {
            get { return _showType; }
            set { _showType = value; }
        }

        /// <summary>
        /// Filter operations made before this is set use the previous id.
        /// </summary>
        public void SetMultiControlId(int id)
        {
            _multiId = id;
        }

        public void SetMultiControlColumnName(string name)
        {
            _multipleColumnName = name;
        }

        public bool IsMultiControl
        {
            get
            {
                return _isMultiControl;
            }
            set
            {
                _isMultiControl = value;
            }
        }
        public void SetMultiControlTemplate()
        {
            _isMultiControlTemplate = true;
        }

        /// <summary>
        /// Removes this instance's row from the filter; other rows stay.
        /// </summary>
        public void MultiControlDeleted()
        {
            var wrapperFilter =
                    (IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper");
            wrapperFilter.ClearFilter(_filterName, _multipleColumnName, _multiId);
        }

        /// <summary>
        /// Builds one Filter per value stored in the named filter, so the result reflects what was
        /// written rather than the current selection; no stored values give an empty array.
        /// </summary>
        public Filter[] getActiveFiltersFromSql()
        {
            var w = (IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper");
            var a = w.GetValuesFromFilter(FilterName);
            Filter[] f = new Filter[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                f[i] = new Filter(FilterName, a[i]);
            }
            return f;
        }

        /// <summary>
        /// Always exactly one Filter, holding DBNull.Value while the placeholder is selected.
        /// </summary>
        public Filter[] getActiveFilters()
        {
            Filter[] f = new Filter[1];
            f[0] = new Filter(_filterName, SelectedValue);
            return f;
        }

        /// <summary>
        /// Selection is deferred until setActiveFiltersAction fires, after the list is filled. Each
        /// call adds another handler and none is removed.
        /// </summary>
        public void setActiveFilters(IEnumerable<Filter> filtry)
        {
            setActiveFiltersAction += (b, z)
                =>
            {
                // Only the first filter's value is used; null or empty input leaves the selection
                // unchanged.
                if ((filtry != null) && (filtry.Any()) && (filtry.First().Value != null))
                {
                    foreach (UIComboBoxItem item in Items)
                    {
                        if (item.Value != null)
                        {
                            // == on object compares references, so boxed values such as Guids
                            // match only through the string comparison, which ignores line feeds;
                            // if several items match, the last one stays selected.
                            if (item.Value == filtry.First().Value || item.Value.ToString().EqualsIgnoringLinefeed(filtry.First().Value.ToString()))
                            {
                                base.SelectedItem = item;
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Passes the filter name and whether the control is enabled to the filter wrapper.
        /// </summary>
        public void AddInfoAboutFilter()
        {
            var w = (IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper");
            w.AddInfoAboutFilter(FilterName, this.Enabled);
        }
    }
}
