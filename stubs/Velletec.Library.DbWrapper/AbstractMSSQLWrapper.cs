// Replaces Velletec.Library.DbWrapper.AbstractMSSQLWrapper: the base of the data wrappers, running their commands on one shared SqlClient connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;

namespace Velletec.Library.DbWrapper
{
	public interface IDBWrapper
	{
		DataTable GetTable();
		DataTable GetEmptyTable();
		DataTable GetItem(Guid id);
		object GetItemValue(object id, string columnName);
		int FillTable(DataTable table);
		void FillExtendedTable(DataTable table);
		DataTable GetExtendedTable();
		DataTable GetExtendedTable(string name);
		DataTable GetExtendedTable(SimpleParameterCollection parameters, string name);
		DataTable GetExtendedItem(string name, object id);
		bool UpdateTable(DataTable table);
		int ExecuteNonQuery(string name, SimpleParameterCollection parameters);
	}

	/// <summary>
	/// Every wrapper runs on the one open connection of the session (temporary tables pass between
	/// wrappers) and joins the one ambient transaction. The commands a wrapper registers are its own,
	/// or, once it has asked isInCache(), shared by every wrapper of its type.
	/// </summary>
	public abstract class AbstractMSSQLWrapper : IDBWrapper
	{
		private const string DefaultExtended = "defaultExtendedAdapter";

		private static readonly object _sync = new object();
		private static readonly ConnectionProvider _provider = new ConnectionProvider();
		private static readonly Dictionary<Type, WrapperState> _cache = new Dictionary<Type, WrapperState>();
		private static readonly Dictionary<string, string> _primaryKeys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private static SqlConnection _shared;
		private static string _sharedConnectionString;
		private static SqlTransaction _tx;
		private static int _txDepth;

		private WrapperState _state = new WrapperState();
		private bool _useCache = true;
		private bool _fillAfterUpdate = true;

		private sealed class NamedCommand
		{
			public SqlCommand Command;
			public string KeyColumn;
		}

		private sealed class WrapperState
		{
			public readonly WrapperConfiguration Config = new WrapperConfiguration();
			public SqlCommand Select, Insert, Update, Delete;
			public string BaseTable;
			public string PrimaryKey;
			public DataTable EmptyTable;
			public readonly Dictionary<string, NamedCommand> Extended = new Dictionary<string, NamedCommand>(StringComparer.OrdinalIgnoreCase);
			public readonly Dictionary<string, SqlCommand> Custom = new Dictionary<string, SqlCommand>(StringComparer.OrdinalIgnoreCase);
		}

		protected AbstractMSSQLWrapper()
		{
		}

		#region Connection, transaction, cache

		public static ConnectionProvider DefaultConnectionProvider
		{
			get { return _provider; }
		}

		public static string ConnectionString
		{
			get { return _provider.ConnectionString; }
		}

		/// <summary>
		/// The session's connection, opened on first use and opened again after it was closed or the
		/// connection string changed (outside a transaction).
		/// </summary>
		public static SqlConnection Connection
		{
			get
			{
				lock (_sync)
				{
					string cs = ConnectionString;
					if (_shared != null)
					{
						bool disposed = string.IsNullOrEmpty(_shared.ConnectionString);
						bool changed = _sharedConnectionString != cs && _transaction == null;
						if (disposed || changed)
						{
							try { _shared.Dispose(); }
							catch (Exception) { }
							_shared = null;
						}
					}
					if (_shared == null)
					{
						_shared = new SqlConnection(cs);
						_sharedConnectionString = cs;
					}
					if (_shared.State == ConnectionState.Broken)
						_shared.Close();
					if (_shared.State == ConnectionState.Closed)
						_shared.Open();
					return _shared;
				}
			}
		}

		public static SqlTransaction _transaction
		{
			get
			{
				if (_tx != null && _tx.Connection == null)
				{
					_tx = null;
					_txDepth = 0;
				}
				return _tx;
			}
		}

		public static void ClearCache()
		{
			lock (_cache)
			{
				_cache.Clear();
				_primaryKeys.Clear();
			}
		}

