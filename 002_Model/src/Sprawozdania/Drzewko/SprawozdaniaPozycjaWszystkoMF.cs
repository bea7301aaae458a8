using Model.Common;
using Model.Common.ViewsHelpers;
using DBWrapper.ACL;

namespace Model.Sprawozdania.Drzewko
{
    /// <summary>
    /// MF variant of the "Wszystko" root node (MfFactory) that adds a period list entry.
    /// </summary>
    public class SprawozdaniaPozycjaWszystkoMF : SprawozdaniaPozycjaWszystko
    {
        public SprawozdaniaPozycjaWszystkoMF()
        {
            this.MenuPozycji.Add(new ElementMenu("Lista okresów sprawozdawczych", "ListaOkresow"));
        }

        /// <summary>
        /// Only "ListaOkresow" is handled here; other keys go to the base class, and a null item
        /// returns null.
        /// </summary>
        public override Model.Common.AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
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
