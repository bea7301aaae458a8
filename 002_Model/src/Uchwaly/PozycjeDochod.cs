/*
 * Income attachment section of a planning document. Construction registers it on the document as
 * PozycjeDochod, adds a creator that copies positions from other documents, and fixes the
 * financing and paragraph kind to income. ZaladujSlowniki then fills the dictionaries for the
 * document's dictionary date: income paragraphs, chapters, divisions, income financing and funding
 * sources. It also loads the two paragraph-group sets, one taken from the resolution and one from
 * the regulation. Finally it builds a name-sorted view of the unit's income tasks, which serves as
 * the position details.
 */
using System;
using System.Data;

using Model.Administracja;
using Model.Uchwaly.Kreatory;

namespace Model.Uchwaly
{
    /// <summary>
    /// Attachment section for incomes: the income classification and the income tasks.
    /// </summary>
    public class PozycjeDochod : Pozycje
    {
        public PozycjeDochod(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            inicjalizuj(dokument);
        }

        public PozycjeDochod(Dokument dokument)
            : base(dokument, true, true)
        {
            inicjalizuj(dokument);
        }

        #region Metody Publiczne
        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();
            _paragrafy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajParagrafyDochodowe();
            _rozdzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy();
            _dzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajDzialy();
            _finansowanie = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajFinansowania(Model.Administracja.Klasyfikacja.Finansowanie.dochodow);
            _zrodlaFinansowania = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.ZrodloFinansowaniaPozycji);
            // This call uses the default SlownikHelper instance, while the lines around it use the
            // instance for StanSlownikaNaDzien.
            _typTytulow = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyTytulow, "ZadaniaDochodowe");
            _grupyParagrafow = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Model.Administracja.Klasyfikacja.TypParagrafu.dochodowy, Model.Administracja.Klasyfikacja.TypGrupy.systemowaZUchwaly, this.Dokument.jstConstId);
            _grupyParagrafowRozp = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Model.Administracja.Klasyfikacja.TypParagrafu.dochodowy, Model.Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, this.Dokument.jstConstId);

            Guid[] typy = new Guid[1];
            // Tasks are filtered to one type, the zadanieDochodowe entry of the income-task
            // dictionary, for the document's unit and budget year.
            typy[0] = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanDochodowych, "zadanieDochodowe").ID;
            // On the first load a new DataView is built; on later loads only its table is swapped,
            // so holders of the view keep the same object.
            if (_szczegoly == null)
                _szczegoly = new DataView(_dbZadanie.PodajZadania(typy, (Guid)this.Dokument.jstConstId, false, false, false, true, this.Dokument.RokBudzetowy));
            else
                _szczegoly.Table = _dbZadanie.PodajZadania(typy, (Guid)this.Dokument.jstConstId, false, false, false, true, this.Dokument.RokBudzetowy);
            _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Nazwa;
        }

        public override bool InformatorDostepny
        {
            get { return true; }
        }
        #endregion

        protected override void UstawTyp()
        {
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Dochody");
        }

        /// <summary>
        /// Both constructors call this after the base constructor has run, so every instance gets
        /// the same registration, creator and income kinds.
        /// </summary>
        private void inicjalizuj(Dokument dokument)
        {
            dokument.PozycjeDochod = this;
            kreatory.Add(new PobierzPozycjeZInnychDokumentow(this));
            _typFinansowania = Klasyfikacja.Finansowanie.dochodow;
            _typParagrafow = Klasyfikacja.TypParagrafu.dochodowy;
        }
    }
}
