/*
 * Single-list shortcut to the planning-document status list. Its Lista item builds
 * ListaPozycjiUkrywaniaStatusow with the same key that PozycjaKonfiguracjaStatusow uses for this
 * list.
 */
using Model.Common;

namespace Model.Administracja.Drzewko
{
    internal class PozycjaStatusyDokumentowPlanistycznych : AbstractPozycjaDrzewka
    {
        public PozycjaStatusyDokumentowPlanistycznych()
        {
            MenuPozycji.Add(new ElementMenu("Lista", "Lista", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Null items or other keys give null.
            if (elementMenu != null && elementMenu.Key == "Lista")
                return new ListaPozycjiUkrywaniaStatusow("StatusyDokumentowPlanistycznych");
            return null;
        }
    }
}
