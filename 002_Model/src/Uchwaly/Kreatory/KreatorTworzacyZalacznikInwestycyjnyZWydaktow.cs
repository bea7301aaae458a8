/*
 * Fills an investment-expenditure position set from the expenditure positions of the same
 * document. Wykonaj checks the document's attachment bitmask for the "Wydatki" bit, loads that
 * attachment and hands both position sets to the inherited PolaczPozycje. The onLaczePozycje
 * override gives a yes or no for each source row.
 */
using System;
using System.Data;
using DBWrapper;
using Model.Administracja;
using Model.Common;

namespace Model.Uchwaly.Kreatory
{
    public class KreatorTworzacyZalacznikInwestycyjnyZWydaktow : AbstractKreator
    {
        public KreatorTworzacyZalacznikInwestycyjnyZWydaktow(Element element)
            : base(element)
        {
        }

        public override String PodajNazwe()
        {
            return "Pobierz dane z planu wydatków";
        }

        public override AbstractDomainClass Wykonaj()
        {
            // Bitwise AND of the document's attachment mask with the dictionary bit for "Wydatki".
            // With a mask of 5 and a bit of 2 the result is 0, so the document has no expenditure
            // attachment and the wizard stops.
            if ((((PozycjeWydatekInwestycyjny)_element).Dokument.Zalaczniki &
                 SlownikHelper.GetInstance()
                     .PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych,
                                           "Wydatki").WartoscBitowa) == 0)
            {
                throw new Exception("Brak wydatków w dokumencie");
            }
            else
            {
                var pozycjeInwestycyjne = ((PozycjeWydatekInwestycyjny)_element);
                pozycjeInwestycyjne.Dokument.ZaladujZalacznik("Wydatki");
                var pozycjeWydatki = pozycjeInwestycyjne.Dokument.PozycjeWydatek;
                PolaczPozycje(pozycjeWydatki, pozycjeInwestycyjne, true, false);
            }
           
            // Releases the element, so the instance cannot run a second time.
            _element = null;
            return null;
        }

        protected override Boolean onLaczePozycje(DataRow sourceDataRow, Pozycje pozycjeSource, Pozycje pozycjeDestination)

        {
            if (sourceDataRow[NameFactory.uch_Pozycja.tyt_ID] != DBNull.Value)
            {
                DataRow rowZadanie = pozycjeSource.Szczegoly.Table.Rows.Find(sourceDataRow[NameFactory.uch_Pozycja.tyt_ID]);
                // True only when the source row's tyt_ID finds a task row by primary key in the
                // source details table and that task has WystZI set. A row without tyt_ID gives
                // false.
                if (rowZadanie != null && (Boolean)rowZadanie[NameFactory.uch_Zadanie.WystZI])
                    return true;
            }
            return false;
        }
    }


}
