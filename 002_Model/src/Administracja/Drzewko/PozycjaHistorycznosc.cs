/*
 * Admin tree entry with a single "Historyczność" menu item that creates a new Historycznosc object
 * when chosen. Unlike some sibling entries, it passes no ACL entry to the base constructor.
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaHistorycznosc : AbstractPozycjaDrzewka
    {
        public PozycjaHistorycznosc()
        {
            Key = System.Guid.Empty;
            Nazwa = "Historyczność";
            NazwaIkonki = "EDYTUJ.ICO";
            MenuPozycji.Add(new ElementMenu("Historyczność", "history", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Expects a non-null item; other keys return null.
            if (elementMenu.Key == "history")
                return new Historycznosc();
            return null;
        }
    }
}
