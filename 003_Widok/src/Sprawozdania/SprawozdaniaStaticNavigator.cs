using Widok.Common;

namespace Widok.Sprawozdania
{
	/// <summary>
	/// Panel boczny modułu Sprawozdania: drzewko modułu.
	/// </summary>
	public class SprawozdaniaStaticNavigator : DrzewkoStaticNavigator
	{
		public SprawozdaniaStaticNavigator()
		{
			this.Caption = "Sprawozdania";
			this.Name = "SprawozdaniaStaticNavigator";
			this.Size = new System.Drawing.Size(312, 456);
			PrzypiszKlawiszF1(this);
		}
	}
}
