/*
 * Prepares communication packages for the selected JSTs only, by calling Wyslij(false) on the
 * document list. The list must be a ListaDokumentow for the cast to succeed.
 */
using System;
using Model.Common;
using Model.Komunikacja;

namespace Model.Uchwaly.Kreatory
{
    public class PrzygotujDoWyslaniaZaznaczoneDokumenty : AbstractKreatorPrzygotujDoWyslania
    {
        public PrzygotujDoWyslaniaZaznaczoneDokumenty(Lista lista)
            : base(lista)
        { }

        public override String PodajNazwe()
        {
            return "Dla zaznaczonych JST";
        }

        public override PaczkaKomunikacyjna[] PrzygotujPaczke()
        {
            return ((ListaDokumentow)_lista).Wyslij(false);
        }
    }
}
