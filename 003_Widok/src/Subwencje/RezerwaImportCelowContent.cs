using System.Data;
using Janus.Windows.UI.CommandBars;
using Model.Common;
using Model.Subwencje;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Subwencje
{
	/// <summary>
	/// Cele rezerwy drogowej roku (rok tylko do odczytu) wpisane po jednym w wierszu, wczytane poleceniem "Wczytaj cele"
	/// (ImportujCele, z komunikatem obiektu) i zapisane zapisem ekranu.
	/// </summary>
	public class RezerwaImportCelowContent : BestiaSzczegolyContentUI
	{
		public RezerwaImportCelowContent(Element element, AbstractContent parent)
			: base(element, parent)
		{
			PolaEkranu.Wielowierszowe(this, "CeleDoImportu", 300);
			PolaEkranu.Pole(this, "Rok").ReadOnly = true;
			DodajPolecenie(new UICommand("_uiImportujCele", "Wczytaj cele"), _uiEdytuj.Commands);
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			base.uiCommandManager_CommandClick(sender, e);
			if (e.Command.Key != "_uiImportujCele" || !ZatwierdzEdycje())
				return;
			DataTable cele = ((RezerwaImportCelow)_element).ImportujCele();
			_element.WymusZapytanieOZapis = cele != null && cele.Rows.Count > 0;
		}
	}
}
