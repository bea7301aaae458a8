/*
 * A group of radio buttons built from a SQL query that acts as a single-choice report filter. On
 * creation it checks fillSql and filterSql, which must mention "value", and registers the filter
 * unless the control is a multi-control copy. fillControl then lays out one UIRadioButton per
 * returned row in a grid of MaxItems columns, with the first one checked. Checking a button
 * replaces the value in the shared FilterWrapper, either for the whole filter or only for this
 * copy's multi id and column name, and raises ConnectedControlSelectedValueChanged. In ErrorCheck
 * mode the buttons are filled, but no checks run and nothing is written to the filter.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using System.Collections.Generic;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.View;
using Velletec.Utils.ReportTool.View.Form;

namespace Velletec.Utils.ReportTool
{
    public class UiRadioButtonControl : System.Windows.Forms.Control, IDisconnectedControl, IMultiControl, IFilterControl, IFilterConnected
    {        
        private DirectionType _direction;
		private string _filterSql;
		private string _filterName;
		private bool _canGrow;
		private string _fillSql;
		private string _fillValueMember;
		private string _fillDisplayMember;
        private ReportEngine.FormType _showType;
        private int _maxItems = 3;
        /// <summary>
        /// Buttons in row order, so DefaultValue is an index into this list. Every fillControl call
        /// rebuilds it.
        /// </summary>
        private List<UIRadioButton> _radioButtonList = new List<UIRadioButton>();

        public UiRadioButtonControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Holds the last non-DBNull value written to the filter by a checked button.
        /// </summary>
        private object filterObject;
        public enum DirectionType
        {
            Horizontal,
            Vertical
        }

        protected override void OnCreateControl()
        {
            try
            {
                base.OnCreateControl();
                // ErrorCheck forms get the buttons without the SQL checks or filter registration.
                // radio_CheckedChanged also skips filter writes in this mode.
                if (_showType == ReportEngine.FormType.ErrorCheck)
                {
                    fillControl();
                    return;
                }
                if (_fillSql == null || _fillSql.Length <= 0)
                    throw new ApplicationException("Nie ma fillSql");
                if (_filterSql == null || _filterSql.Length <= 0)
                    throw new ApplicationException("Nie ma filterSql");
                // IndexOf with a string argument is case-sensitive, so the filter SQL must contain
                // the lowercase word "value".
                if (_filterSql.IndexOf("value") < 0)
                    throw new ApplicationException("filter Sql nie ma zdefiniowanego parametru value");
                // A plain control or a template creates the filter here. A template is marked
                // multi only afterwards, so its later clicks use the multi id path.
                if (_isMultiControl == false)
                    prepareFilter();
                if (_isMultiControlTemplate) _isMultiControl = true;
                fillControl();
                if (UseDefaultValue)
                {
                    try
                    {
                        // A DefaultValue of 0 means the first row, which fillControl has already
                        // checked.
                        if (DefaultValue != 0)
                        {
                            // The default is checked before the first button is unchecked; an
                            // out-of-range DefaultValue throws and the empty catch leaves the
                            // first button checked.
                            _radioButtonList[DefaultValue].Checked = true;
                            _radioButtonList[0].Checked = false;
                        }
                    }
                    catch { }
                }
                // Connected controls evaluate their enablement once the initial selection is in
                // place.
                OnConnectedControlSelectedValueChanged();
            }
            catch (Exception ex)
            {
                ErrorHelper.Save(ex, false);
                ErrorHelper.ShowError(ex);
            }
        }
        private void prepareFilter()
        {
            FormHelper helper = new FormHelper(this);
            if (helper.CreateFilters)
                ((IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0])).CreateFilter(_filterName, _filterSql);
        }
        private void fillControl()
        {
            // Old buttons are removed from both the list and Controls before the new layout is
            // built.
            _radioButtonList.Clear();
            DataTable dtbl = null;
            if (!string.IsNullOrEmpty(_fillSql))
            {
                // The member names are passed by ref, so GetFillTable can change FillValueMember
                // and FillDisplayMember.
                dtbl = DynamicControlHelper.GetFillTable(_fillSql, ref _fillValueMember, ref _fillDisplayMember);
                // With a Width of 300 and MaxItems 3, each column is 100 pixels wide. Row i goes
                // to column i % 3 and line i / 3, 23 pixels apart, so i = 4 lands at Left 100 and
                // Top 23. A MaxItems of 0 throws here.
                int colWidth = Width / _maxItems;
                // CanGrow sets the height to one 23-pixel line more than the full lines: 7 rows
                // with MaxItems 3 give 23 * (7 / 3 + 1) = 69.
                if (_canGrow)
                    Height = 23 * ((dtbl.Rows.Count / _maxItems) + 1);
                System.Drawing.Graphics graphics = CreateGraphics();
                graphics.Dispose();
                Controls.Clear();
                int i = 0;
                int cnt=0;
                foreach (DataRow row in dtbl.Rows)
                {
                    UIRadioButton radio = new UIRadioButton();
                    radio.CheckedValue = row[_fillValueMember];
                    radio.Text = row[_fillDisplayMember].ToString();
                    radio.Left = (i % _maxItems) * colWidth;
                    cnt += radio.Width + 10;
                    radio.Top = (i / _maxItems) * 23;
                    radio.CheckedChanged += new EventHandler(radio_CheckedChanged);
                    // The first row starts checked. OnCreateControl may then move the check to
                    // DefaultValue.
                    if (i == 0)
                        radio.Checked = true;
                    i++;
                    Controls.Add(radio);
                    _radioButtonList.Add(radio);
                }
            }
        }

        #region Properites

        public bool UseDefaultValue
        {
            get;
            set;
        }
        public int DefaultValue
        {
            get;
            set;
        }

        public DirectionType direction
        {
            get { return _direction; }
            set { _direction = value; }
        }
        public int MaxItems
        {
            get { return _maxItems; }
            set { _maxItems = value; }
        }
        public bool CanGrow
        {
            get { return _canGrow; }
            set{ _canGrow = value; }
        }
        public string FilterSql
        {
            get { return _filterSql; }
            set { _filterSql = value; }
        }
        public string FilterName
        {
            get { return _filterName; }
            set { _filterName = value; }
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
        #endregion
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            if (_showType == ReportEngine.FormType.ErrorCheck) return;
            UIRadioButton radio = (UIRadioButton)sender;
            // Only the newly checked button writes to the filter. The button being unchecked still
            // reaches the notification at the end.
            if (radio.Checked)
            {
                IFilterWrapper filter = (IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0]);
                if (_isMultiControl)
                {
                    // A multi-control copy clears only its own entry, keyed by column name and
                    // multi id, and then adds its value under the same id.
                    filter.ClearFilter(_filterName, _multipleColumnName, _multiId);
                    // A row whose value is DBNull leaves the filter cleared, so choosing it acts
                    // as no filter.
                    if (radio.CheckedValue != DBNull.Value)
                    {
                        filter.AddValueToFilter(_filterName, _filterSql, radio.CheckedValue, _multiId);
                        filterObject = radio.CheckedValue;
                    }
                }
                else
                {
                    filter.ClearFilter(_filterName);
                    if (radio.CheckedValue != DBNull.Value)
                    {
                        filter.AddValueToFilter(_filterName, _filterSql, radio.CheckedValue);
                        filterObject = radio.CheckedValue;
                    }
                }
            }
            OnConnectedControlSelectedValueChanged();
        }
        /// <summary>
        /// Returns the first checked button's value, or null when no button is checked or the query
        /// returned no rows.
        /// </summary>
        public object GetCheckedValue()
        {
            foreach (Control control in Controls)
            {
                if (control is UIRadioButton)
                    if (((UIRadioButton)control).Checked)
                        return ((UIRadioButton)control).CheckedValue;
            }
            return null;
        }

        #region IFilterControl Members

        public ReportEngine.FormType ShowType
        {
            get { return _showType; }
            set { _showType = value; }
        }

        #endregion

        private int _multiId;
        private bool _isMultiControl;
        private bool _isMultiControlTemplate;

        public void SetMultiControlId(int id)
        {
            _multiId = id;
        }
        /// <summary>
        /// The column name used to key multi-control entries. It is "row" unless
        /// SetMultiControlColumnName changes it.
        /// </summary>
        private string _multipleColumnName = "row";
        public void SetMultiControlColumnName(string name)
        {
            _multipleColumnName = name;
        }

        #region IMultiControl Members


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
        /// <summary>
        /// A template still creates the filter in OnCreateControl and then behaves as a
        /// multi-control.
        /// </summary>
        public void SetMultiControlTemplate()
        {
            _isMultiControlTemplate = true;
        }

        /// <summary>
        /// Removes only this copy's entry from the shared filter.
        /// </summary>
        public void MultiControlDeleted()
        {
            IFilterWrapper filter = (IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0]);
            filter.ClearFilter(_filterName, _multipleColumnName, _multiId);
        }

        #endregion
        #region IFilterControl Members

        public Filter[] getActiveFiltersFromSql()
        {
            object[] values = ((IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper", new object[0])).GetValuesFromFilter(this.FilterName);
            Filter[] filters = new Filter[values.Length];
            for (int i = 0; i < values.Length; i++) filters[i] = new Filter(this.FilterName, values[i]);
            return filters;
        }
        /// <summary>
        /// Returns the checked button's value. When no button is checked, or its value is DBNull, a
        /// single Filter with a null value stands in, so the array is never empty.
        /// </summary>
        public Filter[] getActiveFilters()
        {
            List<Filter> filtersList = new List<Filter>();
            foreach (Control control in Controls)
            {
                if (control is UIRadioButton)
                {
                    UIRadioButton radio = (UIRadioButton)control;
                    if (radio.Checked && radio.CheckedValue != DBNull.Value)
                        filtersList.Add(new Filter(this._filterName, radio.CheckedValue));
                }
            }
            if (filtersList.Count == 0)
                filtersList.Add(new Filter(this._filterName, null));
            return filtersList.ToArray();
        }

        public void setActiveFilters(System.Collections.Generic.IEnumerable<Filter> filtry)
        {
            if (filtry != null && filtry.Any())
            {
            }
        }

        #endregion

        #region Event Handling methods

        /// <summary>
        /// Same enablement hook as in the other filter controls. The placeholder is built as "[" +
        /// ConnectedControlName + "_value]".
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
                // Raised with null EventArgs.
                ConnectedControlSelectedValueChanged.Invoke(this, null);
            }
        }

        #endregion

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
