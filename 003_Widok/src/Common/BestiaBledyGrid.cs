using System.Windows.Forms;
using Velletec.Library.Grid;

namespace Widok.Common
{
	/// <summary>
	/// Panel błędów weryfikacji: siatka, której dane podaje ekran (GridControl.SetDataSource).
	/// </summary>
	public class BestiaBledyGrid : UserControl
	{
		private readonly Grid _uiGrid = new Grid();

		public BestiaBledyGrid()
		{
			_uiGrid.Dock = DockStyle.Fill;
			_uiGrid.Name = "_uiGrid";
			_uiGrid.AllowEditBoolean = false;
			_uiGrid.AllowAddNewBoolean = false;
			_uiGrid.AllowDeleteBoolean = false;
			Controls.Add(_uiGrid);
		}

		public Grid GridControl
		{
			get { return _uiGrid; }
		}
	}
}
