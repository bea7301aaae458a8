/*
 * Replaces the list's Add action with a pop-up menu of patterns taken from the list: picking one
 * sets the pattern key and opens the newly created template. An extra command opens the template
 * returned by the list's Importuj in the object viewer.
 */
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Lista szablonów importu danych kontrolnych: "Dodaj" daje wybór wzorca, według którego powstaje nowy szablon;
	/// "Importuj zaznaczonym szablonem" otwiera zaznaczony szablon do importu.
	/// </summary>
	public class ListaSzablonowImportuDanychKontrolnychContent : BestiaListContentUI
	{
		public ListaSzablonowImportuDanychKontrolnychContent(ListaSzablonowImportuDanychKontrolnych lista, AbstractContent parent)
			: base(lista, parent)
		{
			DodajPolecenie("_uiImportuj", "Importuj zaznaczonym szablonem", "import.ico", _uiPlik.Commands, _uiToolBar.Commands);
		}

		protected override void Dodaj()
		{
			ListaSzablonowImportuDanychKontrolnych lista = (ListaSzablonowImportuDanychKontrolnych)_lista;
			ContextMenuStrip wzorce = new ContextMenuStrip();
			foreach (DictionaryEntry wzorzec in lista.PobierzWzorce())
			{
				// The key is copied into a fresh local on each pass, so each menu item's handler
				// keeps its own pattern key. A click sets that key on the list before Dodaj
				// creates the template from it.
				string klucz = wzorzec.Key.ToString();
				wzorce.Items.Add(wzorzec.Value.ToString(), null, delegate { lista.SzablonWzorcowyKey = klucz; BestiaObjectViewer.DisplayObject(lista.Dodaj(), this); });
			}
			uiDodajButton.ContextMenuStrip = wzorce;
			// The menu is rebuilt on every Add and opens directly below the Add button.
			wzorce.Show(uiDodajButton, 0, uiDodajButton.Height);
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			base.uiCommandManager_CommandClick(sender, e);
			if (e.Command.Key == "_uiImportuj")
				BestiaObjectViewer.DisplayObject(((ListaSzablonowImportuDanychKontrolnych)_lista).Importuj(), this);
		}
	}
}
