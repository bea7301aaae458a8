/*
 * Internal admin tree entry for the membership dictionary; choosing its slownikPrzynaleznosci item
 * builds a new ListaPozycjiPrzynaleznoscUzytkownika.
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    internal class PozycjaListaPrzynaleznoscUzytkownika : AbstractPozycjaDrzewka
    {
        public PozycjaListaPrzynaleznoscUzytkownika()
        {
            Key = System.Guid.Empty;
            Nazwa = "Słownik przynależności";
            NazwaIkonki = "slowniki.ico";
            MenuPozycji.Add(new ElementMenu("Słownik przynależności", "slownikPrzynaleznosci", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // The null test runs first, so a null item returns null instead of throwing; unknown
            // keys also give null.
            if (elementMenu != null && elementMenu.Key == "slownikPrzynaleznosci")
                return new ListaPozycjiPrzynaleznoscUzytkownika();
            return null;
        }
    }
}
