/*
 * Single-list shortcut to the report status list. Its Lista item passes the key StatusySprawozdan,
 * which PozycjaKonfiguracjaStatusow also uses.
 */
using Model.Common;

namespace Model.Administracja.Drzewko
{
    internal class PozycjaUkrywanieStatusowSprawozdan : AbstractPozycjaDrzewka
    {
        public PozycjaUkrywanieStatusowSprawozdan()
        {
            MenuPozycji.Add(new ElementMenu("Lista", "Lista", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Null items or other keys give null.
            if (elementMenu != null && elementMenu.Key == "Lista")
                return new ListaPozycjiUkrywaniaStatusow("StatusySprawozdan");
            return null;
        }
    }
}
