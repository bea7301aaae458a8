/*
 * Builds a Projekt Zmiany WPF document from a WPF document of the previous base year. Wykonaj
 * opens a single-choice list of type WPF for RokBudzetowy − 1 and returns null.
 * lista_AfterSelected loads the chosen document and copies its data, passing 1 as a third
 * argument. It then calls PoprawDaneZalacznikaWPF with the source's year and links the new
 * document to its source through Dotyczy_pl_ID.
 */
using System;
using System.Windows.Forms;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using System.Data;
using DBWrapper;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly;
using Model.WPFModule2;
using Model.UchwalyWPF;

namespace Model.UchwalyWPF.Kreatory
{
    public class ProjektZmianyWPFNaPodstawieZeszlorocznegoWPF : Model.Uchwaly.Kreatory.KreatorTworzacyDokumentPlanistyczny
    {

        public ProjektZmianyWPFNaPodstawieZeszlorocznegoWPF(ListaDokumentowWPF lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Projekt Zmiany WPF na podstawie zeszłorocznego WPF";
        }

        public override AbstractDomainClass Wykonaj()
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();

            PozycjaSlownika pozycjaSlownika = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "WPF");

            parameters.Add("typ", pozycjaSlownika.ID);
            // One year back: a document for base year R lists WPF documents of year R − 1.
            parameters.Add("rok", ((Dokument)_element).RokBudzetowy-1);

            Model.UchwalyWPF.ListaDokumentowWPF lista = new Model.UchwalyWPF.ListaDokumentowWPF(parameters);
            lista.RodzajListy = RodzajListy.wybor;
            lista.Title = "Wybierz dokument, na podstawie której ma powstać 'Projekt Zmiany WPF'";
            lista.AfterSelected += new EventHandler(lista_AfterSelected);
            this.OnObiektWystrzelony(lista);
            return null;
        }

        private void lista_AfterSelected(object sender, EventArgs e)
        {
            ((Lista)sender).AfterSelected -= new EventHandler(lista_AfterSelected);
            // A null ChosenRows ends the handler; no error check on the source comes before the
            // copy.
            if (((Lista)sender).ChosenRows == null) return;

            //---------------------------------
            Dokument dokumentWybrany = new Dokument((Guid)((DataRow[])((Lista)sender).ChosenRows)[0][NameFactory.uch_Plan.ID]);
            this.PrzeniesDaneZDokumentu(dokumentWybrany, (Dokument)_element, 1);
            // PoprawDaneZalacznikaWPF takes the source's base year, not the new document's, and
            // runs after the copy.
            PoprawDaneZalacznikaWPF(dokumentWybrany.RokBudzetowy, (Model.Uchwaly.Dokument)_element);
            ((Dokument)_element).Dotyczy_pl_ID = dokumentWybrany.ID;

            //---- Reintegracja z systemem ----------
            this.OnObiektWystrzelony(_element);
            // After the document is handed out, the wizard drops its reference to it.
            this._element = null;
            //---------------------------------------

        }


        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektZmianyWPF").ID;
        }
    }
}
