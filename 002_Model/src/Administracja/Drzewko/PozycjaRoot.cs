/*
 * Top tree node with no menu entries. WykonajMenu returns null for any item, including null.
 */
using Model.Common;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Root
    /// </summary>
    public class PozycjaRoot : AbstractPozycjaDrzewka
    {
        public PozycjaRoot()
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
