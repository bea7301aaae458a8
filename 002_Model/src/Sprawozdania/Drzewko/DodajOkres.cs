/*
 * Tree node captioned "Dodaj okres" under a given parent; its menu handler can refresh the owning
 * reports tree and returns no domain object.
 */
using Model.Common;
using Model.Properties;
using Velletec.DbWrapper;
using Velletec.Library.Utils;
using System.Windows.Forms;

namespace Model.Sprawozdania.Drzewko
{
    public class DodajOkres : AbstractPozycjaDrzewka
    {
        public DodajOkres(AbstractPozycjaDrzewka rodzic)
        {
            Nazwa = "Dodaj okres";
            Rodzic = rodzic;
            NazwaIkonki = "funkcja dodaj.ico";
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Only the "OdswiezDrzewko" key acts; a null element or any other key falls through to
            // null.
            if (elementMenu != null && elementMenu.Key == "OdswiezDrzewko")
            {
                ((SprawozdaniaAbstractDrzewko)this.Drzewko).OdswiezDrzewko();
            }
            return null;
        }
    }
}