		protected SqlConnection _connection
		{
			get { return Connection; }
		}

		protected bool InTransaction
		{
			get { return _transaction != null; }
		}

		protected bool useCache
		{
			get { return _useCache; }
			set { _useCache = value; }
		}

		/// <summary>
		/// True when a wrapper of this type has registered its commands already; this wrapper then
		/// uses them. The first call of a type makes this wrapper's registrations the cached ones.
		/// </summary>
		protected bool isInCache()
		{
			if (!_useCache)
				return false;
			lock (_cache)
			{
				WrapperState cached;
				if (_cache.TryGetValue(GetType(), out cached))
				{
					if (cached != _state)
					{
						if (cached.Config.PrimaryKeyColumnName == null)
							cached.Config.PrimaryKeyColumnName = _state.Config.PrimaryKeyColumnName;
						_state = cached;
					}
					return true;
				}
				_cache[GetType()] = _state;
				return false;
			}
		}

		protected void beginTransaction()
		{
			lock (_sync)
			{
				if (_transaction == null)
				{
					_tx = Connection.BeginTransaction();
					_txDepth = 1;
				}
				else
					_txDepth++;
			}
		}

		protected void commitTransaction()
		{
			lock (_sync)
			{
				if (_transaction == null)
					return;
				if (--_txDepth > 0)
					return;
				SqlTransaction tx = _tx;
				_tx = null;
				_txDepth = 0;
				tx.Commit();
			}
		}

		protected void rollbackTransaction()
		{
			lock (_sync)
			{
				if (_transaction == null)
					return;
				SqlTransaction tx = _tx;
				_tx = null;
				_txDepth = 0;
				try { tx.Rollback(); }
				catch (InvalidOperationException) { }
			}
		}

		/// <summary>
		/// Rolls the ambient transaction back and throws the given exception on.
		/// </summary>
		protected void rollbackTransaction(Exception ex)
		{
			rollbackTransaction();
			if (ex != null)
				throw ex;
		}

		public void BeginTransaction()
		{
			beginTransaction();
		}

		public void CommitTransaction()
		{
			commitTransaction();
		}

		public void RollbackTransaction()
		{
			rollbackTransaction();
		}

		public void RollbackTransaction(Exception ex)
		{
			rollbackTransaction(ex);
		}

		#endregion

		#region Registered commands

		protected WrapperConfiguration config
		{
			get { return _state.Config; }
		}

		protected string primaryKeyColumnName
		{
			get { return _state.Config.PrimaryKeyColumnName; }
			set { _state.Config.PrimaryKeyColumnName = value; }
		}

		protected string identifierParameterName
		{
			get { return _state.Config.IdentifierParameterName; }
			set { _state.Config.IdentifierParameterName = value; }
		}

		protected bool fillAfterUpdate
		{
			get { return _fillAfterUpdate; }
			set { _fillAfterUpdate = value; }
		}

		/// <summary>
		/// The select runs on the session's connection, which callers take from it for their own commands.
		/// </summary>
		protected SqlCommand selectCommand
		{
			get
			{
				if (_state.Select != null && _shared != null)
					_state.Select.Connection = Connection;
				return _state.Select;
			}
			set { _state.Select = value; _state.EmptyTable = null; }
		}

		protected SqlCommand insertCommand
		{
			get { return _state.Insert; }
			set { _state.Insert = value; }
		}

		protected SqlCommand updateCommand
		{
			get { return _state.Update; }
			set { _state.Update = value; }
		}

		protected SqlCommand deleteCommand
		{
			get { return _state.Delete; }
			set { _state.Delete = value; }
		}

		protected SqlCommand extendedSelectCommand
		{
			get
			{
				NamedCommand named;
				return _state.Extended.TryGetValue(DefaultExtended, out named) ? named.Command : null;
			}
			set { setExtendedSelectCommand(DefaultExtended, value, KeyColumn); }
		}

