/*
 * Builds the navigation tree of the WPF module and the context-menu actions of its nodes.
 * Drzewko.StworzDrzewko adds a root node, lets the subclass fill it with one node per base year,
 * adds a dictionaries section and raises the change notice. It runs on construction, in
 * PobierzDane and whenever RokBazowy changes. The three subclasses differ in the recipient type
 * used to filter document types per year ("JST", "DFST MF", "RIO") and in the extra menu entries
 * they attach. Each node class answers a menu key in WykonajMenu by returning an object to open,
 * or null when the action runs in place or the key is unknown.
 */
using System;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using System.Data;
using DBWrapper;

namespace Model.UchwalyWPF.Drzewko
{
    public abstract class Drzewko : AbstractDrzewko, IDB
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public Drzewko()
            : base(DBWrapper.ACL.Moduły.WPF.ToString())
        {
            // Subscribing before the first build means any later base year change rebuilds the
            // whole tree through RokBazowy_Changed.
            RokBazowy.Changed += RokBazowy_Changed;
            StworzDrzewko();
        }

        /// <summary>
        /// Rebuilds the tree the same way as the constructor and a base year change do.
        /// </summary>
        public void PobierzDane()
        {
            StworzDrzewko();
        }

        /// <summary>
        /// Akcja do inicjalizacja struktury drzewa. Alternatywa dla funkcji PokazElementyDrzewka
        /// </summary>
        public override void StworzDrzewko()
        {
            Wyczysc();
            PozycjaRoot gałąź = new PozycjaRoot();
            gałąź.Nazwa = "WPF";
            gałąź.ID = Guid.Empty;
            DodajGalaz(gałąź);
            stworzGalazWPF(gałąź);
            // The dictionaries node is not added to the tree here; stworzGalazSlownikow decides
            // whether it goes in.
            PozycjaTypSlownika pts = new PozycjaTypSlownika();
            pts.Nazwa = "Słowniki";

            stworzGalazSlownikow(pts);

            // Raised last, once both the WPF branch and the dictionaries branch are complete.
            onDrzewkoChanged();
        }

        protected abstract void stworzGalazWPF(PozycjaRoot root);

        /// <summary>
        /// Gives the dictionaries node its two children, then adds the node to the tree only if at
        /// least one child grants read access. The break stops after the first such child, so the
        /// node is added once. With no readable child the whole section is left out.
        /// </summary>
        protected virtual void stworzGalazSlownikow(PozycjaTypSlownika pts)
        {
            pts.DodajDziecko(new PozycjaPrzedsiewziecia());
            pts.DodajDziecko(new PozycjaSzablonyImportuZalacznika());
            foreach (var gal in pts.ListaDzieci)
            {
                if (gal.PrawoCzytanie)
                {
                    DodajGalaz(pts);
                    break;
                }
            }
                 
        }

