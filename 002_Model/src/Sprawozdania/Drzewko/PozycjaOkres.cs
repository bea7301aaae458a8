/*
 * Represents one reporting-period node in the reports tree. The constructor loads the period by
 * its ID and reads whether its dictionary entry carries the "Zlikwidowane" attribute, along with
 * its year. It then builds the node's menu from the user's add permission and the licence unit
 * type. WykonajMenu maps the chosen menu key to an action, using this node's ID as the period and
 * the parent node's Nazwa as the year, so the node must already sit under a year node whose name
 * parses as an integer. Keys that produce a list return a report list, and keys that only run a
 * wizard return null.
 */
using System;
using Model.Common;
using Model.Common.ViewsHelpers;

using DBWrapper.ACL;
using Model.Common.Exceptions;
using Model.Administracja.Drzewko;

namespace Model.Sprawozdania.Drzewko
{
    public class PozycjaOkres : AbstractPozycjaDrzewka
    {
        /// <summary>
        /// Set once in the constructor from the period's dictionary attribute;
        /// SprawozdaniaAbstractDrzewko reads it, together with Rok, to decide whether the period is
        /// attached to its year.
        /// </summary>
        private bool _czyOkresZliwidowane;
        /// <summary>
        /// Year of the period as loaded in the constructor; the tree builder compares it with 2021.
        /// </summary>
        private int _rok;

        public bool CzyOkresZliwidowane
        {
            get { return _czyOkresZliwidowane; }
            set { _czyOkresZliwidowane = value; }
        }
        public int Rok
        {
            get { return _rok; }
            set { _rok = value; }
        }

        public PozycjaOkres(Guid oks_ID)
        {
            Okres okres = new Okres(oks_ID);
            // The period's dictionary entry, found through OkresSpr, supplies the liquidated flag
            // read on the next line.
            Administracja.PozycjaSlownika pozSlownika = Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)okres.OkresSpr);
            _czyOkresZliwidowane = Administracja.SlownikHelper.GetInstance().SprawdzAtrybutPozycjiSlownika(pozSlownika, "Zlikwidowane");
            // Convert.ToInt16 limits the year to the short range before it is widened into the int
            // field.
            _rok = Convert.ToInt16(okres.Rok);

