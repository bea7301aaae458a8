/*
 * Builds a per-module views node whose Key must be set by its creator. The list entry opens
 * ListaWidokowObiektow for the text "Model." followed by Key.
 */
using Model.Common;

using DBWrapper.ACL;
using Model.Wspolne.DaneObiektu;
using Model.Wspolne.Jednostki;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka ListaWidokowObiektowDlaModułu
    /// </summary>
    public class PozycjaListaWidokowObiektowDlaModulu : AbstractPozycjaDrzewka
    {
        public PozycjaListaWidokowObiektowDlaModulu()
            : base()
        {
            MenuPozycji.Add(new ElementMenu("Lista", "lista", true));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Example: a Key of Administracja gives "Model.Administracja". A null Key throws on
            // ToString.
            if (elementMenu != null && elementMenu.Key == "lista")
                return new ListaWidokowObiektow("Model." + this.Key.ToString());
            return null;
        }

        #endregion
    }
}
