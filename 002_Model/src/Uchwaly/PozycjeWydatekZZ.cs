/*
 * Holds the PlanFinansowyWydatkowNaZadaniaZlecone attachment positions of a Dokument, registered
 * on it as PozycjePlanZZWydatek. Construction appends two creators to kreatory and sets
 * expenditure financing and paragraph types. ZaladujSlowniki fills the classification
 * dictionaries, the unit list, the KlasyfikacjaUnijna, program, priority and action lists, and
 * paragraph groups of type TypGrup. It then loads both zadanieInwestycyjne and zadanieBiezace
 * tasks into a name-sorted view.
 */
using System;
using System.Data;

using Model.Administracja;
using Model.Uchwaly.Kreatory;

namespace Model.Uchwaly
{
    public class PozycjeWydatekZZ : Pozycje
    {
        #region Konstruktor
        public PozycjeWydatekZZ(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            inicjalizuj(dokument);
        }

        public PozycjeWydatekZZ(Dokument dokument)
            : base(dokument, true, true)
        {
            inicjalizuj(dokument);
        }

        private void inicjalizuj(Dokument dokument)
        {
            // The document property is PozycjePlanZZWydatek, not one named after this class, so
            // code looking for this instance on the document must use that property.
            dokument.PozycjePlanZZWydatek = this;
            kreatory.Add(new PobierzPozycjeZInnychDokumentow(this));
            kreatory.Add(new KreatorTworzacyWydatkiZZzPlanuWydatkow(this));
            _typFinansowania = Klasyfikacja.Finansowanie.wydatkow;
            _typParagrafow = Klasyfikacja.TypParagrafu.wydatkowy;
        }
        #endregion

        #region Metody Publiczne
        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();

            _paragrafy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajParagrafyWydatkowe();
            _rozdzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy();
            _dzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajDzialy();
            _finansowanie = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajFinansowania(Model.Administracja.Klasyfikacja.Finansowanie.wydatkow);
            // Units come from PodajZaznaczone with the fixed argument 16L, not from a list of JST
            // type codes as in PozycjeWydatekInwestycyjny.
            _jednostki = jstSelector.GetInstance().PodajZaznaczone(16L);
            _klasyfikacjaUnijna = Klasyfikacja.GetInstance().PodajKlasyfikacjeUnijna(StanSlownikaNaDzien);
            _programy = Klasyfikacja.GetInstance().PodajProgramy(StanSlownikaNaDzien);
            _priorytety = Klasyfikacja.GetInstance().PodajPriorytety(StanSlownikaNaDzien);
            _dzialania = Klasyfikacja.GetInstance().PodajDzialania(StanSlownikaNaDzien);
            _grupyParagrafow = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Model.Administracja.Klasyfikacja.TypParagrafu.wydatkowy, TypGrup, this.Dokument.jstConstId);
            // The task query uses the same two types and the all-true flag pattern as
            // PozycjeWydatek. The types are kept in a local, and this class has no
            // OdswiezSlownikZadan override to reuse them.
            Guid[] typyLocal = new Guid[2];
            typyLocal[0] = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieInwestycyjne").ID;
            typyLocal[1] = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieBiezace").ID;

            // On repeated calls, the existing view is reused by swapping its Table.
            if (_szczegoly == null)
            {
                _szczegoly = new System.Data.DataView(_dbZadanie.PodajZadaniaWydatkowe(typyLocal, (Guid)this.Dokument.jstConstId, true, true, true, true, this.Dokument.RokBudzetowy));
            }
            else
            {
                _szczegoly.Table = _dbZadanie.PodajZadaniaWydatkowe(typyLocal, (Guid)this.Dokument.jstConstId, true, true, true, true, this.Dokument.RokBudzetowy);
            }
            _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Nazwa;
        }
        #endregion

        protected override void UstawTyp()
        {
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PlanFinansowyWydatkowNaZadaniaZlecone");
        }
    }
}
