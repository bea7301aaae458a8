using System;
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
	/// Podział rezerwy w ekranie szczegółów: typy jednostek podziału w tabeli; typ wybrany w polu "Typ jednostki" dodaje
	/// "Dodaj typ jednostki", a zaznaczony w tabeli usuwa "Usuń typ jednostki" (menu Edycja), gdy podział nie ma realizacji
	/// dla jednostek tego typu.
	/// </summary>
	public class RezerwaPodzialContent : BestiaSzczegolyContentUI
	{
		private readonly ComboBox _uiTypJednostki = new ComboBox { Name = "_uiTypJednostki", DropDownStyle = ComboBoxStyle.DropDownList, BindingContext = new BindingContext() };

		public RezerwaPodzialContent(Element element, AbstractContent parent)
			: base(element, parent)
		{
			_uiTypJednostki.DisplayMember = "slo_Nazwa";
			_uiTypJednostki.ValueMember = "slo_ID";
			_uiTypJednostki.DataSource = Podzial.dvTypyJST;
			PolaEkranu.DodajWiersz(this, "Typ jednostki", _uiTypJednostki);
			DataGridView tabela = (DataGridView)Controls.Find("_uiTabela", false)[0];
			tabela.ReadOnly = true;
			tabela.DataBindingComplete += delegate
			{
				if (tabela.Columns.Contains("slo_Nazwa"))
					tabela.Columns["slo_Nazwa"].HeaderText = "Typ jednostki";
			};
			if (!element.ReadOnly)
			{
				DodajPolecenie(new UICommand("_uiDodajTyp", "Dodaj typ jednostki"), _uiEdytuj.Commands);
				DodajPolecenie(new UICommand("_uiUsunTyp", "Usuń typ jednostki"), _uiEdytuj.Commands);
			}
		}

		private RezerwaPodzial Podzial
		{
			get { return (RezerwaPodzial)_element; }
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			base.uiCommandManager_CommandClick(sender, e);
			if (e.Command.Key != "_uiDodajTyp" && e.Command.Key != "_uiUsunTyp")
				return;
			if (e.Command.Key == "_uiDodajTyp" && _uiTypJednostki.SelectedValue is Guid && !Podzial.SprawdzCzyDodany((Guid)_uiTypJednostki.SelectedValue))
			{
				Podzial.DodajPozycje((Guid)_uiTypJednostki.SelectedValue, _uiTypJednostki.Text);
				_element.WymusZapytanieOZapis = true;
			}
			DataGridViewRow wiersz = ((DataGridView)Controls.Find("_uiTabela", false)[0]).CurrentRow;
			if (e.Command.Key == "_uiUsunTyp" && wiersz != null && wiersz.DataBoundItem is System.Data.DataRowView)
			{
				Guid typ = (Guid)((System.Data.DataRowView)wiersz.DataBoundItem)["rpo_typJST_ID"];
				if (!Podzial.CzyTypMaJuzRealizacje(Podzial.ID, typ))
				{
					Podzial.UsunPozycje(typ);
					_element.WymusZapytanieOZapis = true;
				}
			}
		}
	}

	/// <summary>
	/// Pola ekranów szczegółów modułu: dodane pod polami ekranu szczegółów (jego panelem pól), nad jego tabelą, i pole tekstowe
	/// właściwości, także w kilku wierszach.
	/// </summary>
	internal static class PolaEkranu
	{
		public static void DodajWiersz(Control ekran, string etykieta, Control kontrolka)
		{
			Panel pola = ekran.Controls.OfType<Panel>().First(p => p.AutoScroll);
			int gora = pola.Controls.Cast<Control>().Where(c => !(c is Label)).Select(c => c.Bottom + 7).DefaultIfEmpty(10).Max();
			kontrolka.SetBounds(200, gora, 520, 21);
			kontrolka.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			pola.Controls.Add(kontrolka);
			pola.Controls.Add(new Label { Text = etykieta, Left = 10, Top = gora + 3, Width = 185 });
			int przesuniecie = Math.Min(gora + 28, 300) - pola.Height;
			if (!ekran.Controls.OfType<DataGridView>().Any() || przesuniecie <= 0)
				return;
			pola.Height += przesuniecie;
			foreach (Control c in ekran.Controls.Cast<Control>().Where(c => c is DataGridView || c is RadioButton))
				c.SetBounds(c.Left, c.Top + przesuniecie, c.Width, c is DataGridView ? c.Height - przesuniecie : c.Height);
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
	}
}
