/*
 * Adds an "Import from REGON API" command with three sub-commands to the unit list. Each
 * sub-command opens its own parameter dialog, and after OK the dialog's choices drive one or two
 * import calls on the list. Every import runs through Importuj, which shows a wait cursor and
 * reloads the list once the import finishes. All other commands go to the base list handler.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Lista jednostek REGON z importem danych jednostek z API REGON: jednostek samorządu
	/// terytorialnego, jednostek podległych i jednostek ze sprawozdań Rb-Z, każdy z parametrami
	/// z jego okna (WyborParamImportuRegonAPI_JST, _JednPodlegle, _JednRbZ).
	/// </summary>
	public class ListaJednostekRegonContent : BestiaListContentUI
	{
		public ListaJednostekRegonContent(ListaJednostekRegon lista, AbstractContent parent)
			: base(lista, parent)
		{
			UICommand import = new UICommand("_uiImportRegon", "Import z API REGON");
			import.Commands.AddRange(new UICommand[] {
				new UICommand("_uiImportRegonJST", "Jednostki samorządu terytorialnego"),
				new UICommand("_uiImportRegonJednPodlegle", "Jednostki podległe"),
				new UICommand("_uiImportRegonJednRbZ", "Jednostki ze sprawozdań Rb-Z") });
			import.IsEnabled = SubSystemFactory.Concrete.CzyDostepnyImportApiREGON();
			uiCommandManager.Commands.Add(import);
			_uiMenu.Commands.Add(new UICommand("_uiImportRegon", "Import z API REGON"));
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			// The base handler runs first for every command, and the cases below only add the
			// import handling.
			base.uiCommandManager_CommandClick(sender, e);
			ListaJednostekRegon lista = (ListaJednostekRegon)_lista;
			switch (e.Command.Key)
			{
				case "_uiImportRegonJST":
					using (WyborParamImportuRegonAPI_JST wybor = new WyborParamImportuRegonAPI_JST())
					{
						// The import starts only after OK. The delegate reads the dialog's
						// selections while the dialog is still alive inside the using block,
						// because Importuj calls it synchronously before disposal.
						if (wybor.ShowDialog(this) == DialogResult.OK)
							Importuj(delegate { lista.ImportApiRegonJst(wybor.SelectedMode == WyborParamImportuRegonAPI_JST.TRYB_UZUPELNIENIE); });
					}
					break;
				case "_uiImportRegonJednPodlegle":
					using (WyborParamImportuRegonAPI_JednPodlegle wybor = new WyborParamImportuRegonAPI_JednPodlegle())
					{
						if (wybor.ShowDialog(this) == DialogResult.OK)
							Importuj(delegate
							{
								lista.ImportApiRegonJo(wybor.SelectedDate, wybor.SelectedMode == WyborParamImportuRegonAPI_JednPodlegle.TRYB_UZUPELNIENIE,
									wybor.SelectedState == WyborParamImportuRegonAPI_JednPodlegle.TRYB_WSZYSTKIE);
							});
					}
					break;
				case "_uiImportRegonJednRbZ":
					using (WyborParamImportuRegonAPI_JednRbZ wybor = new WyborParamImportuRegonAPI_JednRbZ())
					{
						if (wybor.ShowDialog(this) == DialogResult.OK)
							Importuj(delegate
							{
								// One dialog choice drives two imports, run in turn for the same
								// year and mode.
								lista.ImportApiRegonRbzJst(wybor.SelectedYear, wybor.SelectedMode == WyborParamImportuRegonAPI_JST.TRYB_UZUPELNIENIE);
								lista.ImportApiRegonRbzJop(wybor.SelectedYear, wybor.SelectedMode == WyborParamImportuRegonAPI_JST.TRYB_UZUPELNIENIE);
							});
					}
					break;
			}
		}

		private void Importuj(MethodInvoker import)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				import();
				// The list is reloaded only when the import returns without throwing. The cursor
				// is restored either way.
				_lista.OdswiezDane();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
	}
}
