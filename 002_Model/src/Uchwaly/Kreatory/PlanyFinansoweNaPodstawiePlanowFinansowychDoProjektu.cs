/*
 * Wizard that creates financial plans from selected financial plans for the draft budget. Wykonaj
 * asks for confirmation, opens a multi-select ListaDokumentow limited to the
 * "PlanFinansowyDoProjektuBudżetu" type and the element's budget year, and returns null. The work
 * happens in lista_AfterSelected once the user picks rows. It passes them to
 * UtworzDokumentyNaPodstawieInnychDokumentow with the "PlanFinansowy" type and category and the
 * same year.
 */
using System;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Uchwaly.Kreatory
{
	public class PlanyFinansoweNaPodstawiePlanowFinansowychDoProjektu : KreatorTworzacyDokumentPlanistyczny
	{
        public PlanyFinansoweNaPodstawiePlanowFinansowychDoProjektu(ListaDokumentow lista)
			: base(lista)
		{
		}

		public override string PodajNazwe()
		{
            return "Plany finansowe na podstawie planów finansowych do projektu budżetu";
		}

		public override AbstractDomainClass Wykonaj()
		{
            const string pytanie = "Na podstawie wybranych 'planów finansowych do projektu budżetu' zostanę utworzone 'plany finansowe'.\nJeśli plan finansowy dla danej jednostki organizacyjnej już istnieje zostaną uzupełnione jego załączniki.\n  Czy chcesz kontynuować? ";
            // Any answer other than Yes ends the wizard before a list is shown.
            if (onDomainDialog(pytanie, DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
            {
                return null;
            }
            var listaSimpleParameter = new SimpleParameterCollection();
            listaSimpleParameter.Add("typ", SlownikHelper.GetInstance().
                PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych,
                    "PlanFinansowyDoProjektuBudżetu").ID);
            listaSimpleParameter.Add("rok", ((Dokument) _element).RokBudzetowy);
			var lista = new ListaDokumentow(listaSimpleParameter);
			lista.RodzajListy = RodzajListy.wyborWielokrotny;
            lista.Title = "Wybierz plany fianansowe do projektu budżetu na podstawie, których mają powstać nowe dokumenty planów finansowych";
			// The list is fired through OnObiektWystrzelony rather than returned, so the handler
			// has to be attached before firing.
			lista.AfterSelected += lista_AfterSelected;
			OnObiektWystrzelony(lista);
			return null;
		}

		private void lista_AfterSelected(object sender, EventArgs e)
		{
            ((Lista)sender).AfterSelected -= lista_AfterSelected;
            // A null selection ends the handler without creating anything, and _element is kept.
            if ((System.Data.DataRow[])((Lista)sender).ChosenRows == null) return;
            UtworzDokumentyNaPodstawieInnychDokumentow((System.Data.DataRow[])((Lista)sender).ChosenRows, 
                SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowy"),
                ((Dokument)_element).RokBudzetowy,
                SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "PlanFinansowy"), 0);
            _element = null;
		}
		public override Guid PodajKategorieTworzonegoDokumentu()
		{
			return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaZmieniajaca").ID;
		}
	}
}
