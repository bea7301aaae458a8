using System;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Statusy sprawozdań albo dokumentów, które można ukryć (ListaPozycjiUkrywaniaStatusow): kolumna „ukryty” zaznaczona
	/// lub odznaczona i Zapisz (z prawem Edycja ukrywania statusów) ukrywa status w sekcjach statusów ekranów albo pokazuje
	/// go znowu; Edytuj ukrywa zaznaczony wiersz.
	/// </summary>
	public class ListaPozycjiUkrywaniaStatusowContent : BestiaListContentUI
	{
		private readonly ListaPozycjiUkrywaniaStatusow _statusy;

		public ListaPozycjiUkrywaniaStatusowContent(ListaPozycjiUkrywaniaStatusow statusy, AbstractContent parent)
			: base(statusy, parent)
		{
			_statusy = statusy;
			Caption = CaptionOnTab = statusy.NazwaListy;
			statusy.Widok.AllowEdit = statusy.MoznaEdytowac;
			uiGrid.AllowEdit = statusy.MoznaEdytowac ? InheritableBoolean.True : InheritableBoolean.False;
			foreach (GridEXColumn kolumna in uiGrid.RootTable.Columns)
				kolumna.EditType = kolumna.Key == "ukryty" ? EditType.CheckBox : EditType.NoEdit;
			DodajPolecenie("_uiZapisz", "Zapisz", null, _uiPlik.Commands, _uiToolBar.Commands).IsEnabled = statusy.MoznaEdytowac;
		}

		public override void Edytuj()
		{
			if (!_statusy.MoznaEdytowac)
				return;
			base.Edytuj();
			_statusy.PobierzDane();
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			if (e.Command.Key != "_uiZapisz")
			{
				base.uiCommandManager_CommandClick(sender, e);
				return;
			}
			if (!uiGrid.UpdateData())
				return;
			_statusy.ZapiszDane(_statusy.Tabela);
			_statusy.PobierzDane();
		}
	}
}
