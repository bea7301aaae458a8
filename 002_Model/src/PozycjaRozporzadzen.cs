/*
 * Tree node with eight menu entries, from details down to paragraph groups, all registered in the
 * constructor; only "szczegoly" has the third argument true. It does not override WykonajMenu, so
 * what a selection does comes from the base class.
 */
using Model.Common;
using DBWrapper;

namespace
    Model.Administracja.Drzewko
{
    public class PozycjaRozporzadzen : AbstractPozycjaDrzewka
    {
        public PozycjaRozporzadzen()
        {
            MenuPozycji.Add(new ElementMenu("Szczegóły", "szczegoly", true));
            MenuPozycji.Add(new ElementMenu("Działy", "dzialy", false));
            MenuPozycji.Add(new ElementMenu("Rozdziały", "rozdzialy", false));
            MenuPozycji.Add(new ElementMenu("Paragrafy dochodowe", "paragrafyDochodowe", false));
            MenuPozycji.Add(new ElementMenu("Paragrafy wydatkowe", "paragrafyWydatkowe", false));
            MenuPozycji.Add(new ElementMenu("Paragrafy przychodowe", "paragrafyPrzychodowe", false));
            MenuPozycji.Add(new ElementMenu("Paragrafy rozchodowe", "paragrafyRozchodowe", false));
            MenuPozycji.Add(new ElementMenu("Grupy paragrafów", "grupyParagrafow", false));

            NazwaIkonki = "folder otwarty.ico";
        }
    }
}
