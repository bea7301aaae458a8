/*
 * Binds a date picker to a named report filter that the form's filter wrapper stores. Creation
 * configures the picker and, outside design time, requires a filter query, creates the filter,
 * applies the initial date and pushes the current value. It then replays any values queued by
 * setActiveFilters. After that, value changes, the Today button, the Delete key and the none
 * button clear the stored filter entry, and all but the last two re-add the current date.
 * Instances flagged as multi-controls touch only the rows marked by their column name and id.
 * Design-time instances never write to the filter.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool
{

    /// <summary>
    /// Klasa definiuje kontrolke wyboru daty ustawiajaca wartosc filtra raportu
    /// </summary>
    public class UiCalendarControl : Janus.Windows.CalendarCombo.CalendarCombo , IDisconnectedControl, View.IMultiControl, IFilterControl, Model.IFilterConnected
    {
        /// <summary>
        /// Query stored with each value in the filter; outside design time OnCreateControl throws
        /// when it is null or empty.
        /// </summary>
        string _filterSql;
        string _filterName;
        CalendarType _type;
        /// <summary>
        /// Defaults to true; feeds Nullable and ShowNullButton at creation and gates clearing the
        /// filter with the Delete key.
        /// </summary>
        bool _allowNullValue = true;
        /// <summary>
        /// Text parsed by DynamicControlHelper.GetDate at creation; ignored when _initialDateEmpty
        /// is true, because that flag is tested first.
        /// </summary>
        string _initialDate;
        bool _initialDateEmpty;
        /// <summary>
        /// DesignTime makes every handler return before any filter call, so a form being designed
        /// leaves stored filters untouched.
        /// </summary>
        ReportEngine.FormType _showType;

        /// <summary>
        /// Together with _multipleColumnName ("row" by default), picks out this instance's rows in
        /// a shared filter while _isMultiControl is set.
        /// </summary>
        int _multiId;
        /// <summary>
        /// The template flag is turned into _isMultiControl only after the filter is created in
        /// OnCreateControl, so a template still creates the filter but writes per-row afterwards.
        /// </summary>
        bool _isMultiControl, _isMultiControlTemplate;
        string _multipleColumnName = "row";

        #region uiSubraportPanelControl Members

        /// <summary>
        /// Tworzy nowy obiekt klasy UiCalendarControl
        /// </summary>
        public UiCalendarControl()
		{
            this.TodayButtonText = "Dzisiaj";
            this.NullButtonText = "Brak";
            // The Today button gets its own handler, which writes the shown date to the filter.
            this.TodayButtonClick += new EventHandler(UiCalendarControl_TodayButtonClick);
		}

		/// <summary>
		/// Umieszcza w wartosc w dodatkowym filtrze na podstawie kontrolki
		/// </summary>
		protected override void OnCreateControl()
		{
			// Errors are saved and shown here rather than thrown out of window creation; the steps
			// after a failing one are skipped.
			try
			{
				base.OnCreateControl();

                base.Nullable = _allowNullValue;
                base.ShowNullButton = _allowNullValue; 
				// Proste shows an up-down spinner with no drop-down; any other CalendarType shows
				// the drop-down calendar.
				if (_type == CalendarType.Proste)
				{
					base.ShowDropDown = false;
					base.ShowUpDown = true;

				} else	{
					base.ShowDropDown = true;
					base.ShowUpDown = false;
				}

                // In design time only the initial date is shown, and the return also skips
                // setActiveFiltersAction.
                if (_showType == ReportEngine.FormType.DesignTime)
                {
                    if (_initialDateEmpty)
                    {
                        Text = "";
                        // Calling the none handler mirrors a click on the none button; in design
                        // time its override returns before reaching the filter.
                        OnNoneButtonClick(new EventArgs());
                    }
                    else if (!string.IsNullOrEmpty(_initialDate))
                    {
                        Value = DynamicControlHelper.GetDate(_initialDate);
                    }
                    return;
                }

                if (string.IsNullOrEmpty(_filterSql))
                    throw new ApplicationException("Nie ma filterSql");

                // The filter is created only when the form reports CreateFilters and this is not
                // yet a multi-control; templates still qualify because their promotion happens
                // further down.
                if (new View.Form.FormHelper(this).CreateFilters && !_isMultiControl)
                    ((DbWrapper.IFilterWrapper)DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0])).CreateFilter(_filterName, _filterSql);

                if (_initialDateEmpty)
                {
                    Text = "";
                    // For an empty initial date the none handler clears the filter, and the step
                    // below then pushes no value, so the filter starts empty.
                    OnNoneButtonClick(new EventArgs());
                }
                else if (!string.IsNullOrEmpty(_initialDate))
                {
                    Value = DynamicControlHelper.GetDate(_initialDate);
                }

                if (_isMultiControlTemplate)
                    _isMultiControl = true;

                // Pushes the current Value into the filter explicitly, so the stored filter
                // matches the display even if assigning the date raised no change.
                if (!_initialDateEmpty) 
                    OnValueChanged(null);

                // Runs last, so dates restored through setActiveFilters take precedence over the
                // initial date.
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
        /// Repeats OnValueChanged's clear-then-add with the shown date but does not notify
        /// connected controls.
        /// </summary>
        void UiCalendarControl_TodayButtonClick(object sender, EventArgs e)
        {
            try 
            {
                if (_showType == ReportEngine.FormType.DesignTime) //projectuje raport
                    return;

                DbWrapper.IFilterWrapper filter = (DbWrapper.IFilterWrapper)DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0]);

                if (_isMultiControl)
                {
                    // Clearing first keeps only one date in the filter; the three-argument form
                    // removes only the rows for this instance's id.
                    filter.ClearFilter(_filterName, _multipleColumnName, _multiId);
                    filter.AddValueToFilter(_filterName, _filterSql, this.Value, _multiId);
                }
                else
                {
                    filter.ClearFilter(_filterName);
                    filter.AddValueToFilter(_filterName, _filterSql, this.Value);
                }
            }
            catch (Exception ex) 
            {
                ErrorHelper.Save(ex);
                ErrorHelper.ShowError(ex);
            }
        }

		/// <summary>
		/// Zmienia wartosc filtra na podstawie wyboru danej wartosci.
		/// </summary>
		/// <param name="e">EventArgs arguments</param>
        protected override void OnValueChanged(EventArgs e)
		{
			try 
			{
				// The base call comes first, so ValueChanged subscribers run even in design time.
				base.OnValueChanged(e);
                if (_showType == ReportEngine.FormType.DesignTime) //projectuje raport
                    return;

                DbWrapper.IFilterWrapper filter = (DbWrapper.IFilterWrapper)DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0]);
                if (_isMultiControl)
                {
                    filter.ClearFilter(_filterName, _multipleColumnName, _multiId);
                    filter.AddValueToFilter(_filterName, _filterSql, this.Value, _multiId);
                }
                else
                {
                    filter.ClearFilter(_filterName);
                    filter.AddValueToFilter(_filterName, _filterSql, this.Value);
                }

                // Connected controls are notified only after the filter holds the new date, so
                // their enablement queries see it.
                OnConnectedControlSelectedValueChanged();
            }
            catch (Exception ex) 
            {
                ErrorHelper.Save(ex);
                ErrorHelper.ShowError(ex);
            }
		}

        /// <summary>
        /// Delete clears the filter without adding a value, and only when null dates are allowed;
        /// other keys just reach the base control.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == System.Windows.Forms.Keys.Delete && AllowNullValue)
                {
                    if (_showType == ReportEngine.FormType.DesignTime) //projectuje raport
                        return;

                    DbWrapper.IFilterWrapper filter = (DbWrapper.IFilterWrapper)DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0]);

                    if (_isMultiControl)
                        filter.ClearFilter(_filterName, _multipleColumnName, _multiId);
                    else
                        filter.ClearFilter(_filterName);
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.Save(ex);
                ErrorHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Empties the filter for this control (or its row) and adds nothing back.
        /// </summary>
        protected override void OnNoneButtonClick(EventArgs e)
        {
            try
            {
                base.OnNoneButtonClick(e);
                if (_showType == ReportEngine.FormType.DesignTime) //projectuje raport
                    return;

                DbWrapper.IFilterWrapper filter = (DbWrapper.IFilterWrapper)DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0]);

                if (_isMultiControl)
                    filter.ClearFilter(_filterName, _multipleColumnName, _multiId);
                else
                    filter.ClearFilter(_filterName);
            }
            catch (Exception ex)
            {
                ErrorHelper.Save(ex);
                ErrorHelper.ShowError(ex);
            }
        }
        /// <summary>
		/// Property gets or sets the filter sql query to populate the filter with value set in control
        /// e.g. select row from Czas where czas = @value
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

		/// <summary>
		/// Tells if calendar combo is in simple mode
		/// </summary>
		public CalendarType CalendarStyle
		{
			get {return _type;}
			set {_type = value;}
		}

		/// <summary>
		/// Tells if calendar combo can accept null values
		/// </summary>
		public bool AllowNullValue
		{
			get {return _allowNullValue;}
			set {_allowNullValue = value;}
		}

        /// <summary>
        /// Text defining initial date 
        /// </summary>
        public string InitialDate
        {
            get { return _initialDate; }
            set { _initialDate = value; }
        }

        /// <summary>
        /// Tells if the initial date is empty
        /// </summary>
        public bool InitialDateEmpty
        {
            get { return _initialDateEmpty; }
            set { _initialDateEmpty = value; }
        }

        public ReportEngine.FormType ShowType
        {
            get { return _showType; }
            set { _showType = value; }
        }
		#endregion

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
        /// <summary>
        /// Removes this instance's rows from the filter; unlike the handlers above, it does not
        /// check for design time.
        /// </summary>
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
        /// Always returns exactly one filter; a null date becomes DBNull.Value rather than a
        /// missing entry.
        /// </summary>
        public Filter[] getActiveFilters() 
        {
            Filter[] filters = new Filter[1];
            if (IsNullDate)
                filters[0] = new Filter(_filterName, DBNull.Value);
            else
                filters[0] = new Filter(_filterName, Value);
            return filters;
        }

        /// <summary>
        /// Nothing is applied now: a handler is appended that runs at the end of OnCreateControl.
        /// Repeated calls add more handlers, which run in order, so the last one wins. Only the
        /// first filter counts, and only when its value is a DateTime.
        /// </summary>
        public void setActiveFilters(System.Collections.Generic.IEnumerable<Filter> filtry) 
        {
            setActiveFiltersAction += delegate(object sender, EventArgs e)
            {
                if (filtry != null && filtry.Any() && filtry.First().Value != null && filtry.First().Value is DateTime)
                {
                    this.Value = (DateTime)filtry.First().Value;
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
