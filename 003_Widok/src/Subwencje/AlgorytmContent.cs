using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Common;
using Model.Subwencje;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Subwencje
{
	/// <summary>
	/// Algorytm subwencji w ekranie szczegółów (jego pola i parametry) z poleceniami "Usuń parametr" (parametr zaznaczony
	/// w tabeli, po pytaniu algorytmu) i "Testuj" (wynik w wybranym roku i jednostce albo błędy algorytmu); zapis algorytmu
	/// już zapisanego to jego nowa wersja (ZapiszZHistoria).
	/// </summary>
	public class AlgorytmContent : BestiaSzczegolyContentUI
	{
		private readonly Algorytm _algorytm;

		public AlgorytmContent(Element element, AbstractContent parent)
			: base(element, parent)
		{
			_algorytm = (Algorytm)element;
			PolaEkranu.Wielowierszowe(this, "Kod", 150);
			DodajPolecenie(new UICommand("_uiUsunParametr", "Usuń parametr"), _uiEdytuj.Commands);
			DodajPolecenie(new UICommand("_uiTestuj", "Testuj"), _uiEdytuj.Commands);
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			base.uiCommandManager_CommandClick(sender, e);
			if (e.Command.Key == "_uiUsunParametr")
			{
				DataRowView parametr = ((DataGridView)Controls["_uiTabela"]).CurrentRow?.DataBoundItem as DataRowView;
				if (parametr != null)
					_algorytm.UsunParametr((Guid)parametr["alp_sprm_ID"]);
			}
			else if (e.Command.Key == "_uiTestuj" && ZatwierdzEdycje())
			{
				object wynik = _algorytm.TestujAlgorytm();
				if (wynik != null)
					_algorytm.onDomainDialog("Wynik algorytmu: " + wynik, DomainDialog.MessageType.information);
				else
					_algorytm.onDomainDialog(string.Join("\n", _algorytm.ListaBledow.Cast<Blad>().Select(b => "Linia " + b.NumerLini + ": " + b.Komunikat)),
						DomainDialog.MessageType.error);
			}
		}

		/// <summary>
		/// Nowy algorytm zapisany jak obiekt ekranu, zapisany wcześniej jako nowa wersja; tabela pokazuje potem parametry wersji.
		/// </summary>
		public override bool ZapiszDane()
		{
			bool zapisane = _algorytm.IsNew ? base.ZapiszDane() : ZatwierdzEdycje() && _algorytm.ZapiszZHistoria();
			((DataGridView)Controls["_uiTabela"]).DataSource = _algorytm.TableParametry;
			return zapisane;
		}
	}
}
