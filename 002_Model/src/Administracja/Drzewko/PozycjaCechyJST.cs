/*
 * Builds the tree node for unit features, with two menu entries. At construction it reads the
 * feature definitions from the database and adds one child node per definition, carrying that
 * definition's name and ID.
 */
using System;
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Cechy Jednostek
    /// </summary>
    public class PozycjaCechyJST : AbstractPozycjaDrzewka
    {
        public PozycjaCechyJST()
            : base(Administracja_CechaDefinicja.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Cechy Jednostek";
            NazwaIkonki = "XXXXXXXX.ICO";

            MenuPozycji.Add(new ElementMenu("Lista definicji cech jednostek", "definicje", true));
            MenuPozycji.Add(new ElementMenu("Lista cech jednostek", "cechy"));

            Velletec.Library.DbWrapper.AbstractMSSQLWrapper w_serwis_bazadanych = new DBWrapper.Administracja.DBCecha();

            // Each row must hold a non-null Guid ID and a string name, or the casts below throw.
            // An empty table adds no children.
            System.Data.DataTable tab = w_serwis_bazadanych.GetExtendedTable("definicje");
            foreach (System.Data.DataRow row in tab.Rows)
            {
                Guid definicjaID = (Guid)row[DBWrapper.NameFactory.ad_CechaDefinicja.ID];
                string nazwa = (string)row[DBWrapper.NameFactory.ad_CechaDefinicja.Nazwa];
                DodajDziecko(new PozycjaRodzajCechy(nazwa, definicjaID));
            }
        }


        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    case "cechy":
                        // Guid.Empty is passed here, whereas each child node passes its own
                        // definition ID to ListaCech.
                        return new ListaCech(Guid.Empty);
                    case "definicje":
                        return new ListaDefinicjiCechJST();
                }
            }
            return null;
        }

        #endregion
    }
}
