/*
 * Contract for the filter tables of a report run: creating a filter's table, optionally with an
 * SQL type, adding and deleting chosen values, clearing them and reading them back.
 */
using System;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper
{
	/// <summary>
	/// Filter tables of a report run: one session table [#FilterName] a filter, holding the chosen values.
	/// </summary>
	public interface IFilterWrapper : IDBWrapper
	{
		SqlString AbstractFilter { get; }
		SqlString CheckBoxFilter { get; }
		SqlString ComboBoxFilter { get; }
		SqlString MultiListFilter { get; }
		SqlString RadioButtonFilter { get; }
		string AbstractType { get; }

		void ClearFilter(string filterName);
		void ClearFilter(string filterName, string columnName, int row);
		void DeleteValueFromFilter(string filterName, string filterSql, object value);
		void DeleteValueFromFilter(string filterName, string filterSql, object value, int row);
		void AddValueToFilter(string filterName, string filterSql, object value);
		void AddValueToFilter(string filterName, string filterSql, object value, int row);
		void AddFilter(string filterName, string filterSql);
		void CreateFilter(string filterName, string filterSql);
		void CreateFilter(string filterName, string filterSql, string sqlType);
		void AddInfoAboutFilter(string filterName, bool enable);
		/// <summary>
		/// Values come back as object[], so callers cast each element to the type they expect.
		/// </summary>
		object[] GetValuesFromFilter(string filterName);
	}
}
