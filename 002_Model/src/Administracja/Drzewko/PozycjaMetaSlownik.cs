/*
 * Builds a dictionary tree node whose details entry opens the MetaSlownik identified by the Guid
 * in Key.
 */
using System;
using Model.Common;
using DBWrapper;

using DBWrapper.ACL;
using DBWrapper.Slowniki;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka MetaSlownik
    /// </summary>
    public class PozycjaMetaSlownik : AbstractPozycjaDrzewka
    {
        public PozycjaMetaSlownik()
            : base(Administracja_PozycjaSlownikaSystemowego.Domain)
        {
            MenuPozycji.Add(new ElementMenu("Szczegóły", "szczegoly", true));
            NazwaIkonki = "SLOWNIKI2.ICO";
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Key is set by whoever creates the node and must be a Guid, or the cast throws. A
            // null item or other key yields null.
            if (elementMenu != null && elementMenu.Key == "szczegoly")
            {
                return new MetaSlownik((Guid)Key);
            }
            return null;
        }

        #endregion
    }
}
