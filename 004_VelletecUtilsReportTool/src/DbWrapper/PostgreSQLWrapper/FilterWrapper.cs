/*
 * Keeps filters as PostgreSQL temporary tables. CreateFilter builds an empty table shaped like a
 * filter query, AddValueToFilter and AddFilter insert rows made by a SELECT, and ClearFilter or
 * DeleteValueFromFilter remove rows. The filter properties give one-row SELECTs that turn a :value
 * parameter into a wartosc column, so one SQL text can both shape the table and fill it. Each
 * operation builds its statement, registers it by name with setCustomCommand, then runs it by that
 * name, so registration must come first.
 */
using System;
using Npgsql;
using Velletec.Library.Utils.DbWrapper;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;

namespace Velletec.Utils.ReportTool.DbWrapper.PostgreSQLWrapper {
	public class FilterWrapper : AbstractPostgreSQLWrapper, IFilterWrapper {
		#region IFilterWrapper Members

		public SqlString AbstractFilter {
			get {
				// The generic filter allows 255 characters, while the other filter kinds below
				// cast to varchar(38).
				return new SqlString("SELECT CAST(:value AS varchar(255)) AS wartosc");
			}
		}

		public SqlString CheckBoxFilter {
			get {
				return new SqlString("SELECT CAST(:value AS varchar(38)) AS wartosc");
			}
		}

		public SqlString ComboBoxFilter {
			get {
				return new SqlString("SELECT CAST(:value AS varchar(38)) AS wartosc");
			}
		}

		public SqlString MultiListFilter {
			get {
				return new SqlString("SELECT CAST(:value AS varchar(38)) AS wartosc");
			}
		}

		public SqlString RadioButtonFilter {
			get {
				return new SqlString("SELECT CAST(:value AS varchar(38)) AS wartosc");
			}
		}

		public string AbstractType {
			get {
				return "varchar";
			}
		}

		#endregion
		public FilterWrapper() {
		}
		public void ClearFilter(string filterName) {
			// Removes every row but keeps the table, so its columns stay in place for new values.
			string deleteStatement = string.Format("DELETE FROM {0}", filterName);
			this.setCustomCommand("clearFilter",new NpgsqlCommand(deleteStatement));
			base.ExecuteNonQuery("clearFilter");
		}
		public void DeleteValueFromFilter(string filterName, string idFieldName, object value) {
			// Only rows whose idFieldName column equals value are removed.
			string deleteValueStatement = string.Format("DELETE FROM {0} WHERE {1} = :value",filterName, idFieldName);
			NpgsqlCommand deleteValue = new NpgsqlCommand(deleteValueStatement);
			deleteValue.Parameters.AddWithValue(":value", value);
			this.setCustomCommand("deleteValueFromFilter", deleteValue);
			base.ExecuteNonQuery("deleteValueFromFilter");
		}
		#region IFilterWrapper Members

		public void DeleteValueFromFilter(string filterName, string idFieldName, object value, int row) {
			throw new NotSupportedException();
		}

		public void AddValueToFilter(string filterName, string filterSql, object value) {
			// With a filter property as filterSql this becomes, for example, INSERT INTO f SELECT
			// CAST(:value AS varchar(38)) AS wartosc, which adds one row whose value arrives
			// through the varchar :value parameter.
			NpgsqlCommand insertCommand = new NpgsqlCommand(
				string.Format("INSERT INTO {0} {1}",
				filterName, filterSql));
			insertCommand.Parameters.Add(":value", NpgsqlTypes.NpgsqlDbType.Varchar);
			base.setCustomCommand("addValueToFilter",insertCommand);

			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add(":value", value);			
			base.ExecuteNonQuery("addValueToFilter", pc);
		}

		public void AddFilter(string filterName, string filterSql) {
			string insertStatement = string.Format("INSERT INTO {0} {1}", filterName, filterSql);
			base.setCustomCommand("addFilter", new NpgsqlCommand(insertStatement));
			base.ExecuteNonQuery("addFilter");
		}

        public void CreateFilter(string filterName, string filterSql, string sqlType){
            if (sqlType == null || sqlType == string.Empty) {
                // The whole query is lowercased first, so the :value match does not depend on
                // case; without a type the placeholder becomes a bare NULL.
                filterSql = filterSql.ToLower().
                    Replace(":value", "NULL");
            } else {
                filterSql = filterSql.ToLower().
                    Replace(":value", string.Format("CAST(NULL AS {0})", sqlType));
            }
            // LIMIT 0 makes the table empty but typed like the query; for example, select
            // cast(null as varchar(38)) as wartosc yields one varchar(38) column named wartosc.
            string createFilterStatement = string.Format(
                "CREATE TEMPORARY TABLE {0} AS SELECT * FROM ({1} LIMIT 0) AS temporaryTable",
                filterName, filterSql);
            base.setCustomCommand("createFilter", new NpgsqlCommand(createFilterStatement));

            string dropFilterStatement = string.Format("DROP TABLE {0}", filterName);
            base.setCustomCommand("deleteFilter", new NpgsqlCommand(dropFilterStatement));
            
            // Any existing table with this name is dropped first; a failed drop, such as when none
            // exists yet, is ignored so creation still runs.
            try {
            	base.ExecuteNonQuery("deleteFilter");
            } catch {
            }
            
            base.ExecuteNonQuery("createFilter");
        }
        #endregion

        #region IFilterWrapper Members


		public void AddValueToFilter(string filterName, string filterSql, object value, int row) {
			
		}

		public void ClearFilter(string filterName, string columnName, int row) {
			
		}

		public void CreateFilter(string filterName, string filterSql) {
			CreateFilter(filterName, filterSql, null);
		}

		public void AddInfoAboutFilter(string filterName, bool enable) {
			throw new NotSupportedException();
		}

		public object[] GetValuesFromFilter(string filterName)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
