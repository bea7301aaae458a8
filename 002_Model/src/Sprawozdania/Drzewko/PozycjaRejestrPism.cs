/*
 * Tree node for the letters register: the constructor fixes its key, name, icon and single menu
 * entry, and WykonajMenu opens the register list for that entry's key.
 */
using System;
using Model.Common;
using Model.Common.ViewsHelpers;
using DBWrapper.ACL;

namespace Model.Sprawozdania.Drzewko
{
    public class PozycjaRejestrPism : AbstractPozycjaDrzewka
    {
        public PozycjaRejestrPism()
        {
            this.Key = Guid.Empty;
            this.Nazwa = "Rejestr Pism";
            this.NazwaIkonki = "uzytkownicy.ico";
            this.MenuPozycji.Add(new ElementMenu("Rejestr Pism","pokaz",true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                // Any other key, or a null element, falls through to null.
                if (elementMenu.Key == "pokaz")
                {
                    return new Administracja.ListaRejestrPism();
                }
            }
            return null;
        }
    }
}
