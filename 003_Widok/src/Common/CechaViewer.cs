using System.Windows.Forms;
using Model.Administracja;
using Velletec.Library.Grid;

namespace Widok.Common
{
	/// <summary>
	/// Cechy (statusy) obiektu z jego CechaManager: lista cech z polem zaznaczenia, edytowalna,
	/// gdy kontrolka nie jest tylko do odczytu.
	/// </summary>
	public class CechaViewer : UserControl
	{
		private readonly Grid _uiCechyGrid = new Grid();
		private CechaManager _cechaManager;
		private bool _readOnly;

		public CechaViewer()
		{
			_uiCechyGrid.Dock = DockStyle.Fill;
			_uiCechyGrid.Name = "_uiCechyGrid";
			_uiCechyGrid.AllowAddNewBoolean = false;
			_uiCechyGrid.AllowDeleteBoolean = false;
			Controls.Add(_uiCechyGrid);
		}

		public CechaManager CechaManager
		{
			get { return _cechaManager; }
			set
			{
				_cechaManager = value;
				_uiCechyGrid.SetDataSource("Cechy", _cechaManager == null ? null : _cechaManager.Cechy, true);
				UstawEdycje();
			}
		}

		public bool ReadOnly
		{
			get { return _readOnly; }
			set
			{
				_readOnly = value;
				UstawEdycje();
			}
		}

		private void UstawEdycje()
		{
			_uiCechyGrid.AllowEditBoolean = !_readOnly && _cechaManager != null;
		}
	}
}
