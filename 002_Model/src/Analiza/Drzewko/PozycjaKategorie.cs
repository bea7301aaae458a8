/*
 * Defines the tree node for categories, with a single menu entry that WykonajMenu maps to a new
 * ListaKategorii.
 */
using System;
using System.Windows.Forms;
using Model.Common;
using Model.Administracja;
using Model.Account;


namespace Model.Analiza.Drzewko
{
    public class PozycjaKategorie : AbstractPozycjaDrzewka
    {
        public PozycjaKategorie()
            : base(DBWrapper.ACL.Analiza_Kategoria.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Kategorie";
            NazwaIkonki = "grupowanie.ico";
            MenuPozycji.Add(new ElementMenu("Lista kategorii", "lista", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {

                // Only the "lista" key registered in the constructor yields an object. A null
                // entry or any other key returns null.
                switch (elementMenu.Key)
                {
                    case "lista": return new ListaKategorii();
                }
            }
            return null;
        }
    }
}
