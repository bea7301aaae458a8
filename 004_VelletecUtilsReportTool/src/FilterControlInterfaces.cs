using System;
using System.Collections.Generic;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// A control of the filter form that writes its value into its filter table.
	/// </summary>
	public interface IFilterControl
	{
		string FilterName { get; set; }
		Filter[] getActiveFilters();
		Filter[] getActiveFiltersFromSql();
		void setActiveFilters(IEnumerable<Filter> filtry);
		void AddInfoAboutFilter();
	}

	/// <summary>
	/// A control created from the form definition, told in which kind of form it stands.
	/// </summary>
	public interface IDisconnectedControl
	{
		ReportEngine.FormType ShowType { get; set; }
	}
}

namespace Velletec.Utils.ReportTool.Model
{
	/// <summary>
	/// A filter control that follows the value of the control named by ConnectedControlName.
	/// </summary>
	public interface IFilterConnected
	{
		event EventHandler ConnectedControlSelectedValueChanged;
		void ConnectedControlSelectedValueChangedEvent(object sender, EventArgs e);
		string ConnectedControlName { get; set; }
		string ConnectedControlEnablementQueryString { get; set; }
	}

	/// <summary>
	/// A form-model control whose fill query depends on another control.
	/// </summary>
	public interface IControlConnected
	{
		SqlString ConnectedControlSqlQuery { get; set; }
	}
}

namespace Velletec.Utils.ReportTool.View
{
	/// <summary>
	/// A control repeated in a group that the user can multiply: each copy writes its own row.
	/// </summary>
	public interface IMultiControl
	{
		void SetMultiControlId(int id);
		void SetMultiControlColumnName(string name);
		bool IsMultiControl { get; set; }
		void SetMultiControlTemplate();
		void MultiControlDeleted();
	}

	/// <summary>
	/// A control that keeps something when its form closes.
	/// </summary>
	public interface ISaveableControl
	{
		void OnCloseControl(bool accepted);
	}
}
