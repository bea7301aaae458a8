using System;
using Velletec.Library.DbWrapper;
using Velletec.Library.Utils.DbWrapper;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Database servers the report tool has wrappers for.
	/// </summary>
	public enum DBServer
	{
		MSSQL,
		MySQL,
		PostgreSQL
	}
}

namespace Velletec.Utils.ReportTool.DbWrapper
{
	/// <summary>
	/// Creates the report tool's wrappers by class name, from the folder of the chosen server
	/// (DbWrapper.MSSQLWrapper, .MySQLWrapper or .PostgreSQLWrapper).
	/// </summary>
	public class WrapperFactory
	{
		private static readonly WrapperFactory _instance = new WrapperFactory();

		private DBServer _serwer = DBServer.MSSQL;
		private string _connectionString;

		private WrapperFactory()
		{
		}

		public static WrapperFactory Instance
		{
			get { return _instance; }
		}

		public DBServer Serwer
		{
			get { return _serwer; }
			set { _serwer = value; }
		}

		/// <summary>
		/// On MSSQL the connection string is the one the data-access library shares with the program.
		/// </summary>
		public string ConnectionString
		{
			get { return _serwer == DBServer.MSSQL ? AbstractMSSQLWrapper.ConnectionString : _connectionString; }
			set
			{
				_connectionString = value;
				if (_serwer == DBServer.MSSQL)
					AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = value;
				else if (_serwer == DBServer.MySQL)
					AbstractMySQLWrapper.ConnectionString = value;
				else
					AbstractPostgreSQLWrapper.ConnectionString = value;
			}
		}

		public IDBWrapper GetWrapper(string wrapperName, params object[] args)
		{
			string typeName = string.Format("{0}.{1}Wrapper.{2}", typeof(WrapperFactory).Namespace, _serwer, wrapperName);
			Type type = typeof(WrapperFactory).Assembly.GetType(typeName, true);
			return (IDBWrapper)Activator.CreateInstance(type, args);
		}
	}
}
