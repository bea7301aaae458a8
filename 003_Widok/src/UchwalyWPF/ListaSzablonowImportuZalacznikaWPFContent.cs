/*
 * Adds an import command to the list of import templates and supplies the new-template step. Dodaj
 * takes the key of the first template pattern returned by ListaSzablonow, stores it in
 * SzablonWzorcowyKey and then lets the base list create the record. A click on the import command
 * runs Importuj on the list and passes what it returns to BestiaObjectViewer.DisplayObject.
 */
using System.Collections;
using Janus.Windows.UI.CommandBars;
using Model.Common;
using Model.UchwalyWPF;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.UchwalyWPF
{
	/// <summary>
	/// Lista szablonów importu załącznika WPF: nowy szablon według wzorca, edycja szablonu i import
	/// danych zaznaczonym szablonem (ekran SzablonImportuZalacznikaWPFContent).
	/// </summary>
	public class ListaSzablonowImportuZalacznikaWPFContent : BestiaListContentUI
	{
		public ListaSzablonowImportuZalacznikaWPFContent(ListaSzablonowImportuZalacznikaWPF lista, AbstractContent parent)
			: base(lista, parent)
		{
			UICommand importuj = new UICommand("_uiImportuj", "Importuj zaznaczonym szablonem");
			importuj.Icon = Resources.IconManager.GetIcon("import.ico");
			uiCommandManager.Commands.Add(importuj);
			// The menu and toolbar entries are separate UICommand objects that share only the key
			// "_uiImportuj". The click handler compares that key and nothing else, so it must stay
			// the same in all three places.
			_uiPlik.Commands.Add(new UICommand("_uiImportuj", "Importuj zaznaczonym szablonem"));
			_uiToolBar.Commands.Add(new UICommand("_uiImportuj", "Importuj zaznaczonym szablonem"));
		}

		/// <summary>
		/// Nowy szablon na podstawie wzorca szablonów importu.
		/// </summary>
		protected override void Dodaj()
		{
			ListaSzablonowImportuZalacznikaWPF lista = (ListaSzablonowImportuZalacznikaWPF)_lista;
			// Only the first entry is used, because the loop sets the key, adds and returns on its
			// first pass. With an empty collection the body never runs and the error dialog below
			// is shown instead.
			foreach (DictionaryEntry wzorzec in lista.ListaSzablonow())
			{
				lista.SzablonWzorcowyKey = wzorzec.Key.ToString();
				base.Dodaj();
				return;
			}
			lista.onDomainDialog("Brak wzorca szablonów importu załącznika.", DomainDialog.MessageType.error);
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			base.uiCommandManager_CommandClick(sender, e);
			// The base handler runs first for every command, so this branch only adds behaviour
			// for the import key.
			if (e.Command.Key == "_uiImportuj")
				BestiaObjectViewer.DisplayObject(((ListaSzablonowImportuZalacznikaWPF)_lista).Importuj(), this);
		}
	}
}
