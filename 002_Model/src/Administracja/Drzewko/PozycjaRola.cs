/*
 * Builds a node for a single role, whose creator must set Key to the role's Guid. The edit and
 * delete entries appear only for users holding those rights at construction. Deleting asks the
 * tree to show a dialog and removes the role only if the dialog result is Yes. Every path except
 * editing returns null.
 */
using System;
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zaiwera obsługę pozycji drzewka Role
    /// </summary>
    public class PozycjaRola : AbstractPozycjaDrzewka
    {
        public PozycjaRola()
        {
            if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_Rola.Edytowanie))
                MenuPozycji.Add(new ElementMenu("Edytuj rolę", "szczegoly", true));
            if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_Rola.Usuwanie))
                MenuPozycji.Add(new ElementMenu("Usuń rolę", "usun"));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    case "szczegoly":
                        // Key must be the role's Guid, or the cast throws.
                        return new Rola((Guid)Key);
                    case "usun":
                        DomainDialogEventArgs de;
                        // A system role, or a role that has users, gets a warning message instead
                        // of the deletion question.
                        if (Manager.Acl.Roles[(Guid)Key].IsSystem)
                        {
                            de = new DomainDialogEventArgs("Nie można usunąć roli systemowej.", DomainDialog.MessageType.warning);
                        }
                        else
                        {
                            if (DBWrapper.ACL.Manager.Acl.Roles[(Guid)Key].HasUsers())
                            {
                                de = new DomainDialogEventArgs("Nie można usunąć roli dla której istnieją użytkownicy.", DomainDialog.MessageType.warning);
                            }
                            else
                            {
                                de = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną rolę?", DomainDialog.MessageType.question);
                            }
                        }
                        // The dialog result is read from de after onDomainDialog returns. Only Yes
                        // leads to deletion.
                        Drzewko.onDomainDialog(this, de);
                        if (de.DomainDialog.DialogResult == DomainDialog.Result.Yes)
                        {
                            // Deletion runs on a new Rola built from Key.
                            new Rola((Guid)Key).Usun();
                        }

                        break;
                    case "nowy":
                        break;
                }
            }
            return null;
        }

        #endregion
    }
}
