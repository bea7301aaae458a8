/*
 * Tree entry for the template definitions of attachment detail. The base constructor receives the
 * Administracja_UkladDokumentuPlanistycznego domain ACL entry, and the lista item opens a new
 * ListaSzczegolowoscZalacznikowWzor.
 */
using Model.Common;
using Model.Uchwaly;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaSzczegolowoscZalacznikowWzor : AbstractPozycjaDrzewka
    {
        public PozycjaSzczegolowoscZalacznikowWzor()
            : base(DBWrapper.ACL.Administracja_UkladDokumentuPlanistycznego.Domain)
        {
            Nazwa = "Lista wzorcowej definicji szczegółowości";
            MenuPozycji.Add(new ElementMenu("Lista wzorcowej definicji szczegółowości", "lista", true));
            NazwaIkonki = "EDYTUJ.ICO";
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Null items or keys other than lista return null; the key is lowercase and compared
            // case-sensitively.
            if (elementMenu != null && elementMenu.Key == "lista")
                return new ListaSzczegolowoscZalacznikowWzor();
            return null;
        }
    }
}
