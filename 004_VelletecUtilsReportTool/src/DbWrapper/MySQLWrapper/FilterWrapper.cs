/*
 * Builds and runs MySQL statements that hold filter values in temporary tables named by the
 * caller. CreateFilter makes an empty table shaped like a filter SELECT. AddValueToFilter and
 * AddFilter then insert that SELECT's result rows, and ClearFilter and DeleteValueFromFilter
 * remove rows. Each method registers its statement under a fixed key with setCustomCommand and
 * runs it at once through ExecuteNonQuery, so the key's command is replaced on every call. The
 * filter properties supply SELECT templates that cast the single ?value parameter to char.
 */
using System;
using MySql.Data.MySqlClient;
using Velletec.Library.DbWrapper;
using Velletec.Library.Utils.DbWrapper;

namespace Velletec.Utils.ReportTool.DbWrapper.MySQLWrapper
{
    /// <summary>
    /// don't use this class. use instead factory - WrapperFactory.Instance.GetWrapper().
    /// </summary>
    public class FilterWrapper : AbstractMySQLWrapper, IFilterWrapper
    {
        public SqlString AbstractFilter
        {
            // The generic template keeps up to 255 characters, while the control-specific
            // templates below cast to char(38).
            get { return new SqlString("SELECT CAST(?value AS char(255)) AS wartosc"); }
        }
        public SqlString CheckBoxFilter
        {
            get { return new SqlString("SELECT CAST(?value AS char(38)) AS wartosc"); }
        }
        public SqlString ComboBoxFilter
        {
            get { return new SqlString("SELECT CAST(?value AS char(38)) AS wartosc"); }
        }
        public SqlString MultiListFilter
        {
            get { return new SqlString("SELECT CAST(?value AS char(38)) AS wartosc"); }
        }
        public SqlString RadioButtonFilter
        {
            get { return new SqlString("SELECT CAST(?value AS char(38)) AS wartosc"); }
        }
        /// <summary>
        /// This is the same type the templates cast ?value to, in the form CreateFilter accepts as
        /// its sqlType argument.
        /// </summary>
        public string AbstractType
        {
            get { return "char"; }
        }

        #region Ctor
        public FilterWrapper() { }
        #endregion

        #region IFilterWrapper Members

        public void ClearFilter(string filterName)
        {
            // Every row is removed but the table stays, so values can be added again without
            // recreating the filter.
            string sql = String.Format("DELETE FROM {0}", filterName);
            this.setCustomCommand("clearFilter", new MySqlCommand(sql));
            this.ExecuteNonQuery("clearFilter");
        }

        public void DeleteValueFromFilter(string filterName, string idFieldName, object value)
        {
            // ?value is declared VarChar on the command, and the actual value is supplied at
            // execution under the same name through SimpleParameterCollection.
            string sql = String.Format("DELETE FROM {0} WHERE {1} = ?value", filterName, idFieldName);
            MySqlCommand command = new MySqlCommand(sql);
            command.Parameters.Add("?value", MySqlDbType.VarChar);
            this.setCustomCommand("deleteValueFromFilter", command);
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("?value", value);
            this.ExecuteNonQuery("deleteValueFromFilter", parameters);
        }

		public void AddValueToFilter(string filterName, string filterSql, object value)
		{
			// filterSql is expected to be a SELECT containing ?value, such as the template
			// properties, so INSERT INTO name SELECT ... adds the row that SELECT yields for the
			// given value.
			string sql = String.Format("INSERT INTO {0} {1}", filterName, filterSql);
			MySqlCommand command = new MySqlCommand(sql);
			command.Parameters.Add("?value", MySqlDbType.VarChar);
			this.setCustomCommand("addValueToFilter", command);
			SimpleParameterCollection parameters = new SimpleParameterCollection();
			parameters.Add("?value", value);
			this.ExecuteNonQuery("addValueToFilter", parameters);
		}

		public void AddFilter(string filterName, string filterSql)
		{
			// No parameter is bound here, so filterSql must produce its rows without ?value.
			string sql = String.Format("INSERT INTO {0} {1}", filterName, filterSql);
			this.setCustomCommand("addFilter", new MySqlCommand(sql));
			this.ExecuteNonQuery("addFilter");
		}

        /// <param name="sqlType">Podaje się typobjekt z abstraktu</param>
        public void CreateFilter(string filterName, string filterSql, string sqlType)
        {
            // The whole SQL is lowercased before the replace, so "?VALUE" also matches. For
            // example, "SELECT CAST(?value AS char(38)) AS x" with sqlType "char" becomes "select
            // cast(CAST(NULL AS char) as char(38)) as x". A null or empty sqlType substitutes a
            // bare NULL.
            if (sqlType == null || sqlType == string.Empty)
                filterSql = filterSql.ToLower().Replace("?value", "NULL");
            else
                filterSql = filterSql.ToLower().Replace("?value", String.Format("CAST(NULL AS {0})", sqlType));

            // LIMIT 0 makes the inner select return no rows, so the temporary table gets only the
            // column names and types of the filter SELECT.
            string sql = String.Format("CREATE TEMPORARY TABLE {0} SELECT * FROM ({1} LIMIT 0) AS temporaryTable"
				, filterName
				, filterSql);
			this.setCustomCommand("createFilter", new MySqlCommand(sql));
			// Any earlier table of the same name is dropped before creating, and a failed drop is
			// ignored, which covers the first creation, when no table exists yet.
			this.setCustomCommand("deleteFilter", new MySqlCommand(String.Format("DROP TABLE {0}", filterName)));
			try
			{
				this.ExecuteNonQuery("deleteFilter");
			}
			catch { }
			this.ExecuteNonQuery("createFilter");
		}

		public void AddValueToFilter(string filterName, string filterSql, object value, int row)
		{
		}

		public void ClearFilter(string filterName, string columnName, int row)
		{
		}

		public void CreateFilter(string filterName, string filterSql)
		{
			// Passing null makes ?value become a bare NULL in the structure query.
			this.CreateFilter(filterName, filterSql, null);
		}

		public void DeleteValueFromFilter(string filterName, string idFieldName, object value, int row)
		{
			throw new NotSupportedException();
		}

		public void AddInfoAboutFilter(string filterName, bool enable)
		{
			throw new NotSupportedException();
		}

		public object[] GetValuesFromFilter(string filterName)
		{
			throw new NotSupportedException();
		}
		#endregion
    }
}
