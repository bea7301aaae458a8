/*
 * Builds and maintains the Administration module's navigation tree. The constructor reads the key
 * of the "Uzytkownika" dictionary type, subscribes to class-level change events for users, roles,
 * JST feature definitions, meta-dictionaries and dictionary entries, and then calls StworzDrzewko.
 * StworzDrzewko clears the tree and adds its branches one by one, depending on the licence's unit
 * type, licence flags and ACL rights. Several stworzPoddrzewko helpers return null when the user
 * can read none of a branch's children. After the build, the event handlers patch single nodes
 * through the kept branch fields and TablicaPozycji instead of rebuilding, and report each change
 * through onPozycjaModified.
 */
using System;
using System.Linq.Expressions;
using System.Data;

using DBWrapper;
using DBWrapper.ACL;


using Model.Common;
using Velletec.Library.UserAccess.AclElements;



using Model.TrybyUzycia;


namespace Model.Administracja.Drzewko;


/// <summary>
/// Keeps references to some built branches so the event handlers can find and edit nodes in them
/// without searching the whole tree.
/// </summary>
public class Drzewko : AbstractDrzewko
{
    
    /// <summary>
    /// Root of the "Słowniki" branch. It is set only by stworzPoddrzewkoTypySlownikow, and both
    /// dictionary event handlers search and extend it.
    /// </summary>
    private PozycjaTypyMetaslownikow _typyMetaSlownikow;
    private PozycjaKlasyfikacja _klasyfikacja;      
    private PozycjaKonfiguracjaSprawozdan _konfiguracjaSprawozdan;
    /// <summary>
    /// Set only when the licence type is not JO. DefinicjaCechyJST_DomainObjectChanged adds,
    /// renames and removes feature nodes under it.
    /// </summary>
    private PozycjaCechyJST _cechyJst;
    private PozycjaRegulaKontrolna _regulaKontrolna;
    private PozycjaKonfiguracjaStatusow _konfiguracjaStatusow;
    /// <summary>
    /// Key of the "Uzytkownika" entry in the dictionary of dictionary types. It is compared in
    /// CzyWidoczneSlowniki and when building the dictionary branch.
    /// </summary>
    private Guid _slownikUzytkownikaID;

    private string nazwa;


    /// <summary>
    /// The tree is registered under the name of the ADMINISTRACJA module.
    /// </summary>
    public Drzewko() : base(Moduły.ADMINISTRACJA.ToString())
    {          
            // This is read before StworzDrzewko runs, because the dictionary branch build checks
            // visibility against it.
            _slownikUzytkownikaID = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typySlownikow, "Uzytkownika");
            // These events are raised through the class names, not through an instance, so the
            // tree hears about every user and role change. It then updates only the matching node.
            Uzytkownik.DomainObjectAdded += new EventHandler(Uzytkownik_DomainObjectAdded);
            Uzytkownik.DomainObjectChanged += new EventHandler(Uzytkownik_DomainObjectChanged);
            Uzytkownik.DomainObjectRemoved += new EventHandler(Uzytkownik_DomainObjectRemoved);
            
            Rola.DomainObjectAdded += new EventHandler(Rola_DomainObjectAdded);
            Rola.DomainObjectChanged +=new EventHandler(Rola_DomainObjectChanged);
            Rola.DomainObjectRemoved +=new EventHandler(Rola_DomainObjectRemoved);

            // Adding, renaming and deleting a definition all go to one handler, which switches on
            // e.Type. The list's deletion event is routed to the same handler.
            DefinicjaCechyJST.DomainObjectChanged += new DomainObjectChangedEventHandler(DefinicjaCechyJST_DomainObjectChanged);
            ListaDefinicjiCechJST.UsunietoDefinijce += new DomainObjectChangedEventHandler(DefinicjaCechyJST_DomainObjectChanged);

            // Keeps the "Słowniki" branch in step with meta-dictionaries and with entries of the
            // dictionary-types dictionary.
            MetaSlownik.StaticMetaSlownikChanged += new DomainObjectChangedEventHandler(MetaSlownik_StaticMetaSlownikChanged);
            PozycjaSlownika.StaticPozycjaSlownikaChanged += new DomainObjectChangedEventHandler(PozycjaSlownika_StaticPozycjaSlownikaChanged);
        
