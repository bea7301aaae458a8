/*
 * Builds the organisational units tree node with Key set to Guid.Empty and one list entry.
 * Choosing that entry returns a new ListaJednostekOrganizacyjnych.
 */
using System;
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Jednostki
    /// </summary>
    public class PozycjaJednostkiOrganizacyjne : AbstractPozycjaDrzewka
    {
        public PozycjaJednostkiOrganizacyjne()
            : base(Administracja_Jednostka.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Jednostki";
            NazwaIkonki = "budynek szkola.ico";

            MenuPozycji.Add(new ElementMenu("Lista jednostek", "lista", true));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // A null item is tolerated and gives null, as does any key other than lista.
            if (elementMenu != null)
            {
                if (elementMenu.Key == "lista")
                {
                    return new ListaJednostekOrganizacyjnych();
                }
            }
            return null;
        }

        #endregion
    }
}
