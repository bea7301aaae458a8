/*
 * Collects scalar SQL expressions, runs them in large batches, and keeps each result in a
 * temporary table keyed by the caller's Guid. AddSql wraps each expression in an insert plus
 * update, appends it to a running buffer that is split into batches near 60000 characters, and
 * also stores it as an SqlPacket tagged with its batch number. ExecuteCommands must come after all
 * AddSql calls. It recreates the temp table and runs each batch in a transaction; when a batch
 * fails, it re-runs that batch's packets one at a time and records the SQL error number for each
 * failing id. GetValue then reads the loaded table.
 */
using System;
using System.Collections;
using Velletec.Utils.ReportTool.DbWrapper.MSSQLWrapper;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace Velletec.Utils.ReportTool.Model
{
	public class SqlContainer
	{
		private ArrayList _bigSqlCommands = new ArrayList();
		private ArrayList _smallSqlCommmands = new ArrayList();
		private StringBuilder _builder = new StringBuilder();
		private DataTable _commandsTable;
		private const int _maxCommandSize = 60000;
		
		/// <summary>
		/// Akumuluje wyknonania polecenia
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="id"></param>
		public void AddSql(string sql, Guid id)
		{
			StringBuilder cmd = new StringBuilder();

			// The insert adds the row with error 0, and the update then puts the expression's
			// result into the sql_variant column. If the update fails after the insert has run,
			// the row stays for the error handler to mark.
			cmd.Append("insert into [#rt_temporary_Excel] (id, error) values('{");
			cmd.Append(id);
			cmd.Append("}', 0) ");

			cmd.Append("update [#rt_temporary_Excel] set value = (");
			cmd.Append(sql);
			cmd.Append(") WHERE id = '{");
			cmd.Append(id);
            cmd.Append("}' ");

			
			// If the new statement would push the buffer past the limit, the buffer is closed off
			// as a batch first. Example: buffer 59,900 characters plus a 200-character command
			// gives 60,100 > 60,000, so the buffer becomes batch 0 and the command starts batch 1.
			if (_builder.Length+cmd.Length>_maxCommandSize)
			{
				_bigSqlCommands.Add(_builder.ToString());
				_builder = new StringBuilder();
			}

			// The count at this moment is the index the current buffer will get when it is
			// flushed, so Number matches the loop index i in ExecuteCommands.
			SqlPacket packet = new SqlPacket(_bigSqlCommands.Count, id, cmd.ToString());
			_smallSqlCommmands.Add(packet);

			_builder.Append(cmd);
		}
		/// <summary>
		/// Wykonanie poleceń w trybie deferred
		/// </summary>
		public void ExecuteCommands()
		{
			// The unflushed tail becomes the last batch.
			if (_builder.Length>0)
			{
				_bigSqlCommands.Add(_builder.ToString());
			}
			if (_bigSqlCommands.Count>0)
			{
				// Any table with this name is dropped first, and a failure here is ignored so the
				// create below still runs.
				try {new DynamicWrapper("drop table #rt_temporary_Excel").Execute();}  catch{}
				string cmd = @"create table #rt_temporary_Excel (id uniqueidentifier, value sql_variant, error int)"; 
				DynamicWrapper wrapper = new DynamicWrapper(cmd);
				wrapper.Execute();

				//Rutynowe wykonanie
				for (int i = 0; i<_bigSqlCommands.Count; i++) 
				{
					string currentCmd = _bigSqlCommands[i].ToString();
					wrapper = new DynamicWrapper(currentCmd);
					try
					{
						wrapper.BeginTransaction();
						wrapper.Execute();
						wrapper.CommitTransaction();
					}
					catch (Exception ex)
					{
						try
						{
							wrapper.RollbackTransaction(ex);
						}
						catch{}
						//Wykonanie wolne
						foreach (SqlPacket packet in _smallSqlCommmands)
						{
							// Only the packets of the failed batch i are replayed, each on its own
							// and outside a transaction.
							if (packet.Number == i)
							{
								try
								{
									wrapper = new DynamicWrapper(packet.Sql);
									wrapper.Execute();
								}
								catch(SqlException e)
								{
									// The row is inserted when the packet's insert never ran, and
									// updated otherwise. Only SqlException is handled here; other
									// exceptions propagate.
									string error = 
										String.Format(
										@"IF NOT EXISTS(SELECT * FROM [#rt_temporary_Excel] WHERE id = '{1}') INSERT INTO [#rt_temporary_Excel] (id, error) VALUES('{1}', {0}) ELSE UPDATE [#rt_temporary_Excel] set error = {0} WHERE id = '{1}' "
										,e.Number, packet.CommandId);
									wrapper=new DynamicWrapper(error);
									wrapper.Execute();
								}
							}
						}
					}
					// This is a fraction from 0 to 1, not a percentage. Example: with 4 batches,
					// after i = 1 it is 2 / 4 = 0.5.
					_percentExecuted = (i+1)/(double) _bigSqlCommands.Count;
					onPacketExcuted();
				}
				wrapper = new DynamicWrapper("SELECT * FROM [#rt_temporary_Excel]");
				
				_commandsTable = wrapper.GetTable();
				// Setting the key on id lets GetValue look rows up with Rows.Find.
				_commandsTable.PrimaryKey = new DataColumn[] { _commandsTable.Columns["id"]  };
			}
		}
		/// <summary>
		/// Returns executed command value
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public object GetValue(Guid id)
		{
			object obj=null;
			DataRow r = _commandsTable.Rows.Find(id);
			// A nonzero error code makes this return an SqlError instead of the value, so callers
			// must check the returned type.
			int error = (int) r["error"];
			if (error!=0)
			{
				return new SqlError(error);
			}
			obj = r["value"];
			return obj;
		}
		
		double _percentExecuted;
		/// <summary>
		/// Returns execution progress
		/// </summary>
		public double PercentExecuted
		{
			get{return _percentExecuted;}
		}
		private void onPacketExcuted()
		{
			if (PacketExcuted!=null) 
			{
				PacketExcuted(this, null);
			}
		}
		public event EventHandler PacketExcuted;
	}


	/// <summary>
	/// Błąd generowany przez silnik bazy danych
	/// </summary>
	public class SqlError
	{
		private int _number;
		
		public SqlError(int number)
		{
			_number = number;
		}
		public int Number
		{
			get{return _number;}
			set{_number=value;}
		}
		public string Message
		{
			get 
			{
				if (_number == 207) return "Użyto niewłaściwej nazwy kolumny.";
				else return "Niepoprawnie zdefiniowana formuła.";
			}
		}
	}
	/// <summary>
	/// Pakiet poleceń SQL do wykonania przez SqlContainer
	/// </summary>
	public class SqlPacket
	{
		/// <summary>
		/// Index of the batch in _bigSqlCommands that holds this statement.
		/// </summary>
		private int _number;
		private Guid _commandId;
		private string _sql;
		public int Number
		{
			get{return _number;}
			set{_number=value;}
		}
		public Guid CommandId
		{
			get{return _commandId;}
			set{_commandId=value;}
		}
		public string Sql
		{
			get{return _sql;}
			set{_sql=value;}
		}
		public SqlPacket(int number, Guid commandId, string sql)
		{
			_number=number;
			_commandId=commandId;
			_sql=sql;
		}

	}
}
