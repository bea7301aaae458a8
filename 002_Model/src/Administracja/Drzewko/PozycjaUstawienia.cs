/*
 * Settings tree entry; its listaUstawien item opens a new ListaUstawien titled "Lista ustawień".
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaUstawienia : AbstractPozycjaDrzewka
    {
        public PozycjaUstawienia()
        {
            Key = System.Guid.Empty;
            Nazwa = "Ustawienia";
            NazwaIkonki = "EDYTUJ.ICO";
            MenuPozycji.Add(new ElementMenu("Ustawienia", "listaUstawien", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Expects a non-null item; any other key returns null.
            if (elementMenu.Key == "listaUstawien")
                return new ListaUstawien { Title = "Lista ustawień" };
            return null;
        }
    }
}
