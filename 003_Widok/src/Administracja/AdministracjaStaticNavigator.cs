using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Panel boczny modułu Administracja: drzewko modułu.
	/// </summary>
	public class AdministracjaStaticNavigator : DrzewkoStaticNavigator
	{
		public AdministracjaStaticNavigator()
		{
			this.Caption = "Administracja";
			this.Name = "AdministracjaStaticNavigator";
			this.Size = new System.Drawing.Size(312, 456);
			PrzypiszKlawiszF1(this);
		}
	}
}
