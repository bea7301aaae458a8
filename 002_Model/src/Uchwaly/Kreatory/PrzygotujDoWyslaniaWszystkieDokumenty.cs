/*
 * Prepares communication packages for every JST's documents by calling Wyslij(true) on the
 * wizard's document list.
 */
using System;
using Model.Common;
using Model.Komunikacja;

namespace Model.Uchwaly.Kreatory
{
    public class PrzygotujDoWyslaniaWszystkieDokumenty : AbstractKreatorPrzygotujDoWyslania
    {
        public PrzygotujDoWyslaniaWszystkieDokumenty(Lista lista)
            :base(lista)
        { }

        public override String PodajNazwe()
        {
            return "Dla wszystkich JST";
        }

        public override PaczkaKomunikacyjna[] PrzygotujPaczke()
        {
           
            // The list passed in must be a ListaDokumentow, or the cast throws.
            return ((ListaDokumentow)_lista).Wyslij(true);
        }
    }
}
