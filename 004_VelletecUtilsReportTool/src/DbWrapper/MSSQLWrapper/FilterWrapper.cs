using System;
using System.Linq;
using System.Text;

using Velletec.Library.Utils.DbWrapper;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;


namespace Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper
{
    /// <summary>
    /// Filtry
    /// </summary>
    public class FilterWrapper : AbstractMSSQLWrapper, IFilterWrapper
    {
        public SqlString AbstractFilter
        {
            get
            {
                return new SqlString(@"SELECT CAST(@value AS nvarchar(255)) AS wartosc");
            }
        }
        public SqlString CheckBoxFilter
        {
            get
            {
                return new SqlString(@"SELECT CAST(@value AS uniqueidentifier) AS wartosc");
            }
        }
        public SqlString ComboBoxFilter
        {
            get
            {
                return new SqlString(@"SELECT CAST(@value AS uniqueidentifier) AS wartosc");
            }
        }
        public SqlString MultiListFilter
        {
            get
            {
                return new SqlString(@"SELECT CAST(@value AS uniqueidentifier) AS wartosc");
            }
        }
        public SqlString RadioButtonFilter
        {
            get
            {
                return new SqlString(@"SELECT CAST(@value AS uniqueidentifier) AS wartosc");
            }
        }

        public string AbstractType
        {
            get
            {
                return "nvarchar";
            }
        }

        public FilterWrapper()
        {
            this.config.StoreEmptyTables = false;
            this.useCache = false;
        }

