/*
 * Defines a wizard that builds a WPF simulation from a chosen source document; its Wykonaj returns
 * null and opens no list. lista_AfterSelected loads the first chosen document and returns early if
 * CzyDokumentZrodlowyOpartyNaNieporawidlowymRozporzadzeniu, CzyDokumentZrodlowyZostalSprostowany
 * or CzyDokumentZrodlowyPosiadaBledyKrytyczne returns true, checked in that order. Otherwise it
 * links the target to the source, copies the data and adjusts the WPF years.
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
using Model.KsiegowanieNaWydzielonychKontach;
using Model.PrognozowanieWydatkowNaRowneRatyKapitalowe;
using Model.Komunikacja;
using Model.UchwalyWPF;

namespace Model.UchwalyWPF.Kreatory
{
    public class SymulacjaWPFNaPodstawieProjektuWPF : Model.Uchwaly.Kreatory.KreatorTworzacySymulacjeWPF
    {

        public SymulacjaWPFNaPodstawieProjektuWPF(ListaDokumentowWPF lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Symulacja WPF na podstawie projektu WPF";
        }

        public override AbstractDomainClass Wykonaj()
        {
            return null;
        }

        private void lista_AfterSelected(object sender, EventArgs e)
        {
            ((Lista)sender).AfterSelected += new EventHandler(lista_AfterSelected);
            if (((Lista)sender).ChosenRows == null) return;
            //----------------------------------------------------
            Model.Uchwaly.Dokument dokumentWybrany =
                new Model.Uchwaly.Dokument((Guid)((DataRow[])((Lista)sender).ChosenRows)[0][NameFactory.uch_Plan.ID]);

            // This is the only check that is also given the target; any true result returns before
            // Dotyczy_pl_ID is set, leaving the target untouched.
            if (CzyDokumentZrodlowyOpartyNaNieporawidlowymRozporzadzeniu(dokumentWybrany, (Dokument)_element))
                return;

            if (CzyDokumentZrodlowyZostalSprostowany(dokumentWybrany))
                return;

            if (CzyDokumentZrodlowyPosiadaBledyKrytyczne(dokumentWybrany))
                return;

            ((Dokument)_element).Dotyczy_pl_ID = dokumentWybrany.ID;
            PrzeniesDaneZDokumentu(dokumentWybrany, (Dokument)_element);
            // DostosujLataWPF runs last, on data already copied from the source.
            DostosujLataWPF((Dokument)_element);

            //---- Reintegracja z systemem ----------
            this.OnObiektWystrzelony(_element);
            this._element = null;
        }
    }
}
