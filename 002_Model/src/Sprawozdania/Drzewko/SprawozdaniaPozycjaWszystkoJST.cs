/*
 * Root node variant that adds a periods-list entry to the menu inherited from
 * SprawozdaniaPozycjaWszystko, handles that key itself and passes every other key to the base
 * class.
 */
using Model.Common;
using Model.Common.ViewsHelpers;
using Model.Common.Exceptions;

using DBWrapper.ACL;
using Model.Administracja.Drzewko;


namespace Model.Sprawozdania.Drzewko
{
    public class SprawozdaniaPozycjaWszystkoJST : SprawozdaniaPozycjaWszystko
    {
        public SprawozdaniaPozycjaWszystkoJST()
        {
            this.MenuPozycji.Add(new ElementMenu("Lista okresów sprawozdawczych", "ListaOkresow"));
        }
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                // Only ListaOkresow is handled here; a null element returns null without calling
                // the base.
                if (elementMenu.Key == "ListaOkresow")
                {
                    ListaOkresow listaOkresow = Common.SubSystemFactory.Concrete.MakeListaOkresowSprawozdawczych();
                    listaOkresow.Title = "Okresy sprawozdawcze";
                    return listaOkresow;
                }
                else
                    return base.WykonajMenu(elementMenu);
            }
            return null;
        }
    }
}
