/*
 * Income section for commissioned tasks, built like the general income section but registered on
 * the document as PozycjePlanZZDochod. It also gets a second creator that builds its positions
 * from the income plan. Its dictionaries leave out funding sources and the title type, and its
 * paragraph groups come from a single kind given by TypGrup. The details are the income tasks of
 * the unit and budget year, sorted by name.
 */
using System;
using System.Data;

using Model.Administracja;
using Model.Uchwaly.Kreatory;

namespace Model.Uchwaly
{
    /// <summary>
    /// Attachment section for the financial plan of incomes on commissioned tasks; registered on
    /// the document as PozycjePlanZZDochod.
    /// </summary>
    public class PozycjeDochodZZ : Pozycje
    {
        public PozycjeDochodZZ(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            inicjalizuj(dokument);
        }

        public PozycjeDochodZZ(Dokument dokument)
            : base(dokument, true, true)
        {
            inicjalizuj(dokument);
        }

        private void inicjalizuj(Dokument dokument)
        {
            dokument.PozycjePlanZZDochod = this;
            kreatory.Add(new PobierzPozycjeZInnychDokumentow(this));
            // This creator is added after the copying creator, so it comes second in the kreatory
            // list.
            kreatory.Add(new KreatorTworzacyDochodyZZzPlanuDochodow(this));
            _typFinansowania = Klasyfikacja.Finansowanie.dochodow;
            _typParagrafow = Klasyfikacja.TypParagrafu.dochodowy;
        }

        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();
            _paragrafy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajParagrafyDochodowe();
            _rozdzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy();
            _dzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajDzialy();
            _finansowanie = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajFinansowania(Model.Administracja.Klasyfikacja.Finansowanie.dochodow);
            // The group kind is TypGrup from the base class, so only one set of groups is loaded,
            // unlike the two sets in the general income section.
            _grupyParagrafow = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Model.Administracja.Klasyfikacja.TypParagrafu.dochodowy, TypGrup, this.Dokument.jstConstId);
            Guid[] typy = new Guid[1];
            typy[0] = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanDochodowych, "zadanieDochodowe").ID;
            // A reload reuses the existing view and replaces only its table, and the sort by task
            // name is set again afterwards.
            if (_szczegoly == null)
                _szczegoly = new DataView(_dbZadanie.PodajZadania(typy, (Guid)this.Dokument.jstConstId, false, false, false, true, this.Dokument.RokBudzetowy));
            else
                _szczegoly.Table = _dbZadanie.PodajZadania(typy, (Guid)this.Dokument.jstConstId, false, false, false, true, this.Dokument.RokBudzetowy);
            _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Nazwa;
        }

        protected override void UstawTyp()
        {
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PlanFinansowyDochodowNaZadaniaZlecone");
        }
    }
}
