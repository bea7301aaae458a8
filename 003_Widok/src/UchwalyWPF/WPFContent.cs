/*
 * Adds an Excel import command to a details screen. After the base class handles a click, this
 * command alone opens a file dialog for .xls or .xlsx files and hands the chosen path to the
 * element's import.
 */
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Common;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.UchwalyWPF
{
	/// <summary>
	/// Załącznik WPF w ekranie szczegółów z poleceniem "Import z pliku Excel" (WPF.ImportujZExcela).
	/// </summary>
	public class WPFContent : BestiaSzczegolyContentUI
	{
		public WPFContent(Element element, AbstractContent parent)
			: base(element, parent)
		{
			// Both entries share the key that the click handler tests.
			uiCommandManager.Commands.Add(new UICommand("_uiImportExcel", "Import z pliku Excel"));
			_uiPlik.Commands.Add(new UICommand("_uiImportExcel", "Import z pliku Excel"));
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			base.uiCommandManager_CommandClick(sender, e);
			if (e.Command.Key != "_uiImportExcel")
				return;
			// The element must be a Model.UchwalyWPF.WPF or the cast throws. Cancel skips the
			// import, but Refresh below still runs.
			using (OpenFileDialog plik = new OpenFileDialog { Filter = "Arkusz Excel (*.xls;*.xlsx)|*.xls;*.xlsx" })
				if (plik.ShowDialog() == DialogResult.OK)
					((Model.UchwalyWPF.WPF)_element).ImportujZExcela(plik.FileName);
			Refresh();
		}
	}
}
