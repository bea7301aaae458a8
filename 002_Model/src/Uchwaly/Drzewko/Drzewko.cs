/*
 * Builds the navigation tree for budget resolutions and rebuilds it from scratch whenever a budget
 * year changes or data is reloaded. StworzDrzewko clears the tree and adds a root node. The
 * subclass then hangs one node per budget year under that root. After that come the dictionaries
 * branch and, only for JST licences with register access, the PozycjaRejestrPism node. Each
 * rebuild ends by raising the tree-changed notification.
 */
namespace Model.Uchwaly.Drzewko
{
    using System;
    using System.Windows.Forms;
    using Model.Administracja;
    using Model.Common;
    using DBWrapper.ACL;

    /// <summary>
    /// Abstract class dla wszystkich typów drzewek
    /// </summary>
    public abstract class Drzewko : AbstractDrzewko, IDB
    {
        protected abstract void stworzGalazLatBudzetowych(PozycjaRoot root);

        public Drzewko() : base(Moduły.Uchwały.ToString())
        {
            // Any change to a budget year triggers a full rebuild, so the year nodes stay in step
            // with the stored years.
            RokBudzetowy.Changed += RokBudzetowy_Changed;
            StworzDrzewko();
        }

        public override void StworzDrzewko()
        {
            // Clearing first keeps repeated rebuilds from stacking duplicate branches.
            Wyczysc();

            PozycjaRoot pr = new PozycjaRoot();
            pr.Nazwa = "Budżet";
            pr.ID = Guid.Empty;
            DodajGalaz(pr);

            stworzGalazLatBudzetowych(pr);

            PozycjaTypSlownika pts;
            pts = new PozycjaTypSlownika();
            pts.Nazwa = "Słowniki";
            stworzGalazSlownikow(pts);

            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
            {
                if (DBWrapper.ACL.Manager.UserHasAccess(Administracja_RejestrPism.Dostep))
                    DodajGalaz(new PozycjaRejestrPism());
            }

            // This is raised after every branch is in place, so listeners see the finished tree.
            onDrzewkoChanged();
        }

        public void PobierzDane()
        {
            StworzDrzewko();
        }

        protected virtual void stworzGalazSlownikow(PozycjaTypSlownika pts)
        {
            pts.DodajDziecko(new PozycjaSlownikZrodelFinansowaniaInwestycji());
            pts.DodajDziecko(new PozycjaProgramyInwestycyjne());
            pts.DodajDziecko(new PozycjaZadaniaWydatkowe());
            pts.DodajDziecko(new PozycjaZadaniaDochodowe());
            pts.DodajDziecko(new PozycjaZrodlaPrzychodowRozchodow());
            pts.DodajDziecko(new PozycjaSlownikUpowaznien());

            #region sprawdzenie czy dodać
            // The branch is added once, on the first readable child; if no child is readable, the
            // Słowniki branch stays out of the tree.
            foreach (AbstractPozycjaDrzewka apd in pts.ListaDzieci)
            {
                if (apd.PrawoCzytanie)
                {
                    DodajGalaz(pts);
                    return;
                }
            }
            #endregion
        }

        private void RokBudzetowy_Changed(object sender, DomainObjectChangedEventArgs e)
        {
            StworzDrzewko();
        }
    }
}
