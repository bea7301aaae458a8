/*
 * Admin tree entry for supplementary information; its listaUzupelnien item opens a new
 * ListaPozycjiUzupelnien titled "Lista uzupełnień".
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaListaPozycjiUzupelnien : AbstractPozycjaDrzewka
    {
        public PozycjaListaPozycjiUzupelnien()
        {
            Key = System.Guid.Empty;
            Nazwa = "Informacje uzupełniające";
            NazwaIkonki = "folder otwarty.ico";
            MenuPozycji.Add(new ElementMenu("Lista uzupełnień", "listaUzupelnien", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Expects a non-null item; any other key returns null.
            if (elementMenu.Key == "listaUzupelnien")
                return new ListaPozycjiUzupelnien { Title = "Lista uzupełnień" };
            return null;
        }
    }
}
