/*
 * Tree node listing users. It offers the user list and, for users with the add right, a new-user
 * entry, and it builds one PozycjaUzytkownik child per ACL user at construction, so the children
 * reflect the users present at that moment. "lista" opens ListaUzytkownikow and "nowy" opens
 * Uzytkownik for Guid.Empty.
 */
using Model.Common;
using System;
using DBWrapper;

namespace Model.Administracja.Drzewko
{
    public class PozycjaUzytkownicy : AbstractPozycjaDrzewka
    {
        public PozycjaUzytkownicy()
            : base(ACL.Administracja_Uzytkownik.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Użytkownicy";
            NazwaIkonki = "osoba.ico";

            MenuPozycji.Add(new ElementMenu("Lista użytkowników", "lista", true));

            if (ACL.Manager.UserHasAccess(ACL.Administracja_Uzytkownik.Dodawanie))
            {
                MenuPozycji.Add(new ElementMenu("Dodaj użytkownika", "nowy"));
            }

            // Sorts the shared ACL user list in place before the children are added, so the
            // children follow that order. The user named "Default" gets no node.
            ACL.Manager.Acl.Users.Sort();
            foreach (Velletec.Library.UserAccess.AclElements.AclUser tmpUser in ACL.Manager.Acl.Users)
            {
                if (tmpUser.Name != "Default")
                {
                    Administracja.Drzewko.PozycjaUzytkownik tmpPozycja = new PozycjaUzytkownik();
                    tmpPozycja.Nazwa = tmpUser.Name;
                    // Each child's Key is the user's Guid id, which PozycjaUzytkownik casts back
                    // to look the user up.
                    tmpPozycja.Key = tmpUser.Id;
                    DodajDziecko(tmpPozycja);
                }
            }
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    case "lista":
                        return new Administracja.ListaUzytkownikow();
                    case "nowy":
                        return new Administracja.Uzytkownik(Guid.Empty);
                }
            }
            return null;
        }
    }
}
