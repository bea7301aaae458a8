// Replaces Velletec.Library.DbWrapper's settings: WrapperConfig, the per-wrapper configuration, the connection-string holder and the progress events.
using System;

namespace Velletec.Library.DbWrapper
{
	public static class WrapperConfig
	{
		private static int _commandTimeout = 600;
		private static bool _generate = true;

		public static int CommandTimeout
		{
			get { return _commandTimeout; }
			set { _commandTimeout = value; }
		}

		/// <summary>
		/// UpdateTable builds from the select's table each of insert, update and delete that a wrapper does not set.
		/// </summary>
		public static bool GenerateSimpleUpdateDeleteCommandsGlobal
		{
			get { return _generate; }
			set { _generate = value; }
		}
	}

	public class WrapperConfiguration
	{
		public WrapperConfiguration()
		{
			IdentifierParameterName = "@id";
			StoreEmptyTables = true;
		}

		public string PrimaryKeyColumnName { get; set; }

		public string IdentifierParameterName { get; set; }

		public bool StoreEmptyTables { get; set; }
	}

	public class ConnectionProvider
	{
		public string ConnectionString { get; set; }
	}

	public class CounterEventArgs : EventArgs
	{
		public CounterEventArgs(int counter)
		{
			Counter = counter;
		}

		public int Counter { get; private set; }
	}

	public delegate void CounterEventHandler(object sender, CounterEventArgs e);

	public delegate void IntEventHandler(object sender, int max, string activityText);
}
