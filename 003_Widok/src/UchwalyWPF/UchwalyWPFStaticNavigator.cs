using Widok.Common;

namespace Widok.UchwalyWPF
{
	/// <summary>
	/// Panel boczny modułu WPF: drzewko modułu.
	/// </summary>
	public class UchwalyWPFStaticNavigator : DrzewkoStaticNavigator
	{
		public UchwalyWPFStaticNavigator()
		{
			this.Caption = "WPF";
			this.Name = "UchwalyWPFStaticNavigator";
			this.Size = new System.Drawing.Size(312, 456);
			PrzypiszKlawiszF1(this);
		}
	}
}
