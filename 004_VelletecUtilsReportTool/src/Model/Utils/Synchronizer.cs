using System;
using System.Collections.Generic;

namespace Velletec.Utils.ReportTool.Model.Utils
{
	/// <summary>
	/// Values that a rendered report hands back to the program, kept under the report instance's ID
	/// (the ReportInstance table of the bound data).
	/// </summary>
	public class Synchronizer
	{
		private static readonly Synchronizer _instance = new Synchronizer();
		private readonly Dictionary<Guid, object> _values = new Dictionary<Guid, object>();

		private Synchronizer()
		{
		}

		public static Synchronizer Instance
		{
			get { return _instance; }
		}

		public void SetValue(Guid instanceId, object value)
		{
			lock (_values)
				_values[instanceId] = value;
		}

		public object GetValue(Guid? instanceId)
		{
			object value = null;
			if (instanceId.HasValue)
				lock (_values)
					_values.TryGetValue(instanceId.Value, out value);
			return value;
		}

		public void DeleteValue(Guid instanceId)
		{
			lock (_values)
				_values.Remove(instanceId);
		}
	}
}