        private void RokBazowy_Changed(object sender, DomainObjectChangedEventArgs e)
        {
            StworzDrzewko();
        }
    }

    public class DrzewkoJST : Drzewko
    {
        public DrzewkoJST()
        { }
        /// <summary>
        /// Adds one PozycjaRok per base year row, keyed by the raw year value. Each holds the
        /// planning document types valid on 1 January of that year for the "JST" recipient type,
        /// and each also gets an export-to-XML menu entry. The base year table is closed after the
        /// loop.
        /// </summary>
        protected override void stworzGalazWPF(PozycjaRoot root)
        {
            ListaLatBazowychWPF tabelaLatBazowych = new ListaLatBazowychWPF();
            foreach (DataRow drLatBaz in tabelaLatBazowych.Tabela.Rows)
            {
                PozycjaRok rok = new PozycjaRok();
                rok.Nazwa = drLatBaz[NameFactory.uch_RokBazowyWPF.Rok].ToString();
                rok.Key = drLatBaz[NameFactory.uch_RokBazowyWPF.Rok];
                rok.MenuPozycji.Add(new ElementMenu("Eksportuj rok do pliku XML", "exportKonfiguracjiZalacznikow"));
                //wyswietla typy dokumentow wystepujace tylko w danym roku (malo eleganckie, ale dziala szybciej)
                AbstractPozycjaDrzewka gałąz;
                SlownikHelper slh = SlownikHelper.GetInstance();

                // The recipient type's bit value is passed to PodajKopieSlownika to narrow the
                // dictionary copy. The year is converted with Convert.ToInt16, so it must fit in a
                // short.
                foreach (var spPozycjaDrzewka in
                    slh.PodajKopieSlownika(
                        new DateTime(Convert.ToInt16(drLatBaz[NameFactory.uch_RokBazowyWPF.Rok]), 1, 1),
                        SlownikHelper.Kod.typyDokumentowPlanistycznych,
                        slh.PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST").WartoscBitowa).DefaultView)
                {
                    PozycjaSlownika psTypDok = new PozycjaSlownika(((DataRowView)(spPozycjaDrzewka)).Row);
                    // Codes without "WPF" are skipped. A code such as "SWPF" passes this test and
                    // is then kept only when the license allows WPF simulation.
                    if (psTypDok.Kod.ToString().IndexOf("WPF") == -1)
                        continue;
                    if (psTypDok.Kod.ToString().IndexOf("SWPF") != -1 && !Model.Common.Licencja.Instance.CzyObslugaSumulacjiWPF)
                        continue;

                    gałąz = new PozycjaTypDokumentu(psTypDok);
                    rok.DodajDziecko(gałąz);
                }
                root.DodajDziecko(rok);
            }
            tabelaLatBazowych.Close();
        }
    }

    public class DrzewkoMF : Drzewko
    {
        public DrzewkoMF()
        { }
        protected override void stworzGalazWPF(PozycjaRoot root)
        {
            // Unlike the JST tree, the MF tree puts the base year list entry on the root and gives
            // year nodes no export entry. Its filter uses the "DFST MF" recipient type.
            root.MenuPozycji.Add(new ElementMenu("Lista lat bazowych WPF", "listaLatBazowychWPF"));
            ListaLatBazowychWPF tabelaLatBazowych = new ListaLatBazowychWPF();
            foreach (DataRow drLatBaz in tabelaLatBazowych.Tabela.Rows)
            {
                PozycjaRok rok = new PozycjaRok();
                rok.Nazwa = drLatBaz[NameFactory.uch_RokBazowyWPF.Rok].ToString();
                rok.Key = drLatBaz[NameFactory.uch_RokBazowyWPF.Rok];
                //wyswietla typy dokumentow wystepujace tylko w danym roku (malo eleganckie, ale dziala szybciej)
                AbstractPozycjaDrzewka gałąz;
                SlownikHelper slh = SlownikHelper.GetInstance();

                foreach (var spPozycjaDrzewka in
                    slh.PodajKopieSlownika(
                        new DateTime(Convert.ToInt16(drLatBaz[NameFactory.uch_RokBazowyWPF.Rok]), 1, 1),
                        SlownikHelper.Kod.typyDokumentowPlanistycznych,
                        slh.PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF").WartoscBitowa).DefaultView)
                {
                    PozycjaSlownika psTypDok = new PozycjaSlownika(((DataRowView)(spPozycjaDrzewka)).Row);
                    if (psTypDok.Kod.ToString().IndexOf("WPF") == -1)
                        continue;
                    if (psTypDok.Kod.ToString().IndexOf("SWPF") != -1 && !Model.Common.Licencja.Instance.CzyObslugaSumulacjiWPF)
                        continue;

                    gałąz = new PozycjaTypDokumentu(psTypDok);
                    rok.DodajDziecko(gałąz);
                }
                root.DodajDziecko(rok);
            }
            tabelaLatBazowych.Close();
        }
    }

    public class DrzewkoRIO : Drzewko
    {
        public DrzewkoRIO()
        { }
        /// <summary>
        /// Same build as the other subclasses, with the "RIO" recipient type and no extra menu
        /// entries on the root or the year nodes.
        /// </summary>
        protected override void stworzGalazWPF(PozycjaRoot root)
        {
            ListaLatBazowychWPF tabelaLatBazowych = new ListaLatBazowychWPF();
            foreach (DataRow drLatBaz in tabelaLatBazowych.Tabela.Rows)
            {
                PozycjaRok rok = new PozycjaRok();
                rok.Nazwa = drLatBaz[NameFactory.uch_RokBazowyWPF.Rok].ToString();
                rok.Key = drLatBaz[NameFactory.uch_RokBazowyWPF.Rok];
                //wyswietla typy dokumentow wystepujace tylko w danym roku (malo eleganckie, ale dziala szybciej)
                AbstractPozycjaDrzewka gałąz;
                SlownikHelper slh = SlownikHelper.GetInstance();

                foreach (var spPozycjaDrzewka in
                    slh.PodajKopieSlownika(
                        new DateTime(Convert.ToInt16(drLatBaz[NameFactory.uch_RokBazowyWPF.Rok]), 1, 1),
                        SlownikHelper.Kod.typyDokumentowPlanistycznych,
                        slh.PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO").WartoscBitowa).DefaultView)
                {
                    PozycjaSlownika psTypDok = new PozycjaSlownika(((DataRowView)(spPozycjaDrzewka)).Row);
                    if (psTypDok.Kod.ToString().IndexOf("WPF") == -1)
                        continue;
                    if (psTypDok.Kod.ToString().IndexOf("SWPF") != -1 && !Model.Common.Licencja.Instance.CzyObslugaSumulacjiWPF)
                        continue;

                    gałąz = new PozycjaTypDokumentu(psTypDok);
                    rok.DodajDziecko(gałąz);
                }
                root.DodajDziecko(rok);
            }
            tabelaLatBazowych.Close();
        }
    }

    /// <summary>
    /// Przedsięwzięcia
    /// </summary>
    public class PozycjaPrzedsiewziecia : AbstractPozycjaDrzewka
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public PozycjaPrzedsiewziecia()
            : base(DBWrapper.ACL.Uchwaly_ProgramInwestycyjny.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Przedsięwzięcia";
            NazwaIkonki = "index.ico";

            MenuPozycji.Add(new ElementMenu("Lista przedsięwzięć", "lista", true));
            // The add entry appears only for users holding the add right; the list entry is always
            // present.
            if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.WPF_Przedsiewziecie.Dodawanie))
                MenuPozycji.Add(new ElementMenu("Dodaj przedsięwzięcie", "nowy"));
        }

        /// <summary>
        /// Wyzwalacz do pozycji menu
        /// </summary>
        /// <returns>Wynikowy Element</returns>
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Returns a new list for "lista" and a Przedsiewziecie built with Guid.Empty for
            // "nowy"; any other key, or null, gives null.
            if (elementMenu == null)
                return null;
            switch (elementMenu.Key)
            {
                case "lista":
                    return new ListaPrzedsiewziec();
                case "nowy":
                    return new Przedsiewziecie(Guid.Empty);
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Szablony importu załącznika WPF z arkusza Excel.
    /// </summary>
    public class PozycjaSzablonyImportuZalacznika : AbstractPozycjaDrzewka
    {
        public PozycjaSzablonyImportuZalacznika()
            : base(DBWrapper.ACL.WPF_Modul.Dostep)
        {
            Key = Guid.Empty;
            Nazwa = "Szablony importu załącznika";
            NazwaIkonki = "Import.ico";
            MenuPozycji.Add(new ElementMenu("Lista szablonów importu", "lista", true));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Only "lista" opens something; every other key, and null, returns null.
            if (elementMenu != null && elementMenu.Key == "lista")
                return new ListaSzablonowImportuZalacznikaWPF();
            return null;
        }
    }

    public class PozycjaRok : AbstractPozycjaDrzewka
    {
        public PozycjaRok()
        {
            MenuPozycji.Add(new ElementMenu("Lista dokumentów", "lista", true));
            NazwaIkonki = "budzetowy v2.ico";
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu == null)
                return null;
            
            // Key holds the year taken from the base year row in stworzGalazWPF. The (int) and
            // (Int32) casts unbox it, so it must be a boxed Int32.
            switch (elementMenu.Key)
            {
                case "lista":
                    /// Filtr domyślny
                    SimpleParameterCollection spw = new SimpleParameterCollection();
                    // The list is filtered by the fixed typDokSumaWartBitowej value and by this
                    // node's year; the title ends empty if Key is null.
                    spw.Add(new SimpleParameter("typDokSumaWartBitowej", 896));
                    spw.Add(new SimpleParameter("rok", (int)Key));
                    ListaDokumentowWPF ldwRok = new ListaDokumentowWPF(spw);
                    ldwRok.Title = "Dokumenty rok: " + (Key == null ? null : Key.ToString());
                    return ldwRok;
                case "konfiguracja":
                    return new Model.Uchwaly.RokBudzetowy((Int32)Key);
                case "exportKonfiguracjiZalacznikow":
                    // Export and import run in place and return null, so nothing is opened.
                    SubSystemFactory.Concrete.EksportUkladuKonfiguracji(Licencja.Instance.ConstID, (Int32)Key);
                    return null;
                case "importKonfiguracjiZalacznikow":
                    SubSystemFactory.Concrete.ImportUkladuKonfiguracji(Licencja.Instance.ConstID);
                    return null;
                default:
                    return null;
            }
        }
    }

    public class PozycjaRoot : AbstractPozycjaDrzewka
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public PozycjaRoot()
            : base(DBWrapper.ACL.WPF_Dokument.Domain)
        {
            MenuPozycji.Add(new ElementMenu("Lista dokumentów", "lista", true));
            NazwaIkonki = "folder otwarty.ico";
        }

        /// <summary>
        /// Wyzwalacz do pozycji menu
        /// </summary>
        /// <returns>Wynikowy Element</returns>
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu == null)
                return null;

            switch (elementMenu.Key)
            {
                case "lista":
                    // For the ZSX application type, "lista" opens no list. Instead it moves the
                    // jstSelector dictionary date to 1 January of the largest base year and
                    // returns null. The saved NieInformujOZmianieDaty value is forced to false
                    // only around that one assignment and then put back.
                    if (Licencja.Instance.TypJednostki == (int)Licencja.TypAplikacji.ZSX)
                    {
                        bool nie = Model.Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty;
                        Model.Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = false;
                        Model.Administracja.jstSelector.GetInstance().DataSlownika = new DateTime((int)RokBazowy.Najwiekszy, 1, 1);
                        Model.Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = nie;
                        return null;
                    }
                    /// Filtr domyślny
                    SimpleParameterCollection spw = new SimpleParameterCollection();
                    // Outside ZSX the list uses the same type filter as a year node but no year
                    // filter, which matches the title "Wszystkie dokumenty".
                    spw.Add(new SimpleParameter("typDokSumaWartBitowej", 896));
                    ListaDokumentowWPF ldwRok = new ListaDokumentowWPF(spw);
                    ldwRok.Title = "Wszystkie dokumenty";
                    return ldwRok;

                case "nowyRok":
                    // This key never adds a year: it always shows a no-permission message and
                    // returns null.
                    System.Windows.Forms.MessageBox.Show("Nie masz uprawnień aby dodać nowy rok budżetowy", SubSystemFactory.Concrete.getNazwaDlaPoziomu(),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return null;
                case "listaLatBazowychWPF":
                    return SubSystemFactory.Concrete.MakeListaLatBazowychWPF();
                case "importKonfiguracjiZalacznikow":
                    SubSystemFactory.Concrete.ImportUkladuKonfiguracji(Licencja.Instance.ConstID);
                    return null;
                default:
                    return null;
            }
        }
    }

    public class PozycjaTypDokumentu : AbstractPozycjaDrzewka
    {
        public PozycjaTypDokumentu(PozycjaSlownika typDokumentu)
        {
            // ID is the dictionary entry's ID and the label is its plural name; WykonajMenu reads
            // the year from the parent node.
            ID = typDokumentu.ID;
            Nazwa = typDokumentu.LiczbaMnoga;
            MenuPozycji.Add(new ElementMenu("Lista dokumentów", "lista", true));
            NazwaIkonki = "dokument projekt.ico";
            NazwaIkonki = "documents.ico";
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu == null)
                return null;
            switch (elementMenu.Key)
            {
                case "lista":
                    /// Filtr domyślny
                    SimpleParameterCollection pC = new SimpleParameterCollection();
                    // Rodzic is the PozycjaRok this node was added to in stworzGalazWPF, so its
                    // Key supplies the year. The list is filtered by that year and by this type's
                    // ID.
                    pC.Add(new SimpleParameter("rok", (int)Rodzic.Key));
                    pC.Add(new SimpleParameter("typ", ID));
                    ListaDokumentowWPF ldw = new ListaDokumentowWPF(pC);
                    ldw.Title = "Dokumenty, rok: " + (Rodzic.Key == null ? null : Rodzic.Key.ToString()) + ", typ: " + Nazwa;
                    return ldw;
                case "konfiguracjaZalacznikow":
                    // Opens the attachment layout for the licensed unit, the parent's year and
                    // this document type.
                    return SubSystemFactory.Concrete.MakeUkladDokumentowPlanistycznych(Licencja.Instance.ConstID, (int)Rodzic.Key, this.ID, false);

                default:
                    return null;
            }
        }
    }

    public class PozycjaTypSlownika : AbstractPozycjaDrzewka
    {
        public PozycjaTypSlownika()
        {
            NazwaIkonki = "folder otwarty.ico";
        }

        /// <summary>
        /// A grouping node only: every menu key, and null, returns null.
        /// </summary>
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            return null;
        }
        
    }
}
