/*
 * Tree node for one meta-dictionary type. Its menu is built once in the constructor: "Nowy"
 * appears only if the current user may add system dictionary entries, and "Szczegóły" always
 * appears. Selecting "nowy" returns a new MetaSlownik bound to this node's Key as its type,
 * "szczegoly" returns PozycjaSlownika for the node's ID, and anything else returns null.
 */
using Model.Common;
using DBWrapper;


namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Pozycja drzewka dla algorytmów mapowania metasłowników
    /// </summary>

    public class PozycjaTypMetaSlownika : AbstractPozycjaDrzewka
    {
        public PozycjaTypMetaSlownika()
            : base(ACL.Administracja_PozycjaSlownikaSystemowego.Czytanie)
        {
            // Rights are checked only here, so the menu keeps the rights the user had when the
            // node was created.
            if (ACL.Manager.UserHasAccess(ACL.Administracja_PozycjaSlownikaSystemowego.Dodawanie))
            {
                MenuPozycji.Add(new ElementMenu("Nowy", "nowy"));
            }

            MenuPozycji.Add(new ElementMenu("Szczegóły", "szczegoly"));

            NazwaIkonki = "folder otwarty.ico";
        }
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    case "nowy":
                        return new MetaSlownik() { TypSlownikaID = Key };
                    case "szczegoly":
                        return new PozycjaSlownika(ID);
                }
            }
            return null;
        }
    }
}
