/*
 * Tree entry named WzorzecWpf; choosing its pokaz item builds a new WzorzecWpf object.
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaWzorzecWPF : AbstractPozycjaDrzewka
    {
        public PozycjaWzorzecWPF()
        {
            Key = System.Guid.Empty;
            Nazwa = "WzorzecWpf";
            NazwaIkonki = "uzytkownicy.ico";
            MenuPozycji.Add(new ElementMenu("Pokaz Wzorzec", "pokaz", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Null items or keys other than pokaz return null; the null test runs first.
            if (elementMenu != null && elementMenu.Key == "pokaz")
                return new WzorzecWpf();
            return null;
        }
    }
}
