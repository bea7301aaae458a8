/*
 * Builds the report packages node with one entry keyed "Lista", with a capital L, which opens the
 * package list with a display title. A null item or other key yields null.
 */
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// ZAwiera obsługę pozycji drzewka Paczki Sprawozdań
    /// </summary>
    public class PozycjaPaczkiSprawozdan : AbstractPozycjaDrzewka
    {
        public PozycjaPaczkiSprawozdan()
        {
            MenuPozycji.Add(new ElementMenu("Lista", "Lista", true));
        }

        #region Obsługa menu kontekstowego
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "Lista")
            {
                return new ListaPaczekSprawozdan() { Title = "Lista paczek sprawozdań" };
            }
            return null;
        }

        #endregion
    }
}
