/*
 * Edits a reserve generator through a bound text box for the spreadsheet path, one bound box per
 * cell range, and four Edit-menu commands. Each command first commits pending bindings and then
 * calls the generator. Adding a goal or an instalment can lengthen the range list, and the handler
 * then adds boxes only for the new ranges. Changing the letter number makes the planned date field
 * re-read its value from the object.
 */
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Common;
using Model.Subwencje;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Subwencje
{
	/// <summary>
	/// Generator realizacji rezerwy w ekranie szczegółów: realizacje z wartości parametru ("Generuj z parametru") albo
	/// z arkusza ("Generuj z arkusza": ścieżka pliku i zakresy komórek kodów GUS, kwot, celów i rat), zapisywane przyciskiem Zapisz.
	/// </summary>
	public class GeneratorRezerwContent : BestiaSzczegolyContentUI
	{
		public GeneratorRezerwContent(Element element, AbstractContent parent)
			: base(element, parent)
		{
			TextBox arkusz = new TextBox();
			PolaEkranu.DodajWiersz(this, "Arkusz", arkusz);
			// The path is bound to FileLocation of the generator's selector, not to the generator
			// itself.
			arkusz.DataBindings.Add("Text", Generator.RezerwaExcelSelector, "FileLocation");
			foreach (ZakresKomorek zakres in Generator.RezerwaExcelSelector.ListaZakresow)
				DodajZakres(zakres);
			foreach (string[] polecenie in new[] { new[] { "_uiGenerujZParametru", "Generuj z parametru" }, new[] { "_uiDodajCel", "Dodaj cel" },
				new[] { "_uiDodajRate", "Dodaj ratę" }, new[] { "_uiGenerujZArkusza", "Generuj z arkusza" } })
				DodajPolecenie(new UICommand(polecenie[0], polecenie[1]), _uiEdytuj.Commands);
			// Data planowanej realizacji, póki jej nie wpisano, jest datą wybranego pisma.
			Generator.NumerPismaChanged += delegate { PolaEkranu.Pole(this, "DataPlanowanejRealizacji").DataBindings["Text"].ReadValue(); };
		}

		private GeneratorRezerw Generator
		{
			get { return (GeneratorRezerw)_element; }
		}

		private void DodajZakres(ZakresKomorek zakres)
		{
			TextBox adres = new TextBox();
			PolaEkranu.DodajWiersz(this, "Zakres " + zakres.Nazwa, adres);
			adres.DataBindings.Add("Text", zakres, "AdresWExcelu");
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			base.uiCommandManager_CommandClick(sender, e);
			// Keys of the base screen's commands stop here; each of the four own keys starts with
			// one of these two prefixes.
			if (!e.Command.Key.StartsWith("_uiGeneruj") && !e.Command.Key.StartsWith("_uiDodaj"))
				return;
			// Pushes values that were typed but not yet committed, so the generator works with
			// what the screen shows.
			commitBinding(this);
			// Counted before the action so that the loop below knows where new ranges start; for
			// example, 3 ranges before and 5 after add boxes for indexes 3 and 4.
			int zakresy = Generator.RezerwaExcelSelector.ListaZakresow.Count;
			switch (e.Command.Key)
			{
				case "_uiGenerujZParametru":
					Generator.GenerujZParametru();
					break;
				case "_uiDodajCel":
					Generator.RezerwaExcelSelector.DodajCel();
					break;
				case "_uiDodajRate":
					Generator.RezerwaExcelSelector.DodajRate();
					break;
				case "_uiGenerujZArkusza":
					// If either check fails, nothing is generated and this screen shows no
					// message.
					if (Generator.CzyMoznaKontynuowacImport() == "" && Generator.CzyMoznaGenerowac())
						Generator.GenerujZExcela();
					break;
			}
			// Only ranges past the old count get boxes, so the existing boxes keep their bindings.
			for (int i = zakresy; i < Generator.RezerwaExcelSelector.ListaZakresow.Count; i++)
				DodajZakres(Generator.RezerwaExcelSelector.ListaZakresow[i]);
		}
	}
}
