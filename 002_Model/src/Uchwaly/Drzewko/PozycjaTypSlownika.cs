/*
 * Folder-icon tree node that only groups other nodes: it adds no menu entries, and WykonajMenu
 * always returns null.
 */
using Model.Common;



namespace Model.Uchwaly.Drzewko
{
    public class PozycjaTypSlownika : AbstractPozycjaDrzewka
    {
        public PozycjaTypSlownika()
        {
            NazwaIkonki = "folder otwarty.ico";
        }

        public override AbstractDomainClass WykonajMenu(Common.ElementMenu elementMenu)
        {              
            return null;
        }
    }
}