		protected SqlDataAdapter _adapter
		{
			get { return new SqlDataAdapter(Prepare(selectCommand)); }
		}

		private string KeyColumn
		{
			get { return _state.Config.PrimaryKeyColumnName ?? _state.PrimaryKey; }
		}

		/// <summary>
		/// SELECT * FROM table WHERE (key = @id OR @id IS NULL): a NULL identifier gives every row.
		/// The key is primaryKeyColumnName, or the table's primary key found in the database.
		/// </summary>
		protected SqlCommand createSelectCommand(string table)
		{
			string key = _state.Config.PrimaryKeyColumnName ?? FindPrimaryKey(table);
			string id = "@" + SimpleParameter.Normalize(_state.Config.IdentifierParameterName ?? "@id");
			_state.BaseTable = table;
			_state.PrimaryKey = key;
			string where = key != null ? "([" + key + "]=" + id + " OR " + id + " IS NULL)" : "(" + id + " IS NULL)";
			SqlCommand cmd = new SqlCommand("SELECT * FROM " + table + " WHERE " + where);
			cmd.Parameters.Add(id, SqlDbType.UniqueIdentifier);
			return cmd;
		}

		protected void setExtendedSelectCommand(string name, SqlCommand command)
		{
			setExtendedSelectCommand(name, command, KeyColumn);
		}

		protected void setExtendedSelectCommand(SqlCommand command, string keyColumn)
		{
			setExtendedSelectCommand(DefaultExtended, command, keyColumn);
		}

		protected void setExtendedSelectCommand(string name, SqlCommand command, string keyColumn)
		{
			_state.Extended[name] = new NamedCommand { Command = command, KeyColumn = keyColumn };
		}

		protected void attachParametersToExtendedCommand(string name, params SqlParameter[] parameters)
		{
			SqlCommand cmd = Extended(name).Command;
			foreach (SqlParameter p in parameters)
				AddParameter(cmd, p);
		}

		protected void attachParametersToExtendedCommand(string name, SqlParameterCollection parameters)
		{
			SqlCommand cmd = Extended(name).Command;
			List<SqlParameter> list = new List<SqlParameter>();
			foreach (SqlParameter p in parameters)
				list.Add(p);
			foreach (SqlParameter p in list)
			{
				parameters.Remove(p);
				AddParameter(cmd, p);
			}
		}

		protected void attachParameterToExtendedCommand(string name, string parameterName, object value)
		{
			SetValue(Extended(name).Command, parameterName, value);
		}

		protected void setCustomCommand(string name, SqlCommand command)
		{
			_state.Custom[name] = command;
		}

		protected void attachParameterToCustomCommand(string name, SqlParameter parameter)
		{
			AddParameter(Custom(name), parameter);
		}

		protected void attachParameterValueToCustomCommand(string name, string parameterName, object value)
		{
			SetValue(Custom(name), parameterName, value);
		}

		#endregion

		#region Running registered commands

		protected int executeNonQuery(string name)
		{
			return Prepare(Custom(name)).ExecuteNonQuery();
		}

		protected int executeNonQuery(string name, SimpleParameterCollection parameters)
		{
			SqlCommand cmd = Custom(name);
			Apply(cmd, parameters);
			return Prepare(cmd).ExecuteNonQuery();
		}

		protected object executeScalar(string name)
		{
			return Prepare(Custom(name)).ExecuteScalar();
		}

		protected object executeScalar(string name, SimpleParameterCollection parameters)
		{
			SqlCommand cmd = Custom(name);
			Apply(cmd, parameters);
			return Prepare(cmd).ExecuteScalar();
		}

		protected SqlDataReader executeReader(string name)
		{
			return Prepare(Custom(name)).ExecuteReader();
		}

		protected SqlDataReader executeReader(string name, SimpleParameterCollection parameters)
		{
			SqlCommand cmd = Custom(name);
			Apply(cmd, parameters);
			return Prepare(cmd).ExecuteReader();
		}

		public int ExecuteNonQuery(string name)
		{
			return executeNonQuery(name);
		}

