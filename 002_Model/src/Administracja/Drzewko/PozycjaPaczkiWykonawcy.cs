/*
 * Tree entry for contractor packages; its single item opens a new ListaPaczekWykonawcySD.
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaPaczkiWykonawcy : AbstractPozycjaDrzewka
    {
        public PozycjaPaczkiWykonawcy()
        {
            Nazwa = "Paczki wykonawcy";
            NazwaIkonki = "EDYTUJ.ICO";
            MenuPozycji.Add(new ElementMenu("Paczki wykonawcy", "skryptkom", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // The chosen item is ignored, null included, so the key skryptkom is never compared.
            return new ListaPaczekWykonawcySD();
        }
    }
}
