/*
 * Special purpose fund section. Both constructors register it on the document as
 * PozycjeFunduszCelowy. ZaladujSlowniki narrows the selectable units to those of the unit type
 * coded FC under the document's unit, for the document's dictionary date, after the base
 * dictionaries are loaded.
 */
using System;

using Model.Administracja;

namespace Model.Uchwaly
{
    /// <summary>
    /// Attachment section for the financial plans of special purpose funds.
    /// </summary>
    public class PozycjeFunduszCelowy : PozycjeJPB
    {
        public PozycjeFunduszCelowy(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            dokument.PozycjeFunduszCelowy = this;
        }

        public PozycjeFunduszCelowy(Dokument dokument)
            : base(dokument)
        {
            dokument.PozycjeFunduszCelowy = this;
        }

        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();
            System.Collections.ArrayList l = new System.Collections.ArrayList();
            PozycjaSlownika ps = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "FC");
            // If the FC type is missing from the dictionary, an empty type list is passed to
            // PodajJednostki.
            if (ps != null)
                l.Add(ps.ID);
            _jednostki = Administracja.jstSelector.GetInstance().PodajJednostki(l, (Guid)Dokument.jstConstId, StanSlownikaNaDzien);
        }

        protected override void UstawTyp()
        {
            // The attachment type is the dictionary entry PlanyFinansoweFunduszyCelowych of the
            // planning-attachment dictionary.
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PlanyFinansoweFunduszyCelowych");
        }
    }
}
