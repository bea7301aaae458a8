/*
 * Builds the chapters tree node, with one menu entry that opens the chapters list arranged as a
 * hierarchy.
 */
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// ZAwiera obsługę pozycji drzewka Rozdziały
    /// </summary>
    public class PozycjaRozdzialow : AbstractPozycjaDrzewka
    {
        public PozycjaRozdzialow()
            : base(Administracja_KlasyfikacjaSystemowa.Domain)
        {
            MenuPozycji.Add(new ElementMenu("Lista rozdziałów", "listaRozdzialow", true));
            NazwaIkonki = "folder otwarty.ico";
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // elementMenu must not be null. Other keys return null.
            if (elementMenu.Key == "listaRozdzialow")
            {
                return ListaRozdzialow.PodajListeRozdzialowHierarchicznie();
            }
            return null;
        }

        #endregion
    }
}
