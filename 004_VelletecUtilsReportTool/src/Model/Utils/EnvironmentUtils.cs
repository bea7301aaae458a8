/*
 * Tells whether the operating system, not the process, is 64-bit.
 */
using System;

namespace Velletec.Utils.ReportTool.Model.Utils
{
	public static class EnvironmentUtils
	{
		public static bool Is64BitOperatingSystem()
		{
			return Environment.Is64BitOperatingSystem;
		}
	}
}
