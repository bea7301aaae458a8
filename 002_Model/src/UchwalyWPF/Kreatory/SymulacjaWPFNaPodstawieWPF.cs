/*
 * Wizard that builds a WPF simulation from a chosen source document; its Wykonaj returns null
 * without opening a picker. The handler reads the first chosen row's uch_Plan.ID and runs three
 * source checks in order, stopping at the first that returns true. If all pass, it sets
 * Dotyczy_pl_ID, copies the data, calls DostosujLataWPF and hands the document out.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DBWrapper;
using Model.Administracja;
using Model.Common;
using Model.Komunikacja;
using Model.KsiegowanieNaWydzielonychKontach;
using Model.PrognozowanieKwotSkutkujacychNastepstwamiFinansowymi;
using Model.PrognozowanieWydatkowNaRowneRatyKapitalowe;
using Model.Uchwaly;
using Model.UchwalyWPF.Drukowanie;
using Model.UchwalyWPF.Xml;
using Model.WPFModule2;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;




namespace Model.UchwalyWPF.Kreatory
{
    public class SymulacjaWPFNaPodstawieWPF : Model.Uchwaly.Kreatory.KreatorTworzacySymulacjeWPF
    {

        public SymulacjaWPFNaPodstawieWPF(ListaDokumentowWPF lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Symulacja WPF na podstawie WPF";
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

            if (CzyDokumentZrodlowyOpartyNaNieporawidlowymRozporzadzeniu(dokumentWybrany, (Dokument)_element))
                return;

            if (CzyDokumentZrodlowyZostalSprostowany(dokumentWybrany))
                return;

            if (CzyDokumentZrodlowyPosiadaBledyKrytyczne(dokumentWybrany))
                return;

            ((Dokument)_element).Dotyczy_pl_ID = dokumentWybrany.ID;
            // The link to the source is set before the copy, and the year adjustment follows it.
            PrzeniesDaneZDokumentu(dokumentWybrany, (Dokument)_element);
            DostosujLataWPF((Dokument)_element);

            //---- Reintegracja z systemem ----------
            this.OnObiektWystrzelony(_element);
            // The wizard keeps no reference to the document it has handed out.
            this._element = null;
        }
    }
}
