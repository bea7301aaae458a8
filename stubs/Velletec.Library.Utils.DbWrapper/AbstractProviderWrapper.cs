// Replaces the common part of Velletec.Library.Utils.DbWrapper's wrappers: named commands run on one shared ADO.NET connection per provider.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Velletec.Library.DbWrapper;

namespace Velletec.Library.Utils.DbWrapper
{
	/// <summary>
	/// A wrapper over one provider: the select, update and delete commands, named extended selects
	/// and custom commands, all run on the provider's one open connection (temporary tables pass
	/// between wrappers). Missing insert, update or delete commands come from the provider's
	/// command builder over the select.
	/// </summary>
	public abstract class AbstractProviderWrapper<TCommand> : IDBWrapper where TCommand : DbCommand
	{
		private const string DefaultExtended = "defaultExtendedAdapter";

		private static readonly object _sync = new object();
		private static string _connectionString;
		private static DbConnection _shared;
		private static string _sharedConnectionString;

		private sealed class NamedCommand
		{
			public TCommand Command;
			public string KeyColumn;
		}

		private readonly Dictionary<string, NamedCommand> _extended = new Dictionary<string, NamedCommand>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, TCommand> _custom = new Dictionary<string, TCommand>(StringComparer.OrdinalIgnoreCase);

		protected string primaryKey;
		protected TCommand selectCommand;
		protected TCommand insertCommand;
		protected TCommand updateCommand;
		protected TCommand deleteCommand;

		protected abstract DbProviderFactory Factory { get; }

		public static string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// The provider's connection, opened on first use and again after the connection string changed.
		/// </summary>
		protected DbConnection Connection
		{
			get
			{
				lock (_sync)
				{
					if (_shared != null && _sharedConnectionString != _connectionString)
					{
						_shared.Dispose();
						_shared = null;
					}
					if (_shared == null)
					{
						_shared = Factory.CreateConnection();
						_shared.ConnectionString = _connectionString;
						_sharedConnectionString = _connectionString;
					}
					if (_shared.State == ConnectionState.Broken)
						_shared.Close();
					if (_shared.State == ConnectionState.Closed)
						_shared.Open();
					return _shared;
				}
			}
		}

		#region Registering commands

		protected void setExtendedSelectCommand(TCommand command, string keyColumn)
		{
			setExtendedSelectCommand(DefaultExtended, command, keyColumn);
		}

		protected void setExtendedSelectCommand(string name, TCommand command)
		{
			setExtendedSelectCommand(name, command, primaryKey);
		}

		protected void setExtendedSelectCommand(string name, TCommand command, string keyColumn)
		{
			_extended[name] = new NamedCommand { Command = command, KeyColumn = keyColumn };
		}

		protected void setCustomCommand(string name, TCommand command)
		{
			_custom[name] = command;
		}

		#endregion

		#region Running commands

		public int ExecuteNonQuery(string name)
		{
			return Prepare(Custom(name)).ExecuteNonQuery();
		}

		public int ExecuteNonQuery(string name, SimpleParameterCollection parameters)
		{
			TCommand cmd = Custom(name);
			Apply(cmd, parameters);
			return Prepare(cmd).ExecuteNonQuery();
		}

		public object ExecuteScalar(string name)
		{
			return Prepare(Custom(name)).ExecuteScalar();
		}

		public object ExecuteScalar(string name, SimpleParameterCollection parameters)
		{
			TCommand cmd = Custom(name);
			Apply(cmd, parameters);
			return Prepare(cmd).ExecuteScalar();
		}

		#endregion

		#region Reading

		public virtual DataTable GetTable()
		{
			SetKey(selectCommand, null);
			return Fill(selectCommand, new DataTable(), primaryKey);
		}

		public DataTable GetItem(Guid id)
		{
			SetKey(selectCommand, id);
			return Fill(selectCommand, new DataTable(), primaryKey);
		}

		public object GetItemValue(object id, string columnName)
		{
			SetKey(selectCommand, id);
			DataTable table = Fill(selectCommand, new DataTable(), primaryKey);
			return table.Rows.Count > 0 ? table.Rows[0][columnName] : null;
		}

		/// <summary>
		/// The select's columns with no rows.
		/// </summary>
		public virtual DataTable GetEmptyTable()
		{
			DataTable table = new DataTable();
			using (DbDataAdapter adapter = Factory.CreateDataAdapter())
			{
				adapter.SelectCommand = Prepare(selectCommand);
				adapter.FillSchema(table, SchemaType.Source);
			}
			return table;
		}

		public int FillTable(DataTable table)
		{
			SetKey(selectCommand, null);
			int before = table.Rows.Count;
			Fill(selectCommand, table, primaryKey);
			return table.Rows.Count - before;
		}

		public void FillExtendedTable(DataTable table)
		{
			NamedCommand named = Extended(DefaultExtended);
			Fill(named.Command, table, named.KeyColumn);
		}

		public DataTable GetExtendedTable()
		{
			return GetExtendedTable(DefaultExtended);
		}

		public DataTable GetExtendedTable(string name)
		{
			NamedCommand named = Extended(name);
			return Fill(named.Command, new DataTable(), named.KeyColumn);
		}

