/*
 * Entry that sets no name or icon here; its Lista item opens a new ListaSprawozdanieKolumna titled
 * "Sprawozdanie-Kolumna".
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaSprawozdanieKolumna : AbstractPozycjaDrzewka
    {
        public PozycjaSprawozdanieKolumna()
        {
            MenuPozycji.Add(new ElementMenu("Lista", "Lista", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Null items and keys other than Lista return null.
            if (elementMenu != null && elementMenu.Key == "Lista")
                return new ListaSprawozdanieKolumna {Title = "Sprawozdanie-Kolumna"};
            return null;
        }
    }
}