            // Every user gets the list entry, and it is the only entry created with true as its
            // third argument.
            this.MenuPozycji.Add(new ElementMenu("Lista sprawozdań", "ListaSprawozdan", true));
            if (UzytkownikMozeDodawacSprawozdanie())
            {
                this.MenuPozycji.Add(new ElementMenu("Uzupełnij sprawozdania", "UzupelnijSprawozdania", false));

                // The JOP variant is added only when both the add permission and a JST licence
                // hold.
                if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST)
                {
                    this.MenuPozycji.Add(new ElementMenu("Uzupełnij sprawozdania JOP", "UzupelnijSprawozdaniaJOP", false));
                }
            }
            if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST)
            {
                if (UzytkownikMozeDodawacSprawozdanie())
                {
                    // The copy entry appears only for the period of year 2014 whose dictionary
                    // GUID equals the okresyMF entry with code M1; for example, year 2014 with any
                    // other period code gets no copy entry.
                    Guid okres_M1 = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF, "M1");
                    if ((int)okres.Rok == 2014 && (Guid)okres.OkresSpr == okres_M1)
                    {
                        this.MenuPozycji.Add(new ElementMenu("Skopiuj sprawozdania z okresu 'I Styczeń' 2014", "SkopiujSprawozdaniaZeStycznia2014", false));
                    }
                }
            }
        }

        /// <summary>
        /// The constructor uses this permission check for every entry beyond the list entry.
        /// </summary>
        private bool UzytkownikMozeDodawacSprawozdanie()
        {
            return Manager.UserHasAccess(Sprawozdania_Sprawozdanie.Dodawanie);
        }

        public override Model.Common.AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                string kluczMenu = elementMenu.Key;
                switch (kluczMenu)
                {
                    case "ListaSprawozdan":
                        // NieInformujOZmianieDaty is forced to false only while DataSlownika is
                        // set to the period's last day, then restored to its saved value, so the
                        // selector's flag is unchanged after this call.
                        bool nieInformujObudki = Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty;
                        Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = false;
                        Administracja.jstSelector.GetInstance().DataSlownika = Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego(this.ID);
                        Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = nieInformujObudki;

                        // The year comes from the parent node's Nazwa, so Convert.ToInt32 throws
                        // if that name is not numeric.
                        ListaSprawozdanParameters listaSprawozdanParameters = new ListaSprawozdanParameters(); listaSprawozdanParameters.Rok = Convert.ToInt32(this.Rodzic.Nazwa); listaSprawozdanParameters.OkresId = this.ID;
                        ListaSprawozdan listaSprawozdan = Common.SubSystemFactory.Concrete.MakeListaSprawozdan(listaSprawozdanParameters);
                        listaSprawozdan.Title = "Sprawozdania; rok: " + this.Rodzic.Nazwa + ", okres: " + this.Nazwa;
                        return listaSprawozdan;
                    case "UzupelnijSprawozdania":
                        ListaSprawozdanParameters listaSprawozdanParameters1 = new ListaSprawozdanParameters(); listaSprawozdanParameters1.Rok = Convert.ToInt32(this.Rodzic.Nazwa); listaSprawozdanParameters1.OkresId = this.ID;
                        // The wizard runs on one list instance, and a second, freshly made list
                        // with the same parameters is returned for display.
                        Common.SubSystemFactory.Concrete.MakeListaSprawozdan(listaSprawozdanParameters1).WykonajKreator("Model.Sprawozdania.Kreatory.UzupelnijSprawozdania");
                        ListaSprawozdan listaSprawozdan1 = Common.SubSystemFactory.Concrete.MakeListaSprawozdan(listaSprawozdanParameters1);
                        listaSprawozdan1.Title = "Sprawozdania; rok: " + this.Rodzic.Nazwa + ", okres: " + this.Nazwa;
                        return listaSprawozdan1;
                    case "UzupelnijSprawozdaniaJOP":
                        ListaSprawozdanParameters listaSprawozdanParameters2 = new ListaSprawozdanParameters(); listaSprawozdanParameters2.Rok = Convert.ToInt32(this.Rodzic.Nazwa); listaSprawozdanParameters2.OkresId = this.ID;
                        Common.SubSystemFactory.Concrete.MakeListaSprawozdan(listaSprawozdanParameters2).WykonajKreator("Model.Sprawozdania.Kreatory.UzupelnijSprawozdaniaJOP");
                        ListaSprawozdan listaSprawozdan2 = Common.SubSystemFactory.Concrete.MakeListaSprawozdan(listaSprawozdanParameters2);
                        listaSprawozdan2.Title = "Sprawozdania; rok: " + this.Rodzic.Nazwa + ", okres: " + this.Nazwa;
                        return listaSprawozdan2;
                    case "UsunSprawozdania":
                        ListaSprawozdanParameters listaSprawozdanParameters3 = new ListaSprawozdanParameters(); listaSprawozdanParameters3.Rok = Convert.ToInt32(this.Rodzic.Nazwa); listaSprawozdanParameters3.OkresId = this.ID;
                        Common.SubSystemFactory.Concrete.MakeListaSprawozdan(listaSprawozdanParameters3).WykonajKreator("Model.Sprawozdania.Kreatory.UsunSprawozdania");
                        break;
                    case "SkopiujSprawozdaniaZeStycznia2014":
                        ListaSprawozdanParameters listaSprawozdanParameters4 = new ListaSprawozdanParameters(); listaSprawozdanParameters4.Rok = Convert.ToInt32(this.Rodzic.Nazwa); listaSprawozdanParameters4.OkresId = this.ID;
                        Common.SubSystemFactory.Concrete.MakeListaSprawozdan(listaSprawozdanParameters4).WykonajKreator("Model.Sprawozdania.Kreatory.SkopiujSprawozdaniaZeStycznia2014");
                        break;
                }
            }
            // Reached for a null element, an unknown key, or the wizard-only keys that break out
            // of the switch.
            return null;
        }
    }
}