        /// <summary>
        /// Kasuje wszsytkie zaznaczenia w filtrze
        /// </summary>
        /// <param name="filterName">Nazwa tworzonej tabeli tymczasowej</param>
        /// <param name="columnName">Nazwa kolumny filtra</param>
        public void ClearFilter(string filterName, string columnName, int row)
        {
            string sql = string.Format("DELETE FROM #{0} WHERE {1} = {2}", filterName, columnName, row);
            SqlCommand command = new SqlCommand(sql, this._connection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Kasuje wszsytkie zaznaczenia w filtrze
        /// </summary>
        /// <param name="filterName">Nazwa tworzonej tabeli tymczasowej</param>
        public void ClearFilter(string filterName)
        {
            string sql = string.Format("DELETE FROM #{0}", filterName);
            SqlCommand command = new SqlCommand(sql, this._connection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Usuwa z filtra wartość wyspecyfikowaną w przekazanym zapytaniu selectSql
        /// na przkład SELECT CAST(@value as type) AS wartosc
        /// </summary>
        /// <param name="filterName">Nazwa tworzonej tabeli tymczasowej</param>
        /// <param name="filterSql">zapytanie sql</param>
        /// <param name="value">Wartość, która nas mierzy. Zwykle jest to wartość valuemember kontrolki</param>
        public void DeleteValueFromFilter(string filterName, string filterSql, object value)
        {
            this.DeleteValueFromFilter(filterName, filterSql, value, 0);
        }

        /// <summary>
        /// Usuwa z filtra wartość wyspecyfikowaną w przekazanym zapytaniu selectSql
        /// </summary>
        /// <param name="filterName">Nazwa tworzonej tabeli tymczasowej</param>
        /// <param name="filterSql">zapytanie sql</param>
        /// <param name="value">Wartość, która nas mierzy. Zwykle jest to wartość valuemember kontrolki</param>
        /// <param name="row">Dla wielowarstwowyego filtra piętro filtra, z którego wartość chcemy usunąć</param>
        public void DeleteValueFromFilter(string filterName, string filterSql, object value, int row)
        {
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter(filterSql, this._connection);
                adapter.SelectCommand.Parameters.AddWithValue("@value", value);
                adapter.SelectCommand.Parameters.AddWithValue("@row", row);
                DataTable table = new DataTable();
                adapter.Fill(table);

                table.Rows[0].Delete();

                SqlCommand command = new SqlCommand("");

                StringBuilder sql = new StringBuilder();
                foreach (DataColumn column in table.Columns)
                {
                    if (sql.Length > 0)
                        sql.Append(" AND ");
                    sql.Append(" ");
                    sql.Append(column.ColumnName);
                    sql.Append(" = @");
                    sql.Append(column.ColumnName);
                    sql.Append(" ");

                    SqlParameter param = command.Parameters.AddWithValue("@" + column.ColumnName, null);
                    param.Direction = System.Data.ParameterDirection.Input;
                    param.SourceColumn = column.ColumnName;
                }
                sql.Insert(0, string.Format("DELETE FROM [#{0}] WHERE ", filterName));

                command.CommandText = sql.ToString();
                command.Connection = this._connection;

                adapter.DeleteCommand = command;
                adapter.Update(table);
            }
            catch (DBConcurrencyException) { }
        }

        /// <summary>
        /// Dodaje do filtra wartość wyspecyfikowaną w przekazanym zapytaniu selectSql
        /// </summary>
        /// <param name="filterName">Nazwa tworzonej tabeli tymczasowej</param>
        /// <param name="filterSql">zapytanie sql</param>
        /// <param name="value">Wartość, która nas mierzy. Zwykle jest to wartość valuemember kontrolki</param>
        public void AddValueToFilter(string filterName, string filterSql, object value)
        {
            string sql = string.Format("INSERT INTO [#{0}] {1}", filterName, filterSql);
            SqlCommand command = new SqlCommand(sql, this._connection);

            if (sql.Contains("datetime"))
            {
                command.Parameters.Add("@value", System.Data.SqlDbType.DateTime).Value = value;
            }
            else
            {
                command.Parameters.AddWithValue("@value", value == null ? DBNull.Value : value);
            }

            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Dodaje do filtra wartość wyspecyfikowaną w przekazanym zapytaniu selectSql
        /// </summary>
        /// <param name="filterName">Nazwa tworzonej tabeli tymczasowej</param>
        /// <param name="filterSql">zapytanie sql</param>
        /// <param name="value">Wartość, która nas mierzy. Zwykle jest to wartość valuemember kontrolki</param>
        /// <param name="row">Dla wielowarstwowyego filtra piętro filtra, na którym wartość chcemy umieścić</param>
        public void AddValueToFilter(string filterName, string filterSql, object value, int row)
        {
            string sql = string.Format("INSERT INTO [#{0}] {1}", filterName, filterSql);
            SqlCommand command = new SqlCommand(sql, this._connection);
            command.Parameters.AddWithValue("@value", value == null ? DBNull.Value : value);
            command.Parameters.AddWithValue("@row", row);

            command.ExecuteNonQuery();
        }


        /// <summary>
        /// Dodaje do filtra predefiniowaną listę wartości wyspecyfikowanych w zapytaniu sql
        /// </summary>
        /// <param name="filterName">Nazwa tworzonej tabeli tymczasowej</param>
        /// <param name="filterSql">zapytanie sql</param>
        public void AddFilter(string filterName, string filterSql)
        {
            string sql = string.Format("INSERT INTO [#{0}] {1}", filterName, filterSql);
            SqlCommand command = new SqlCommand(sql, this._connection);
            command.ExecuteNonQuery();
        }


        /// <summary>
        /// Tworzy filtr gdzie skłądowa filtra jest określona przez @value.
        /// </summary>
        /// <param name="filterName">Nazwa tworzonej tabeli tymczasowej</param>
        /// <param name="filterSql">zapytanie sql</param>
        /// <param name="sqlType">typ wartosci filtra</param>
        public void CreateFilter(string filterName, string filterSql, string sqlType)
        {
            if (sqlType == null || sqlType == string.Empty)
                filterSql = filterSql.ToLower().Replace("@value", "NULL");
            else
                filterSql = filterSql.ToLower().Replace("@value", string.Format("CAST(NULL AS {0})", sqlType));
            if (filterSql.IndexOf("@row") > 0)
                filterSql = filterSql.ToLower().Replace("@row", "0");

            string sql = string.Format("SELECT TOP 0 * INTO [#{0}] FROM ({1}) AS temporaryTable ALTER TABLE [#{0}] ADD __AutoNumber$$ int NOT NULL IDENTITY (1, 1)", filterName, filterSql);

            string dropIfExists = string.Format("IF (SELECT OBJECT_ID('tempdb..#{0}')) IS NOT NULL DROP TABLE [#{0}]", filterName);
            SqlCommand dropIfExistsCommand = new SqlCommand(dropIfExists, this._connection);
            dropIfExistsCommand.ExecuteNonQuery();

            SqlCommand command = new SqlCommand(sql, this._connection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Tworzy filtr gdzie skłądowa filtra jest określona przez @value.
        /// </summary>
        /// <param name="filterName">Nazwa tworzonej tabeli tymczasowej</param>
        /// <param name="filterSql">zapytanie sql</param>
        public void CreateFilter(string filterName, string filterSql)
        {
            this.CreateFilter(filterName, filterSql, null);
        }


        /// <summary>
        /// Tworzy filtr gdzie skłądowa filtra jest statyczna.
        /// </summary>
        /// <param name="filterName">Nazwa tworzonej tabeli tymczasowej</param>
        /// <param name="filterSql">zapytanie sql</param>
        [Obsolete]
        public void CreateStaticFilter(string filterName, SqlString filterSql)
        {
            filterSql.Value = filterSql.Value.ToLower().Replace("@value", "NULL");
            filterName = filterName ?? "";
            string sql = string.Format(@"IF (SELECT OBJECT_ID('tempdb..#{0}')) IS NOT NULL DROP TABLE [#{0}]" +
                                        " SELECT TOP 0 * INTO [#{0}] FROM ({1}) AS temporaryTable ", filterName, filterSql);

            SqlCommand command = new SqlCommand(sql, this._connection);

            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Tworzy filtr Info o filtrze z nazwą 
        /// </summary>
        /// <param name="filterName">Nazwa tworzonej tabeli tymczasowej przez funkcję AbstractFilter, benie ustawiony na false</param>
        /// <param name="enable">Enabled true or false</param>
        public void AddInfoAboutFilter(string filterName, bool enable)
        {
            string sql = string.Format(@"IF (SELECT OBJECT_ID('tempdb..#{0}')) IS NOT NULL DROP TABLE [#{0}]" + Environment.NewLine +
                                        "SELECT CAST({1} AS BIT) AS [enabled] INTO [#{0}]", filterName + "_Info",  enable ? 1 : 0);

            SqlCommand command = new SqlCommand(sql, this._connection);

            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Zwraca wszystkie wartości zapisane w filtrze.
        /// </summary>
        public object[] GetValuesFromFilter(string filterName)
        {
            // sprawdzenie, czy tabelka istnieje
            string sqlWrap = string.Format(@"
IF (SELECT OBJECT_ID('tempdb..#{0}')) IS NOT NULL 
	SELECT 1
ELSE 
	SELECT 0", filterName);
            IDynamicWrapper wrap = (IDynamicWrapper)WrapperFactory.Instance.GetWrapper("DynamicWrapper", sqlWrap);
            DataTable table = ((IDBWrapper)wrap).GetTable();
            if (table.Rows[0][0].ToString() == "0")
            {
                // brak tabeli
                return new object[] { };
            }

            // pobranie wierszy
            string sql = string.Format("SELECT * FROM [#{0}]", filterName);
            wrap = (IDynamicWrapper)WrapperFactory.Instance.GetWrapper("DynamicWrapper", sql);
            DataTable result = ((IDBWrapper)wrap).GetTable();
            return result.AsEnumerable().Select(w => w["wartosc"]).ToArray();
        }
    }
}
