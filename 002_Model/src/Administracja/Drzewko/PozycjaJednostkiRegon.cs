/*
 * Internal admin tree entry for REGON units. It uses the same Administracja_Jednostka domain ACL
 * entry as the subordinate-units entry, but builds a new ListaJednostekRegon each time its
 * listaJednostekRegon item is chosen.
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    internal class PozycjaJednostkiRegon : AbstractPozycjaDrzewka
    {
        public PozycjaJednostkiRegon()
            : base(DBWrapper.ACL.Administracja_Jednostka.Domain)
        {
            Key = System.Guid.Empty;
            Nazwa = "Jednostki REGON";
            NazwaIkonki = "budynek szkola.ico";
            MenuPozycji.Add(new ElementMenu("Lista jednostek REGON", "listaJednostekRegon", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Expects a non-null item; other keys return null.
            if (elementMenu.Key == "listaJednostekRegon")
            {
                return new ListaJednostekRegon();
            }
            return null;
        }
    }
}
