/*
 * Builds a Projekt WPF document from a WPF simulation the user picks. Wykonaj first checks the
 * licence and base year, then opens a single-choice list of SWPF documents from the same year and
 * leaves the rest to lista_AfterSelected. The handler unhooks itself and loads the first chosen
 * document. It stops if that document has critical errors; otherwise it copies its data, sets
 * boundary years, shows hints and hands the filled document on through OnObiektWystrzelony.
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
    public class ProjektWPFNaPodstawieSymulacjiWPF : KreatorTworzacyDokumentWPF
    {

        public ProjektWPFNaPodstawieSymulacjiWPF(ListaDokumentowWPF lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Projekt WPF na podstawie symulacji WPF";
        }

        public override Model.Common.AbstractDomainClass Wykonaj()
        {
            // Blocked when the licence lacks simulation analyses and the base year reaches the
            // year in the condition; the user gets only a warning.
            if (Licencja.Instance.CzyDostepneAnalizySymulacjiWPF == false &&
                ((Dokument)_element).RokBudzetowy >= 2022)
            {
                onDomainDialog("Od roku bazowego 2022 możliwość tworzenia 'Symulacji WPF' została tymczasowo wstrzymana.", Model.Common.DomainDialog.MessageType.warning);
                return null;
            }

            SimpleParameterCollection parameters = new SimpleParameterCollection();

            parameters.Add("kategoria", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "SWPF").ID);
            parameters.Add("rok",((Dokument) _element).RokBudzetowy);

            Model.UchwalyWPF.ListaDokumentowWPF lista = new Model.UchwalyWPF.ListaDokumentowWPF(parameters);
            lista.RodzajListy = RodzajListy.wybor;
            lista.Title = "Wybierz symulacje, na podstawie której ma powstać dokument 'Projekt WPF'";
            lista.AfterSelected += new EventHandler(lista_AfterSelected);
            this.OnObiektWystrzelony(lista);
            return null;
        }

        private void lista_AfterSelected(object sender, EventArgs e)
        {
            ((Lista)sender).AfterSelected -= new EventHandler(lista_AfterSelected);
            // Nothing is done when no row is chosen.
            if (((Lista)sender).ChosenRows == null) return;
            /*---------------------------------*/
            Model.Uchwaly.Dokument dokumentWybrany = new Model.Uchwaly.Dokument((Guid)((DataRow[])((Lista)sender).ChosenRows)[0][NameFactory.uch_Plan.ID]);
            
            if (CzyDokumentZrodlowyPosiadaBledyKrytyczne(dokumentWybrany))
                return;
            
            this.PrzeniesDaneZDokumentu(dokumentWybrany, (Dokument)_element);

            // Boundary years are set from the picker and the target only after the copy, and the
            // hints come from the source.
            UstalLataGraniczne(sender, (Dokument)_element);
            WyswietlDodatkoweWskazowki(dokumentWybrany);

            //---- Reintegracja z systemem ----------
            this.OnObiektWystrzelony(_element);
            // _element is released once the document has gone out.
            this._element = null;
            //---------------------------------------
        }

        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektWPF").ID;
        }
    }
}
