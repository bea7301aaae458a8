/*
 * Builds a Zmiana WPF document from a WPF simulation. Wykonaj is refused with a warning under the
 * licence and year condition. Otherwise it opens a single-choice list of SWPF documents for the
 * document's base year, returns null and lets lista_AfterSelected finish. The handler unhooks
 * itself, loads the first chosen simulation and stops on critical errors; it then copies data,
 * sets boundary years from the picker, shows hints and hands out the document.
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
    public class ZmianaWPFNaPodstawieSymulacjiWPF : KreatorTworzacyDokumentWPF
    {

        public ZmianaWPFNaPodstawieSymulacjiWPF(ListaDokumentowWPF lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Zmiana WPF na podstawie symulacji WPF";
        }

        public override Model.Common.AbstractDomainClass Wykonaj()
        {
            if(Licencja.Instance.CzyDostepneAnalizySymulacjiWPF == false && 
                ((Dokument)_element).RokBudzetowy >= 2022)
            {
                onDomainDialog("Od roku bazowego 2022 możliwość tworzenia 'Symulacji WPF' została tymczasowo wstrzymana.", Model.Common.DomainDialog.MessageType.warning);
                return null;
            }

            SimpleParameterCollection parameters = new SimpleParameterCollection();

            // Simulations are picked by category SWPF and by the same base year as the new
            // document.
            parameters.Add("kategoria", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "SWPF").ID);
            parameters.Add("rok", ((Dokument)_element).RokBudzetowy);

            Model.UchwalyWPF.ListaDokumentowWPF lista = new Model.UchwalyWPF.ListaDokumentowWPF(parameters);
            lista.RodzajListy = RodzajListy.wybor;
            lista.Title = "Wybierz symulacje, na podstawie której ma powstać dokument 'Zmiana WPF'";
            lista.AfterSelected += new EventHandler(lista_AfterSelected);
            // The picker goes out through OnObiektWystrzelony; the document itself is filled only
            // when the user picks a row.
            this.OnObiektWystrzelony(lista);
            return null;
        }

        private void lista_AfterSelected(object sender, EventArgs e)
        {
            ((Lista)sender).AfterSelected -= new EventHandler(lista_AfterSelected);
            if (((Lista)sender).ChosenRows == null) return;
            /*---------------------------------*/
            Model.Uchwaly.Dokument dokumentWybrany = new Model.Uchwaly.Dokument((Guid)((DataRow[])((Lista)sender).ChosenRows)[0][NameFactory.uch_Plan.ID]);
            
            // A source with critical errors aborts before PrzeniesDaneZDokumentu, so the target
            // keeps its earlier state.
            if (CzyDokumentZrodlowyPosiadaBledyKrytyczne(dokumentWybrany))
                return;
            
            this.PrzeniesDaneZDokumentu(dokumentWybrany, (Dokument)_element);

            UstalLataGraniczne(sender, (Dokument)_element);
            WyswietlDodatkoweWskazowki(dokumentWybrany);

            //---- Reintegracja z systemem ----------
            this.OnObiektWystrzelony(_element);
            // Releases the document after it has been handed on.
            this._element = null;
            //---------------------------------------
        }

        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ZmianaWPF").ID;
        }

    }
}
