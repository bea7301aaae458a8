using System;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Paczki wykonawcy na serwisie dystrybucyjnym (ListaPaczekWykonawcySD): Dodaj otwiera nową paczkę, którą jej Zapisz
	/// wysyła na serwis (wyłączoną z dystrybucji); Włącz i Wyłącz zmieniają status zaznaczonej paczki, włączona idzie
	/// do jednostek.
	/// </summary>
	public class ListaPaczekWykonawcySDContent : BestiaListContentUI
	{
		private readonly ListaPaczekWykonawcySD _paczki;

		public ListaPaczekWykonawcySDContent(ListaPaczekWykonawcySD paczki, AbstractContent parent)
			: base(paczki, parent)
		{
			_paczki = paczki;
			Caption = CaptionOnTab = paczki.NazwaListy;
			bool prawo = DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_SerwisDystrybucyjny.WysylaniePaczekWykonawcy);
			DodajPolecenie("_uiWlacz", "Włącz do dystrybucji", null, _uiToolBar.Commands).IsEnabled = prawo;
			DodajPolecenie("_uiWylacz", "Wyłącz z dystrybucji", null, _uiToolBar.Commands).IsEnabled = prawo;
			Closed += delegate { _paczki.Close(); };
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			switch (e.Command.Key)
			{
				case "_uiWlacz":
				case "_uiWylacz":
					if (JestZaznaczonyWiersz())
						_paczki.ZmienStatusPaczki(e.Command.Key == "_uiWlacz" ? 1 : 0);
					break;
				default:
					base.uiCommandManager_CommandClick(sender, e);
					break;
			}
		}
	}
}
