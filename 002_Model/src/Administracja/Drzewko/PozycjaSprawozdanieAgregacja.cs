/*
 * Entry that sets no name or icon here; its Lista item opens a new ListaSprawozdanieAgregacja
 * titled "Agregacja".
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaSprawozdanieAgregacja : AbstractPozycjaDrzewka
    {
        public PozycjaSprawozdanieAgregacja()
        {
            MenuPozycji.Add(new ElementMenu("Lista", "Lista", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Null items and keys other than Lista return null.
            if (elementMenu != null && elementMenu.Key == "Lista")
                return new ListaSprawozdanieAgregacja {Title = "Agregacja"};
            return null;
        }
    }
}
