/*
 * Send-preparation wizard that passes false to ListaSprawozdan.Wyslij, the counterpart of the
 * all-JST wizard, named for selected JST only; its list must be a ListaSprawozdan.
 */
using Model.Komunikacja;

namespace Model.Sprawozdania.Kreatory
{
    public class PrzygotujDoWyslaniaZaznaczone : AbstractKreatorPrzygotujDoWyslania
    {
        public PrzygotujDoWyslaniaZaznaczone(Common.Lista lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Sprawozdania zaznaczonych JST";
        }
        public override PaczkaKomunikacyjna[] PrzygotujPaczke()
        {
            return ((ListaSprawozdan)_lista).Wyslij(false);
        }
	}
}