            // Runs last, so every field the build reads is already set.
            StworzDrzewko();
    }

    /// <summary>
    /// Decides whether a dictionary type node is shown. The logged user named "sysadmin" sees every
    /// type. Anyone else sees only the type whose key equals _slownikUzytkownikaID. The argument
    /// must be null or a boxed Guid, because the cast throws for any other type. Null returns true
    /// only for sysadmin, which is how the root "Słowniki" node gets its visibility.
    /// </summary>
    public bool CzyWidoczneSlowniki(object typSlownikaID)
    {
        if (Manager.Acl.LoggedUser.Name == "sysadmin")
        {
            return true;
        }

        // Null is tested first, so the unboxing cast never runs on null.
        if (typSlownikaID != null && (Guid)typSlownikaID == _slownikUzytkownikaID)
        {
            return true;
        }
        return false;
    }

   
    /// <summary>
    /// Rebuilds the whole tree from scratch. Calling it again replaces all branches, because it
    /// starts by clearing them. The order of the DodajGalaz calls is the display order of the
    /// branches.
    /// </summary>
    public override void StworzDrzewko()
    {
        // Without clearing first, a rebuild would append a second copy of every branch.
        Wyczysc();
                
        // The handlers below reach roles through TablicaPozycji[0] and users through
        // TablicaPozycji[1], which matches these first two calls. Keep them first and in this
        // order.
        DodajGalaz(new PozycjaRole());
        DodajGalaz(new PozycjaUzytkownicy());
        DodajGalaz(new PozycjaPolitykaHasel());
        DodajGalaz(new PozycjaListaPrzynaleznoscUzytkownika());

        DodajGalaz(new PozycjaJednostkiOrganizacyjne());

        //warunkowe dodawanie
        if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.ALL)
            DodajGalaz(new PozycjaJednostkiPodlegle());

        // Whether this branch appears is decided by the active subsystem, not by the licence.
        if(SubSystemFactory.Concrete.CzyDostepnaGalazJednostkiRegon())
            DodajGalaz(new PozycjaJednostkiRegon());
       
        // A JO licence drops many branches: JST features, control data, dictionaries,
        // classification layouts, WPF templates, categories and data export. It also drops the
        // paragraph groups inside the classification branch.
        if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO)
        {
            _cechyJst = new PozycjaCechyJST();
            DodajGalaz(_cechyJst);
        }

        DodajGalaz(new PozycjaGrupowania());


        // The document register needs both a JST licence and the matching ACL access.
        if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST
            && Manager.UserHasAccess(Administracja_RejestrPism.Dostep))
        {
            DodajGalaz(new PozycjaRejestrPism());
        }
        if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO)
        {
            DodajGalaz(stworzPoddrzewkoDanychKontrolnych());
        }
        if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO)
        {
            //warunkowe dodawanie
            DodajGalaz(stworzPoddrzewkoTypySlownikow());
        }

        DodajGalaz(stworzPoddrzewkoKlasyfikacji());
        DodajGalaz(stworzPoddrzewkoRegulyKontrolnej());
        DodajGalaz(stworzPoddrzewkoWidokowObiektow());
        DodajGalaz(new PozycjaSzablonyRaporty());
        DodajGalaz(new PozycjaXslt());
        if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO)
            DodajGalaz(stworzPoddrzewkoUkladowKlasyfikacji());
        DodajGalaz(stworzPoddrzewkoUkladuDokumentuPlanistycznego());
        DodajGalaz(new PozycjaSzczegolowoscZalacznikowWzor());
        if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO)
            DodajGalaz(new PozycjaWzorzecWPF());
        if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO)
        {
            DodajGalaz(new PozycjaKategorie());
        }
        // The status branch needs an ALL or RIO licence and the right to hide statuses. Its
        // planning and WPF status children are further limited inside
        // stworzPoddrzewkoKonfiguracjiStatusow.
        if ((Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.ALL || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO)
            && Manager.UserHasAccess(Administracja_UkrywanieStatusow.Dostep))
        {
            DodajGalaz(stworzPoddrzewkoKonfiguracjiStatusow());
        }
        DodajGalaz(stworzPoddrzewkoKonfiguracjaSprawozdan());
        // Sending and receiving packages to the distribution server are gated separately. Each
        // needs its own licence flag plus its own ACL right.
        if (Licencja.Instance.IntegracjaZSerweremDystrubucyjnymWysylka && Manager.UserHasAccess(Administracja_SerwisDystrybucyjny.ListaPaczekWykonawcy))
        {
            DodajGalaz(new PozycjaPaczkiWykonawcy());
        }

        if (Licencja.Instance.IntegracjaZSerweremDystrubucyjnymOdbior && Manager.UserHasAccess(Administracja_SerwisDystrybucyjny.RejestrPaczekWykonawcy))
        {
            DodajGalaz(new PozycjaRejestrPaczkiWykonawcy());
        }

        DodajGalaz(new PozycjaOpcje());
        if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO)
        {
            DodajGalaz(stworzPoddrzewkoEksportDanych());
        }

        DodajGalaz(new PozycjaEventLog());

        if (Manager.UserHasAccess(Administracja_Historycznosc.Dostep))
            DodajGalaz(new PozycjaHistorycznosc());

        if (Manager.UserHasAccess(Administracja_ZalogowaniUzytkownicy.Dostep))
            DodajGalaz(new PozycjaZalogowaniUzytkownicy());
       
        DodajGalaz(stworzPoddrzewkoBlokad());

        // Listeners are notified once, after every branch is in place.
        onDrzewkoChanged();

    }

    /// <summary>
    /// Builds the "Dane kontrolne" root with an empty code and Guid.Empty as ID. One child is added
    /// for each row of the control-data types dictionary. Each child carries the row's code, name
    /// and ID, and it uses the same ID as both Key and ID.
    /// </summary>
    public PozycjaDaneKontrolne stworzPoddrzewkoDanychKontrolnych()
    {
        PozycjaDaneKontrolne _daneKontrolne = new PozycjaDaneKontrolne("");
        _daneKontrolne.Nazwa = "Dane kontrolne";
        _daneKontrolne.ID = Guid.Empty;
        // Works on a copy of the dictionary table, so iterating it is not tied to the shared
        // cached dictionary.
        DataTable tbl = SlownikHelper.GetInstance().PodajKopieSlownika(SlownikHelper.Kod.typyDanychKontrolnych);
        foreach (DataRow item in tbl.Rows)
        {
            PozycjaDaneKontrolne _poddaneKontrolne = new PozycjaDaneKontrolne(item[NameFactory.ad_Slownik.Kod].ToString());
            _poddaneKontrolne.Nazwa = (string)item[NameFactory.ad_Slownik.Nazwa];
            _poddaneKontrolne.Key = (Guid)item[NameFactory.ad_Slownik.ID];
            _poddaneKontrolne.ID = (Guid)item[NameFactory.ad_Slownik.ID];
            // Only the entry with code "subwencja" gets three import menu items. Their action
            // strings share the prefix "importExcel" and differ only in the letter after the
            // comma.
            if (item[NameFactory.ad_Slownik.Kod].ToString()=="subwencja")
            {
                _poddaneKontrolne.MenuPozycji.Add(new ElementMenu("Import danych (województwa)", "importExcel,W"));
                _poddaneKontrolne.MenuPozycji.Add(new ElementMenu("Import danych (powiaty)", "importExcel,P"));
                _poddaneKontrolne.MenuPozycji.Add(new ElementMenu("Import danych (gminy)", "importExcel,G"));
            }
            _daneKontrolne.DodajDziecko(_poddaneKontrolne);
        }

        return _daneKontrolne;
    }

    /// <summary>
    /// Builds the "Słowniki" branch in two levels: dictionary types, then the meta-dictionaries of
    /// each visible type. Rows are read from the meta-dictionary of types, found by the
    /// typySlownikow code. Every type node is created, but only visible ones are attached. So a
    /// non-sysadmin user gets only the "Uzytkownika" type with its meta-dictionaries.
    /// </summary>
    private PozycjaTypyMetaslownikow stworzPoddrzewkoTypySlownikow()
    {

        PozycjaTypyMetaslownikow _typMetaSlownika = new PozycjaTypyMetaslownikow();
        _typMetaSlownika.Nazwa = "Słowniki";
        _typMetaSlownika.ID = Guid.Empty;
        // Passing null makes the root visible only to sysadmin.
        _typMetaSlownika.Widoczne=CzyWidoczneSlowniki(null);

        MetaSlownik _metaSlownik = new MetaSlownik(SlownikHelper.GetInstance().PodajGiudDlaMetaslownika(SlownikHelper.Kod.typySlownikow));
        foreach (DataRow item in _metaSlownik.Pozycje.Tabela.Rows)
        {
            PozycjaTypMetaSlownika _typMetaSlownikaPozycja = new PozycjaTypMetaSlownika();
            _typMetaSlownikaPozycja.Nazwa = (string)item[NameFactory.ad_Slownik.Nazwa];
            _typMetaSlownikaPozycja.Key = (Guid)item[NameFactory.ad_Slownik.ID];
            _typMetaSlownikaPozycja.ID = (Guid)item[NameFactory.ad_Slownik.ID];
            // The extra current-spending tasks node is attached before the visibility test, so it
            // appears only when its type node is itself shown.
            if (_typMetaSlownikaPozycja.ID == _slownikUzytkownikaID)
            {
                _typMetaSlownikaPozycja.DodajDziecko(new Uchwaly.Drzewko.PozycjaZadaniaWydatkoweBiezace());
            }
            //warunkowe dodawanie
            if (CzyWidoczneSlowniki(_typMetaSlownikaPozycja.ID))
            {
                // The meta-dictionaries are loaded only for attached types. Their nodes use the
                // meta-dictionary ID as both Key and ID, and the handlers later find them by that
                // ID.
                _typMetaSlownika.DodajDziecko(_typMetaSlownikaPozycja);
                ListaMetaSlownikow _wszystkieMetaSlowniki = new ListaMetaSlownikow((Guid)item[NameFactory.ad_Slownik.ID]);

                foreach (DataRow item2 in _wszystkieMetaSlowniki.Tabela.Rows)
                {
                    PozycjaMetaSlownik _metaSlownikaPozycja = new PozycjaMetaSlownik();
                    _metaSlownikaPozycja.Nazwa = (string)item2[NameFactory.ad_MetaSlownik.Nazwa];
                    _metaSlownikaPozycja.Key = (Guid)item2[NameFactory.ad_MetaSlownik.ID];
                    _metaSlownikaPozycja.ID = (Guid)item2[NameFactory.ad_MetaSlownik.ID];
                    _typMetaSlownikaPozycja.DodajDziecko(_metaSlownikaPozycja);
                }
            }
        }
        // The field is set after the branch is complete, and the dictionary event handlers depend
        // on it.
        _typyMetaSlownikow = _typMetaSlownika;
        return _typMetaSlownika;
    }

    /// <summary>
    /// Builds the budget classification branch. Divisions, chapters, the four paragraph kinds, two
    /// financing nodes and the regulation-based expenditure group are always added. Statute and
    /// user paragraph groups are added only outside JO. The branch is returned as soon as one child
    /// grants read access, and null is returned if none does.
    /// </summary>
    private PozycjaKlasyfikacja stworzPoddrzewkoKlasyfikacji()
    {
        _klasyfikacja = new PozycjaKlasyfikacja();
        _klasyfikacja.Nazwa = "Klasyfikacja";

        //galezie klasyfikacji
        _klasyfikacja.DodajDziecko(StworzPozycjeDzialow());
        _klasyfikacja.DodajDziecko(StworzPozycjeRozdzialow());

            _klasyfikacja.DodajDziecko(StworzPozycjeParagrafow(Paragraf.GuidTypuDochodowego, "Paragrafy dochodowe"));
            _klasyfikacja.DodajDziecko(StworzPozycjeParagrafow(Paragraf.GuidTypuWydatkowego, "Paragrafy wydatkowe"));

        _klasyfikacja.DodajDziecko(StworzPozycjeParagrafow(Paragraf.GuidTypuPrzychodowego, "Paragrafy przychodowe"));
        _klasyfikacja.DodajDziecko(StworzPozycjeParagrafow(Paragraf.GuidTypuRozchodowego, "Paragrafy rozchodowe"));

            _klasyfikacja.DodajDziecko(StworzPozycjeFinasowanieParagrafu(Klasyfikacja.Finansowanie.dochodow, "Finasowanie paragrafów dochodowych"));
            _klasyfikacja.DodajDziecko(StworzPozycjeFinasowanieParagrafu(Klasyfikacja.Finansowanie.wydatkow, "Finasowanie paragrafów wydatkowych"));

        //warunkowe dodawanie
        if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO)
        {
                // System paragraph groups from the statute and the units' own groups are offered
                // only outside JO. Groups from the regulation are added for every licence.
                _klasyfikacja.DodajDziecko(StworzPozycjeGrupParagrafow(Paragraf.GuidTypuDochodowego, GrupaParagrafow.GuidGrupySystemowejUstawa, "Grupy paragrafów dochodowych (systemowe)"));
                _klasyfikacja.DodajDziecko(StworzPozycjeGrupParagrafow(Paragraf.GuidTypuWydatkowego, GrupaParagrafow.GuidGrupySystemowejUstawa, "Grupy paragrafów wydatkowych (systemowe)"));
                _klasyfikacja.DodajDziecko(StworzPozycjeGrupParagrafow(Paragraf.GuidTypuDochodowego, GrupaParagrafow.GuidGrupyUzytkownika, "Grupy paragrafów dochodowych (użytkownika)"));
                _klasyfikacja.DodajDziecko(StworzPozycjeGrupParagrafow(Paragraf.GuidTypuWydatkowego, GrupaParagrafow.GuidGrupyUzytkownika, "Grupy paragrafów wydatkowych (użytkownika)"));
        }

            _klasyfikacja.DodajDziecko(StworzPozycjeGrupParagrafow(Paragraf.GuidTypuWydatkowego, GrupaParagrafow.GuidGrupySystemowejRozporzadzenie, "Grupy paragrafów wydatkowych (z rozporządzenia)"));


        // Every child is created before this test, so read access is checked on each child, not on
        // the root.
        foreach (AbstractPozycjaDrzewka item in _klasyfikacja.ListaDzieci)
        {
            if (item.PrawoCzytanie)
                return _klasyfikacja;

        }
        return null;

    }

    /// <summary>
    /// Builds one control-rule node for each entry of the dictionary of objects subject to
    /// verification, sorted by name. The root is returned only when at least one rule node is
    /// readable.
    /// </summary>
    private PozycjaRegulaKontrolna stworzPoddrzewkoRegulyKontrolnej()
    {
        _regulaKontrolna = new PozycjaRegulaKontrolna(nazwa);
        _regulaKontrolna.Nazwa = "Reguły kontrolne";

        // The sort goes through the returned DataView, so the children are added in alphabetical
        // order.
        DataView dv = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji);
        dv.Sort = NameFactory.ad_Slownik.Nazwa;
        foreach (DataRowView item in dv)
        {
            // This node only carries the row's name and code into StworzPozycjeRegulyKontrolnej.
            // The child that is actually added is built there, with the code passed to its
            // constructor.
            PozycjaRegulaKontrolna regPoz = new PozycjaRegulaKontrolna(nazwa);
            regPoz.Nazwa = (string)item[NameFactory.ad_Slownik.Nazwa];
            regPoz.Kod = (string)item[NameFactory.ad_Slownik.Kod];
            _regulaKontrolna.DodajDziecko(StworzPozycjeRegulyKontrolnej(regPoz.Nazwa, regPoz.Kod));
        }


        foreach (AbstractPozycjaDrzewka item in _regulaKontrolna.ListaDzieci)
        {
            if (item.PrawoCzytanie)
                return _regulaKontrolna;

        }
        return null;
    }

    /// <summary>
    /// No children are added here, so the readability loop sees only what the PozycjaEksportDanych
    /// constructor adds itself. With no readable child, including no child at all, the method
    /// returns null.
    /// </summary>
    private PozycjaEksportDanych stworzPoddrzewkoEksportDanych()
    {
        PozycjaEksportDanych _eksportDanych = new PozycjaEksportDanych();

        foreach (AbstractPozycjaDrzewka item in _eksportDanych.ListaDzieci)
        {
            if (item.PrawoCzytanie)
                return _eksportDanych;

        }
        return null;
    }

    /// <summary>
    /// Groups object classes by module, reading the dictionary of object classes sorted by code.
    /// For example, the code "A.B.C" loses "A." and leaves "B.C". "B" becomes a module node, or the
    /// existing one is reused if the previous entry had the same module, and "C" becomes the leaf
    /// name. The leaf Key is the dictionary row ID, not a Guid cast.
    /// </summary>
    private PozycjaListaWidokowObiektow stworzPoddrzewkoWidokowObiektow()
    {
        string modulName = string.Empty;
        string klasaObiektu=string.Empty;
        PozycjaListaWidokowObiektow poz = new PozycjaListaWidokowObiektow();
        DataView dv = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.klasyObiektow);
        dv.Sort = NameFactory.ad_Slownik.Kod;
        PozycjaListaWidokowObiektowDlaModulu poz2 = null;
        foreach (DataRowView item in dv)
        {
            klasaObiektu = item[NameFactory.ad_Slownik.Kod].ToString();
            // Everything up to and including the first dot is dropped. With no dot, IndexOf
            // returns -1, so the start index is 0 and the whole code is kept.
            klasaObiektu = klasaObiektu.Substring(klasaObiektu.IndexOf(".") + 1);
            // A new module node starts only when the remaining code has a dot and its segment
            // differs from the previous entry's. Adjacent entries of the same module therefore
            // share one node.
            if (klasaObiektu.IndexOf(".") > -1 && modulName!=klasaObiektu.Substring(0, klasaObiektu.IndexOf(".")))
            {
                modulName=klasaObiektu.Substring(0, klasaObiektu.IndexOf("."));
                poz2 = new PozycjaListaWidokowObiektowDlaModulu();
                poz2.Nazwa = modulName;
                poz2.Key = modulName;
                poz.DodajDziecko(poz2);
            }
            PozycjaListaWidokowObiektu poz1 = new PozycjaListaWidokowObiektu();
            // For a remaining code with no dot, such as "X", IndexOf gives -1 and the leaf name is
            // the whole "X".
            poz1.Nazwa = klasaObiektu.Substring(klasaObiektu.IndexOf(".") + 1);
            poz1.Key = item[NameFactory.ad_Slownik.ID];
            // Leaves without a module segment go under the most recent module node. They go to the
            // root only if no module node has been created yet.
            if (poz2 != null)
                poz2.DodajDziecko(poz1);
            else
                poz.DodajDziecko(poz1);
        }
        return poz;
    }

    private PozycjaUkladKlasyfikacji stworzPoddrzewkoUkladowKlasyfikacji()
    {
        return new PozycjaUkladKlasyfikacji();
    }

    private PozycjaUkladDokumentuPlanistycznego stworzPoddrzewkoUkladuDokumentuPlanistycznego()
    {
        PozycjaUkladDokumentuPlanistycznego _drzewkoUkladuDokumentuPlanistycznego = new PozycjaUkladDokumentuPlanistycznego();
        
        return _drzewkoUkladuDokumentuPlanistycznego;
    }

    /// <summary>
    /// The report definitions (years, periods, parts, columns, rows, packages) are its children; the
    /// aggregation child is added only when its dictionary has entries. The method returns null when
    /// the user can read none of them.
    /// </summary>
    private PozycjaKonfiguracjaSprawozdan stworzPoddrzewkoKonfiguracjaSprawozdan()
    {
        _konfiguracjaSprawozdan = new PozycjaKonfiguracjaSprawozdan();
        _konfiguracjaSprawozdan.DodajDziecko(StworzPoddrzewkoSprawozdanieRok());
        _konfiguracjaSprawozdan.DodajDziecko(StworzPoddrzewkoSprawozdanieOkres());
        _konfiguracjaSprawozdan.DodajDziecko(StworzPoddrzewkoSprawozdanieCzesc());
        _konfiguracjaSprawozdan.DodajDziecko(StworzPoddrzewkoSprawozdanieKolumna());
        _konfiguracjaSprawozdan.DodajDziecko(StworzPoddrzewkoSprawozdanieWiersz());
        _konfiguracjaSprawozdan.DodajDziecko(StworzPoddrzewkoPaczkiSprawozdan());
        // Count is that of the DataView returned for the aggregation configuration dictionary, so
        // an empty dictionary means no aggregation node.
        if (SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.KonfiguracjaAgregacjiSprawozdan).Count > 0)
            _konfiguracjaSprawozdan.DodajDziecko(StworzPoddrzewkoSprawozdanieAgregacja());

        foreach (AbstractPozycjaDrzewka item in _konfiguracjaSprawozdan.ListaDzieci)
        {
            if (item.PrawoCzytanie)
                return _konfiguracjaSprawozdan;

        }
        return null;
    }

    /// <summary>
    /// Report statuses are always added, and planning and WPF document statuses only outside JO.
    /// The branch is kept only when at least one of these children is readable.
    /// </summary>
    private PozycjaKonfiguracjaStatusow stworzPoddrzewkoKonfiguracjiStatusow()
    {
        _konfiguracjaStatusow = new PozycjaKonfiguracjaStatusow();
        _konfiguracjaStatusow.DodajDziecko(StworzPoddrzewkoStatusySprawozdan());
        if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO)
        {
            _konfiguracjaStatusow.DodajDziecko(StworzPoddrzewkoStatusyDokumentowPlanistycznych());
            _konfiguracjaStatusow.DodajDziecko(StworzPoddrzewkoStatusyDokumentowWPF());
        }

        foreach (AbstractPozycjaDrzewka item in _konfiguracjaStatusow.ListaDzieci)
        {
            if (item.PrawoCzytanie)
                return _konfiguracjaStatusow;
            
        }
        return null;
    }

    /// <summary>
    /// Builds the locks branch with a root plus login locks, report locks and resolution locks.
    /// </summary>
    private PozycjaBlokady stworzPoddrzewkoBlokad()
    {
        PozycjaBlokady _blokady = new PozycjaBlokady(PozycjaBlokady.TrybyGalezi.Root);
        _blokady.DodajDziecko(new PozycjaBlokady(PozycjaBlokady.TrybyGalezi.BlokadyLogowan));
        _blokady.DodajDziecko(new PozycjaBlokady(PozycjaBlokady.TrybyGalezi.BlokadySprawozdan));
        _blokady.DodajDziecko(this.StworzPoddrzewkoBlokadDokumentu());

        // Unlike the other branches, read access is checked on the root node itself and not on its
        // children.
        if (_blokady.PrawoCzytanie)
            return _blokady;

        return null;
    }


    private PozycjaSprawozdanieAgregacja StworzPoddrzewkoSprawozdanieAgregacja()
    {
        return new PozycjaSprawozdanieAgregacja() {Nazwa="Agregacja"};
    }

    private PozycjaSprawozdanieRok StworzPoddrzewkoSprawozdanieRok()
    {
        return new PozycjaSprawozdanieRok() {Nazwa="Sprawozdanie-Rok" };
    }

    private PozycjaSprawozdanieOkres StworzPoddrzewkoSprawozdanieOkres()
    {
        return new PozycjaSprawozdanieOkres() {Nazwa="Sprawozdanie-Okres"};
    }

    private PozycjaBlokadyDokumentu StworzPoddrzewkoBlokadDokumentu()
    {
        return new PozycjaBlokadyDokumentu(){Nazwa = "Blokady uchwał"};
    }

    private PozycjaSprawozdanieCzesc StworzPoddrzewkoSprawozdanieCzesc()
    {
        return new PozycjaSprawozdanieCzesc() {Nazwa="Sprawozdanie-Czesc"};
    }

    private PozycjaSprawozdanieKolumna StworzPoddrzewkoSprawozdanieKolumna()
    {
        return new PozycjaSprawozdanieKolumna(){Nazwa="Sprawozdanie-Kolumna"};
    }

    private PozycjaSprawozdanieWiersz StworzPoddrzewkoSprawozdanieWiersz()
    {
        return new PozycjaSprawozdanieWiersz() {Nazwa="Sprawozdanie-Wiersz"};
    }

    private PozycjaPaczkiSprawozdan StworzPoddrzewkoPaczkiSprawozdan()
    {
        return new PozycjaPaczkiSprawozdan() {Nazwa="Paczki sprawozdań"};
    }

    private PozycjaDzialow StworzPozycjeDzialow()
    {
        return new PozycjaDzialow() { Nazwa = "Działy" };
    }

    private PozycjaRozdzialow StworzPozycjeRozdzialow()
    {
        return new PozycjaRozdzialow() { Nazwa = "Rozdziały" };
    }

    private PozycjaParagrafow StworzPozycjeParagrafow(Guid typ, string nazwa)
    {
        return new PozycjaParagrafow(typ, nazwa);
    }

    private PozycjaFinasowanieParagrafu StworzPozycjeFinasowanieParagrafu(Klasyfikacja.Finansowanie typ, string nazwa)
    {
        return new PozycjaFinasowanieParagrafu(typ,nazwa);
    }

    /// <summary>
    /// Chooses the ACL domain for a paragraph group node from its kind. Statute and regulation
    /// system groups share the system-classification domain, and user groups use the
    /// user-classification domain. Any other key gives a null domain. The name is passed to the
    /// constructor and also set through Nazwa.
    /// </summary>
    private PozycjaGrupParagrafow StworzPozycjeGrupParagrafow(Guid typ, Guid rodzaj, string nazwa)
    {
        AclDomain domain;
        if (rodzaj == GrupaParagrafow.GuidGrupySystemowejUstawa || rodzaj == GrupaParagrafow.GuidGrupySystemowejRozporzadzenie)
        {
            domain = Administracja_KlasyfikacjaSystemowa.Domain;
        }
        else if (rodzaj == GrupaParagrafow.GuidGrupyUzytkownika)
        {
            domain = Administracja_KlasyfikacjaUzytkownika.Domain;
        }
        else
        {
            domain = null;
        }
        return new PozycjaGrupParagrafow(typ, rodzaj, nazwa, domain) { Nazwa = nazwa };
    }

    private PozycjaFinasowanieParagrafu StworzPozycjeFinasowanieParagrafu(string nazwa)
    {
        return new PozycjaFinasowanieParagrafu(nazwa) { Nazwa = nazwa };
    }

    /// <summary>
    /// The code is passed both to the constructor and to Kod, and the display name is set
    /// separately.
    /// </summary>
    private PozycjaRegulaKontrolna StworzPozycjeRegulyKontrolnej(string nazwa,string kod)
    {
        return new PozycjaRegulaKontrolna(kod) { Nazwa = nazwa, Kod=kod };
    }

    private PozycjaUkrywanieStatusowSprawozdan StworzPoddrzewkoStatusySprawozdan()
    {
        return new PozycjaUkrywanieStatusowSprawozdan() {Nazwa="Statusy sprawozdań"};
    }

    private PozycjaStatusyDokumentowPlanistycznych StworzPoddrzewkoStatusyDokumentowPlanistycznych()
    {
        return new PozycjaStatusyDokumentowPlanistycznych() { Nazwa="Statusy dokumentów planistycznych" };
    }

    private PozycjaStatusyDokumentowWPF StworzPoddrzewkoStatusyDokumentowWPF()
    {
        return new PozycjaStatusyDokumentowWPF() {Nazwa="Statusy dokumentów WPF" };
    }

    #region event managers
    /// <summary>
    /// The sender is the changed Uzytkownik. Its Guid is looked up in the ACL user list, so the
    /// user must already be in that list when the event is raised. A user with Guid.Empty is
    /// ignored.
    /// </summary>
    private void Uzytkownik_DomainObjectAdded(object sender, EventArgs e)
    {
        //po dodaniu uzytkownika do ACL'a
        if (((Uzytkownik)sender).Guid != Guid.Empty)
        {
            AclUser user = Manager.Acl.Users[((Uzytkownik)sender).Guid];
            PozycjaUzytkownik _pozycjaUzytkownika = new PozycjaUzytkownik();
            _pozycjaUzytkownika.Nazwa = user.Name;
            _pozycjaUzytkownika.Key = user.Id;
            // The new node goes under the users branch and takes the ACL user's name and Id as its
            // label and Key.
            TablicaPozycji[1].DodajDziecko(_pozycjaUzytkownika);
            this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(_pozycjaUzytkownika, RodzajZmiany.Dodano));
        }
    }

    /// <summary>
    /// Finds the user node whose Guid Key equals the ACL user's Id and relabels it. The new label
    /// comes from the domain object's Login, not from the ACL name used when the node was added.
    /// </summary>
    private void Uzytkownik_DomainObjectChanged(object sender, EventArgs e)
    {
        //po aktualizacji uzytkownika do ACL'a
        AclUser user = Manager.Acl.Users[((Uzytkownik)sender).Guid];
        foreach (AbstractPozycjaDrzewka item in TablicaPozycji[1].ListaDzieci)
        {
            if ((Guid)item.Key == user.Id)
            {
                // Every matching child is renamed and reported, one Zmieniono notification each.
                item.Nazwa = ((Uzytkownik)sender).Login;
                this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(item, RodzajZmiany.Zmieniono));
            }
        }
    }

    /// <summary>
    /// Removes each user node whose Key equals the ACL user's Id and reports it as Usunieto. The
    /// lookup still goes through the ACL list, so the user must be found there when this event
    /// arrives.
    /// </summary>
    private void Uzytkownik_DomainObjectRemoved(object sender, EventArgs e)
    {
        //po usunieciu uzytkownika z ACL'a
        AclUser user = Manager.Acl.Users[((Uzytkownik)sender).Guid];
        foreach (AbstractPozycjaDrzewka item in TablicaPozycji[1].ListaDzieci)
        {
            if ((Guid)item.Key == user.Id)
            {
                TablicaPozycji[1].UsunDziecko(item);
                this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(item, RodzajZmiany.Usunieto));
            }
        }
    }
    /// <summary>
    /// Adds a role node under the roles branch, labelled with the ACL role name and keyed by its
    /// Id. Unlike the user handler, there is no Guid.Empty check.
    /// </summary>
    private void Rola_DomainObjectAdded(object sender, EventArgs e)
    {
        //po dodaniu wroli do ACL'a
        AclRole role = Manager.Acl.Roles[((Rola)sender).Guid];
        PozycjaRola _pozycjaRoli = new PozycjaRola();
        _pozycjaRoli.Nazwa = role.Name;
        _pozycjaRoli.Key = role.Id;
        TablicaPozycji[0].DodajDziecko(_pozycjaRoli);
        this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(_pozycjaRoli, RodzajZmiany.Dodano));
    }

    /// <summary>
    /// Renames matching role nodes using the domain object's Nazwa. Keys are cast to Guid, so every
    /// child of the roles branch must hold a Guid Key.
    /// </summary>
    private void Rola_DomainObjectChanged(object sender, EventArgs e)
    {
        //po aktualizacji wroli do ACL'a
        AclRole role = Manager.Acl.Roles[((Rola)sender).Guid];
        foreach (AbstractPozycjaDrzewka item in TablicaPozycji[0].ListaDzieci)
        {
            if ((Guid)item.Key == role.Id)
            {
                // The label comes from the Rola domain object, not from the ACL role looked up
                // above, which serves only to supply the Id.
                item.Nazwa = ((Rola)sender).Nazwa;
                this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(item, RodzajZmiany.Zmieniono));
            }
        }
    }

    /// <summary>
    /// Removes each role node whose Key equals the role's ACL Id and reports it as Usunieto.
    /// </summary>
    private void Rola_DomainObjectRemoved(object sender, EventArgs e)
    {
        //po usunieciu roli z ACL'a
        AclRole role = Manager.Acl.Roles[((Rola)sender).Guid];
        foreach (AbstractPozycjaDrzewka item in TablicaPozycji[0].ListaDzieci)
        {
            if ((Guid)item.Key == role.Id)
            {
                TablicaPozycji[0].UsunDziecko(item);
                this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(item, RodzajZmiany.Usunieto));
            }
        }
    }
    /// <summary>
    /// Keeps meta-dictionary nodes under "Słowniki" in step with their domain objects. A type
    /// change on an existing meta-dictionary moves its node to the new type. Otherwise an existing
    /// node is renamed, and a missing one is created under its type.
    /// </summary>
    private void MetaSlownik_StaticMetaSlownikChanged(object sender, DomainObjectChangedEventArgs e)
    {
        MetaSlownik _metaSlownik = (MetaSlownik)e.ModifiedObject;

        //usuniecie pozycji na drzewku
        if (_metaSlownik.TypSlownikaChanged && e.Type != DomainObjectChangedEventArgs.ActionType.added)
        {
            //z poprzedniej grupy
            AbstractPozycjaDrzewka pozycjaNaDrzewku = _typyMetaSlownikow.Znajdz(_metaSlownik.ID);
            // The old node is removed from its own parent, so the previous type does not need to
            // be known.
            pozycjaNaDrzewku.Rodzic.UsunDziecko(pozycjaNaDrzewku);
            this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(pozycjaNaDrzewku, RodzajZmiany.Usunieto));
            //do nowej grupy
            AbstractPozycjaDrzewka nowaPozycjaWPozycjiSlownika = _typyMetaSlownikow.Znajdz((Guid)_metaSlownik.TypSlownikaID);
            pozycjaNaDrzewku = new PozycjaMetaSlownik();
            pozycjaNaDrzewku.ID = _metaSlownik.ID;
            pozycjaNaDrzewku.Nazwa = _metaSlownik.Nazwa;
            pozycjaNaDrzewku.Key = _metaSlownik.ID;
            nowaPozycjaWPozycjiSlownika.DodajDziecko(pozycjaNaDrzewku);
            this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(pozycjaNaDrzewku, RodzajZmiany.Dodano));
        }
        else
        {
            //aktualizacja nazwy wybranego słownika

            AbstractPozycjaDrzewka poz = _typyMetaSlownikow.Znajdz(_metaSlownik.ID);
            // A null result means the meta-dictionary has no node yet, for example after it was
            // added. In that case the else branch creates it.
            if (poz != null)
            {
                poz.Nazwa = _metaSlownik.Nazwa;
                this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(poz, RodzajZmiany.Zmieniono));

                PozycjaSlownika[] poz2 = _metaSlownik.Pozycje.ZmienionePozycje;
                if (poz2.Length>0)
                {
                    foreach (PozycjaSlownika item in poz2)
                    {
                        AbstractPozycjaDrzewka mslownik = _typyMetaSlownikow.Znajdz(item.ID);
                    }
                }
               
            }
            else
            {
                // The parent type node is found by TypSlownikaID, and the new node uses the
                // meta-dictionary ID as both Key and ID.
                poz = _typyMetaSlownikow.Znajdz((Guid)_metaSlownik.TypSlownikaID);
                PozycjaMetaSlownik _pozycjaMetaSlownika = new PozycjaMetaSlownik();
                _pozycjaMetaSlownika.Nazwa = _metaSlownik.Nazwa;
                _pozycjaMetaSlownika.Key = _metaSlownik.ID;
                _pozycjaMetaSlownika.ID = _metaSlownik.ID;
                poz.DodajDziecko(_pozycjaMetaSlownika);
                this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(_pozycjaMetaSlownika, RodzajZmiany.Dodano));
            }
        }
        
    }

    /// <summary>
    /// Reacts only to entries belonging to the meta-dictionary of dictionary types. Such entries
    /// are dictionary type nodes, so an existing node is renamed and an unknown one is added
    /// directly under the "Słowniki" root.
    /// </summary>
    private void PozycjaSlownika_StaticPozycjaSlownikaChanged(object sender, DomainObjectChangedEventArgs e)
    {
        //aktualizacja pozycji jezeli zmiana dotyczy  TypSlownikow
        PozycjaSlownika ps = (PozycjaSlownika)e.ModifiedObject;
        // Entries of any other dictionary do not appear in this tree, so they are ignored.
        if (ps.MetaSlownik == MetaSlownik.PodajMetaSlownikTypowMetaSlownikow().ID)
        {
            AbstractPozycjaDrzewka poz = _typyMetaSlownikow.Znajdz(ps.ID);
            if (poz != null)
            {
                poz.Nazwa = ps.Nazwa;
                this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(poz, RodzajZmiany.Zmieniono));
            }
            else
            {
                PozycjaTypMetaSlownika _typMetaSlownikaPozycja = new PozycjaTypMetaSlownika();
                _typMetaSlownikaPozycja.Nazwa = ps.Nazwa;
                _typMetaSlownikaPozycja.Key = ps.ID;
                _typMetaSlownikaPozycja.ID=ps.ID;
                _typyMetaSlownikow.DodajDziecko(_typMetaSlownikaPozycja);
                this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(_typMetaSlownikaPozycja, RodzajZmiany.Dodano));
            }
        }
    }

    /// <summary>
    /// Mirrors JST feature definitions under _cechyJst: a node is added, renamed or removed
    /// according to e.Type. Nodes are located by e.ID, so an update or deletion with no matching
    /// node changes nothing.
    /// </summary>
    private void DefinicjaCechyJST_DomainObjectChanged(object sender, DomainObjectChangedEventArgs e)
    {
        // The new node is built from the definition's name and the event ID, which later update
        // and delete events use to find it.
        if (e.Type == DomainObjectChangedEventArgs.ActionType.added)
        {
            AbstractPozycjaDrzewka pozycja = new PozycjaRodzajCechy(((DefinicjaCechyJST)e.ModifiedObject).Nazwa,e.ID);
            _cechyJst.DodajDziecko(pozycja);
            this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(pozycja, RodzajZmiany.Dodano));
        }
        if (e.Type == DomainObjectChangedEventArgs.ActionType.updated)
        {
            // A rename sets only Nazwa; unlike the added and deleted cases, this branch does not
            // call onPozycjaModified.
            AbstractPozycjaDrzewka pozycja = _cechyJst.Znajdz(e.ID);
            if (pozycja != null)
            {
                pozycja.Nazwa = ((DefinicjaCechyJST)e.ModifiedObject).Nazwa;
            }
        }
        if (e.Type == DomainObjectChangedEventArgs.ActionType.deleted)
        {
            AbstractPozycjaDrzewka pozycja = _cechyJst.Znajdz(e.ID);
            if (pozycja != null)
            {
                _cechyJst.UsunDziecko(pozycja);
                this.onPozycjaModified(new PozycjaDrzewkaModifiedEventArgs(pozycja, RodzajZmiany.Usunieto));
            }
        }
    }
    #endregion
}
