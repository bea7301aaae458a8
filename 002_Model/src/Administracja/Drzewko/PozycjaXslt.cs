/*
 * Tree entry for XSLT resources; its listaXslt item opens a new ListaXslt titled "Lista Xslt".
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaXslt : AbstractPozycjaDrzewka
    {
        public PozycjaXslt()
        {
            Key = System.Guid.Empty;
            Nazwa = "Zasoby Xslt";
            NazwaIkonki = "EDYTUJ.ICO";
            MenuPozycji.Add(new ElementMenu("Lista Xslt", "listaXslt", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Expects a non-null item; other keys return null.
            if (elementMenu.Key == "listaXslt")
                return new ListaXslt() { Title = "Lista Xslt" };
            return null;
        }
    }
}
