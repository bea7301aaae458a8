/*
 * Builds an execution layout planning document from financial plans the user picks. Wykonaj does
 * not create the result itself: it raises a multi-select list of financial plans for the budget
 * year of the document in _element, then returns null. When the user confirms a choice,
 * lista_AfterSelected copies data from the chosen rows into that document, emits it and clears
 * _element. Wykonaj must therefore run first, with _element holding a Dokument.
 */
using System;
using System.Data;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Uchwaly.Kreatory
{
    /// <summary>
    /// Układ wykonawczy na podstawie planów finansowych jednostek
    /// </summary>
    public class UkladWykonawczyNaPodstawiePlanowFinansowychJenostek : KreatorTworzacyDokumentPlanistyczny
    {
        #region public methods and constructors

        /// <summary>
        /// ctor
        /// </summary>
        public UkladWykonawczyNaPodstawiePlanowFinansowychJenostek(ListaDokumentow lista) : base(lista)
        {
        }


        /// <summary>
        /// <see cref="Model.Common.KreatorObiektu.PodajNazwe"/>
        /// </summary>
        public override string  PodajNazwe()
        {
            return "Układ wykonawczy na podstawie planów finansowych jednostek budżetowych";
        }

        /// <summary>
        /// <see cref="Model.Common.KreatorObiektu.Wykonaj"/>
        /// </summary>
        public override AbstractDomainClass  Wykonaj()
        {
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            parametry.Add("typ", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "PlanFinansowy").ID);
            // Only plans from the same budget year as the document being built are offered.
            parametry.Add("rok", ((Dokument) this._element).RokBudzetowy);
            
            ListaDokumentow lista = new ListaDokumentow(parametry);
            lista.RodzajListy = RodzajListy.wyborWielokrotny;
            lista.Title = "Wybierz plany fianansowe na podstawie, których ma powstać układ wykonawczy";
            lista.AfterSelected += lista_AfterSelected;
            // The list is passed out through the event instead of being returned, and null tells
            // the caller no finished object exists yet.
            OnObiektWystrzelony(lista);
            return null;
        }

        /// <summary>
        /// The handler unsubscribes itself first, so a later selection on the same list does not
        /// repeat the transfer. A null selection leaves _element untouched.
        /// </summary>
        private void lista_AfterSelected(object sender,EventArgs e)
        {
            ((Lista)sender).AfterSelected -= lista_AfterSelected;

            //jeżeli wybrano dokumenty to przypisz im jako dokument nadrzędny dokument this, zwróc 
            //tworzony dokument do gui i wyzeruj  tworzony dokument w tym kreatorze

            if ( ((Lista)sender).ChosenRows == null) return;
           
            this.PrzeniesDaneZDokumentow((DataRow[])((Lista)sender).ChosenRows, (Dokument)this._element);    
            
            this.OnObiektWystrzelony(this._element);
            // Clearing the field means this creator no longer holds the emitted document.
            this._element = null;
        }

        #endregion


        /// <summary>
        /// <see cref="Model.Administracja.Kreatory.KreatorTworzacyDokumentPlanistyczny.PodajKategorieTworzonegoDokumentu"/>
        /// </summary>
        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            // The dictionary is read as of the list's date, while Wykonaj uses the default
            // instance.
            return SlownikHelper.GetInstance(this._lista.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "UkladWykonawczy").ID;
        }
    }
}
