/*
 * Empty event arguments that AbstractGenerator's onAfterGenerated passes to AfterGenerate
 * handlers.
 */
using System;

namespace Model.Common
{
	public class AfterGenerateEventArgs : EventArgs
	{
		#region Construction
		public AfterGenerateEventArgs()
		{
		}
		#endregion
	}
}
