/*
 * Fixed-name tree node for the investment financing sources dictionary, whose base constructor
 * receives Uchwaly_SlownikUpowaznien.Domain. Choosing the "lista" menu entry opens a new
 * ListaZrodelFinansowaniaInwestycji, while a null element or any other key returns null.
 */
using Model.Common;
using DBWrapper.ACL;


namespace Model.Uchwaly.Drzewko
{
    public class PozycjaSlownikZrodelFinansowaniaInwestycji : AbstractPozycjaDrzewka
    {
        public PozycjaSlownikZrodelFinansowaniaInwestycji()
            : base(Uchwaly_SlownikUpowaznien.Domain)
        {
            MenuPozycji.Add(new ElementMenu("Lista pozycji ", "lista", true));
            Nazwa = "Słownik źródeł finansowania inwestycji";
            NazwaIkonki = "slowniki.ico";
        }

        public override AbstractDomainClass WykonajMenu(Common.ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "lista")
            {
                return new ListaZrodelFinansowaniaInwestycji();
            }
            return null;
        }
    }
}
