/*
 * A checked list box that acts as a multi-value filter on the filter form. It lists the rows of
 * its fill query and mirrors the checked values into a filter table through the filter wrapper. On
 * creation it validates its SQL, creates the table, fills the list, checks defaults and then
 * applies filters queued by setActiveFilters. Each check change rewrites the whole filter once the
 * list has taken it. As a repeated (multi) control it writes only the rows keyed by its id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.View;
using Velletec.Utils.ReportTool.View.Form;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Lista wielokrotnego wyboru formatki filtrów: jeden element na wiersz zapytania wypełniającego;
	/// każdy zaznaczony element to jedna wartość w tabeli filtra.
	/// </summary>
	public class UiMultiListControl : CheckedListBox, IDisconnectedControl, IMultiControl, IFilterControl, IFilterConnected
	{
		/// <summary>
		/// Pairs a shown text with its underlying value; ToString returns the text that the list
		/// box draws.
		/// </summary>
		private class Item
		{
			public string Text;
			public object Value;

			public override string ToString()
			{
				return Text;
			}
		}

		private string _filterSql;
		private string _filterName;
		private string _fillSql;
		private string _fillValueMember;
		private string _fillDisplayMember;
		private ReportEngine.FormType _showType = ReportEngine.FormType.Normal;
		private int _multiId;
		/// <summary>
		/// The column that keys a repeated control's rows in the filter table;
		/// SetMultiControlColumnName can change it.
		/// </summary>
		private string _multipleColumnName = "row";
		private bool _isMultiControl, _isMultiControlTemplate;
		/// <summary>
		/// Set while fill runs, so OnItemCheck ignores check changes that come from rebuilding the
		/// list.
		/// </summary>
		private bool _filling;

		public event EventHandler ConnectedControlSelectedValueChanged;
		public event EventHandler setActiveFiltersAction;

		public UiMultiListControl()
		{
			CheckOnClick = true;
			IntegralHeight = false;
		}

		protected override void OnCreateControl()
		{
			try
			{
				base.OnCreateControl();
				// In design-time and report modes the list is only filled: there are no SQL
				// checks, no filter table and no defaults.
				if (_showType == ReportEngine.FormType.DesignTime || _showType == ReportEngine.FormType.Report)
				{
					fill();
					return;
				}
				if (string.IsNullOrEmpty(_fillSql))
					throw new ApplicationException("Nie ma fillSql");
				if (string.IsNullOrEmpty(_filterSql))
					throw new ApplicationException("Nie ma filterSql");
				if (_filterSql.IndexOf("value") < 0)
					throw new ApplicationException("filter Sql nie ma zdefiniowanego parametru value");

				// A repeated control skips creating the table. A template creates it here and only
				// later becomes a multi control, so its later writes go to its own row.
				if (!_isMultiControl && new FormHelper(this).CreateFilters)
					filterWrapper.CreateFilter(_filterName, _filterSql);
				fill();
				if (UseDefaultValue && !string.IsNullOrEmpty(DefaultValue))
					checkDefaults();
				if (_isMultiControlTemplate)
					_isMultiControl = true;
				onConnectedControlSelectedValueChanged();
				// Handlers added by setActiveFilters run only now, after fill, so the items they
				// check already exist.
				if (setActiveFiltersAction != null)
					setActiveFiltersAction(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				ErrorHelper.Save(ex);
				ErrorHelper.ShowError(ex);
			}
		}

		private void fill()
		{
			if (string.IsNullOrEmpty(_fillSql))
				return;
			_filling = true;
			try
			{
				Items.Clear();
				// The member names are passed by reference, so the rows are read with the column
				// names left after the call.
				DataTable table = DynamicControlHelper.GetFillTable(_fillSql, ref _fillValueMember, ref _fillDisplayMember);
				foreach (DataRow row in table.Rows)
					Items.Add(new Item { Text = row[_fillDisplayMember].ToString(), Value = row[_fillValueMember] });
			}
			finally
			{
				_filling = false;
			}
		}

		/// <summary>
		/// DefaultValue is a query whose first column gives the values to check.
		/// </summary>
		private void checkDefaults()
		{
			string valueMember = null;
			// Values are matched as text, so a query that returns 5 checks an item whose value is
			// the string "5". Each SetItemChecked call here goes through OnItemCheck and queues a
			// filter write.
			DataTable table = DynamicControlHelper.GetFillTable(DefaultValue, ref valueMember);
			List<string> values = table.Rows.Cast<DataRow>().Select(r => r[valueMember].ToString()).ToList();
			for (int i = 0; i < Items.Count; i++)
				if (values.Contains(((Item)Items[i]).Value.ToString()))
					SetItemChecked(i, true);
		}

		/// <summary>
		/// ItemCheck comes before the check changes, so the filter is written once the list has taken it.
		/// </summary>
		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			base.OnItemCheck(ice);
			if (_filling || _showType == ReportEngine.FormType.DesignTime || _showType == ReportEngine.FormType.Report || !IsHandleCreated)
				return;
			// BeginInvoke needs a window handle, which is why the check above returns early when
			// there is none.
			BeginInvoke(new MethodInvoker(writeFilter));
		}

		private void writeFilter()
		{
			try
			{
				IFilterWrapper filter = filterWrapper;
				// A multi control clears only its own rows (its id under the row column) rather
				// than the whole filter; then every checked value is added again.
				if (_isMultiControl)
					filter.ClearFilter(_filterName, _multipleColumnName, _multiId);
				else
					filter.ClearFilter(_filterName);
				foreach (object value in (List<object>)GetCheckedValue())
				{
					if (_isMultiControl)
						filter.AddValueToFilter(_filterName, _filterSql, value, _multiId);
					else
						filter.AddValueToFilter(_filterName, _filterSql, value);
				}
				onConnectedControlSelectedValueChanged();
			}
			catch (Exception ex)
			{
				ErrorHelper.Save(ex);
				ErrorHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// The values of the checked items, as a list (empty when nothing is checked).
		/// </summary>
		public object GetCheckedValue()
		{
			List<object> values = new List<object>();
			foreach (Item item in CheckedItems)
				if (item.Value != DBNull.Value)
					values.Add(item.Value);
			return values;
		}

		private static IFilterWrapper filterWrapper
		{
			get { return (IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper"); }
		}

		private void onConnectedControlSelectedValueChanged()
		{
			if (ConnectedControlSelectedValueChanged != null)
				ConnectedControlSelectedValueChanged(this, null);
		}

		public void ConnectedControlSelectedValueChangedEvent(object sender, EventArgs e)
		{
			// Acts only when both the query and the connected control's name are set; the name is
			// passed as the placeholder [Name_value].
			if (!string.IsNullOrEmpty(ConnectedControlEnablementQueryString) && !string.IsNullOrEmpty(ConnectedControlName))
				DynamicControlHelper.ProcessEnablement(this, ConnectedControlEnablementQueryString, "[" + ConnectedControlName + "_value]", sender);
		}

		#region Properties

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

		public bool UseDefaultValue { get; set; }

		public string DefaultValue { get; set; }

		public string ConnectedControlName { get; set; }

		public string ConnectedControlEnablementQueryString { get; set; }

		public ReportEngine.FormType ShowType
		{
			get { return _showType; }
			set { _showType = value; }
		}

		#endregion

		#region IMultiControl Members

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

		/// <summary>
		/// A template still creates the filter table in OnCreateControl and becomes a multi control
		/// there.
		/// </summary>
		public void SetMultiControlTemplate()
		{
			_isMultiControlTemplate = true;
		}

		public void MultiControlDeleted()
		{
			filterWrapper.ClearFilter(_filterName, _multipleColumnName, _multiId);
		}

		#endregion

		#region IFilterControl Members

		/// <summary>
		/// One filter a checked value; with nothing checked, one filter with no value.
		/// </summary>
		public Filter[] getActiveFilters()
		{
			// Checked values 3 and 7 give two filters with the same name; with nothing checked, a
			// single null-valued filter keeps the name in the result.
			List<Filter> filters = ((List<object>)GetCheckedValue()).Select(v => new Filter(_filterName, v)).ToList();
			if (filters.Count == 0)
				filters.Add(new Filter(_filterName, (object)null));
			return filters.ToArray();
		}

		public Filter[] getActiveFiltersFromSql()
		{
			return filterWrapper.GetValuesFromFilter(FilterName).Select(v => new Filter(FilterName, v)).ToArray();
		}

		/// <summary>
		/// Checks the items whose values the filters hold, once the list is filled.
		/// </summary>
		public void setActiveFilters(IEnumerable<Filter> filtry)
		{
			setActiveFiltersAction += delegate
			{
				// Items whose value is not among the filters are unchecked. Null filter values are
				// ignored, and values are compared as text.
				if (filtry == null)
					return;
				List<string> values = filtry.Where(f => f.Value != null).Select(f => f.Value.ToString()).ToList();
				for (int i = 0; i < Items.Count; i++)
					SetItemChecked(i, values.Contains(((Item)Items[i]).Value.ToString()));
			};
		}

		public void AddInfoAboutFilter()
		{
			filterWrapper.AddInfoAboutFilter(FilterName, Enabled);
		}

		#endregion
	}
}
