/*
 * Tree node with one "lista" menu entry that opens a ListaTytulow for the node's key, titled with
 * the node's name; a null element or any other key returns null.
 */
using System;
using Model.Common;

namespace Model.Uchwaly.Drzewko
{
    public class PozycjaSlownik : AbstractPozycjaDrzewka
    {
        public PozycjaSlownik()
        {
            MenuPozycji.Add(new ElementMenu("Lista pozycji ", "lista", true));
            NazwaIkonki = "index.ico";
        }

        public override AbstractDomainClass WykonajMenu(Common.ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "lista")
            {
                // Key must hold a boxed Guid, or this cast throws.
                return new ListaTytulow((Guid)Key)
                {
                    Title = Nazwa
                };
            }
            return null;
        }
    }
}
