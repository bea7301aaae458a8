/*
 * Holds the Wydatki attachment positions of a Dokument. Construction registers the instance on the
 * document, adds a PobierzPozycjeZInnychDokumentow creator and sets expenditure financing and
 * paragraph types. ZaladujSlowniki fills the classification dictionaries, two paragraph group sets
 * and the KlasyfikacjaUnijna, program, priority and action lists. It also stores two task-type IDs
 * in _typy and loads the matching tasks into a name-sorted view. OdswiezSlownikZadan reruns that
 * task query with the stored IDs, so ZaladujSlowniki must have run first.
 */
using System;
using System.Data;

using Model.Administracja;
using Model.Common;
using Model.Uchwaly.Kreatory;


namespace Model.Uchwaly
{
    public class PozycjeWydatek : Pozycje
    {
        /// <summary>
        /// Task-type IDs set by ZaladujSlowniki and reused by OdswiezSlownikZadan. The field is
        /// null until ZaladujSlowniki runs.
        /// </summary>
        private Guid[] _typy;

        public PozycjeWydatek(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            inicjalizuj(dokument);

        }

        public PozycjeWydatek(Dokument dokument)
            : base(dokument, true, true)
        {
            inicjalizuj(dokument);
        }




        #region Metody Publiczne
        /// <summary>
        /// Forwards the argument unchanged to AbstractDomainClass.PodajInstancjeKlasy and returns
        /// its result.
        /// </summary>
        public static AbstractDomainClass[] PodajInstancjeKlasy(Type typyKlas)
        {
            return AbstractDomainClass.PodajInstancjeKlasy(typyKlas);
            
        }

        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();
            _paragrafy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajParagrafyWydatkowe();
            _rozdzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy();
            _dzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajDzialy();
            _finansowanie = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajFinansowania(Model.Administracja.Klasyfikacja.Finansowanie.wydatkow);
            _zrodlaFinansowania = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.ZrodloFinansowaniaPozycji);
            _typTytulow = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyTytulow, "ZadaniaWydatkowe");
            // Two group sets are loaded for this JST's expenditure paragraphs: one of group type
            // systemowaZUchwaly and one of systemowaZRozporzadzenia.
            _grupyParagrafow = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Model.Administracja.Klasyfikacja.TypParagrafu.wydatkowy, Model.Administracja.Klasyfikacja.TypGrupy.systemowaZUchwaly, this.Dokument.jstConstId);
            _grupyParagrafowRozp = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Model.Administracja.Klasyfikacja.TypParagrafu.wydatkowy, Model.Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, this.Dokument.jstConstId); 
            _klasyfikacjaUnijna = Klasyfikacja.GetInstance().PodajKlasyfikacjeUnijna(StanSlownikaNaDzien);
            _programy = Klasyfikacja.GetInstance().PodajProgramy(StanSlownikaNaDzien);
            _priorytety = Klasyfikacja.GetInstance().PodajPriorytety(StanSlownikaNaDzien);
            _dzialania = Klasyfikacja.GetInstance().PodajDzialania(StanSlownikaNaDzien);
            
            // Holds zadanieInwestycyjne at index 0 and zadanieBiezace at index 1. The array is
            // kept in a field rather than a local so that a refresh can reuse it without new
            // dictionary lookups.
            _typy = new Guid[2];
            _typy[0] = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieInwestycyjne").ID;
            _typy[1] = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieBiezace").ID;

            if (_szczegoly == null)
            {
                _szczegoly = new System.Data.DataView(_dbZadanie.PodajZadaniaWydatkowe(_typy, (Guid)this.Dokument.jstConstId, true, true, true, true, this.Dokument.RokBudzetowy));
            }
            else
            {
                _szczegoly.Table = _dbZadanie.PodajZadaniaWydatkowe(_typy, (Guid)this.Dokument.jstConstId, true, true, true, true, this.Dokument.RokBudzetowy);
            }
            _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Nazwa;
        }

        /// <summary>
        /// Requeries the tasks with the same arguments as ZaladujSlowniki, replaces the view's
        /// Table and sets its sort again. _szczegoly and _typy must already be set, otherwise the
        /// first line dereferences null.
        /// </summary>
        public override void OdswiezSlownikZadan()
        {
            _szczegoly.Table = _dbZadanie.PodajZadaniaWydatkowe(_typy, (Guid)this.Dokument.jstConstId, true, true, true, true, this.Dokument.RokBudzetowy);
            _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Nazwa;
        }
        #endregion

        protected override void UstawTyp()
        {
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Wydatki");
        }

        #region Metody Prywatne

        private void inicjalizuj(Dokument dokument)
        {
            dokument.PozycjeWydatek = this;
            kreatory.Add(new PobierzPozycjeZInnychDokumentow(this));
            _typFinansowania = Klasyfikacja.Finansowanie.wydatkow;
            _typParagrafow = Klasyfikacja.TypParagrafu.wydatkowy;

        }
        #endregion

        #region Metody Publiczne

        public override bool InformatorDostepny
        {
            get { return true; }
        }

        #endregion
    }
}
