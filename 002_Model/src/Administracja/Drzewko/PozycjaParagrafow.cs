/*
 * Builds a paragraph tree node for one paragraph type, given by the caller as a Guid. Its single
 * entry, captioned with nazwa, lists paragraphs of that type hierarchically.
 */
using System;
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Paragrafy
    /// </summary>
    public class PozycjaParagrafow : AbstractPozycjaDrzewka
    {
        /// <summary>
        /// The paragraph type Guid, passed unchanged to the hierarchical list query.
        /// </summary>
        private Guid _typParagrafow;
        private string _nazwa;
        public PozycjaParagrafow(Guid typ, string nazwa)
            : base(Administracja_KlasyfikacjaSystemowa.Domain)
        {
            MenuPozycji.Add(new ElementMenu(nazwa, "listaParagrafow", true));
            NazwaIkonki = "folder otwarty.ico";
            _typParagrafow = typ;
            _nazwa = nazwa;
            Nazwa = nazwa;
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // elementMenu must not be null. Other keys give null.
            if (elementMenu.Key == "listaParagrafow")
                return ListaParagrafow.PodajListeParagrafowHierarchicznie(_typParagrafow);
            return null;
        }

        #endregion
    }
}
