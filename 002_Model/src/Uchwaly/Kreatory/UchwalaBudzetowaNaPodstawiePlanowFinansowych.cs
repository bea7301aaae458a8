/*
 * Creates a budget resolution from financial plans. Wykonaj raises a multi-select list of
 * PlanFinansowy documents for the document's budget year and returns null. lista_AfterSelected
 * copies the chosen plans into the document, raises it and releases the element.
 */
using System;
using System.Data;
using Model.Common;
using Model.Administracja;

namespace Model.Uchwaly.Kreatory
{
    public class UchwalaBudzetowaNaPodstawiePlanowFinansowych : KreatorTworzacyDokumentPlanistyczny
    {
        public UchwalaBudzetowaNaPodstawiePlanowFinansowych(ListaDokumentow lista)
            : base(lista)
        {
        }

        public override String PodajNazwe()
        {
            return "Uchwała budżetowa na podstawie planów finansowych";
        }

        public override AbstractDomainClass Wykonaj()
        {

            Velletec.Library.DbWrapper.SimpleParameterCollection parameters = new Velletec.Library.DbWrapper.SimpleParameterCollection();
            // Unlike the draft wizard, the plan type is PlanFinansowy for every year.
            parameters.Add("typ", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowy").ID);
            parameters.Add("rok", ((Dokument)_element).RokBudzetowy);
            ListaDokumentow lista = new ListaDokumentow(parameters);
            lista.RodzajListy = RodzajListy.wyborWielokrotny;
            lista.Title = "Wybierz plany fianansowe na podstawie, których ma powstać nowa uchwała";
            lista.AfterSelected += new EventHandler(lista_AfterSelected);
            OnObiektWystrzelony(lista);
            return null;
        }

        /// <summary>
        /// Unsubscribes first so the list cannot trigger a second copy. A null selection leaves the
        /// document untouched and unraised.
        /// </summary>
        void lista_AfterSelected(object sender, EventArgs e)
        {
            ((Lista)sender).AfterSelected -= new EventHandler(lista_AfterSelected);
            if (((DataRow[])((Lista)sender).ChosenRows) == null)
            {
                return;
            }
            // PrzeniesDaneZDokumentow is called without the extra argument that the previous-year
            // wizards pass.
            PrzeniesDaneZDokumentow(((DataRow[])((Lista)sender).ChosenRows), ((Dokument)_element));
            OnObiektWystrzelony(_element);
            _element = null;
        }

        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            // The created document is in the UchwalaBudzetowa category.
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaBudzetowa").ID;
        }
    }
}
