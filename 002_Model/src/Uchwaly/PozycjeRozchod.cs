/*
 * Holds the Rozchody attachment positions of a Dokument. Construction registers the instance on
 * the document, adds a PobierzPozycjeZInnychDokumentow creator to kreatory and fixes the paragraph
 * type to rozchodowy. ZaladujSlowniki then loads the rozchodowy paragraphs and the
 * SzczegolyRozchodowy title type. It also loads a task view filtered by one source-type ID, the
 * document's JST and its budget year.
 */
using System;

using Model.Administracja;
using Model.Uchwaly.Kreatory;

namespace Model.Uchwaly
{
    public class PozycjeRozchod : Pozycje
    {
        #region Konstruktor
        public PozycjeRozchod(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            inicjalizuj(dokument);       
        }

        public PozycjeRozchod(Dokument dokument)
            : base(dokument, true, true)
        {
            inicjalizuj(dokument);
        }

        /// <summary>
        /// Shared by both constructors, which differ only in the base constructor they chain to.
        /// </summary>
        private void inicjalizuj(Dokument dokument)
        {
            dokument.PozycjeRozchod = this;
            kreatory.Add(new PobierzPozycjeZInnychDokumentow(this));
            _typParagrafow =  Klasyfikacja.TypParagrafu.rozchodowy;
        }
        #endregion

        #region Metody Publiczne
        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();
            _paragrafy = Klasyfikacja.GetInstance().PodajParagrafyRozchodowe();
            _typTytulow = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyTytulow, "SzczegolyRozchodowy");
            Guid[] typyLocal = new Guid[1];
            typyLocal[0] = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZrodelPrzychodowRozchodow, "zrodloPrzychodowRozchodow").ID;

            // The DataView is created on the first call only. Later calls swap its Table, so code
            // holding the view keeps the same object and sees the reloaded rows.
            if (_szczegoly == null)
                _szczegoly = new System.Data.DataView(_dbZadanie.PodajZadania(typyLocal, (Guid)this.Dokument.jstConstId, false, false, false, true, this.Dokument.RokBudzetowy));
            else
                _szczegoly.Table = _dbZadanie.PodajZadania(typyLocal, (Guid)this.Dokument.jstConstId, false, false, false, true, this.Dokument.RokBudzetowy);
            
        }
        #endregion

        #region Metody Prywantne
        protected override void UstawTyp()
        {
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Rozchody");
        }
        #endregion

        #region Metody Publiczne

        /// <summary>
        /// Fixed to true for this attachment type.
        /// </summary>
        public override bool InformatorDostepny
        {
            get { return true; }
        }

        #endregion

    }
}
