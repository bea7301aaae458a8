/*
 * Defines the tree node labelled "Algorytmy". WykonajMenu turns its two menu entries into a
 * ListaWskaznikow for "lista" or a Wskaznik created with an empty Guid for "nowy".
 */
using System;
using System.Windows.Forms;
using Model.Common;
using Model.Administracja;
using Model.Account;

namespace Model.Analiza.Drzewko
{
    public class PozycjaWskazniki : AbstractPozycjaDrzewka
    {
        public PozycjaWskazniki()
            : base(DBWrapper.ACL.Analiza_Wskaznik.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Algorytmy";
            NazwaIkonki = "algorytm.ico";
            MenuPozycji.Add(new ElementMenu("Lista algorytmów", "lista", true));
            MenuPozycji.Add(new ElementMenu("Dodaj algorytm", "nowy"));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {

                switch (elementMenu.Key)
                {
                    case "lista": return new ListaWskaznikow();
                    case "nowy": return new Wskaznik(Guid.Empty);
                }
            }
            // Returned for a null entry or any key other than "lista" and "nowy", so callers must
            // handle a null result.
            return null;
        }
    }
}
