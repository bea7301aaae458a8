/*
 * Single-list shortcut to the WPF document status list. Its Lista item passes the key
 * StatusyDokumentowWPF, which PozycjaKonfiguracjaStatusow also uses.
 */
using Model.Common;

namespace Model.Administracja.Drzewko
{
    internal class PozycjaStatusyDokumentowWPF : AbstractPozycjaDrzewka
    {
        public PozycjaStatusyDokumentowWPF()
        {
            MenuPozycji.Add(new ElementMenu("Lista", "Lista", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Null items or other keys give null.
            if (elementMenu != null && elementMenu.Key == "Lista")
                return new ListaPozycjiUkrywaniaStatusow("StatusyDokumentowWPF");
            return null;
        }
    }
}
