/*
 * Tree node for the communication script. Whatever menu entry is chosen, including null,
 * WykonajMenu returns a new SkryptSkladnik.
 */
using Model.Common;
using DBWrapper;

namespace
    Model.Administracja.Drzewko
{
    public class PozycjaSkryptKom : Model.Common.AbstractPozycjaDrzewka
    {
        public PozycjaSkryptKom()
        {
            Nazwa = "Skrypt komunikacji";
            NazwaIkonki = "EDYTUJ.ICO";
            MenuPozycji.Add(new ElementMenu("Skrypt komunikacji", "skryptkom", true));
        }
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            return new SkryptSkladnik();
        }
    }
}
