/*
 * Creates an amending resolution from the financial plans of organisational units. Wykonaj raises
 * a multi-select list of PlanFinansowy documents for the budget year and returns null. The
 * AfterSelected handler copies the chosen plans, raises the document and releases it.
 */
using System;
using System.Data;
using Model.Common;
using Model.Administracja;

namespace Model.Uchwaly.Kreatory
{
    public class UchwalaZmieniajacaNaPodstawiePlanowFinansowychJednostek : KreatorTworzacyDokumentPlanistyczny
    {
        public UchwalaZmieniajacaNaPodstawiePlanowFinansowychJednostek(ListaDokumentow lista)
            : base(lista)
        {
        }

        public override String PodajNazwe()
        {
            return "Uchwała zmieniająca na podstawie planów finansowych jednostek organizacyjnych";
        }

        public override AbstractDomainClass Wykonaj()
        {
            Velletec.Library.DbWrapper.SimpleParameterCollection parameters = new Velletec.Library.DbWrapper.SimpleParameterCollection();
            parameters.Add("typ", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowy").ID);
            // The year filter is the new document's own budget year, not the previous one.
            parameters.Add("rok", ((Dokument)_element).RokBudzetowy);
            ListaDokumentow lista = new ListaDokumentow(parameters);
            lista.RodzajListy = RodzajListy.wyborWielokrotny;
            lista.Title = "Wybierz plany fianansowe na podstawie, których ma powstać nowa uchwała zmieniająca";
            lista.AfterSelected += new EventHandler(lista_AfterSelected);
            OnObiektWystrzelony(lista);
            return null;
        }

        /// <summary>
        /// Detaches first so one list triggers one copy. With no selection it returns early and the
        /// document stays unraised.
        /// </summary>
        void lista_AfterSelected(object sender, EventArgs e)
        {
            ((Lista)sender).AfterSelected -= new EventHandler(lista_AfterSelected);
            if (((DataRow[])((Lista)sender).ChosenRows) == null)
            {
                return;
            }
            PrzeniesDaneZDokumentow(((DataRow[])((Lista)sender).ChosenRows), ((Dokument)_element));
            OnObiektWystrzelony(_element);
            // Because the element is released after it is raised, this instance handles one
            // selection only.
            _element = null;

        }

        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            // New documents get the UchwalaZmieniajaca category.
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaZmieniajaca").ID;
        }
    }


}
