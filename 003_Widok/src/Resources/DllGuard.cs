using System;

namespace Resources.Common
{
	/// <summary>
	/// Znacznik zestawu zasobów programu (sprawdzany przez Widok.Common.DllGuard).
	/// </summary>
	public class DllGuard
	{
		public static String Get()
		{
			return "BESTYJKA";
		}
	}
}

namespace DatabaseResources.Common
{
	/// <summary>
	/// Znacznik zasobów bazy danych programu (sprawdzany przez Widok.Common.DllGuard).
	/// </summary>
	public class DllGuard
	{
		public static String Get()
		{
			return "BESTYJKA";
		}
	}
}
