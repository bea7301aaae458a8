/*
 * Admin tree entry for subordinate units. Its one menu item, keyed listaPodleglych, returns the
 * shared ListaJednostekPodleglych.Instance, so repeated choices reuse one object instead of
 * building a new list.
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaJednostkiPodlegle : AbstractPozycjaDrzewka
    {
        public PozycjaJednostkiPodlegle()
            : base(DBWrapper.ACL.Administracja_Jednostka.Domain)
        {
            Key = System.Guid.Empty;
            Nazwa = "Jednostki podległe";
            NazwaIkonki = "budynek szkola.ico";
            MenuPozycji.Add(new ElementMenu("Lista jednostek podleglych", "listaPodleglych", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Expects a non-null item; any other key returns null.
            if (elementMenu.Key == "listaPodleglych")
            {
                return ListaJednostekPodleglych.Instance;
            }
            return null;
        }
    }
}
