/*
 * Send-preparation wizard over a report list that calls ListaSprawozdan.Wyslij with true, the
 * value its menu name ties to reports of all JST rather than only the selected ones.
 */
using Model.Komunikacja;

namespace Model.Sprawozdania.Kreatory
{
    public class PrzygotujDoWyslaniaWszystkie : AbstractKreatorPrzygotujDoWyslania
    {
        public PrzygotujDoWyslaniaWszystkie(Common.Lista lista)
            : base(lista)
        {
        }
        public override string PodajNazwe()
        {
            return "Sprawozdania wszystkich JST";
        }
        public override PaczkaKomunikacyjna[] PrzygotujPaczke()
        {
            return ((ListaSprawozdan)_lista).Wyslij(true);
        }
	}
}
