/*
 * Starts a budget-draft wizard. Wykonaj raises a multi-select list of financial plans for the
 * document's budget year through OnObiektWystrzelony and returns null. The copying happens in
 * lista_AfterSelected, which moves the chosen plans' data into the document, raises the document
 * and releases it.
 */
using System;
using System.Data;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Uchwaly.Kreatory
{
    public class ProjektNaPodstawiePlanowFinansowychJednostek : KreatorTworzacyDokumentPlanistyczny
    {
        public ProjektNaPodstawiePlanowFinansowychJednostek(ListaDokumentow lista)
            : base(lista)
        {
        }

        public override String PodajNazwe()
        {
            return "Projekt na podstawie planów finansowych jednostek budżetowych";
        }

        public override AbstractDomainClass Wykonaj()
        {
            var parameters = new SimpleParameterCollection();
            // The budget year goes through Convert.ToInt16, so it must fit in a short.
            int rs = Convert.ToInt16((((Dokument)_element).RokBudzetowy));
            var rs1= new DateTime(rs,1, 1);
            // From 2009 on, the list offers plans of type PlanFinansowyDoProjektuBudżetu, looked
            // up among all dictionary entries. For 2008 and earlier it offers PlanFinansowy.
            if (rs >= 2009)
                parameters.Add("typ", SlownikHelper.GetInstance().PodajPozycjeSlownikaWszystkie(SlownikHelper.Kod.typyDokumentowPlanistycznych,"PlanFinansowyDoProjektuBudżetu").ID);
            else
                parameters.Add("typ", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowy").ID);

            parameters.Add("rok", rs);
            ListaDokumentow lista = new ListaDokumentow(parameters);
            lista.RodzajListy = RodzajListy.wyborWielokrotny;
            lista.Title = "Wybierz plany fianansowe na podstawie, których ma powstać projekt";
            lista.AfterSelected += new EventHandler(lista_AfterSelected);
            OnObiektWystrzelony(lista);
            return null;
        }

        /// <summary>
        /// Detaches itself first. If nothing was chosen it returns, leaving _element set and
        /// nothing raised.
        /// </summary>
        void lista_AfterSelected(object sender, EventArgs e)
        {
            ((Lista)sender).AfterSelected -= new EventHandler(lista_AfterSelected);
            if (((DataRow[])((Lista)sender).ChosenRows) == null)
            {
                return;
            }
            PrzeniesDaneZDokumentow(((DataRow[])((Lista)sender).ChosenRows), (Dokument)_element);
            OnObiektWystrzelony(_element);
            _element = null;

        }

        /// <summary>
        /// Created documents belong to the ProjektBudzetu category.
        /// </summary>
        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektBudzetu").ID;
        }
    }

}
