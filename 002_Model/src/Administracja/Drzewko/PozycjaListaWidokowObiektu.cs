/*
 * Builds a single-object views node with one list entry that opens ListaWidokowObiektow for the
 * Guid held in Key.
 */
using System;
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka ListaWidokówObiektu
    /// </summary>
    public class PozycjaListaWidokowObiektu : AbstractPozycjaDrzewka
    {
        public PozycjaListaWidokowObiektu()
            : base()
        {
            MenuPozycji.Add(new ElementMenu("Lista", "lista", true));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Key must hold a boxed Guid set by the creator, or the cast throws. A null item or
            // other key gives null.
            if (elementMenu != null && elementMenu.Key == "lista")
                return new ListaWidokowObiektow(((Guid)Key));
            return null;
        }
        #endregion
    }
}
