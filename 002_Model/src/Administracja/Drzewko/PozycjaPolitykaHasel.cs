/*
 * Password policy tree entry. The base constructor receives the Administracja_PolitykaHasel domain
 * ACL entry, and the PolitykaHasel item yields a new PolitykaHasel object.
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaPolitykaHasel : AbstractPozycjaDrzewka
    {
        public PozycjaPolitykaHasel()
            : base(DBWrapper.ACL.Administracja_PolitykaHasel.Domain)
        {
            Key = System.Guid.Empty;
            Nazwa = "Polityka haseł";
            NazwaIkonki = "administrowanie2.ico";
            MenuPozycji.Add(new ElementMenu("Polityka haseł", "PolitykaHasel", true));
        }
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Null items and other keys both return null; the null test runs first.
            if (elementMenu != null && elementMenu.Key == "PolitykaHasel")
                return new PolitykaHasel();
            return null;
        }
    }
}
