/*
 * Entry that sets no name or icon here; its Lista item opens a new ListaSprawozdanieRok titled
 * "Sprawozdanie-Rok".
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaSprawozdanieRok : AbstractPozycjaDrzewka
    {
        public PozycjaSprawozdanieRok()
        {
            MenuPozycji.Add(new ElementMenu("Lista", "Lista", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Null items and other keys return null.
            if (elementMenu != null && elementMenu.Key == "Lista")
                return new ListaSprawozdanieRok {Title = "Sprawozdanie-Rok"};
            return null;
        }
    }
}
