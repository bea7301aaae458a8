/*
 * Fixed-name tree node for the authorisation dictionary, tied to the Uchwaly_SlownikUpowaznien
 * domain through the base constructor; its single "lista" menu entry opens a new ListaUpowaznien,
 * and anything else, including a null element, returns null.
 */
using Model.Common;
using DBWrapper.ACL;


namespace Model.Uchwaly.Drzewko
{
    public class PozycjaSlownikUpowaznien : AbstractPozycjaDrzewka
    {
        public PozycjaSlownikUpowaznien()
            :base(Uchwaly_SlownikUpowaznien.Domain)
        {
            MenuPozycji.Add(new ElementMenu("Lista pozycji ", "lista", true));
            Nazwa = "Słownik upoważnień";
            NazwaIkonki = "slowniki.ico";
        }

        public override AbstractDomainClass WykonajMenu(Common.ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "lista")
            {
                return new ListaUpowaznien();
            }
            return null;
        }
    }
}
