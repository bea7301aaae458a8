/*
 * Groups three status-hiding lists under one node. Each menu key is passed unchanged to
 * ListaPozycjiUkrywaniaStatusow, and the keys match those the single-list status entries
 * hard-code, so both routes build the same kind of list.
 */
using Model.Common;

namespace Model.Administracja.Drzewko
{
    internal class PozycjaKonfiguracjaStatusow : AbstractPozycjaDrzewka
    {
        public PozycjaKonfiguracjaStatusow()
        {
            Nazwa = "Konfiguracja statusów";
            MenuPozycji.Add(new ElementMenu("Statusy sprawozdań", "StatusySprawozdan", false));
            MenuPozycji.Add(new ElementMenu("Statusy dokumentów planistycznych", "StatusyDokumentowPlanistycznych", false));
            MenuPozycji.Add(new ElementMenu("Statusy dokumentów WPF", "StatusyDokumentowWPF", false));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Every non-null item opens a list keyed by its own Key, so adding a menu item here
            // also adds a list for that key; null returns null.
            if (elementMenu != null)
                return new ListaPozycjiUkrywaniaStatusow(elementMenu.Key);
            return null;
        }
    }
}
