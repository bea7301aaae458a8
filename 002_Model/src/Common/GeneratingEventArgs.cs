using System;

namespace Model.Common
{
	/// <summary>
	/// Aktualny holds the number of the document now generated.
	/// </summary>
	public class GeneratingEventArgs : EventArgs
	{
		/// <summary>
		/// Pole przechowuje aktualny numer generowanego dokumentu.
		/// </summary>
		public int Aktualny;
	  #region Construction
		public GeneratingEventArgs()
		{
		}
    #endregion
	}
}
