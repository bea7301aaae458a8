/*
 * Builds the tree node for unit features. The constructor sets the node's label, icon and two menu
 * entries, then reads feature definitions from the database and adds one child node for each
 * definition row. WykonajMenu turns a chosen menu entry into the matching list object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Model.Common;
using Model.Administracja;
using Model.Account;
using Model.Administracja.Drzewko;

namespace Model.Analiza.Drzewko
{
    public class PozycjaCechyJST : AbstractPozycjaDrzewka
    {
        public PozycjaCechyJST()
            : base(DBWrapper.ACL.Administracja_CechaDefinicja.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Cechy Jednostek";
            NazwaIkonki = "XXXXXXXX.ICO";
            MenuPozycji.Add(new ElementMenu("Lista definicji cech jednostek", "definicje", true));
            MenuPozycji.Add(new ElementMenu("Lista cech jednostek", "cechy"));
            // DODAJE CECHY TYPOWE 
            foreach (DataRow dr in new DBWrapper.Administracja.DBCecha().GetExtendedTable("definicje").Rows)
            {
                // Each row's ID and name go into one PozycjaRodzajCechy child. A DBNull in either
                // column makes the cast throw, and the constructor fails.
                Guid Id = (Guid)dr[DBWrapper.NameFactory.ad_CechaDefinicja.ID];
                string Nazwa = (string)dr[DBWrapper.NameFactory.ad_CechaDefinicja.Nazwa];
                DodajDziecko(new PozycjaRodzajCechy(Nazwa, Id));
            }
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {

                switch (elementMenu.Key)
                {
                    
                    case "cechy": return new ListaCech(Guid.Empty);
                    case "definicje": return new ListaDefinicjiCechJST();
                }
            }
            return null;
        }
    }
}