		public int ExecuteNonQuery(string name, SimpleParameterCollection parameters)
		{
			return executeNonQuery(name, parameters);
		}

		public object ExecuteScalar(string name)
		{
			return executeScalar(name);
		}

		public object ExecuteScalar(string name, SimpleParameterCollection parameters)
		{
			return executeScalar(name, parameters);
		}

		#endregion

		#region Reading

		public virtual DataTable GetTable()
		{
			return GetTable(true);
		}

		public virtual DataTable GetTable(bool acceptChanges)
		{
			SetValue(selectCommand, IdentifierName, DBNull.Value);
			return Fill(selectCommand, new DataTable(), KeyColumn, acceptChanges);
		}

		public DataTable GetTable(SimpleParameterCollection parameters)
		{
			Apply(selectCommand, parameters);
			return Fill(selectCommand, new DataTable(), KeyColumn, true);
		}

		public DataTable GetItem(object id)
		{
			return FillItem(selectCommand, id, KeyColumn);
		}

		public DataTable GetItem(Guid id)
		{
			return GetItem((object)id);
		}

		public object GetItemValue(object id, string columnName)
		{
			DataTable table = GetItem(id);
			return table.Rows.Count > 0 ? table.Rows[0][columnName] : null;
		}

		/// <summary>
		/// The select's columns with no rows.
		/// </summary>
		public virtual DataTable GetEmptyTable()
		{
			if (_state.EmptyTable != null && _state.Config.StoreEmptyTables)
				return _state.EmptyTable.Clone();
			SqlCommand cmd = selectCommand;
			SqlParameter id = FindParameter(cmd, IdentifierName);
			DataTable table = new DataTable();
			if (id != null && id.SqlDbType == SqlDbType.UniqueIdentifier)
			{
				id.Value = Guid.NewGuid();
				Fill(cmd, table, KeyColumn, true);
			}
			else
			{
				if (id != null)
					id.Value = DBNull.Value;
				Fill(cmd, table, KeyColumn, true);
			}
			table.Clear();
			if (_state.Config.StoreEmptyTables)
				_state.EmptyTable = table.Clone();
			return table;
		}

		public virtual int FillTable(DataTable table)
		{
			SetValue(selectCommand, IdentifierName, DBNull.Value);
			int before = table.Rows.Count;
			Fill(selectCommand, table, KeyColumn, true);
			return table.Rows.Count - before;
		}

		public virtual int RefillTable(DataTable table)
		{
			table.Clear();
			return FillTable(table);
		}

		public virtual DataTable GetExtendedTable()
		{
			return GetExtendedTable(DefaultExtended);
		}

		public DataTable GetExtendedTable(string name)
		{
			return GetExtendedTable(name, true);
		}

		public DataTable GetExtendedTable(string name, bool acceptChanges)
		{
			NamedCommand named = ExtendedOrDefault(name);
			return Fill(named.Command, new DataTable(), named.KeyColumn, acceptChanges);
		}

		public DataTable GetExtendedTable(SimpleParameterCollection parameters)
		{
			return GetExtendedTable(parameters, DefaultExtended);
		}

		public DataTable GetExtendedTable(SimpleParameterCollection parameters, bool acceptChanges)
		{
			return GetExtendedTable(parameters, DefaultExtended, acceptChanges);
		}

		public DataTable GetExtendedTable(SimpleParameterCollection parameters, string name)
		{
			return GetExtendedTable(parameters, name, true);
		}

		private DataTable GetExtendedTable(SimpleParameterCollection parameters, string name, bool acceptChanges)
		{
			NamedCommand named = ExtendedOrDefault(name);
			Apply(named.Command, parameters);
			return Fill(named.Command, new DataTable(), named.KeyColumn, acceptChanges);
		}

		public DataTable GetExtendedItem(object id)
		{
			return GetExtendedItem(DefaultExtended, id);
		}

		public DataTable GetExtendedItem(string name, object id)
		{
			NamedCommand named = ExtendedOrDefault(name);
			return FillItem(named.Command, id, named.KeyColumn);
		}

