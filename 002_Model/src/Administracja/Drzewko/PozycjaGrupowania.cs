/*
 * Builds the unit-grouping tree node. It shows a list entry for every user and an add entry only
 * for users with the grouping add right. WykonajMenu returns the grouping list, or a new
 * Grupowanie built from Guid.Empty for the add entry.
 */
using System;
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Grupowania
    /// </summary>
    public class PozycjaGrupowania : AbstractPozycjaDrzewka
    {
        public PozycjaGrupowania()
            : base(Administracja_Grupowanie.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Grupowania jednostek";
            NazwaIkonki = "grupowanie.ico";

            MenuPozycji.Add(new ElementMenu("Lista grupowań", "lista", true));
            // The right is checked once at construction, so the menu reflects the user's rights at
            // that moment.
            if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_Grupowanie.Dodawanie))
            {
                MenuPozycji.Add(new ElementMenu("Dodaj grupowanie", "nowy"));
            }
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    case "lista":
                        return new ListaGrupowan();
                    case "nowy":
                        return new Grupowanie(Guid.Empty);
                }
            }
            return null;
        }

        #endregion
    }
}
