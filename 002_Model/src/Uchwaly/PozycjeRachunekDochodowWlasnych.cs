/*
 * Supplies the dictionaries for a PozycjeJPB-based plan attachment of a Dokument. Each constructor
 * registers the instance on the document. ZaladujSlowniki narrows the selectable units to one JST
 * type, chosen by budget year, and UstawTyp resolves the attachment type from the
 * planning-attachment dictionary.
 */
using System;

using Model.Administracja;
using Model.Uchwaly.Kreatory;

namespace Model.Uchwaly
{
    public class PozycjeRachunekDochodowWlasnych : PozycjeJPB
    {
        public PozycjeRachunekDochodowWlasnych(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            // Registers this instance on the document, so a later instance built for the same
            // document replaces this one there.
            dokument.PozycjeRachunekDochodowWlasnych = this;
        }

        public PozycjeRachunekDochodowWlasnych(Dokument dokument)
            : base(dokument)
        {
            dokument.PozycjeRachunekDochodowWlasnych = this;
        }

        #region Metody Publiczne
        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();
            System.Collections.ArrayList l = new System.Collections.ArrayList();
            
            PozycjaSlownika ps;
            // The budget year picks the JST type code: 2010 looks up RDW, while 2011 or any later
            // year looks up WRSJO.
            if (this.Dokument.RokBudzetowy >= 2011)
            {
                 ps = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "WRSJO");
            }
            else
            {
                ps = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "RDW");
            }
            // If the code has no entry for StanSlownikaNaDzien, the list stays empty and
            // PodajJednostki is called with no type IDs.
            if (ps != null)
            {
                l.Add(ps.ID);
            }
            _jednostki = jstSelector.GetInstance().PodajJednostki(l, (Guid)Dokument.jstConstId, StanSlownikaNaDzien);

            
        }
        #endregion

        #region Metody Prywatne
        protected override void UstawTyp()
        {
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PlanyFinansoweRachunkowDochodowWlasnych");
        }
        #endregion
    }
}
