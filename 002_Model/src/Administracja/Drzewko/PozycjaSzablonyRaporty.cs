/*
 * Tree node for report templates, built under the report-template ACL entry with a fixed name,
 * icon and Guid.Empty key. Its one menu entry, "lista", opens ListaSzablonyRaporty; any other
 * entry, or null, yields null.
 */
using System;

using Model.Common;

using DBWrapper;

using Velletec.ReportTool;

namespace Model.Administracja.Drzewko
{
    public class PozycjaSzablonyRaporty : AbstractPozycjaDrzewka
    {
        public PozycjaSzablonyRaporty()
            : base(ACL.Administracja_SzablonRaportu.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Szablony Raportów";
            NazwaIkonki = "RAPORTY.ICO";
            MenuPozycji.Add(new ElementMenu("Lista szablonów", "lista", true));
        }
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "lista")
            {
                return new ListaSzablonyRaporty();
            }

            return null;
        }
    }
}