		public DataTable GetExtendedTable(SimpleParameterCollection parameters, string name)
		{
			NamedCommand named = Extended(name);
			Apply(named.Command, parameters);
			return Fill(named.Command, new DataTable(), named.KeyColumn);
		}

		public DataTable GetExtendedItem(string name, object id)
		{
			NamedCommand named = Extended(name);
			SetKey(named.Command, id);
			return Fill(named.Command, new DataTable(), named.KeyColumn);
		}

		#endregion

		#region Writing

		public virtual bool UpdateTable(DataTable table)
		{
			using (DbDataAdapter adapter = Factory.CreateDataAdapter())
			{
				adapter.SelectCommand = Prepare(selectCommand);
				DbCommandBuilder builder = null;
				if (insertCommand == null || updateCommand == null || deleteCommand == null)
				{
					builder = Factory.CreateCommandBuilder();
					builder.DataAdapter = adapter;
				}
				adapter.InsertCommand = insertCommand != null ? Prepare(insertCommand) : builder.GetInsertCommand();
				adapter.UpdateCommand = updateCommand != null ? Prepare(updateCommand) : builder.GetUpdateCommand();
				adapter.DeleteCommand = deleteCommand != null ? Prepare(deleteCommand) : builder.GetDeleteCommand();
				adapter.Update(table);
			}
			return !table.HasErrors;
		}

		#endregion

		#region Helpers

		private NamedCommand Extended(string name)
		{
			NamedCommand named;
			if (_extended.TryGetValue(name, out named))
				return named;
			if (name == DefaultExtended && selectCommand != null)
				return new NamedCommand { Command = selectCommand, KeyColumn = primaryKey };
			throw new ArgumentException("Polecenie '" + name + "' nie jest zarejestrowane w " + GetType().Name + ".");
		}

		private TCommand Custom(string name)
		{
			TCommand cmd;
			if (_custom.TryGetValue(name, out cmd))
				return cmd;
			NamedCommand named;
			if (_extended.TryGetValue(name, out named))
				return named.Command;
			throw new ArgumentException("Polecenie '" + name + "' nie jest zarejestrowane w " + GetType().Name + ".");
		}

		private TCommand Prepare(TCommand cmd)
		{
			cmd.Connection = Connection;
			cmd.CommandTimeout = WrapperConfig.CommandTimeout;
			foreach (DbParameter p in cmd.Parameters)
				if (p.Value == null && p.Direction == ParameterDirection.Input)
					p.Value = DBNull.Value;
			return cmd;
		}

		private DataTable Fill(TCommand cmd, DataTable table, string keyColumn)
		{
			using (DbDataAdapter adapter = Factory.CreateDataAdapter())
			{
				adapter.SelectCommand = Prepare(cmd);
				adapter.Fill(table);
			}
			if (keyColumn != null && table.PrimaryKey.Length == 0 && table.Columns.Contains(keyColumn))
			{
				try { table.PrimaryKey = new DataColumn[] { table.Columns[keyColumn] }; }
				catch (Exception) { }
			}
			return table;
		}

		/// <summary>
		/// The identifier parameter of a select: the one named id, else the first one.
		/// </summary>
		private static void SetKey(TCommand cmd, object id)
		{
			DbParameter key = Find(cmd, "id");
			if (key == null && cmd.Parameters.Count > 0)
				key = cmd.Parameters[0];
			if (key != null)
				SetValue(key, id);
		}

		/// <summary>
		/// The values of the collection; every other input parameter of the command goes as NULL.
		/// </summary>
		private void Apply(TCommand cmd, SimpleParameterCollection parameters)
		{
			if (parameters == null)
				return;
			foreach (DbParameter p in cmd.Parameters)
				if (p.Direction == ParameterDirection.Input)
					p.Value = DBNull.Value;
			foreach (SimpleParameter s in parameters)
			{
				DbParameter p = Find(cmd, s.Name);
				if (p == null)
				{
					p = cmd.CreateParameter();
					p.ParameterName = ParameterPrefix + Bare(s.Name);
					cmd.Parameters.Add(p);
				}
				SetValue(p, s.Value);
			}
		}

		/// <summary>
		/// The character that starts a parameter's name in this provider's SQL.
		/// </summary>
		protected abstract string ParameterPrefix { get; }

		private static string Bare(string name)
		{
			return (name ?? string.Empty).TrimStart('@', '?', ':');
		}

		private static DbParameter Find(TCommand cmd, string name)
		{
			string key = Bare(name);
			foreach (DbParameter p in cmd.Parameters)
				if (string.Equals(Bare(p.ParameterName), key, StringComparison.OrdinalIgnoreCase))
					return p;
			return null;
		}

		/// <summary>
		/// Identifiers are kept as text here: a Guid goes as its string where the parameter is textual.
		/// </summary>
		private static void SetValue(DbParameter p, object value)
		{
			if (value is Guid && (p.DbType == DbType.String || p.DbType == DbType.AnsiString || p.DbType == DbType.StringFixedLength || p.DbType == DbType.AnsiStringFixedLength))
				value = value.ToString();
			p.Value = value ?? DBNull.Value;
		}

		#endregion
	}
}
