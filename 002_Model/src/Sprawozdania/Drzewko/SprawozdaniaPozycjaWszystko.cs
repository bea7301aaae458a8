/*
 * Root node of the reports tree with a "Lista sprawozdań" menu entry. Choosing it sets the JST
 * selector's dictionary date to today, then returns a new report list built from default
 * parameters and titled for all data. The refresh key refreshes the owning tree and returns null.
 */
using System;
using Model.Common;
using Velletec.DbWrapper;
using Velletec.Library.Utils;
using Model.Properties;

namespace Model.Sprawozdania.Drzewko
{
    public class SprawozdaniaPozycjaWszystko : AbstractPozycjaDrzewka
    {
        public SprawozdaniaPozycjaWszystko()
            : base()
        {
            MenuPozycji.Add(new ElementMenu("Lista sprawozdań", "ListaSprawozdan", false));
            NazwaIkonki = "folder root.ico";
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    //wywołanie wyboru sprawozdań
                    case "ListaSprawozdan":
                        Administracja.jstSelector jstSelector = Administracja.jstSelector.GetInstance();
                        jstSelector.DataSlownika = DateTime.Today;
                        ListaSprawozdan listaSprawozdan = SubSystemFactory.Concrete.MakeListaSprawozdan(new ListaSprawozdanParameters());
                        listaSprawozdan.Title = "Sprawozdania; wszystkie dane";
                        return listaSprawozdan;
                    case "OdswiezDrzewko":
                        ((SprawozdaniaAbstractDrzewko)this.Drzewko).OdswiezDrzewko();
                        break;
                }
            }
            return null;
        }
    }
}
