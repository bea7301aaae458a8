/*
 * A numeric edit box that acts as a report filter. On creation it requires a filter SQL, registers
 * the filter with the shared FilterWrapper when the form helper allows it, applies the default
 * text, then notifies connected controls and runs any queued setActiveFiltersAction handlers. Each
 * validation replaces the stored filter value with the current value, or null for empty text,
 * except in ErrorCheck mode. Value changes raise ConnectedControlSelectedValueChanged so linked
 * controls can re-evaluate their enablement. setActiveFilters only queues a handler, so it has
 * effect only if it is called before OnCreateControl runs.
 */
using System;
namespace Velletec.Utils.ReportTool
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Linq;
    using Velletec.Utils.ReportTool.Model;
    using Velletec.Utils.ReportTool.View.Form;
    using Velletec.Utils.ReportTool.DbWrapper;

	public class UiNumericBoxControl : Janus.Windows.GridEX.EditControls.NumericEditBox, IDisconnectedControl, IFilterControl, Velletec.Utils.ReportTool.Model.IFilterConnected
	{
        #region Event Handling methods

        /// <summary>
        /// Handler to attach to another control's ConnectedControlSelectedValueChanged. It builds a
        /// placeholder such as "[Country_value]" from ConnectedControlName and passes it, with the
        /// sender, to DynamicControlHelper.ProcessEnablement. Nothing happens when either the query
        /// string or the connected name is null or empty.
        /// </summary>
        public void ConnectedControlSelectedValueChangedEvent(object sender, EventArgs e)
        {

            if (ConnectedControlEnablementQueryString != null)
            {
                string valueName = "[" + ConnectedControlName + "_value]";

                if (!string.IsNullOrEmpty(ConnectedControlEnablementQueryString) &&
                    !string.IsNullOrEmpty(ConnectedControlName))
                {
                    DynamicControlHelper.ProcessEnablement(this, ConnectedControlEnablementQueryString, valueName, sender);
                }
            }
        }

        public event EventHandler ConnectedControlSelectedValueChanged;

        private void OnConnectedControlSelectedValueChanged()
        {
            if (ConnectedControlSelectedValueChanged != null)
            {
                // Raised with null EventArgs, so handlers must not read e.
                ConnectedControlSelectedValueChanged.Invoke(this, null);
            }
        }

        /// <summary>
        /// Fired once, at the end of OnCreateControl. Handlers added by setActiveFilters run after
        /// the default value has been applied, so a restored value overrides the default.
        /// </summary>
        public event EventHandler setActiveFiltersAction;

        #endregion

        private string _filterSql;
        private string _filterName;
        private ReportEngine.FormType _showType = ReportEngine.FormType.Normal;

		public UiNumericBoxControl()
		{
		}

        protected override void OnCreateControl()
        {
            try
            {
                base.OnCreateControl();
                // A missing filter SQL is reported through ErrorHelper in the catch below rather
                // than propagated. The rest of the setup is then skipped.
                if (_filterSql == null || _filterSql.Length <= 0)
                    throw new ApplicationException("Nie ma filterSql");

                FormHelper helper = new FormHelper(this);
                // FormHelper decides per form whether this control registers its filter.
                if (helper.CreateFilters)
                    ((IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0])).CreateFilter(_filterName, _filterSql, ((IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0])).AbstractType);
                if (UseDefaultValue && DefaultValue != null)
                {
                    base.Text = DefaultValue;
                    // Calling OnValidated directly stores the default in the filter right away, as
                    // if the user had left the field.
                    this.OnValidated(null);
                }
                OnConnectedControlSelectedValueChanged();
                if(this.setActiveFiltersAction != null) this.setActiveFiltersAction(this, new EventArgs());
            }
            catch (Exception ex)
            {
                ErrorHelper.Save(ex, false);
                ErrorHelper.ShowError(ex);
            }
        }

        protected override void OnValidated(EventArgs e)
        {
            try
            {
                base.OnValidated(e);

                // In ErrorCheck mode validation writes nothing to the filter.
                if (_showType == ReportEngine.FormType.ErrorCheck) return;

                IFilterWrapper filter = (IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0]);
                // Clearing first keeps one value per filter name. An empty text stores null rather
                // than the box's Value.
                filter.ClearFilter(_filterName);
                filter.AddValueToFilter(_filterName, _filterSql, string.IsNullOrEmpty(this.Text) ? null : (object)base.Value);
            }
            catch (Exception ex)
            {
                ErrorHelper.Save(ex, false);
                ErrorHelper.ShowError(ex);
            }
        }
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            // Connected controls are notified on every value change, even before validation stores
            // the value in the filter.
            OnConnectedControlSelectedValueChanged();
        }

        #region IFilterControl Members

        public ReportEngine.FormType ShowType 
        {
            get { return _showType; }
            set { _showType = value; }
        }

        /// <summary>
        /// Reads back what the filter wrapper holds for FilterName, one Filter per stored value.
        /// This reflects the last validation, not the text currently shown.
        /// </summary>
        public Filter[] getActiveFiltersFromSql()
        {
            object[] values = ((IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0])).GetValuesFromFilter(this.FilterName);
            Filter[] filters = new Filter[values.Length];
            for (int i = 0; i < values.Length; i++) filters[i] = new Filter(this.FilterName, values[i]);
            return filters;
        }
        public Filter[] getActiveFilters()
        {
            // Always returns exactly one Filter carrying the raw Text, which may be empty, instead
            // of the numeric Value.
            Filter[] Filters = new Filter[1];            
            Filters[0] = new Filter(this._filterName, this.Text);
            return Filters;
        }

        public void setActiveFilters(System.Collections.Generic.IEnumerable<Filter> filtry)
        {
            // Each call adds another handler. Only the first filter's non-null value is used,
            // converted to text.
            this.setActiveFiltersAction += (s, e) =>
                {
                    if (filtry != null && filtry.Any() && filtry.First().Value != null)
                    {
                        this.Text = filtry.First().Value.ToString();
                    }
                };
        }

        #endregion

        public Janus.Windows.GridEX.NumericEditFormatMask Maska
        {
            get
            {
                return base.FormatMask;
            }
            set
            {
                base.FormatMask = value;
            }
        }

        public string FilterSql
		{
			get
			{
				return _filterSql;
			}
			set
			{
				_filterSql = value;
			}
		}

		public string FilterName
		{
			get
			{
				return _filterName;
			}
			set
			{
				_filterName = value;
			}
		}
        public bool UseDefaultValue
        {
            get;
            set;
        }
        public string DefaultValue
        {
            get;
            set;
        }
        public string ConnectedControlName
        {
            set;
            get;
        }
        public string ConnectedControlEnablementQueryString
        {
            set;
            get;
        }
        /// <summary>
        /// Tells the filter wrapper whether this filter is currently enabled.
        /// </summary>
        public void AddInfoAboutFilter()
        {
            ((IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0])).AddInfoAboutFilter(FilterName, this.Enabled);
        }
    }
}
