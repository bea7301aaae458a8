/*
 * Defines the tree node for calculations, which uses the same icon as the simulation node.
 * WykonajMenu maps the "lista" and "nowy" menu keys to a ListaWyliczen or to a Wyliczenie built
 * with an empty Guid.
 */
using System;
using System.Windows.Forms;
using Model.Common;
using Model.Administracja;
using Model.Account;

namespace Model.Analiza.Drzewko
{
    public class PozycjaWyliczenia : AbstractPozycjaDrzewka
    {
        public PozycjaWyliczenia()
            : base(DBWrapper.ACL.Analiza_Wyliczenie.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Wyliczenia";
            NazwaIkonki = "przeliczniki.ico";
            MenuPozycji.Add(new ElementMenu("Lista wyliczeń", "lista", true));
            MenuPozycji.Add(new ElementMenu("Dodaj wyliczenie", "nowy"));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {

                // If a key is renamed in the constructor but not here, that entry returns null,
                // just as a null entry does.
                switch (elementMenu.Key)
                {
                    case "lista":
                        return new ListaWyliczen();
                    case "nowy":
                        return new Wyliczenie(Guid.Empty);
                }
            }
            return null;
        }
    }
}
