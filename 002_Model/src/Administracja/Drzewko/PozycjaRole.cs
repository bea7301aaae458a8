/*
 * Builds the roles branch with list and add entries. It then adds one PozycjaRola child per role
 * returned by getExtendedRoles. Each child receives the role ID as Key and the role name as Nazwa
 * after construction, and its edit and delete actions rely on that Key.
 */
using System;
using Model.Common;

using DBWrapper.ACL;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// ZAwiera obsługę pozycji drzewka Role
    /// </summary>
    public class PozycjaRole : AbstractPozycjaDrzewka
    {
        public PozycjaRole()
            : base(Administracja_Rola.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Role";
            NazwaIkonki = "uzytkownicy.ico";

            MenuPozycji.Add(new ElementMenu("Lista ról", "lista", true));
            // The add entry appears only for users holding the role add right at construction.
            if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_Rola.Dodawanie))
            {
                MenuPozycji.Add(new ElementMenu("Dodaj rolę", "nowy"));
            }

            foreach (ExtendedAclRole extendedAclRole in (ExtendedAclRolesCollection.getExtendedRoles(null)))
            {
                PozycjaRola pr = new PozycjaRola();                
                pr.Key = extendedAclRole.Id;
                pr.Nazwa = extendedAclRole.Name;
                NazwaIkonki = "uzytkownicy.ico";
                DodajDziecko(pr);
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
                        return new ListaRol();
                    case "nowy":
                        // Guid.Empty is the ID passed for a new role.
                        return new Rola(Guid.Empty);
                }
            }
            return null;
        }

        #endregion
    }
}
