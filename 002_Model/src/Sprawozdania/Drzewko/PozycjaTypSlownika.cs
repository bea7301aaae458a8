/*
 * Folder-style tree node with an open-folder icon and no menu actions; WykonajMenu returns null
 * for every element.
 */
using Model.Common;
using Model.Common.ViewsHelpers;


namespace Model.Sprawozdania.Drzewko
{
    public class PozycjaTypSlownika : Common.AbstractPozycjaDrzewka
    {
        public PozycjaTypSlownika()
        {
            NazwaIkonki = "folder otwarty.ico";
        }
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            return null;
        }

    }
}