		public void FillExtendedTable(DataTable table)
		{
			FillExtendedTable(table, DefaultExtended);
		}

		public void FillExtendedTable(DataTable table, string name)
		{
			NamedCommand named = ExtendedOrDefault(name);
			Fill(named.Command, table, named.KeyColumn, true);
		}

		public void FillExtendedTable(SimpleParameterCollection parameters, DataTable table)
		{
			NamedCommand named = ExtendedOrDefault(DefaultExtended);
			Apply(named.Command, parameters);
			Fill(named.Command, table, named.KeyColumn, true);
		}

		public void FillExtendedTable(SimpleParameterCollection parameters, DataTable table, string name)
		{
			NamedCommand named = ExtendedOrDefault(name);
			Apply(named.Command, parameters);
			Fill(named.Command, table, named.KeyColumn, true);
		}

		public void RefillExtendedTable(DataTable table)
		{
			table.Clear();
			FillExtendedTable(table);
		}

		public void RefillExtendedTable(string name, DataTable table)
		{
			table.Clear();
			FillExtendedTable(table, name);
		}

		public void RefillExtendedTable(SimpleParameterCollection parameters, DataTable table)
		{
			table.Clear();
			FillExtendedTable(parameters, table);
		}

		/// <summary>
		/// Reads the row of the given key again into the table: replaced, added, or removed when it is gone.
		/// </summary>
		public void FillExtendedItem(SimpleParameterCollection parameters, object id, DataTable table)
		{
			NamedCommand named = ExtendedOrDefault(DefaultExtended);
			Apply(named.Command, parameters);
			RefreshItem(named, id, table);
		}

		public void FillExtendedItem(string name, object id, DataTable table)
		{
			RefreshItem(ExtendedOrDefault(name), id, table);
		}

		private void RefreshItem(NamedCommand named, object id, DataTable table)
		{
			DataTable fresh = FillItem(named.Command, id, named.KeyColumn);
			string key = named.KeyColumn ?? (table.PrimaryKey.Length > 0 ? table.PrimaryKey[0].ColumnName : null);
			if (key == null || !table.Columns.Contains(key))
			{
				table.Merge(fresh, false, MissingSchemaAction.Ignore);
				return;
			}
			List<DataRow> old = new List<DataRow>();
			foreach (DataRow row in table.Rows)
				if (row.RowState != DataRowState.Deleted && object.Equals(row[key], id))
					old.Add(row);
			// A command that ignores the identifier gives more rows: only the first of the key is read.
			DataRow found = null;
			foreach (DataRow row in fresh.Rows)
				if (found == null && fresh.Columns.Contains(key) && object.Equals(row[key], id))
					found = row;
			if (found != null)
			{
				DataRow target = old.Count > 0 ? old[0] : table.NewRow();
				CopyRow(found, target);
				if (old.Count > 0)
					old.RemoveAt(0);
				else
					table.Rows.Add(target);
				target.AcceptChanges();
			}
			foreach (DataRow row in old)
			{
				table.Rows.Remove(row);
			}
		}

		private static void CopyRow(DataRow from, DataRow to)
		{
			foreach (DataColumn column in from.Table.Columns)
				if (to.Table.Columns.Contains(column.ColumnName) && !to.Table.Columns[column.ColumnName].ReadOnly)
					to[column.ColumnName] = from[column];
		}

		#endregion

		#region Writing

		/// <summary>True when every changed row was written (no row left with an error).</summary>
		public virtual bool UpdateTable(DataTable table)
		{
			using (SqlDataAdapter adapter = UpdateAdapter(table))
				adapter.Update(table);
			return !table.HasErrors;
		}

		public int UpdateRow(DataRow row)
		{
			using (SqlDataAdapter adapter = UpdateAdapter(row.Table))
				return adapter.Update(new DataRow[] { row });
		}

		public void UpdateRows(DataRow[] rows)
		{
			if (rows.Length == 0)
				return;
			using (SqlDataAdapter adapter = UpdateAdapter(rows[0].Table))
				adapter.Update(rows);
		}

