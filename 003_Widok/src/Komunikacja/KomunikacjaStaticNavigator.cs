using Widok.Common;

namespace Widok.Komunikacja
{
	/// <summary>
	/// Panel boczny modułu Komunikacja: drzewko modułu.
	/// </summary>
	public class KomunikacjaStaticNavigator : DrzewkoStaticNavigator
	{
		public KomunikacjaStaticNavigator()
		{
			this.Caption = "Komunikacja";
			this.Name = "KomunikacjaStaticNavigator";
			this.Size = new System.Drawing.Size(312, 456);
			PrzypiszKlawiszF1(this);
		}
	}
}
