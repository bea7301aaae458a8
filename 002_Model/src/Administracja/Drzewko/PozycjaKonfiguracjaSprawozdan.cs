/*
 * Builds the report configuration node with three menu entries: period, row and package lists.
 * WykonajMenu maps each key to a new list object with a fixed Title. It also answers the year and
 * column keys, which none of this node's own entries carry.
 */
using Model.Common;
using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Konfiguracja Sprawozdań
    /// </summary>
    public class PozycjaKonfiguracjaSprawozdan : AbstractPozycjaDrzewka
    {
        public PozycjaKonfiguracjaSprawozdan()
        {
            Nazwa = "Konfiguracja sprawozdań";
            MenuPozycji.Add(new ElementMenu("Sprawozdanie-Okres", "SprawozdanieOkres", false));
            MenuPozycji.Add(new ElementMenu("Sprawozdanie-Wiersz", "SprawozdanieWiersz", false));
            MenuPozycji.Add(new ElementMenu("Paczki sprawozdań", "PaczkiSprawozdan", false));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                // A null item or a key outside these five cases yields null.
                switch (elementMenu.Key)
                {
                    case "SprawozdanieRok":
                        return new ListaSprawozdanieRok() { Title = "Sprawozdanie-Rok" };
                    case "SprawozdanieOkres":
                        return new ListaSprawozdanieOkres() { Title = "Sprawozdanie-Okres" };
                    case "SprawozdanieKolumna":
                        return new ListaSprawozdanieKolumna() { Title = "Sprawozdanie-Kolumna" };
                    case "SprawozdanieWiersz":
                        return new ListaSprawozdanieWiersz() { Title = "Sprawozdanie-Wiersz" };
                    case "PaczkiSprawozdan":
                        return new ListaPaczekSprawozdan() { Title = "Lista paczek sprawozdań" };
                }
            }
            return null;
        }

        #endregion
    }
}
