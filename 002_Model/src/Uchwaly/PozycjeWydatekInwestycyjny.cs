/*
 * Holds the WydatkiInwestycyjne attachment positions of a Dokument. Construction registers the
 * instance on the document and appends two creators to kreatory. ZaladujSlowniki loads the
 * classification dictionaries, paragraph groups of type TypGrup and a name-sorted view of
 * zadanieInwestycyjne tasks. It also loads the JST units whose type matches any of seven type
 * codes that exist in the dictionary.
 */
using System;

using Model.Administracja;
using Model.Uchwaly.Kreatory;

namespace Model.Uchwaly
{
    public class PozycjeWydatekInwestycyjny : Pozycje
    {
        #region Konstruktor
        public PozycjeWydatekInwestycyjny(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            inicjalizuj(dokument);
        }

        public PozycjeWydatekInwestycyjny(Dokument dokument)
            : base(dokument, true, true)
        {
             inicjalizuj(dokument);
        }

        /// <summary>
        /// Shared by both constructors, which differ only in the base constructor they chain to.
        /// Each construction appends PobierzDaneZeSlownikaDlaJenorocznych and then
        /// KreatorTworzacyZalacznikInwestycyjnyZWydaktow to kreatory.
        /// </summary>
        private void inicjalizuj(Dokument dokument)
        {
            dokument.PozycjeWydatekInwestycyjny = this;
            kreatory.Add(new PobierzDaneZeSlownikaDlaJenorocznych(this));
            kreatory.Add(new KreatorTworzacyZalacznikInwestycyjnyZWydaktow(this));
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
            _zrodlaFinansowania = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.ZrodloFinansowaniaPozycji);
            // The group set depends on the inherited TypGrup value rather than on a fixed group
            // type.
            _grupyParagrafow = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Model.Administracja.Klasyfikacja.TypParagrafu.wydatkowy, TypGrup, this.Dokument.jstConstId);

            Guid[] typyLocal = new Guid[1];
            typyLocal[0] = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieInwestycyjne").ID;

            // Only zadanieInwestycyjne tasks are requested, with the flag pattern false, true,
            // false, false. The existing view is reused on later calls.
            if (_szczegoly == null)
            {
                _szczegoly = new System.Data.DataView(_dbZadanie.PodajZadaniaWydatkowe(typyLocal, (Guid)this.Dokument.jstConstId, false, true, false, false, this.Dokument.RokBudzetowy));
            }
            else
            {
                _szczegoly.Table = _dbZadanie.PodajZadaniaWydatkowe(typyLocal, (Guid)this.Dokument.jstConstId, false, true, false, false, this.Dokument.RokBudzetowy);
            }
            _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Nazwa;

            // Collects the IDs of the JST types whose units may be selected.
            System.Collections.ArrayList l = new System.Collections.ArrayList();

            PozycjaSlownika ps;

            // Seven codes are looked up in turn (JB, ORG, ZB, GP, FC, RDW and JP), each against
            // the document's StanSlownikaNaDzien. A code with no entry is skipped, so the list
            // holds between zero and seven IDs in this order; for example, it holds six if GP is
            // missing.
            ps = SlownikHelper.GetInstance(this.Dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "JB");
            if (ps != null)
            {
               l.Add(ps.ID);
            }
            
            ps = SlownikHelper.GetInstance(this.Dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "ORG");
            if (ps != null)
            {
                l.Add(ps.ID);
            }

            ps = SlownikHelper.GetInstance(this.Dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "ZB");
            if (ps != null)
            {
                l.Add(ps.ID);
            }

            ps = SlownikHelper.GetInstance(this.Dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "GP");
            if (ps != null)
            {
                l.Add(ps.ID);
            }

            ps = SlownikHelper.GetInstance(this.Dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "FC");
            if (ps != null)
            {
                l.Add(ps.ID);
            }

            ps = SlownikHelper.GetInstance(this.Dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "RDW");
            if (ps != null)
            {
                l.Add(ps.ID);
            }

            ps = SlownikHelper.GetInstance(this.Dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "JP");
            if (ps != null)
            {
                l.Add(ps.ID);
            }

            // The units are filtered by the collected type IDs, the document's JST and this
            // object's own StanSlownikaNaDzien.
            _jednostki = jstSelector.GetInstance().PodajJednostki(l, (Guid)Dokument.jstConstId, StanSlownikaNaDzien);
        }
        #endregion

        protected override void UstawTyp()
        {
            // Resolves the attachment type GUID from the WydatkiInwestycyjne entry of the
            // planning-attachment dictionary.
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "WydatkiInwestycyjne");
        }
    }
}
