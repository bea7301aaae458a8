/*
 * Builds a tree node for one feature definition, created by the features parent with the
 * definition's name and ID. ID and a private field hold that definition ID, while Key stays
 * Guid.Empty. Both menu entries pass the ID to open either the feature list or the import template
 * list. A null item or other key yields null.
 */
using System;
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka RodzajCechy
    /// </summary>
    public class PozycjaRodzajCechy : AbstractPozycjaDrzewka
    {
        private Guid _definicjaID;
        public PozycjaRodzajCechy(string nazwa, Guid definicjaID)
            : base(Administracja_CechaWartosc.Domain)
        {
            ID = definicjaID;
            Key = Guid.Empty;
            Nazwa = nazwa;
            NazwaIkonki = "XXXXX.ICO";
            _definicjaID = definicjaID;

            // Captions include the definition name, for example "Pokaż: " followed by it.
            MenuPozycji.Add(new ElementMenu("Pokaż: " + nazwa, "cechysz", true));
            MenuPozycji.Add(new ElementMenu("Importuj: " + nazwa, "importuj", true));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    case "cechysz":
                        return new ListaCech(_definicjaID);
                    case "importuj":
                        return new ListaSzablonowImportuCech(_definicjaID);
                }
            }
            return null;
        }

        #endregion
    }
}
