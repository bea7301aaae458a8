/*
 * Tree node whose single menu entry, key "Lista", opens a ListaSprawozdanieWiersz titled
 * "Sprawozdanie-Wiersz"; any other entry, or null, yields null.
 */
using Model.Common;

namespace Model.Administracja.Drzewko
{
    public class PozycjaSprawozdanieWiersz : Model.Common.AbstractPozycjaDrzewka
    {
        public PozycjaSprawozdanieWiersz()
        {
            MenuPozycji.Add(new Model.Common.ElementMenu("Lista", "Lista", true));
        }
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // The key comparison is case-sensitive and must match the capitalised key added in the
            // constructor.
            if (elementMenu != null && elementMenu.Key == "Lista")
            {
                return new ListaSprawozdanieWiersz { Title="Sprawozdanie-Wiersz"};
            }

            return null;
        }
    }
}
