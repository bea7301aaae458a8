/*
 * Auxiliary holding section. Both constructors register it on the document as
 * PozycjeGospodarstwoPomocnicze. ZaladujSlowniki first loads the base dictionaries. It then limits
 * the selectable units to those of the unit type coded GP under the document's unit, for the
 * document's dictionary date.
 */
using System;

using Model.Administracja;

namespace Model.Uchwaly
{
    /// <summary>
    /// Attachment section for the financial plans of auxiliary holdings.
    /// </summary>
    public class PozycjeGospodarstwoPomocnicze : PozycjeJPB
    {
        public PozycjeGospodarstwoPomocnicze(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            dokument.PozycjeGospodarstwoPomocnicze = this;
        }

        public PozycjeGospodarstwoPomocnicze(Dokument dokument)
            : base(dokument)
        {
            dokument.PozycjeGospodarstwoPomocnicze = this;
        }

        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();
            System.Collections.ArrayList l = new System.Collections.ArrayList();
            PozycjaSlownika ps = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "GP");
            // If the GP type is missing from the dictionary, an empty type list is passed to
            // PodajJednostki.
            if (ps != null)
                l.Add(ps.ID);
            _jednostki = Administracja.jstSelector.GetInstance().PodajJednostki(l, (Guid)Dokument.jstConstId, StanSlownikaNaDzien);
        }

        protected override void UstawTyp()
        {
            // The attachment type is the dictionary entry PlanyFinansoweGospodarstwPomocniczych of
            // the planning-attachment dictionary.
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PlanyFinansoweGospodarstwPomocniczych");
        }
    }
}
