using System;

namespace DBWrapper.Common
{
	/// <summary>
	/// The marker of the assemblies that share the program's code.
	/// </summary>
	public class DllGuard
	{
		public static String Get()
		{
			return "BESTYJKA";
		}
	}
}
