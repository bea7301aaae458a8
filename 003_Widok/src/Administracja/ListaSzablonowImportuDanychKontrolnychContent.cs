using System.Collections;
using System.Windows.Forms;
using Model.Administracja;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Lista szablonów importu danych kontrolnych: "Dodaj" daje wybór wzorca, według którego powstaje nowy szablon.
	/// </summary>
	public class ListaSzablonowImportuDanychKontrolnychContent : BestiaListContentUI
	{
		public ListaSzablonowImportuDanychKontrolnychContent(ListaSzablonowImportuDanychKontrolnych lista, AbstractContent parent)
			: base(lista, parent)
		{
		}

		protected override void Dodaj()
		{
			ListaSzablonowImportuDanychKontrolnych lista = (ListaSzablonowImportuDanychKontrolnych)_lista;
			ContextMenuStrip wzorce = new ContextMenuStrip();
			foreach (DictionaryEntry wzorzec in lista.PobierzWzorce())
			{
				string klucz = wzorzec.Key.ToString();
				wzorce.Items.Add(wzorzec.Value.ToString(), null, delegate { lista.SzablonWzorcowyKey = klucz; BestiaObjectViewer.DisplayObject(lista.Dodaj(), this); });
			}
			uiDodajButton.ContextMenuStrip = wzorce;
			wzorce.Show(uiDodajButton, 0, uiDodajButton.Height);
		}
	}
}
