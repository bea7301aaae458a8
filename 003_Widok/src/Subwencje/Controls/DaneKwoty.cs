using System.Windows.Forms;
using PelveVia.Ui;

namespace Widok.Subwencje.Controls
{
	/// <summary>
	/// Dane kwoty subwencji: właściwości obiektu kwoty do przejrzenia i zmiany.
	/// </summary>
	public class DaneKwoty : UserControl
	{
		private readonly PropertyGrid _uiDaneGrid = new PropertyGrid();
		private object _kwotaSubwencji;

		public DaneKwoty()
		{
			_uiDaneGrid.Dock = DockStyle.Fill;
			_uiDaneGrid.HelpVisible = false;
			_uiDaneGrid.ToolbarVisible = false;
			Controls.Add(_uiDaneGrid);
		}

		/// <summary>
		/// Zawartość, na której leży kontrolka.
		/// </summary>
		public AbstractContent AbstractContent { get; set; }

		public object KwotaSubwencji
		{
			get { return _kwotaSubwencji; }
			set
			{
				_kwotaSubwencji = value;
				_uiDaneGrid.SelectedObject = value;
			}
		}
	}
}
