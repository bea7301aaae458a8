/*
 * Builds the tree node for divisions, with one menu entry that opens the divisions list arranged
 * as a hierarchy.
 */
using Model.Common;

using DBWrapper.ACL;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Działy
    /// </summary>
    public class PozycjaDzialow : AbstractPozycjaDrzewka
    {
        public PozycjaDzialow()
            : base(Administracja_KlasyfikacjaSystemowa.Domain)
        {
            MenuPozycji.Add(new ElementMenu("Lista działów", "listaDzialow", true));
            NazwaIkonki = "folder otwarty.ico";
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // elementMenu is read without a null check, so a menu item must be passed. Any key
            // other than listaDzialow yields null.
            if (elementMenu.Key == "listaDzialow")
            {
                return ListaDzialow.PodajListeDzialowHierarchicznie();
            }
            return null;
        }

        #endregion
    }
}
