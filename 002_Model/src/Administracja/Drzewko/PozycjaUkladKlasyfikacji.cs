/*
 * Tree node for classification layouts. Its single "lista" entry opens
 * ListaKombinacjiKlasyfikacji, and any other key or a null entry returns null.
 */
using Model.Common;
using DBWrapper;
using Model.Logowanie;

namespace Model.Administracja.Drzewko
{
    public class PozycjaUkladKlasyfikacji : AbstractPozycjaDrzewka
    {
        public PozycjaUkladKlasyfikacji()
            : base(ACL.Administracja_UkladKlasyfikacji.Domain)
        {
            Nazwa = "Układy klasyfikacji";
            MenuPozycji.Add(new ElementMenu("Lista układów", "lista", true));
        }
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "lista")
            {
                return new ListaKombinacjiKlasyfikacji();
            }

            return null;
        }
    }
}
