/*
 * A text box that acts as a single-value filter on the filter form. Its text is written to a
 * filter table through the filter wrapper when the box is validated, and at creation when a
 * default or restored value applies. On SQL Server it offers suggestions stored per report and
 * filter name, and saves the text when the form is accepted. A C# script set in DotNetFieldType
 * runs after each text change. As a repeated (multi) control it writes only the rows keyed by its
 * id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.Model.Utils;
using Velletec.Utils.ReportTool.View;
using Velletec.Utils.ReportTool.View.Form;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Pole tekstowe formatki filtrów: wpisany tekst trafia do tabeli filtra; z podpowiedziami
	/// zapamiętanymi dla raportu (rt_autocomplete) i skryptem .NET uruchamianym po zmianie tekstu.
	/// </summary>
	public class UiTextBoxControl : Janus.Windows.GridEX.EditControls.EditBox, IDisconnectedControl, IMultiControl, IFilterControl, IFilterConnected, ISaveableControl
	{
		private string _filterSql;
		private string _filterName;
		private ReportEngine.FormType _showType = ReportEngine.FormType.Normal;
		private int _multiId;
		private string _multipleColumnName = "row";
		private bool _isMultiControl, _isMultiControlTemplate;
		private bool _runningScript;

		public event EventHandler ConnectedControlSelectedValueChanged;
		public event EventHandler setActiveFiltersAction;

		protected override void OnCreateControl()
		{
			try
			{
				base.OnCreateControl();
				// Design-time and report modes skip validation and filter writing entirely.
				if (_showType == ReportEngine.FormType.DesignTime || _showType == ReportEngine.FormType.Report)
					return;
				if (string.IsNullOrEmpty(_filterSql))
					throw new ApplicationException("Nie ma filterSql");
				if (_filterSql.IndexOf("value") < 0)
					throw new ApplicationException("filter Sql nie ma zdefiniowanego parametru value");

				// A repeated control skips creating the table; a template creates it and only then
				// becomes a multi control.
				if (!_isMultiControl && new FormHelper(this).CreateFilters)
					filterWrapper.CreateFilter(_filterName, _filterSql);
				if (_isMultiControlTemplate)
					_isMultiControl = true;

				if (AutoComplete)
					loadAutoComplete();
				// DefaultValue is checked only against null, so an empty default is still applied
				// and leaves the filter cleared.
				if (UseDefaultValue && DefaultValue != null)
				{
					Text = DefaultValue;
					writeFilter();
				}
				onConnectedControlSelectedValueChanged();
				// Handlers queued by setActiveFilters run last, so a restored value overrides the
				// default.
				if (setActiveFiltersAction != null)
					setActiveFiltersAction(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				ErrorHelper.Save(ex, false);
				ErrorHelper.ShowError(ex);
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// _runningScript blocks re-entry: a script that sets Text raises this event again, and
			// that second call skips the script. The script never runs in design time.
			if (!string.IsNullOrEmpty(DotNetFieldType) && !_runningScript && _showType != ReportEngine.FormType.DesignTime)
			{
				_runningScript = true;
				try
				{
					DotNetFieldCompilator.Instance.ExecuteCode(DotNetFieldType, new object[] { this });
				}
				finally
				{
					_runningScript = false;
				}
			}
		}

		protected override void OnValidated(EventArgs e)
		{
			try
			{
				base.OnValidated(e);
				// Validated fires after validation succeeds when focus leaves. Error-check mode,
				// like design-time and report modes, writes no filter.
				if (_showType == ReportEngine.FormType.DesignTime || _showType == ReportEngine.FormType.ErrorCheck || _showType == ReportEngine.FormType.Report)
					return;
				writeFilter();
				onConnectedControlSelectedValueChanged();
			}
			catch (Exception ex)
			{
				ErrorHelper.Save(ex, false);
				ErrorHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// The filter holds the box's text, or nothing when the box is empty.
		/// </summary>
		private void writeFilter()
		{
			IFilterWrapper filter = filterWrapper;
			if (_isMultiControl)
			{
				filter.ClearFilter(_filterName, _multipleColumnName, _multiId);
				// An empty box leaves the filter cleared with no row; a multi control clears only
				// the rows of its own id.
				if (Text.Length > 0)
					filter.AddValueToFilter(_filterName, _filterSql, Text, _multiId);
			}
			else
			{
				filter.ClearFilter(_filterName);
				if (Text.Length > 0)
					filter.AddValueToFilter(_filterName, _filterSql, Text);
			}
		}

		/// <summary>
		/// Looked up through the factory on each access rather than cached.
		/// </summary>
		private static IFilterWrapper filterWrapper
		{
			get { return (IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper"); }
		}

		/// <summary>
		/// The texts entered in this box of this report before (SQL Server only).
		/// </summary>
		private void loadAutoComplete()
		{
			// Other servers get no suggestions. Here the rac_text values stored for this report
			// and filter name become the custom source, with suggest-and-append completion.
			if (WrapperFactory.Instance.Serwer != DBServer.MSSQL)
				return;
			SimpleParameterCollection parameters = new SimpleParameterCollection();
			parameters.Add("reportId", ReportId);
			parameters.Add("control", _filterName);
			DataTable table = new DbWrapper.MSSQLWrapper.AutoCompleteWrapper().GetTable(parameters);
			AutoCompleteCustomSource.Clear();
			foreach (DataRow row in table.Rows)
				AutoCompleteCustomSource.Add(row["rac_text"].ToString());
			AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		}

		/// <summary>
		/// An accepted form remembers the text for the box's suggestions.
		/// </summary>
		public void OnCloseControl(bool accepted)
		{
			// Nothing is stored for a cancelled form, an empty box, a box without AutoComplete, or
			// a server other than SQL Server. A failed save is logged but not shown.
			if (!accepted || !AutoComplete || Text.Length == 0 || WrapperFactory.Instance.Serwer != DBServer.MSSQL)
				return;
			try
			{
				SimpleParameterCollection parameters = new SimpleParameterCollection();
				parameters.Add("reportId", ReportId);
				parameters.Add("control", _filterName);
				parameters.Add("text", Text);
				new DbWrapper.MSSQLWrapper.AutoCompleteWrapper().ExecuteNonQuery(DbWrapper.MSSQLWrapper.AutoCompleteWrapper.Commands.UpdateAutoComplete, parameters);
			}
			catch (Exception ex)
			{
				ErrorHelper.Save(ex, false);
			}
		}

		private void onConnectedControlSelectedValueChanged()
		{
			if (ConnectedControlSelectedValueChanged != null)
				ConnectedControlSelectedValueChanged(this, null);
		}

		public void ConnectedControlSelectedValueChangedEvent(object sender, EventArgs e)
		{
			// Acts only when both the enablement query and the connected control's name are set;
			// the name is passed as the placeholder [Name_value].
			if (!string.IsNullOrEmpty(ConnectedControlEnablementQueryString) && !string.IsNullOrEmpty(ConnectedControlName))
				DynamicControlHelper.ProcessEnablement(this, ConnectedControlEnablementQueryString, "[" + ConnectedControlName + "_value]", sender);
		}

		#region Properties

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

		public bool AutoComplete { get; set; }

		public bool MultiLine
		{
			get { return Multiline; }
			set { Multiline = value; }
		}

		/// <summary>
		/// Skrypt C# uruchamiany po każdej zmianie tekstu; Parameters[0] to to pole.
		/// </summary>
		public string DotNetFieldType { get; set; }

		/// <summary>
		/// The report key under which suggestions are read and saved.
		/// </summary>
		public Guid ReportId { get; set; }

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

		public void SetMultiControlTemplate()
		{
			_isMultiControlTemplate = true;
		}

		public void MultiControlDeleted()
		{
			// Removes only this copy's rows from the filter table.
			filterWrapper.ClearFilter(_filterName, _multipleColumnName, _multiId);
		}

		#endregion

		#region IFilterControl Members

		public Filter[] getActiveFilters()
		{
			// Returns exactly one filter, carrying the text even when the box is empty.
			return new Filter[] { new Filter(_filterName, Text) };
		}

		public Filter[] getActiveFiltersFromSql()
		{
			return filterWrapper.GetValuesFromFilter(FilterName).Select(v => new Filter(FilterName, v)).ToArray();
		}

		/// <summary>
		/// The first filter's value is put in the box once it is created.
		/// </summary>
		public void setActiveFilters(IEnumerable<Filter> filtry)
		{
			setActiveFiltersAction += delegate
			{
				// Only the first filter's value is used, and it is written to the filter table at
				// once instead of waiting for validation.
				if (filtry != null && filtry.Any() && filtry.First().Value != null)
				{
					Text = filtry.First().Value.ToString();
					writeFilter();
				}
			};
		}

		public void AddInfoAboutFilter()
		{
			// Records the filter name together with whether the box is enabled.
			filterWrapper.AddInfoAboutFilter(FilterName, Enabled);
		}

		#endregion
	}
}
