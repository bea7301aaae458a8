/*
 * Builds the categories tree node under the analysis category ACL domain, with one list entry that
 * opens a new ListaKategorii.
 */
using System;
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Kategorie
    /// </summary>
    public class PozycjaKategorie : AbstractPozycjaDrzewka
    {
        public PozycjaKategorie()
            : base(Analiza_Kategoria.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Kategorie";
            NazwaIkonki = "grupowanie.ico";
            MenuPozycji.Add(new ElementMenu("Lista kategorii", "lista", true));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // A null item and any key other than lista both yield null.
            if (elementMenu != null && elementMenu.Key == "lista")
                return new ListaKategorii();
            return null;
        }

        #endregion
    }
}
