/*
 * Creates an amending resolution from execution layouts. The list is filtered by the
 * UkladWykonawczy category rather than by a document type. After the user chooses, the handler
 * copies the chosen layouts' data and records each layout as a related document of the new one
 * before raising it.
 */
using System;
using System.Data;
using Model.Common;
using Model.Administracja;

namespace Model.Uchwaly.Kreatory
{
    public class UchwalaZmieniajacaNaPodstawieUkladu : KreatorTworzacyDokumentPlanistyczny
    {
        public UchwalaZmieniajacaNaPodstawieUkladu(ListaDokumentow lista)
            : base(lista)
        {
        }

        public override String PodajNazwe()
        {
            return "Uchwała zmieniająca na podstawie układu wykonawczego";
        }

        public override AbstractDomainClass Wykonaj()
        {
            Velletec.Library.DbWrapper.SimpleParameterCollection parameters = new Velletec.Library.DbWrapper.SimpleParameterCollection();
            // Filters by category instead of by the typ parameter the other wizards use.
            parameters.Add("kategoria", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UkladWykonawczy").ID);
            parameters.Add("rok", ((Dokument)_element).RokBudzetowy);
            ListaDokumentow lista = new ListaDokumentow(parameters);
            lista.RodzajListy = RodzajListy.wyborWielokrotny;
            lista.Title = "Wybierz układ wykonawczy, na podstawie którego ma powstać nowa uchwała";
            lista.AfterSelected += new EventHandler(lista_AfterSelected);
            OnObiektWystrzelony(lista);
            return null;
        }

        /// <summary>
        /// Detaches first. A null selection returns before any copy or link is made.
        /// </summary>
        void lista_AfterSelected(object sender, EventArgs e)
        {
            ((Lista)sender).AfterSelected -= new EventHandler(lista_AfterSelected);
            if (((DataRow[])((Lista)sender).ChosenRows) == null)
            {
                return;
            }
            PrzeniesDaneZDokumentow(((DataRow[])((Lista)sender).ChosenRows), ((Dokument)_element));
            // Adds one link row per chosen layout: a fresh Guid as ID, the layout's pl_ID as
            // Dokument_pl_ID and the new document's ID as DokumentZwiazany_pl_ID.
            foreach (DataRow row in ((DataRow[])((Lista)sender).ChosenRows))
            {
                DataRow row2 = ((Dokument)_element).DokumentyZwiazane.NewRow();
                row2[DBWrapper.NameFactory.uch_ZaleznoscDokumentow.ID] = Guid.NewGuid();
                row2[DBWrapper.NameFactory.uch_ZaleznoscDokumentow.Dokument_pl_ID] = row[DBWrapper.NameFactory.uch_Plan.ID];
                row2[DBWrapper.NameFactory.uch_ZaleznoscDokumentow.DokumentZwiazany_pl_ID] = ((Dokument)_element).ID;
                ((Dokument)_element).DokumentyZwiazane.Rows.Add(row2);
            }
            // The links are added before the document is raised, so they are already in
            // DokumentyZwiazane when it is passed on.
            OnObiektWystrzelony(_element);
            _element = null;

        }

        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UchwalaZmieniajaca").ID;
        }
    }


}
