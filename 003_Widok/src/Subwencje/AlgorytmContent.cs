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
			Wielowierszowe(this, "Kod", 150);
			DodajPolecenie(new UICommand("_uiUsunParametr", "Usuń parametr"), _uiEdytuj.Commands);
			DodajPolecenie(new UICommand("_uiTestuj", "Testuj"), _uiEdytuj.Commands);
		}

		/// <summary>
		/// Pole tekstowe właściwości (ostatnie pole ekranu) w kilku wierszach o podanej wysokości; tabela pod polami niżej.
		/// </summary>
		internal static void Wielowierszowe(Control ekran, string wlasciwosc, int wysokosc)
		{
			TextBox pole = Pole(ekran, wlasciwosc);
			int wiecej = wysokosc - pole.Height;
			pole.Multiline = pole.AcceptsReturn = true;
			pole.ScrollBars = ScrollBars.Vertical;
			pole.Height = wysokosc;
			Control tabela = ekran.Controls["_uiTabela"];
			if (tabela == null)
				return;
			pole.Parent.Height += wiecej;
			tabela.Top += wiecej;
			tabela.Height -= wiecej;
		}

		/// <summary>
		/// Pole tekstowe ekranu powiązane z właściwością obiektu.
		/// </summary>
		internal static TextBox Pole(Control c, string wlasciwosc)
		{
			foreach (Control k in c.Controls)
			{
				TextBox pole = k is TextBox && k.DataBindings["Text"] != null && k.DataBindings["Text"].BindingMemberInfo.BindingField == wlasciwosc ? (TextBox)k : Pole(k, wlasciwosc);
				if (pole != null)
					return pole;
			}
			return null;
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