		private SqlDataAdapter UpdateAdapter(DataTable table)
		{
			SqlCommand insert = null, update = null, delete = null;
			if ((insertCommand == null || updateCommand == null || deleteCommand == null) && WrapperConfig.GenerateSimpleUpdateDeleteCommandsGlobal)
				GenerateCommands(table, out insert, out update, out delete);
			SqlDataAdapter adapter = new SqlDataAdapter();
			adapter.InsertCommand = PrepareForUpdate(insertCommand ?? insert);
			adapter.UpdateCommand = PrepareForUpdate(updateCommand ?? update);
			adapter.DeleteCommand = PrepareForUpdate(deleteCommand ?? delete);
			return adapter;
		}

		private SqlCommand PrepareForUpdate(SqlCommand cmd)
		{
			if (cmd == null)
				return null;
			Prepare(cmd);
			if (!_fillAfterUpdate)
				cmd.UpdatedRowSource = UpdateRowSource.None;
			return cmd;
		}

		/// <summary>
		/// INSERT, UPDATE and DELETE over the select's table, for the table's columns that the
		/// database table has, keyed on the primary key.
		/// </summary>
		private void GenerateCommands(DataTable table, out SqlCommand insert, out SqlCommand update, out SqlCommand delete)
		{
			insert = update = delete = null;
			string baseTable = _state.BaseTable;
			if (baseTable == null && selectCommand != null)
			{
				Match m = Regex.Match(selectCommand.CommandText, @"\bFROM\s+((?:\[[^\]]+\]|[#\w]+)(?:\.(?:\[[^\]]+\]|\w+))*)", RegexOptions.IgnoreCase);
				if (m.Success)
					baseTable = m.Groups[1].Value;
			}
			if (baseTable == null)
				return;
			string key = table.PrimaryKey.Length == 1 ? table.PrimaryKey[0].ColumnName : KeyColumn;

			DataTable schema;
			using (SqlDataReader reader = Prepare(new SqlCommand("SELECT TOP 0 * FROM " + baseTable)).ExecuteReader())
				schema = reader.GetSchemaTable();

			List<string> columns = new List<string>();
			Dictionary<string, SqlDbType> types = new Dictionary<string, SqlDbType>(StringComparer.OrdinalIgnoreCase);
			foreach (DataRow col in schema.Rows)
			{
				string name = (string)col["ColumnName"];
				bool auto = col.Table.Columns.Contains("IsAutoIncrement") && col["IsAutoIncrement"] is bool && (bool)col["IsAutoIncrement"];
				if (!table.Columns.Contains(name) || auto)
					continue;
				columns.Add(name);
				types[name] = SqlType((Type)col["DataType"]);
			}
			if (columns.Count == 0)
				return;

			insert = new SqlCommand();
			StringBuilder names = new StringBuilder(), values = new StringBuilder();
			for (int i = 0; i < columns.Count; i++)
			{
				names.Append(i > 0 ? ", " : "").Append('[').Append(columns[i]).Append(']');
				values.Append(i > 0 ? ", " : "").Append("@p").Append(i);
				insert.Parameters.Add(new SqlParameter("@p" + i, types[columns[i]], 0, table.Columns[columns[i]].ColumnName));
			}
			insert.CommandText = "INSERT INTO " + baseTable + " (" + names + ") VALUES (" + values + ")";

			if (key == null || !types.ContainsKey(key))
				key = KeyColumn;
			if (key == null || !types.ContainsKey(key))
				return;
			SqlParameter original = new SqlParameter("@original_key", types[key], 0, table.Columns[key].ColumnName);
			original.SourceVersion = DataRowVersion.Original;

			update = new SqlCommand();
			StringBuilder set = new StringBuilder();
			for (int i = 0; i < columns.Count; i++)
			{
				set.Append(i > 0 ? ", " : "").Append('[').Append(columns[i]).Append("] = @p").Append(i);
				update.Parameters.Add(new SqlParameter("@p" + i, types[columns[i]], 0, table.Columns[columns[i]].ColumnName));
			}
			update.Parameters.Add(original);
			update.CommandText = "UPDATE " + baseTable + " SET " + set + " WHERE [" + key + "] = @original_key";

			delete = new SqlCommand("DELETE FROM " + baseTable + " WHERE [" + key + "] = @original_key");
			delete.Parameters.Add(((ICloneable)original).Clone());
		}

