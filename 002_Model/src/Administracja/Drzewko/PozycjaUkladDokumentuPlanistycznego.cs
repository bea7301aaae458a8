/*
 * Tree node named "Układy dokumentów planistycznych" with one menu entry, "lista", which returns a
 * new ListaUkladowDokumentowPlanistycznych from the Uchwaly namespace. A null entry or any other
 * key returns null.
 */
using Model.Common;

using DBWrapper;
using Model.Logowanie;

namespace Model.Administracja.Drzewko
{
    public class PozycjaUkladDokumentuPlanistycznego : AbstractPozycjaDrzewka
    {
        public PozycjaUkladDokumentuPlanistycznego()
            : base(ACL.Administracja_UkladDokumentuPlanistycznego.Domain)
        {
            Nazwa = "Układy dokumentów planistycznych";
            MenuPozycji.Add(new ElementMenu("Lista", "lista", true));
        }
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    case "lista":
                        return new Uchwaly.ListaUkladowDokumentowPlanistycznych();
                }
            }
            return null;
        }
    }
}
