/*
 * A tree node with no menu entries that uses the parameterless base constructor. Its WykonajMenu
 * returns null for every item.
 */
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Drzewko
    /// </summary>
    public class PozycjaDrzewka : AbstractPozycjaDrzewka
    {
        public PozycjaDrzewka()
        {
        }


        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            return null;
        }

        #endregion
    }
}