		private static SqlDbType SqlType(Type type)
		{
			if (type == typeof(Guid)) return SqlDbType.UniqueIdentifier;
			if (type == typeof(int)) return SqlDbType.Int;
			if (type == typeof(long)) return SqlDbType.BigInt;
			if (type == typeof(short)) return SqlDbType.SmallInt;
			if (type == typeof(byte)) return SqlDbType.TinyInt;
			if (type == typeof(bool)) return SqlDbType.Bit;
			if (type == typeof(DateTime)) return SqlDbType.DateTime;
			if (type == typeof(decimal)) return SqlDbType.Decimal;
			if (type == typeof(double)) return SqlDbType.Float;
			if (type == typeof(float)) return SqlDbType.Real;
			if (type == typeof(byte[])) return SqlDbType.VarBinary;
			return SqlDbType.NVarChar;
		}

		#endregion

		#region Helpers

		private string IdentifierName
		{
			get { return _state.Config.IdentifierParameterName ?? "@id"; }
		}

		private NamedCommand Extended(string name)
		{
			NamedCommand named;
			if (!_state.Extended.TryGetValue(name, out named))
				throw new ArgumentException("Polecenie '" + name + "' nie jest zarejestrowane w " + GetType().Name + ".");
			return named;
		}

		private NamedCommand ExtendedOrDefault(string name)
		{
			NamedCommand named;
			if (_state.Extended.TryGetValue(name, out named))
				return named;
			if (name == DefaultExtended && selectCommand != null)
				return new NamedCommand { Command = selectCommand, KeyColumn = KeyColumn };
			return Extended(name);
		}

		private SqlCommand Custom(string name)
		{
			SqlCommand cmd;
			if (_state.Custom.TryGetValue(name, out cmd))
				return cmd;
			NamedCommand named;
			if (_state.Extended.TryGetValue(name, out named))
				return named.Command;
			throw new ArgumentException("Polecenie '" + name + "' nie jest zarejestrowane w " + GetType().Name + ".");
		}

		/// <summary>
		/// The session connection and the ambient transaction; a parameter left without a value goes as NULL.
		/// </summary>
		private static SqlCommand Prepare(SqlCommand cmd)
		{
			cmd.Connection = Connection;
			cmd.Transaction = _transaction;
			if (cmd.CommandTimeout == 30)
				cmd.CommandTimeout = WrapperConfig.CommandTimeout;
			foreach (SqlParameter p in cmd.Parameters)
				if (p.Value == null && (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput))
					p.Value = DBNull.Value;
			return cmd;
		}

		/// <summary>
		/// The rows of one identifier; the identifier goes back to NULL, so that a later fill of a table by the same
		/// command gets every row.
		/// </summary>
		private DataTable FillItem(SqlCommand cmd, object id, string keyColumn)
		{
			SetValue(cmd, IdentifierName, id);
			try { return Fill(cmd, new DataTable(), keyColumn, true); }
			finally { SetValue(cmd, IdentifierName, DBNull.Value); }
		}

		/// <summary>
		/// The rows are read whole and the reader closed before they go into the table: the table's listeners (a
		/// bound grid at the end of the load) may run commands on the session's connection, which has one reader.
		/// </summary>
		private static DataTable Fill(SqlCommand cmd, DataTable table, string keyColumn, bool acceptChanges)
		{
			DataTable read = new DataTable();
			using (SqlDataAdapter adapter = new SqlDataAdapter(Prepare(cmd)))
				adapter.Fill(read);
			using (DataTableReader reader = read.CreateDataReader())
				new ReadRowsAdapter { AcceptChangesDuringFill = acceptChanges }.Fill(table, reader);
			if (keyColumn != null && table.PrimaryKey.Length == 0 && table.Columns.Contains(keyColumn))
			{
				try { table.PrimaryKey = new DataColumn[] { table.Columns[keyColumn] }; }
				catch (Exception) { }
			}
			return table;
		}

