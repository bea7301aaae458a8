/*
 * Holds the WPI attachment positions, built on PozycjeInwest. inicjalizuj registers the instance
 * on the document and sets non-cumulative mode with expenditure financing and paragraph types.
 * PobierzDane loads the base data and then a per-document detail table. ZaladujSlowniki loads
 * zadanieInwestycyjne tasks for the document's JST and budget year into a view sorted by task
 * name.
 */
using System;
using System.Data;

using Model.Administracja;
using Velletec.Library.DbWrapper;
using Model.Uchwaly.Kreatory;

namespace Model.Uchwaly
{
    public class PozycjeWPI : PozycjeInwest
    {
        #region Konstruktor
        public PozycjeWPI(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            inicjalizuj(dokument);
        }

        public PozycjeWPI(Dokument dokument)
            : base(dokument)
        {
            inicjalizuj(dokument);
        }

        public override void PobierzDane(bool narastajaco)
        {
            // The base load runs first. The detail table is then fetched separately, keyed only by
            // the document's ID, which is passed as the dokumentID parameter.
            base.PobierzDane(narastajaco);
            SimpleParameterCollection pP = new SimpleParameterCollection();

            pP.Add(new SimpleParameter("dokumentID", Dokument.ID));
            DetailsDataTable = new DBWrapper.Uchwaly.DBPozycjeWPI().PodajPozycjeWpiDlaDokumentu(pP);
        }

        #endregion

        #region Metody Publiczne
        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();

            Guid[] typyLocal = new Guid[1];
            typyLocal[0] = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieInwestycyjne").ID;

            // On repeated calls, the existing view is reused by swapping its Table instead of
            // creating a new one.
            if (_szczegoly == null)
            {
                _szczegoly = new System.Data.DataView(_dbZadanie.PodajZadaniaWydatkowe(typyLocal, (Guid)this.Dokument.jstConstId, true, false, false, false, this.Dokument.RokBudzetowy));
            }
            else
            {
                _szczegoly.Table = _dbZadanie.PodajZadaniaWydatkowe(typyLocal, (Guid)this.Dokument.jstConstId, true, false, false, false, this.Dokument.RokBudzetowy);
            }
            // Sort is set after either branch, so both a new view and a reused view are ordered by
            // task name.
            _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Nazwa;


        }
        #endregion

        protected override void UstawTyp()
        {
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "WPI");
        }
        #region Metody Prywatne
        private void inicjalizuj(Dokument dokument)
        {
            dokument.PozycjeWPI = this;
            _narastajaco = false;
            _typFinansowania = Klasyfikacja.Finansowanie.wydatkow;
            _typParagrafow = Klasyfikacja.TypParagrafu.wydatkowy;


        }
        #endregion
    }
}
