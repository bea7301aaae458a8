using System;

namespace Model.Common
{
	/// <summary>
	/// Ilosc holds the count of documents about to be generated.
	/// </summary>
	public class BeforeGenerateEventArgs : EventArgs
	{
		/// <summary>
		/// Pole przechowuje ilość dokumentów do wygenerowania.
		/// </summary>
		public int Ilosc;

	  #region Construction
		public BeforeGenerateEventArgs()
		{
		}
    #endregion
	}
}
