/*
 * Wizard that merges the document's expense plan positions into a PozycjeWydatekZZ element.
 * Wykonaj throws when the document's attachment bitmask lacks the "Wydatki" bit. Otherwise it
 * loads that attachment, merges, clears _element and returns null. onLaczePozycje accepts a source
 * row only when its financing dictionary ID equals the "Zlecone" entry of
 * ZrodloFinansowaniaPozycji.
 */
using System;
using System.Data;
using DBWrapper;
using Model.Common;
using Model.Administracja;
using DBWrapper.Uchwaly;

namespace Model.Uchwaly.Kreatory
{
    public class KreatorTworzacyWydatkiZZzPlanuWydatkow : AbstractKreator
    {
        public KreatorTworzacyWydatkiZZzPlanuWydatkow(Element element) : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Pobierz dane z planu wydatków";
        }

        public override AbstractDomainClass Wykonaj()
        {
            // Example: with Zalaczniki 5 and a Wydatki bit of 2, 5 & 2 = 0, so the exception is
            // thrown.
            if ((((PozycjeWydatekZZ) _element).Dokument.Zalaczniki &
                 SlownikHelper.GetInstance()
                     .PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Wydatki").WartoscBitowa) ==
                0)
                throw new Exception("Brak wydatków w dokumencie");
            PozycjeWydatekZZ pozycje = (PozycjeWydatekZZ) _element;
            pozycje.Dokument.ZaladujZalacznik("Wydatki");
            Pozycje planWyd = pozycje.Dokument.PozycjeWydatek;
            PolaczPozycje(planWyd, pozycje, true, false);
            _element = null;
            return null;

        }

        protected override bool onLaczePozycje(DataRow sourceDataRow, Pozycje pozycjeSource, Pozycje pozycjeDestination)
        {
            // The DBNull check comes first, so the Guid cast is never applied to an empty
            // financing column.
            if (sourceDataRow[NameFactory.uch_Pozycja.Finansowanie_slo_ID] != DBNull.Value &&
                (Guid) sourceDataRow[NameFactory.uch_Pozycja.Finansowanie_slo_ID] ==
                SlownikHelper.GetInstance()
                    .PodajPozycjeSlownika(SlownikHelper.Kod.ZrodloFinansowaniaPozycji, "Zlecone").ID)
            {
                return true;
            }
            return false;
        }
    }
}
