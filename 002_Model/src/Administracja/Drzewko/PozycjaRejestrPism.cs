/*
 * Tree entry for the letters register; its pokaz item opens a new ListaRejestrPism.
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaRejestrPism : AbstractPozycjaDrzewka
    {
        public PozycjaRejestrPism()
        {
            Key = System.Guid.Empty;
            Nazwa = "Rejestr Pism";
            NazwaIkonki = "uzytkownicy.ico";
            MenuPozycji.Add(new ElementMenu("Rejestr Pism", "pokaz", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Null, or any key other than pokaz, returns null.
            if (elementMenu != null && elementMenu.Key == "pokaz")
                return new ListaRejestrPism();
            return null;
        }
    }
}
