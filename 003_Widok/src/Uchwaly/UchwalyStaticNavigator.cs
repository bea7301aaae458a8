using Widok.Common;

namespace Widok.Uchwaly
{
	/// <summary>
	/// Panel boczny modułu Uchwały: drzewko modułu.
	/// </summary>
	public class UchwalyStaticNavigator : DrzewkoStaticNavigator
	{
		public UchwalyStaticNavigator()
		{
			this.Caption = "Uchwały";
			this.Name = "UchwalyStaticNavigator";
			this.Size = new System.Drawing.Size(312, 456);
			PrzypiszKlawiszF1(this);
		}
	}
}
