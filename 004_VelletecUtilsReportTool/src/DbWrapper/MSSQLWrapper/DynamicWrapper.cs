/*
 * Wraps any SQL string as its select command, with caching and storing of empty tables turned off.
 * The same command can be run as a non-query or a scalar under the shared transaction, filled into
 * a new table, or read for its schema only. GetTableColumnsDefinition reads the schema into
 * _tableStructure and turns each column into a CREATE TABLE fragment. GetTableColumns lists names
 * from that same field, so it must be called after GetTableColumnsDefinition on the same instance.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;


namespace Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper
{
    /// <summary>
    /// Klasa dynamiczna
    /// </summary>
    public class DynamicWrapper : AbstractMSSQLWrapper, IDynamicWrapper
    {
        /// <summary>
        /// Filled only by GetTableColumnsDefinition; until then it has no columns and
        /// GetTableColumns returns an empty array.
        /// </summary>
        private DataTable _tableStructure = new DataTable();

        /// <summary>
        /// Konstruktor przyjmujący zapytanie sql.
        /// </summary>
        public DynamicWrapper(string sql)
        {
            config.StoreEmptyTables = false;
            base.useCache = false;
            // The SQL text is used exactly as given.
            base.selectCommand = new SqlCommand(sql, base._connection);
        }

        public DataColumnCollection RetrieveStructure()
        {
            DataTable data = this.GetEmptyTable();
            return data.Columns;
        }

        public SqlCommand GetSqlCommand()
        {
            return base.selectCommand;
        }

        public void Execute()
        {
            this.Execute(WrapperConfig.CommandTimeout);
        }
        public void Execute(int timeout)
        {
            selectCommand.CommandTimeout = timeout;
            // Uses the static _transaction of AbstractMSSQLWrapper, so the statement joins
            // whatever transaction that shared field holds.
            selectCommand.Transaction = AbstractMSSQLWrapper._transaction;
            selectCommand.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            selectCommand.CommandTimeout = WrapperConfig.CommandTimeout;
            selectCommand.Transaction = AbstractMSSQLWrapper._transaction;
            return selectCommand.ExecuteScalar();
        }

        public override DataTable GetTable()
        {
            DataTable dataTable = new DataTable();
            selectCommand.CommandTimeout = WrapperConfig.CommandTimeout;
            _adapter.Fill(dataTable);
            return dataTable;
        }

        public string[] GetTableColumns()
        {
            // Returns names in schema order, the same order GetTableColumnsDefinition produces its
            // definitions in.
            string[] columns = new string[_tableStructure.Columns.Count];
            for (int i = 0; i < _tableStructure.Columns.Count; i++)
            {
                columns[i] = _tableStructure.Columns[i].ColumnName;
            }
            return columns;
        }

        public string[] GetTableColumnsDefinition()
        {
            selectCommand.CommandTimeout = WrapperConfig.CommandTimeout;
            // SchemaType.Source reads the column types and lengths of the query's result without
            // reading any rows.
            _adapter.FillSchema(_tableStructure, SchemaType.Source);

            string[] columns = new string[_tableStructure.Columns.Count];

            for (int i = 0; i < _tableStructure.Columns.Count; i++)
            {
                StringBuilder columnDefinition = new StringBuilder();
                columnDefinition.Append(this.CheckIfColumnHasSpaces(_tableStructure.Columns[i].ColumnName));
                columnDefinition.Append(" ");
                columnDefinition.Append(this.getDbType(_tableStructure.Columns[i].DataType));

                // Example: a string column "Customer Name" with MaxLength 50 gives "[Customer
                // Name] NVarChar(50)", because the SqlDbType name is appended as text. A length of
                // 5000 gives "NVarChar(max)", and columns with no MaxLength get no parentheses.
                if (_tableStructure.Columns[i].MaxLength > 0)
                {
                    columnDefinition.Append("(");
                    columnDefinition.Append(_tableStructure.Columns[i].MaxLength > 4000 ? "max" : _tableStructure.Columns[i].MaxLength.ToString());
                    columnDefinition.Append(")");
                }

                columns[i] = columnDefinition.ToString();
            }

            return columns;
        }

        private string CheckIfColumnHasSpaces(string columnName)
        {
            // Only names containing a space are bracketed; for example, Order Date becomes [Order
            // Date].
            if (columnName.Contains(" "))
            {
                return "[" + columnName + "]";
            }
            else
            {
                return columnName;
            }
        }

        private SqlDbType getDbType(Type type)
        {
            // Matches the short CLR type name. Any type not listed throws NotSupportedException,
            // which stops GetTableColumnsDefinition for the whole query.
            switch (type.Name)
            {
                // CLR 			// SqlDbType
                case "Int64":
                    return SqlDbType.BigInt;
                case "Byte":
                    return SqlDbType.TinyInt;
                case "Boolean":
                    return SqlDbType.Bit;
                case "String":
                    return SqlDbType.NVarChar;
                case "DateTime":
                    return SqlDbType.DateTime;
                case "Decimal":
                    return SqlDbType.Float;
                case "Double":
                    return SqlDbType.Float;
                case "Int32":
                    return SqlDbType.Int;
                case "Single":
                    return SqlDbType.Real;
                case "Guid":
                    return SqlDbType.UniqueIdentifier;
                case "Int16":
                    return SqlDbType.SmallInt;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns a table with the query's columns and zero rows.
        /// </summary>
        public override DataTable GetEmptyTable()
        {
            DataTable data = new DataTable();
            selectCommand.CommandTimeout = WrapperConfig.CommandTimeout;
            _adapter.FillSchema(data, SchemaType.Source);
            return data;
        }

    }
}
