/*
 * Tree node for one user, whose Key holds the user's Guid id. Edit and delete entries appear only
 * for users with the matching rights, checked once at construction. Edit opens Uzytkownik for that
 * id. Delete asks through the tree's dialog event and deletes only on a Yes answer, and it returns
 * null.
 */
using Model.Common;
using System;
using DBWrapper;

using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja.Drzewko
{
    public class PozycjaUzytkownik : AbstractPozycjaDrzewka
    {
        public PozycjaUzytkownik()
        {
            

           if (ACL.Manager.UserHasAccess(ACL.Administracja_Uzytkownik.Edytowanie))
            {
                MenuPozycji.Add(new ElementMenu("Edytuj użytkownika", "szczegoly",true));
            }

            if (ACL.Manager.UserHasAccess(ACL.Administracja_Uzytkownik.Usuwanie))
            {
                MenuPozycji.Add(new ElementMenu("Usuń użytkownika", "usun"));
            }

            NazwaIkonki = "wlasciciel.ico";
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                // A Key that is not a Guid makes every action return null.
                if (Key is Guid)
                {
                     switch (elementMenu.Key)
                    {
                        case "szczegoly":
                            return new Administracja.Uzytkownik((Guid)Key);
                        case "usun":
                            {
                                DomainDialogEventArgs e;
                                // The message is chosen in order: a system-role user gets a
                                // warning and any other user a question. The logged-in check runs
                                // last, so a logged-in system user sees the logged-in warning.
                                if (ACL.Manager.Acl.Users[(Guid)Key].Role.IsSystem)
                                {
                                    e = new DomainDialogEventArgs("Nie można usunąć użytkownika systemowego.", DomainDialog.MessageType.warning);
                                }
                                else
                                {
                                    e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybranego użytkownika?", DomainDialog.MessageType.question);
                                }
                                if (DBWrapper.ACL.Manager.Acl.Users[(Guid)this.Key] == DBWrapper.ACL.Manager.Acl.LoggedUser)
                                {
                                    e = new DomainDialogEventArgs("Nie można usunać uzytkownika, który jest aktualnie zalogowany.", DomainDialog.MessageType.warning);
                                }
                                // The result is read right after the event is raised, so the
                                // handler must set DialogResult during that call for the deletion
                                // to happen.
                                this.Drzewko.onDomainDialog(this, e);
                                if( e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
                                    new Administracja.Uzytkownik((Guid)Key).Usun();
                            }
                            break;
                    }
                }
            }
            return null;
        }
    }
}
