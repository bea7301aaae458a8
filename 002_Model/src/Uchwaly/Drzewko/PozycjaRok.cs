/*
 * Tree node for one budget year, whose Key holds the year as an int. Its menu opens that year's
 * document list or runs configuration export and import through the subsystem factory.
 */
namespace Model.Uchwaly.Drzewko
{
    using Velletec.Library.DbWrapper;
    using Model.Common;
    using Model.Uchwaly;

    /// <summary>
    /// Pozycja roku budżetowego.
    /// </summary>
    public class PozycjaRok : AbstractPozycjaDrzewka
    {
        public PozycjaRok()
        {
            MenuPozycji.Add(new ElementMenu("Lista dokumentów", "lista", true));

            NazwaIkonki = "budzetowy v2.ico";
        }

        #region AbstractPozycjaDrzewka Members
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
                switch (elementMenu.Key)
                {
                    case "lista":
                        SimpleParameterCollection p = new SimpleParameterCollection();
                        // The value 123 is passed unchanged as the document-type bit sum, the same
                        // value the root's list uses.
                        p.Add(new SimpleParameter("typDokSumaWartBitowej", 123));
                        // The unboxing cast needs Key to be a boxed int; any other type throws
                        // InvalidCastException.
                        p.Add(new SimpleParameter("rok", (int)this.Key));

                        // The window title is "Dokumenty rok: " followed by the year.
                        ListaDokumentow l = new ListaDokumentow(p)
                        {
                            Title = "Dokumenty rok: " + (this.Key == null ? null : this.Key.ToString())
                        };

                        return l;
                    case "konfiguracja":
                        return new RokBudzetowy((int)this.Key);
                    case "exportKonfiguracjiZalacznikow":
                        // Export and import work by side effect and return null, so no new window
                        // opens.
                        SubSystemFactory.Concrete.EksportUkladuKonfiguracji(Licencja.Instance.ConstID, (int)this.Key);
                        return null;
                    case "importKonfiguracjiZalacznikow":
                        // Import takes no year; it is the same call the root node makes.
                        SubSystemFactory.Concrete.ImportUkladuKonfiguracji(Licencja.Instance.ConstID);
                        return null;
                }
            return null;
        }
        #endregion
   }
}
