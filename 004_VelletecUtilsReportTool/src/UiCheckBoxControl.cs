/*
 * Lays out a grid of check boxes filled from a query and keeps a named report filter holding the
 * values of every checked box. Creation validates the fill and filter queries, creates the filter
 * and builds the boxes. It then applies default checks, promotes a template to a multi-control,
 * notifies connected controls and replays values queued by setActiveFilters. Each check change
 * clears the filter and re-adds all checked values, scoped to this instance's rows when it is a
 * multi-control. Design-time instances only draw the boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// Klasa definiuje kontrolke
    /// </summary>
    public class UiCheckBoxControl : Control , IDisconnectedControl, View.IMultiControl, IFilterControl, Model.IFilterConnected
    {

        string _filterSql;
        string _filterName;
        /// <summary>
        /// When true, fillControl resizes the height to fit all rows of boxes.
        /// </summary>
        bool _canGrow;
        string _fillSql;
        /// <summary>
        /// Passed by ref to GetFillTable, so the fill query's result handling may change it.
        /// </summary>
        string _fillValueMember;
        string _fillDisplayMember;
        ReportEngine.FormType _showType;
        
        /// <summary>
        /// Boxes per row; it divides the width and the item index, so it must be positive.
        /// </summary>
        int _maxItems = 3;
        /// <summary>
        /// Mirrors the boxes that fillControl added to Controls; both lists are cleared together on
        /// each fill and used for default checks.
        /// </summary>
        List<Janus.Windows.EditControls.UICheckBox> _createdControls = new List<Janus.Windows.EditControls.UICheckBox>();

        int _multiId;
        /// <summary>
        /// As in the date picker, the template flag is promoted after filter creation, so a
        /// template still creates the filter.
        /// </summary>
        bool _isMultiControl, _isMultiControlTemplate;
        string _multipleColumnName = "row";

        #region uiCheckBoxControl Members

        /// <summary>
        /// Tworzy nowy obiekt klasy UiCheckBoxControl
        /// </summary>
        public UiCheckBoxControl()
		{
            // Transparent background support must be enabled before BackColor can be
            // Color.Transparent.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
		}

		/// <summary>
		/// Umieszcza w wartosc w dodatkowym filtrze na podstawie kontrolki
		/// </summary>
        protected override void OnCreateControl()
        {
			try
			{
				base.OnCreateControl();

                // In design time the boxes are drawn for preview, with no validation or filter
                // work.
                if (_showType == ReportEngine.FormType.DesignTime)
                {
                    this.fillControl(); 
                    return;
                }

                if (string.IsNullOrEmpty(_fillSql))
                    throw new ApplicationException("Nie ma fillSql");
                if (string.IsNullOrEmpty(_filterSql))
                    throw new ApplicationException("Nie ma filterSql");
                // Case-sensitive substring test: any "value" anywhere in the query passes.
                if (_filterSql.IndexOf("value") < 0)
                    throw new ApplicationException("filter Sql nie ma zdefiniowanego parametru value");

                if (!_isMultiControl)
                    prepareFilter(); 
                
                this.fillControl();

                // Defaults need the boxes to exist, so they come after filling and before template
                // promotion; any filter writes they trigger therefore use the whole-filter
                // overloads.
                if (UseDefaultValue && DefaultValue != null)
                    setDefauldCheckedBox();

                if (_isMultiControlTemplate)
                    _isMultiControl = true;

                // Fires once after setup, so connected controls evaluate against the initial
                // checks.
                OnConnectedControlSelectedValueChanged();

                // Runs last, so restored checks override the default ones.
                if (setActiveFiltersAction != null)
                    setActiveFiltersAction.Invoke(this, new EventArgs());
			}
			catch (Exception ex)
			{
                ErrorHelper.Save(ex);
                ErrorHelper.ShowError(ex);
			}
        }

        /// <summary>
        /// Creates the filter only when the form reports CreateFilters.
        /// </summary>
        private void prepareFilter()
        {
            if (new View.Form.FormHelper(this).CreateFilters)
                ((DbWrapper.IFilterWrapper)DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0])).CreateFilter(_filterName, _filterSql);
        }

        /// <summary>
        /// Rebuilds the boxes from _fillSql; an empty query leaves the existing boxes alone. Each
        /// box is as wide as its measured text plus 20, with 10 between boxes, and rows are 23
        /// high. With _maxItems 3, item 4 sits in row 4/3 = 1 (Top 23), after the box of item 3 in
        /// that row.
        /// </summary>
        private void fillControl()
        {
            string sql;
            DataTable dataTable = null;
            // Used only to measure captions; it is disposed at the end even when filling fails,
            // because that failure is caught inside.
            Graphics g = this.CreateGraphics();
            int left = 0;

            if (!string.IsNullOrEmpty(_fillSql))
            {
                sql = _fillSql;
                try
                {
                    this.Controls.Clear();
                    _createdControls.Clear();

                    dataTable = DynamicControlHelper.GetFillTable(sql, ref _fillValueMember, ref _fillDisplayMember);
                                       
                    int itemWidth = this.Width / _maxItems;

                    // Example with 7 rows and _maxItems 3: height = 23 * (7/3 + 1) = 23 * 3 = 69.
                    if(_canGrow)
                        this.Height = 23 * (dataTable.Rows.Count / _maxItems + 1);

                    int i=0;

                    foreach (DataRow dataRow in dataTable.Rows)                    
                    {
                        Janus.Windows.EditControls.UICheckBox check = new Janus.Windows.EditControls.UICheckBox();

                        // The value member becomes the box's filter value; boxes holding DBNull
                        // are later skipped when filters are built.
                        check.CheckedValue = dataRow[_fillValueMember];                        
                        check.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        check.Checked = false;
                        check.Text = dataRow[_fillDisplayMember].ToString();
                        
                        SizeF resSize = g.MeasureString(check.Text, this.Font);
                        check.Width = (int)resSize.Width + 20;

                        // Each new row starts at the left edge.
                        if (i % _maxItems == 0)
                            left = 0;

                        check.Left = left;
                        check.Top = (i / _maxItems) * 23;

                        // The handler is attached after the initial unchecked state is set, so
                        // building the boxes writes nothing to the filter.
                        check.CheckedChanged += new EventHandler(check_CheckedChanged);
                        i++;
                        left += check.Width + 10;
                        Controls.Add(check);
                        _createdControls.Add(check);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHelper.Save(ex);
                    ErrorHelper.ShowError(ex);
                }
            }
            g.Dispose();
        }

        /// <summary>
        /// A DefaultValue of "1" (spaces ignored) checks every box. Any other text is run as a
        /// query, and boxes whose caption equals a row's display member are checked. Matching goes
        /// by caption, so every box with that caption is checked.
        /// </summary>
        private void setDefauldCheckedBox()
        {
            if (!string.IsNullOrEmpty(DefaultValue))
            {
                try
                {
                    DataTable dataTable;
                    if (DefaultValue.Replace(" ", "") == "1")
                    {
                        foreach (Janus.Windows.EditControls.UICheckBox checkBox in _createdControls)
                            checkBox.Checked = true;
                        return;
                    } 
                    else                    
                        dataTable = DynamicControlHelper.GetFillTable(DefaultValue, ref _fillValueMember, ref _fillDisplayMember);                  

                    foreach (DataRow dataRow in dataTable.Rows)                    
                    {
                        var controlName = dataRow[_fillDisplayMember].ToString();

                        foreach (Janus.Windows.EditControls.UICheckBox checkBox in _createdControls.Where(checkBox => checkBox.Text == controlName))
                            checkBox.Checked = true;
                    }
                }
                catch (Exception ex)
                {
                    ErrorHelper.Save(ex);
                    ErrorHelper.ShowError(ex);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole filter on each change: it clears the filter, then adds every checked
        /// box's value except DBNull. The boxes are read from the sender's parent, which is this
        /// control.
        /// </summary>
        private void check_CheckedChanged(object sender, EventArgs e)
        {
			try 
			{
                if (_showType == ReportEngine.FormType.DesignTime) 
                    return;

                var filter = (DbWrapper.IFilterWrapper)DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0]);

                if (_isMultiControl)
                    filter.ClearFilter(_filterName, _multipleColumnName, _multiId);
                else
                    filter.ClearFilter(_filterName);

                foreach (Control c in ((Control)sender).Parent.Controls)
                {                    
					if(c is Janus.Windows.EditControls.UICheckBox)
					{
                        var check = (Janus.Windows.EditControls.UICheckBox)c;
                        if (check.Checked && check.CheckedValue != DBNull.Value)
                            if (_isMultiControl)
                                filter.AddValueToFilter(_filterName, _filterSql, check.CheckedValue, _multiId);
                            else                            
                                filter.AddValueToFilter(_filterName, _filterSql, check.CheckedValue);
					}
                }

                // Notifies connected controls only after the filter holds the full new set of
                // values.
                OnConnectedControlSelectedValueChanged();
			}
			catch (Exception ex)
			{
                ErrorHelper.Save(ex);
                ErrorHelper.ShowError(ex);
			}
        }

        /// <summary>
        /// Returns a List&lt;object&gt; typed as object; it is empty when nothing is checked.
        /// </summary>
        public object GetCheckedValue()
        {
            var checkedValue = new List<object>();

            foreach (Control c in this.Controls)
            {
                if (c is Janus.Windows.EditControls.UICheckBox)
                {
                    var check = (Janus.Windows.EditControls.UICheckBox)c;

                    if (check.Checked && check.CheckedValue != DBNull.Value)
                        checkedValue.Add(check.CheckedValue);                    
                }
            }
            return checkedValue;
        } 

		/// <summary>
		/// Property gets or sets the filter sql query to populate the check boxes with filter values
		/// e.g. select wojid as rowvalue, wojnazwa as rowtext from PKWiU_grupowania_old_view
		/// </summary>
        public string FillSql
        {
			get {return _fillSql;}
            set { _fillSql = value; }
		}

        /// <summary>
        /// Defaults are applied only when this is true and DefaultValue is not null.
        /// </summary>
        public bool UseDefaultValue { get; set; }

        /// <summary>
        /// A query that returns the default values that should be selected.
        /// e.g. select wojid as rowvalue, wojnazwa as rowtext from PKWiU_grupowania_old_view where wojid <> 2
        /// </summary>
        public string DefaultValue { get; set; }

		/// <summary>
		/// Property gets or sets the name of the database column where the filter values are stored
		/// </summary>
        public string FillValueMember
        {
			get {return _fillValueMember;}
			set {_fillValueMember = value;}
		}

		/// <summary>
		/// Property gets or sets the name of the database column with the value to display in the check boxes
		/// </summary>
		public string FillDisplayMember
		{
			get {return _fillDisplayMember;}
			set {_fillDisplayMember = value;}
		}

		/// <summary>
		/// Property gets or sets the filter sql query to populate the filter with value set in control
        /// Use (0,1,2,3,4,5) and with value parameter
        ///  e.g. select wojid as rowvalue, wojnazwa as rowtext from PKWiU_grupowania_old_view where value in (0,1,2)
		/// </summary>
		public string FilterSql
        {
			get {return _filterSql;}
			set {_filterSql = value;}
		}

		/// <summary>
		/// Property gets or sets the filter name
		/// </summary>
        public string FilterName
        {
			get {return _filterName;}
			set {_filterName = value;}
		}

        public int MaxItems 
        { 
			get {return _maxItems;}
            set { _maxItems = value; }
        }

        public bool CanGrow
        {
			get {return _canGrow;}
            set { _canGrow = value; }
        }
        #endregion

        public ReportEngine.FormType ShowType
        {
            get { return _showType; }
            set { _showType = value; }
        }

        #region IMultiControl members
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
            get { return _isMultiControl; }
            set { _isMultiControl = value; }
        }
        public void SetMultiControlTemplate()
        {
            _isMultiControlTemplate = true;
        }
        public void MultiControlDeleted()
        {
            DbWrapper.IFilterWrapper filter = (DbWrapper.IFilterWrapper)DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0]);
            filter.ClearFilter(_filterName, _multipleColumnName, _multiId);
        }
        #endregion

        #region Model.IFilterConnected members
        /// <summary>
        /// Reads the values stored under FilterName and wraps each in a Filter; no stored values
        /// give an empty array.
        /// </summary>
        public Filter[] getActiveFiltersFromSql()
        {
            object[] selectedValues = ((DbWrapper.IFilterWrapper)DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0])).GetValuesFromFilter(FilterName);

            Filter[] filters = new Filter[selectedValues.Length];
            for (int i = 0; i < selectedValues.Length; i++)
                filters[i] = new Filter(FilterName, selectedValues[i]);
            return filters;
        }
        /// <summary>
        /// One filter per checked box that does not hold DBNull; with none checked, a single filter
        /// with a null value is returned, so callers always get at least one.
        /// </summary>
        public Filter[] getActiveFilters()
        {
            var filters = new List<Filter>();

            foreach (Control c in this.Controls)
            {
                if (c is Janus.Windows.EditControls.UICheckBox)
                {
                    var check = (Janus.Windows.EditControls.UICheckBox)c;
                    if (check.Checked && check.CheckedValue != DBNull.Value)
                        filters.Add(new Filter(_filterName, check.CheckedValue));
                }
            }

            if (filters.Count == 0)
                filters.Add(new Filter(_filterName, null));

            return filters.ToArray();
        }
        /// <summary>
        /// Nothing is applied now: a handler is appended that runs at the end of OnCreateControl. A
        /// null first value unchecks every box; a null or empty sequence leaves the boxes as they
        /// are.
        /// </summary>
        public void setActiveFilters(IEnumerable<Filter> filtry)
        {
            setActiveFiltersAction += delegate(object sender, EventArgs e)
            {
                if (filtry != null && filtry.Any())
                {
                    // A non-null first value checks the boxes whose values appear among the
                    // filters and unchecks the rest; the box values from the fill query are kept.
                    if (filtry.First().Value != null)
                    {
                        foreach (Control c in this.Controls)
                        {
                            if (c is Janus.Windows.EditControls.UICheckBox)
                            {
                                var check = (Janus.Windows.EditControls.UICheckBox)c;
                                // Compared as strings, so an int filter value 2 matches a box
                                // whose value is "2", since both convert to "2".
                                check.Checked = filtry.Any(f => f.Value != null && Convert.ToString(f.Value) == Convert.ToString(check.CheckedValue));
                            }
                        }
                    }
                    else
                    {
                        foreach (Control c in this.Controls)
                        {
                            if (c is Janus.Windows.EditControls.UICheckBox)
                            {
                                var check = (Janus.Windows.EditControls.UICheckBox)c;
                                check.Checked = false;
                            }
                        }
                    }
                }
            };
        }
        #endregion

        #region IDisconnectedControl members

        public string ConnectedControlName { get; set; }
        public string ConnectedControlEnablementQueryString { get; set; }

        public event EventHandler ConnectedControlSelectedValueChanged;
        public event EventHandler setActiveFiltersAction;

        /// <summary>
        /// Builds the placeholder "[&lt;ConnectedControlName&gt;_value]" and hands it, the
        /// enablement query and the sender to ProcessEnablement; nothing happens when either the
        /// query or the name is null or empty.
        /// </summary>
        public void ConnectedControlSelectedValueChangedEvent(object sender, EventArgs e)
        {
            if (ConnectedControlEnablementQueryString != null)
            {
                String ParameterValue = "[" + ConnectedControlName + "_value]";

                if (!string.IsNullOrEmpty(ConnectedControlEnablementQueryString) && !string.IsNullOrEmpty(ConnectedControlName))
                {
                    DynamicControlHelper.ProcessEnablement(this, ConnectedControlEnablementQueryString, ParameterValue, sender);
                }
            }
        }

        private void OnConnectedControlSelectedValueChanged()
        {

            if (ConnectedControlSelectedValueChanged != null)
            {
                // Raised with null event args; subscribers get the value from the sender.
                ConnectedControlSelectedValueChanged(this, null);
            }
        }

        /// <summary>
        /// Reports the filter name together with the control's current Enabled state.
        /// </summary>
        public void AddInfoAboutFilter()
        {
            ((DbWrapper.IFilterWrapper)DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0])).AddInfoAboutFilter(FilterName, Enabled);
        }
        #endregion
    }
}
