/*
 * Holds the WydatkiUnijne attachment positions, built on PozycjeInwest. inicjalizuj registers the
 * instance on the document and sets non-cumulative mode with expenditure financing and paragraph
 * types. PobierzDane adds a per-document detail table fetched by PodajPozycjeUnijnegoDlaDokumentu.
 * ZaladujSlowniki loads zadanieInwestycyjne and zadanieBiezace tasks into a view sorted by task
 * name.
 */
using System;
using System.Data;

using Model.Administracja;
using Velletec.Library.DbWrapper;
using Model.Uchwaly.Kreatory;

namespace Model.Uchwaly
{
    public class PozycjeWydatekUnijny : PozycjeInwest
    {
        #region Konstruktor
        public PozycjeWydatekUnijny(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            inicjalizuj(dokument);
        }

        public PozycjeWydatekUnijny(Dokument dokument)
            : base(dokument)
        {
            inicjalizuj(dokument);
        }

        private void inicjalizuj(Dokument dokument)
        {
            dokument.PozycjeWydatekUnijny = this;
            _narastajaco = false;
            _typFinansowania = Klasyfikacja.Finansowanie.wydatkow;
            _typParagrafow = Klasyfikacja.TypParagrafu.wydatkowy;
        }
        #endregion


        #region Metody Publiczne

        public override void PobierzDane(bool narastajaco)
        {
            // Runs the base load first. It then fetches the detail table from the same
            // DBPozycjeWPI wrapper that PozycjeWPI uses, but through its
            // PodajPozycjeUnijnegoDlaDokumentu query, keyed by the document ID.
            base.PobierzDane(narastajaco);
            SimpleParameterCollection pP = new SimpleParameterCollection();

            pP.Add(new SimpleParameter("dokumentID", Dokument.ID));
            DetailsDataTable = new DBWrapper.Uchwaly.DBPozycjeWPI().PodajPozycjeUnijnegoDlaDokumentu(pP);
        }

        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();

            // Two task types are requested here, unlike the single type in PozycjeWPI, with the
            // flag pattern false, false, true, false.
            Guid[] typyLocal = new Guid[2];
            typyLocal[0] = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieInwestycyjne").ID;
            typyLocal[1] = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieBiezace").ID;

            if (_szczegoly == null)
            {
                _szczegoly = new System.Data.DataView(_dbZadanie.PodajZadaniaWydatkowe(typyLocal, (Guid)this.Dokument.jstConstId, false, false, true, false, this.Dokument.RokBudzetowy));
            }
            else
            {
                _szczegoly.Table = _dbZadanie.PodajZadaniaWydatkowe(typyLocal, (Guid)this.Dokument.jstConstId, false, false, true, false, this.Dokument.RokBudzetowy);
            }
            // The task-name sort is applied after both the new-view branch and the reused-view
            // branch.
            _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Nazwa;


        }
        #endregion

        protected override void UstawTyp()
        {
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "WydatkiUnijne");
        }
    }
}
