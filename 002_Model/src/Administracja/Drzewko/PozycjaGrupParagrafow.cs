/*
 * Builds a paragraph-group tree node from a type, kind, label and ACL domain given by the caller.
 * The type and kind Guids are passed unchanged to the list query when the single entry is chosen.
 */
using System;
using Model.Common;

using DBWrapper.ACL;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Grupy Paragrafów
    /// </summary>
    public class PozycjaGrupParagrafow : AbstractPozycjaDrzewka
    {
        private Guid _typGrupParagrafow;
        private Guid _rodzajGrupyParagrafow;

        public PozycjaGrupParagrafow(Guid typ, Guid rodzaj, string nazwa, AclDomain aclDomain)
            : base(aclDomain)
        {
            // nazwa serves as both the menu caption and the node label.
            MenuPozycji.Add(new ElementMenu(nazwa, "listaGrupParagrafow", true));
            NazwaIkonki = "folder otwarty.ico";
            _typGrupParagrafow = typ;
            _rodzajGrupyParagrafow = rodzaj;
            Nazwa = nazwa;
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // elementMenu must not be null. Other keys return null.
            if (elementMenu.Key == "listaGrupParagrafow")
                return ListaGrupParagrafow.PodajListeGrupParagrafowDanegoTypuIRodzaju(_typGrupParagrafow, _rodzajGrupyParagrafow);
            return null;
        }

        #endregion
    }
}
