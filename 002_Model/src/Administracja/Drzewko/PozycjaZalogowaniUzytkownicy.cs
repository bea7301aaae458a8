/*
 * Logged-in users entry. Unlike the Domain-based entries, it passes the Dostep member of
 * Administracja_ZalogowaniUzytkownicy to the base constructor. Its item returns the shared
 * ZalogowaniUzytkownicy.Instance instead of a new object.
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaZalogowaniUzytkownicy : AbstractPozycjaDrzewka
    {
        public PozycjaZalogowaniUzytkownicy()
            : base(DBWrapper.ACL.Administracja_ZalogowaniUzytkownicy.Dostep)
        {
            Key = System.Guid.Empty;
            Nazwa = "Zalogowani użytkownicy";
            NazwaIkonki = "osoba.ico";
            MenuPozycji.Add(new ElementMenu("Zalogowani użytkownicy", "zalogowaniUzytkownicy", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Expects a non-null item; any other key returns null.
            if (elementMenu.Key == "zalogowaniUzytkownicy")
                return ZalogowaniUzytkownicy.Instance;
            return null;
        }
    }
}
