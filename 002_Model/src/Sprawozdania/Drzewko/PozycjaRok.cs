/*
 * Year node of the reports tree: its Nazwa holds the year as text, set by the tree builder, and
 * its one menu entry opens the report list for that whole year.
 */
using System;
using Model.Common;
using Model.Common.ViewsHelpers;

namespace Model.Sprawozdania.Drzewko
{
	public class PozycjaRok:AbstractPozycjaDrzewka
	{
        public PozycjaRok()
        {
            this.MenuPozycji.Add(new ElementMenu("Lista sprawozdań","ListaSprawozdan",true));
            this.NazwaIkonki = "rok budzetowy.ico";
        }
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                if (elementMenu.Key == "ListaSprawozdan")
                {
                    bool nieInformujObudki = Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty;
                    Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = false;
                    // The selector date becomes 31 December of the node's year; for example, a
                    // node named with year N gets 31 December of N, and the notify flag is forced
                    // false only for this assignment.
                    Administracja.jstSelector.GetInstance().DataSlownika = new DateTime(Convert.ToInt32( this.Nazwa), 12, 31);
                    Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = nieInformujObudki;

                    // Only the year is set, so the list is not narrowed to a period or package; a
                    // non-numeric Nazwa makes Convert.ToInt32 throw.
                    ListaSprawozdanParameters listaSprawozdanParameters = new ListaSprawozdanParameters(); listaSprawozdanParameters.Rok = Convert.ToInt32(this.Nazwa);
                    ListaSprawozdan listaSprawozdan =
                        Common.SubSystemFactory.Concrete.MakeListaSprawozdan(listaSprawozdanParameters);
                    listaSprawozdan.Title = "Sprawozdania; rok: " + this.Nazwa;
                        return listaSprawozdan;
                }
            }
            return null;
        }
	}
}