		/// <summary>
		/// The values of the collection; every other input parameter of the command goes as NULL.
		/// </summary>
		private static void Apply(SqlCommand cmd, SimpleParameterCollection parameters)
		{
			if (parameters == null)
				return;
			foreach (SqlParameter p in cmd.Parameters)
				if (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
					p.Value = DBNull.Value;
			foreach (SimpleParameter s in parameters)
				SetValue(cmd, s.Name, s.Value);
		}

		private sealed class ReadRowsAdapter : System.Data.Common.DataAdapter
		{
			public void Fill(DataTable table, IDataReader reader)
			{
				Fill(new DataTable[] { table }, reader, 0, 0);
			}
		}

		private static SqlParameter FindParameter(SqlCommand cmd, string name)
		{
			string key = SimpleParameter.Normalize(name);
			foreach (SqlParameter p in cmd.Parameters)
				if (string.Equals(SimpleParameter.Normalize(p.ParameterName), key, StringComparison.OrdinalIgnoreCase))
					return p;
			return null;
		}

		private static void SetValue(SqlCommand cmd, string name, object value)
		{
			SqlParameter p = FindParameter(cmd, name);
			if (p == null)
			{
				p = new SqlParameter("@" + SimpleParameter.Normalize(name), value ?? DBNull.Value);
				cmd.Parameters.Add(p);
			}
			else
				p.Value = value ?? DBNull.Value;
		}

		private static void AddParameter(SqlCommand cmd, SqlParameter parameter)
		{
			SqlParameter existing = FindParameter(cmd, parameter.ParameterName);
			if (existing != null)
				cmd.Parameters.Remove(existing);
			if (!parameter.ParameterName.StartsWith("@"))
				parameter.ParameterName = "@" + SimpleParameter.Normalize(parameter.ParameterName);
			cmd.Parameters.Add(parameter);
		}

		/// <summary>
		/// The table's primary key column from INFORMATION_SCHEMA; where the server gives none, the
		/// first column named prefix_ID, else the first column.
		/// </summary>
		private static string FindPrimaryKey(string table)
		{
			lock (_cache)
			{
				string found;
				if (_primaryKeys.TryGetValue(table, out found))
					return found;
			}
			string key = null;
			string bare = table.Substring(table.LastIndexOf('.') + 1).Trim('[', ']');
			if (!bare.StartsWith("#"))
			{
				try
				{
					SqlCommand cmd = new SqlCommand(@"SELECT k.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS t
						INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k ON k.CONSTRAINT_NAME = t.CONSTRAINT_NAME AND k.TABLE_NAME = t.TABLE_NAME
						WHERE t.CONSTRAINT_TYPE = 'PRIMARY KEY' AND t.TABLE_NAME = @table");
					cmd.Parameters.Add("@table", SqlDbType.NVarChar, 128).Value = bare;
					object value = Prepare(cmd).ExecuteScalar();
					key = value as string;
				}
				catch (SqlException) { }
			}
			if (key == null)
			{
				try
				{
					using (SqlDataReader reader = Prepare(new SqlCommand("SELECT TOP 0 * FROM " + table)).ExecuteReader())
					{
						for (int i = 0; i < reader.FieldCount && key == null; i++)
							if (Regex.IsMatch(reader.GetName(i), @"^[^_]+_ID$", RegexOptions.IgnoreCase))
								key = reader.GetName(i);
						if (key == null && reader.FieldCount > 0)
							key = reader.GetName(0);
					}
				}
				catch (SqlException) { }
			}
			if (key != null && !bare.StartsWith("#"))
				lock (_cache)
					_primaryKeys[table] = key;
			return key;
		}

		#endregion
	}
}
