/*
 * Defines the tree node for simulations. The constructor registers two menu entries, and
 * WykonajMenu maps their keys to a new domain object: a list for "lista", or a Symulacja built
 * with an empty Guid for "nowy".
 */
using System;
using System.Windows.Forms;
using Model.Common;
using Model.Administracja;
using Model.Account;

namespace Model.Analiza.Drzewko
{
    public class PozycjaSymulacje : AbstractPozycjaDrzewka
    {
        public PozycjaSymulacje()
            : base(DBWrapper.ACL.Analiza_Symulacja.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Symulacje";
            NazwaIkonki = "przeliczniki.ico";
            MenuPozycji.Add(new ElementMenu("Lista symulacji", "lista", true));
            MenuPozycji.Add(new ElementMenu("Dodaj symulację", "nowy"));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {

                switch (elementMenu.Key)
                {
                    case "lista":
                        return new ListaSymulacji();
                    case "nowy":
                        return new Symulacja(Guid.Empty);
                }
            }
            // Reached for a null entry or for any key other than the two registered in the
            // constructor.
            return null;
        }
    }
}
