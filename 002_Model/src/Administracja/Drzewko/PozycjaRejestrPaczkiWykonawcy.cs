/*
 * Has the same name, icon and menu key as PozycjaPaczkiWykonawcy, but opens a new
 * RejestrPaczekWykonawcySD instead.
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaRejestrPaczkiWykonawcy : AbstractPozycjaDrzewka
    {
        public PozycjaRejestrPaczkiWykonawcy()
        {
            Nazwa = "Paczki wykonawcy";
            NazwaIkonki = "EDYTUJ.ICO";
            MenuPozycji.Add(new ElementMenu("Paczki wykonawcy", "skryptkom", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Every item, null included, gives the same result, because the key is not checked.
            return new RejestrPaczekWykonawcySD();
        }
    }
}
