/*
 * Admin tree entry whose only menu item, "Lista blokad", opens a new ListaBlokadDokumentowPl. The
 * base constructor receives the Administracja_Blokada domain ACL entry.
 */
using Model.Common;
using Velletec;

namespace Model.Administracja.Drzewko
{
    public class PozycjaBlokadyDokumentu : AbstractPozycjaDrzewka
    {
        public PozycjaBlokadyDokumentu()
            : base(DBWrapper.ACL.Administracja_Blokada.Domain)
        {
            Key = System.Guid.Empty;
            Nazwa = "Blokady uchwał";
            NazwaIkonki = "folder otwarty.ico";
            MenuPozycji.Add(new ElementMenu("Lista blokad", "listaBlokad", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Expects a non-null item; any key other than listaBlokad yields null.
            if (elementMenu.Key == "listaBlokad")
                return new ListaBlokadDokumentowPl();
            return null;
        }
    }
}
