/*
 * Tree node for one planning document type, built from a dictionary entry whose ID and plural name
 * it copies. The parent node's key must be the budget year as a boxed int. The "lista" action uses
 * that year to filter ListaDokumentow by year and this type, and "konfiguracjaZalacznikow" asks
 * the subsystem factory for that year's document layout. Any other key, or a null element, returns
 * null.
 */
using Model.Common;
using Model.Administracja;
using Velletec.Library.DbWrapper;
using DBWrapper;

namespace Model.Uchwaly.Drzewko
{
    public class PozycjaTypDokumentuPlanistycznego : AbstractPozycjaDrzewka
    {
        public PozycjaTypDokumentuPlanistycznego(PozycjaSlownika typDokumentu)
        {
            ID = typDokumentu.ID;
            Nazwa = typDokumentu.LiczbaMnoga;
            MenuPozycji.Add(new ElementMenu("Lista dokumentów", "lista", true));
            NazwaIkonki = "dokument projekt.ico";
            NazwaIkonki = "documents.ico";
        }

        public override AbstractDomainClass WykonajMenu(Common.ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    case "lista":
                        var listaSimpleParameter = new SimpleParameterCollection();
                        // Example: a parent keyed 2024 gives parameters rok=2024 and typ=this ID,
                        // and the list title shows the same year with the plural name.
                        listaSimpleParameter.Add(new SimpleParameter("rok", (int) Rodzic.Key));
                        listaSimpleParameter.Add(new SimpleParameter("typ", ID));
                        var lista = new ListaDokumentow(listaSimpleParameter);
                        lista.Title = "Dokumenty, rok: " + Rodzic.Key + ", typ: " + Nazwa;
                        return lista;

                    case "konfiguracjaZalacznikow":
                        int idRok = (int) Rodzic.Key;
                        return
                            SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych(Licencja.Instance.ConstID, idRok,
                                ID, false);
                }
            }
            return null;
        }
    }
}
