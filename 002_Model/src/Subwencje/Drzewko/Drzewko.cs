/*
 * Builds the tree of the Subwencje module. It has four top-level branches: subsidy parts, years
 * with their reserves and reserve divisions, and two single-command items that open the algorithm
 * and parameter lists. Each node sets its name, icon and menu in its constructor, and the year,
 * reserve and division children are read from the database while those constructors run.
 * WykonajMenu maps a chosen menu key to the object to open, or to null. Whenever RezerwaPodzial
 * raises DatabaseChanged or RokKopiowanie raises CheckForNewYear, StworzDrzewko rebuilds the whole
 * tree, which reloads that data.
 */
using System;
using System.Data;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Subwencje.Drzewko
{
    /// <summary>
    /// Drzewko modułu Subwencje: części subwencji jednostek oraz lata z ich rezerwami i podziałami rezerw.
    /// </summary>
    public class Drzewko : AbstractDrzewko
    {
        public Drzewko()
            : base("Subwencje")
        {
            // Both events are reached through the type, not an instance, so a change to any
            // division or a new-year check rebuilds this tree.
            RezerwaPodzial.DatabaseChanged += RezerwaPodzial_DatabaseChanged;
            RokKopiowanie.CheckForNewYear += delegate { StworzDrzewko(); };
        }

        public override void StworzDrzewko()
        {
            // Clearing first makes a rebuild replace the branches instead of adding to them. The
            // DodajGalaz calls set the order of the branches, and listeners are notified only
            // after all four have been added.
            Wyczysc();
            DodajGalaz(new PozycjaCzesciSubwencji());
            DodajGalaz(new PozycjaLata());
            DodajGalaz(new PozycjaPolecenia("Algorytmy", "Lista algorytmów", () => new ListaAlgorytmow()));
            DodajGalaz(new PozycjaPolecenia("Parametry", "Lista parametrów", () => new ListaDefinicjiParametrow()));
            onDrzewkoChanged();
        }

        private void RezerwaPodzial_DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            StworzDrzewko();
        }
    }

    /// <summary>
    /// Części subwencji: lista części przyznanych jednostkom.
    /// </summary>
    public class PozycjaCzesciSubwencji : AbstractPozycjaDrzewka
    {
        public PozycjaCzesciSubwencji()
            : base(DBWrapper.ACL.Subwencje.Dostep)
        {
            // The folder node has no record of its own, so its key is Guid.Empty.
            Key = Guid.Empty;
            Nazwa = "Części subwencji";
            NazwaIkonki = "folder otwarty.ico";
            MenuPozycji.Add(new ElementMenu("Lista części subwencji", "lista", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "lista")
                return new ListaCzesciSubwencji();
            return null;
        }
    }

    /// <summary>
    /// Lata subwencji (sub_Rok); "Nowy rok" kopiuje definicje ostatniego roku do następnego.
    /// </summary>
    public class PozycjaLata : AbstractPozycjaDrzewka
    {
        public PozycjaLata()
            : base(DBWrapper.ACL.Subwencje.Dostep)
        {
            Key = Guid.Empty;
            Nazwa = "Lata";
            NazwaIkonki = "folder otwarty.ico";
            MenuPozycji.Add(new ElementMenu("Nowy rok", "nowyRok"));
            // Adds one child per year, in the order GetRokPosortowany returns them. A rok_ID that
            // is not a Guid makes the cast throw.
            foreach (DataRow rok in new DBWrapper.Subwencje.DBRok().GetRokPosortowany().Rows)
                DodajDziecko(new PozycjaRok((Guid)rok["rok_ID"], rok["rok_Wartosc"].ToString()));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Copying runs at once and nothing is opened, so the method returns null. If copying
            // raises CheckForNewYear, the constructor's subscription rebuilds the tree.
            if (elementMenu != null && elementMenu.Key == "nowyRok")
                new RokKopiowanie().KopiujRok();
            return null;
        }
    }

    /// <summary>
    /// Rok subwencji z jego rezerwami (sub_RezerwaDefinicja) i celami rezerwy drogowej wczytywanymi do roku.
    /// </summary>
    public class PozycjaRok : AbstractPozycjaDrzewka
    {
        public PozycjaRok(Guid rok_ID, string rok)
            : base(DBWrapper.ACL.Subwencje.Dostep)
        {
            Key = ID = rok_ID;
            Nazwa = rok;
            NazwaIkonki = "folder otwarty.ico";
            MenuPozycji.Add(new ElementMenu("Cele rezerwy drogowej", "cele"));
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            parametry.Add("rok_ID", rok_ID);
            // All reserves of the year are loaded, and the empty filter in Select keeps every row
            // while sorting by rez_NazwaRezerwy.
            DataTable rezerwy = new DBWrapper.Subwencje.DBRezerwaDefinicja().GetExtendedTable(parametry, "ExtendedRezerwyDoKopiowania");
            foreach (DataRow rezerwa in rezerwy.Select("", "rez_NazwaRezerwy"))
                DodajDziecko(new PozycjaRezerwy(rezerwa));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            return elementMenu != null && elementMenu.Key == "cele" ? new RezerwaImportCelow(ID) : null;
        }
    }

    /// <summary>
    /// Rezerwa roku z jej podziałami: nowy podział dla typu jednostek i realizacje rezerwy generowane dla jej podziału.
    /// </summary>
    public class PozycjaRezerwy : AbstractPozycjaDrzewka
    {
        public PozycjaRezerwy(DataRow rezerwa)
            : base(DBWrapper.ACL.Subwencje.Dostep)
        {
            Key = ID = (Guid)rezerwa["rez_ID"];
            Nazwa = rezerwa["rez_NazwaRezerwy"].ToString();
            // Uses the reserve's own icon name when rez_NazwaIkony holds a string, otherwise the
            // default folder icon.
            NazwaIkonki = rezerwa["rez_NazwaIkony"] is string ? (string)rezerwa["rez_NazwaIkony"] : "folder otwarty.ico";
            // Adds one menu entry per unit type in the dictionary. Its key is the slo_ID as text,
            // which WykonajMenu parses back into a Guid.
            foreach (DataRowView typ in SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyJednostekSubwencja))
                MenuPozycji.Add(new ElementMenu("Nowy podział: " + typ["slo_Nazwa"], typ["slo_ID"].ToString()));
            MenuPozycji.Add(new ElementMenu("Generuj realizacje rezerwy", "generuj"));
            foreach (DataRow podzial in new DBWrapper.Subwencje.DBRezerwaPodzial().GetPodzialyByRezerwa(ID).Rows)
                DodajDziecko(new PozycjaPodzialuRezerwy((Guid)podzial["rep_ID"], podzial["rep_Tytul"].ToString()));
        }

        /// <summary>
        /// Generator realizacji rezerwy dla podziału (podziału do wyboru, gdy podano ID rezerwy), z subwencją albo częścią
        /// subwencji, którą rezerwa zwiększa.
        /// </summary>
        public GeneratorRezerw Generator(Guid idPodzOrRez)
        {
            object sub_ID = null, czs_ID = null;
            // When several links match this reserve, the last one wins. When none matches, both
            // IDs stay null.
            foreach (DataRow powiazanie in new DBWrapper.Subwencje.DBSubwencjaRezerwa().GetSubwencjaRezerwa().Select("sre_rez_ID = '" + ID + "'"))
            {
                sub_ID = powiazanie["sre_sub_ID"] is Guid ? powiazanie["sre_sub_ID"] : null;
                czs_ID = powiazanie["sre_czs_ID"] is Guid ? powiazanie["sre_czs_ID"] : null;
            }
            return new GeneratorRezerw(ID, idPodzOrRez, sub_ID, czs_ID);
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            Guid typ;
            // Clicking the reserve itself passes the reserve's ID, so the generator is started
            // without a chosen division.
            if (elementMenu != null && elementMenu.Key == "generuj")
                return Generator(ID);
            if (elementMenu != null && Guid.TryParse(elementMenu.Key, out typ))
                return new RezerwaPodzial(Guid.Empty, ID, typ, elementMenu.Nazwa.Substring("Nowy podział: ".Length));
            return null;
        }
    }

    /// <summary>
    /// Podział rezerwy.
    /// </summary>
    public class PozycjaPodzialuRezerwy : AbstractPozycjaDrzewka
    {
        public PozycjaPodzialuRezerwy(Guid rep_ID, string tytul)
            : base(DBWrapper.ACL.Subwencje.Dostep)
        {
            Key = ID = rep_ID;
            Nazwa = tytul;
            MenuPozycji.Add(new ElementMenu("Edytuj podział", "edytuj", true));
            MenuPozycji.Add(new ElementMenu("Generuj realizacje rezerwy", "generuj"));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "edytuj")
                return new RezerwaPodzial(ID);
            if (elementMenu != null && elementMenu.Key == "generuj")
                return ((PozycjaRezerwy)Rodzic).Generator(ID);
            return null;
        }
    }

    /// <summary>
    /// Pozycja z jednym poleceniem menu, które daje obiekt do otwarcia (lista algorytmów, parametrów).
    /// </summary>
    public class PozycjaPolecenia : AbstractPozycjaDrzewka
    {
        private readonly Func<AbstractDomainClass> _polecenie;

        public PozycjaPolecenia(string nazwa, string polecenie, Func<AbstractDomainClass> wykonanie)
            : base(DBWrapper.ACL.Subwencje.Dostep)
        {
            Nazwa = nazwa;
            NazwaIkonki = "folder otwarty.ico";
            MenuPozycji.Add(new ElementMenu(polecenie, "polecenie", true));
            _polecenie = wykonanie;
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // The item has only one menu entry, so any non-null element runs the factory. Each
            // call creates a new object.
            return elementMenu != null ? _polecenie() : null;
        }
    }
}
