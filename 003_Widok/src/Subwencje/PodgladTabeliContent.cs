/*
 * Shows a DataTable in a grid that fills a dialog centred on its parent, with boolean cells not
 * editable.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PelveVia.Ui;
using Velletec.Library.Grid;

namespace Widok.Subwencje
{
	/// <summary>
	/// Podgląd tabeli danych w osobnym oknie.
	/// </summary>
	public class PodgladTabeliContent : Form
	{
		private readonly Grid _uiTabelaGrid = new Grid();

		public PodgladTabeliContent(AbstractContent parent, DataTable tabela)
		{
			_uiTabelaGrid.Dock = DockStyle.Fill;
			_uiTabelaGrid.AllowEditBoolean = false;
			// A null table is passed on with an empty name, so TableName is never read from null.
			_uiTabelaGrid.SetDataSource(tabela == null ? "" : tabela.TableName, tabela, true);
			Controls.Add(_uiTabelaGrid);
			ClientSize = new Size(760, 480);
			StartPosition = FormStartPosition.CenterParent;
			Text = "Podgląd danych";
		}
	}
}
