/*
 * Builds the object views node with one list entry. Choosing it opens ListaWidokowObiektow through
 * its parameterless constructor, while a null item or other key returns null.
 */
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka ListaWidokowObiektów
    /// </summary>
    public class PozycjaListaWidokowObiektow : AbstractPozycjaDrzewka
    {
        public PozycjaListaWidokowObiektow()
            : base(Administracja_WidokObiektuSystemowy.Domain)
        {
            Nazwa = "Widoki obiektów";
            MenuPozycji.Add(new ElementMenu("Lista", "lista", true));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "lista")
                return new ListaWidokowObiektow();
            return null;
        }

        #endregion
    }
}
