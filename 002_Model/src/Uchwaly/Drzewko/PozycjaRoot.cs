/*
 * Top "Budżet" node of the tree, carrying the planning document permission domain. Its default
 * list entry depends on the licence. For JST it moves the shared dictionary date to the latest
 * budget year and opens nothing; for other unit types it opens the list of all documents. It also
 * answers the budget-year list, import and new-year keys that subclasses add.
 */
namespace Model.Uchwaly.Drzewko
{
    using System;
    using System.Windows.Forms;
    using Velletec.Library.DbWrapper;
    using Model.Administracja;
    using Model.Common;
    using DBWrapper.ACL;

    /// <summary>
    /// Pozycja root.
    /// </summary>
    public class PozycjaRoot : AbstractPozycjaDrzewka
    {
        public PozycjaRoot() : base(Uchwaly_DokumentPlanistyczny.Domain)
        {
            MenuPozycji.Add(new ElementMenu("Lista dokumentów", "lista", true));

            NazwaIkonki = "folder otwarty.ico";
        }

        #region AbstractPozycjaDrzewka Members
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
                switch (elementMenu.Key)
                {
                    case "lista": 
                        if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
                        {
                            // The suppression flag is saved and cleared so the date change below
                            // is announced, then restored so the caller's setting survives.
                            bool doNotInform = jstSelector.GetInstance().NieInformujOZmianieDaty;
                            jstSelector.GetInstance().NieInformujOZmianieDaty = false;
                            // For a latest year Y, the dictionary date becomes 1 January of Y.
                            jstSelector.GetInstance().DataSlownika = new DateTime(RokBudzetowy.Najwiekszy, 1, 1);
                            jstSelector.GetInstance().NieInformujOZmianieDaty = doNotInform;
                        }
                        else
                        {
                            SimpleParameterCollection p = new SimpleParameterCollection();
                            p.Add(new SimpleParameter("typDokSumaWartBitowej", 123));

                            ListaDokumentow l = new ListaDokumentow(p)
                            {
                                Title = "Wszystkie dokumenty"
                            };

                            return l;
                        }
                        // JST reaches here and returns null; the date change is the whole effect.
                        break;
                    case "nowyRok": 
                        // The new-year key only reports missing rights, using the subsystem's
                        // level name as the title.
                        MessageBox.Show("Nie masz uprawnień aby dodać nowy rok budżetowy", Model.Common.SubSystemFactory.Concrete.getNazwaDlaPoziomu(), 
                            MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    // Returns whatever list the concrete subsystem builds for budget years.
                    case "listaLat": return Model.Common.SubSystemFactory.Concrete.MakeListaLatBudzetowych();
                    case "importKonfiguracjiZalacznikow":
                        SubSystemFactory.Concrete.ImportUkladuKonfiguracji(Licencja.Instance.ConstID);
                        return null;
				}
            return null;
        }
        #endregion
        }
}
