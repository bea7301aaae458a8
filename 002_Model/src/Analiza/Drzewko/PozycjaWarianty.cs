/*
 * Defines the tree node for variants. WykonajMenu turns its two menu entries into a ListaWariantow
 * for "lista" or a Wariant created with an empty Guid for "nowy".
 */
using System;
using System.Windows.Forms;
using Model.Common;
using Model.Administracja;
using Model.Account;

namespace Model.Analiza.Drzewko
{
    public class PozycjaWarianty : AbstractPozycjaDrzewka
    {
        public PozycjaWarianty()
            : base(DBWrapper.ACL.Analiza_Wariant.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Warianty";
            NazwaIkonki = "klasyfikacja PKD.ico";
            MenuPozycji.Add(new ElementMenu("Lista wariantów", "lista", true));
            MenuPozycji.Add(new ElementMenu("Dodaj wariant", "nowy"));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {

                // Keys must match the strings passed to ElementMenu in the constructor. A null
                // entry or an unknown key returns null.
                switch (elementMenu.Key)
                {
                    case "lista": return new ListaWariantow();
                    case "nowy": return new Wariant(Guid.Empty);
                }
            }
            return null;
        }
    }
}
