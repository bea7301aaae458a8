/*
 * Holds the PlanyFinansoweZakladowBudzetowych attachment positions on top of PozycjeJPB.
 * Construction registers the instance on the document, and ZaladujSlowniki restricts the
 * selectable units to the single JST type code ZB.
 */
using System;

using Model.Administracja;

namespace Model.Uchwaly
{
    public class PozycjeZakladBudzetowy : PozycjeJPB
    {
        public PozycjeZakladBudzetowy(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            // A later instance built for the same document replaces this one on it.
            dokument.PozycjeZakladBudzetowy = this;
        }

        public PozycjeZakladBudzetowy(Dokument dokument)
            : base(dokument)
        {
            dokument.PozycjeZakladBudzetowy = this;
        }
                #region Metody Publiczne
        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();
            System.Collections.ArrayList l = new System.Collections.ArrayList();
            
            PozycjaSlownika ps;
            // Only ZB is looked up, against this object's StanSlownikaNaDzien, so the list passed
            // to PodajJednostki holds exactly one ID.
            ps = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "ZB");
            l.Add(ps.ID);

            _jednostki = Administracja.jstSelector.GetInstance().PodajJednostki(l, (Guid)Dokument.jstConstId, StanSlownikaNaDzien);
        }
        #endregion

        #region Metody Prywatne
        protected override void UstawTyp()
        {
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PlanyFinansoweZakladowBudzetowych");
        }
        #endregion

    }
}
