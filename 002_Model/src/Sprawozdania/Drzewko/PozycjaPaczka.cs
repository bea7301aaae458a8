/*
 * Represents a report package node placed under a period node, which itself sits under a year
 * node. The constructor always offers the report list. For a user with add permission, in a period
 * whose type is the reporting-periods GUID and whose kind carries the "Kwartal" attribute, it also
 * adds entries for creating Rb-27ZZ, Rb-50D/W and Rb-ZN reports, chosen by package ID, period kind
 * and year. WykonajMenu turns a key into either a report list narrowed to this package or a new
 * report object with a fresh GUID tied to the parent period. Both methods rely on tree position:
 * Rodzic is the period and Rodzic.Rodzic is the year.
 */
using System;
using Model.Common;

using Model.Administracja.Drzewko;
using Model.Common.ViewsHelpers;
using DBWrapper.ACL;
using Model.Common.Exceptions;


namespace Model.Sprawozdania.Drzewko
{
	public class PozycjaPaczka:AbstractPozycjaDrzewka
	{       
        /// <summary>
        /// rok, typ_okresu and rodzaj_okresu come from the year and period rows read by the tree
        /// builder; pa_ID is the package row's ID and serves only to pick menu entries.
        /// </summary>
        public PozycjaPaczka(int rok, Guid pa_ID, Guid typ_okresu, Guid rodzaj_okresu)
		{
            this.MenuPozycji.Add(new ElementMenu("Lista sprawozdań", "ListaSprawozdan", true));
            // Every add entry requires both the permission and the period type GUID named in the
            // inline comment; otherwise only the list entry exists.
            if (UzytkownikMozeDodawacSprawozdanie() && typ_okresu == new Guid("0D9C8C1B-1BB2-4DF6-B51A-7B0229C8C129"/*OKRESY SPRAWOZDAWCZE*/))
            {
                Administracja.PozycjaSlownika pozSlo = Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(rodzaj_okresu);
                // Only period kinds whose dictionary entry has the Kwartal attribute get add
                // entries.
                if (Administracja.SlownikHelper.GetInstance().SprawdzAtrybutPozycjiSlownika(pozSlo, "Kwartal"))
                {
                    // Rb-27ZZ is offered for two fixed package IDs, unless the period kind equals
                    // the one excluded GUID, which every add entry below also checks.
                    if (pa_ID == new Guid("{BC513D43-7741-4064-B318-C92BD0B05056}") || pa_ID == new Guid("{131DC22F-D5BD-4078-90E0-A24628B02120}"))
                    {
                        if (rodzaj_okresu != new Guid("22711047-8BD8-4AC8-969D-09F2B0BE9BE9"))
                        {
                            this.MenuPozycji.Add(new ElementMenu("Dodaj sprawozdanie Rb-27ZZ", "DodajRb27ZZ"));
                        }
                    }
                    // Rb-50D and Rb-50W are always added as a pair for three fixed package IDs;
                    // the last ID also qualifies for Rb-27ZZ, so that package can show both
                    // groups.
                    if (pa_ID == new Guid("{5495B2D2-4E9A-4205-B657-12DB7676BBCE}") || pa_ID == new Guid("{F31B7EA5-E129-4DD2-B2E8-109AEA870801}") || pa_ID == new Guid("{131DC22F-D5BD-4078-90E0-A24628B02120}"))
                    {
                        if (rodzaj_okresu != new Guid("22711047-8BD8-4AC8-969D-09F2B0BE9BE9"))
                        {
                            this.MenuPozycji.Add(new ElementMenu("Dodaj sprawozdanie Rb-50D", "DodajRb50d"));
                            this.MenuPozycji.Add(new ElementMenu("Dodaj sprawozdanie Rb-50W", "DodajRb50w"));
                        }
                    }
                    // Rb-ZN needs year 2010 or later; for example, year 2009 with a matching
                    // package gets the Rb-50 entries but no Rb-ZN.
                    if (rok >= 2010)
                    {
                        if (pa_ID == new Guid("{F31B7EA5-E129-4DD2-B2E8-109AEA870801}") || pa_ID == new Guid("{131DC22F-D5BD-4078-90E0-A24628B02120}"))
                        {
                            if (rodzaj_okresu != new Guid("22711047-8BD8-4AC8-969D-09F2B0BE9BE9"))
                            {
                                this.MenuPozycji.Add(new ElementMenu("Dodaj sprawozdanie Rb-ZN", "DodajRbZN"));
                            }
                        }
                    }
                }
            }
        }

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
                        bool nieInformujObudki = Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty;
                        Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = false;
                        // The selector date is the parent period's last day, with the notify flag
                        // held false only during the assignment and restored afterwards.
                        Administracja.jstSelector.GetInstance().DataSlownika = Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego(this.Rodzic.ID);
                        Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = nieInformujObudki;

                        // The list is narrowed by the year from the grandparent's name, the period
                        // from the parent's ID, and this package's ID.
                        ListaSprawozdanParameters listaSprawozdanParameters = new ListaSprawozdanParameters(); listaSprawozdanParameters.Rok = Convert.ToInt32(this.Rodzic.Rodzic.Nazwa); listaSprawozdanParameters.OkresId = this.Rodzic.ID; listaSprawozdanParameters.PaczkaId = this.ID;
                        Administracja.PaczkaSprawozdan pz = new Model.Administracja.PaczkaSprawozdan(this.ID);
                        // The package's JOP and unit flags are copied only when their columns are
                        // not DBNull, so the parameter's defaults stay otherwise.
                        if (pz.ZawieraSprawozdaniaJOP != DBNull.Value)
                        {
                            listaSprawozdanParameters.ZawieraSprawozdaniaJOP = pz.ZawieraSprawozdaniaJOP;
                        }
                        if (pz.ZawieraSprawozdaniaJednostkowe != DBNull.Value)
                        {
                            listaSprawozdanParameters.ZawieraSprawozdaniaJednostkowe = pz.ZawieraSprawozdaniaJednostkowe;
                        }
                        ListaSprawozdan listaSprawozdan = SubSystemFactory.Concrete.MakeListaSprawozdan(listaSprawozdanParameters);
                        listaSprawozdan.Title = "Sprawozdania; rok: " + this.Rodzic.Rodzic.Nazwa + ", okres: " + this.Rodzic.Nazwa + ", paczka: " + this.Nazwa;
                        return listaSprawozdan;
                    case "DodajRb27ZZ":
                        // SprawozdanieParameters gets false when the node name equals the Rb-27ZZ
                        // package literal and true for any other package; the same pattern repeats
                        // for each report type below.
                        if (this.Nazwa == "Sprawozdania Rb-27ZZ")
                        {
                            SprawozdanieParameters parameters = new SprawozdanieParameters(false); parameters.Okres_ID = this.Rodzic.ID;
                            return new Sprawozdania.Rb27zz(Guid.NewGuid(),parameters);
                        }
                        else
                        {
                            SprawozdanieParameters parameters = new SprawozdanieParameters(true); parameters.Okres_ID = this.Rodzic.ID;
                            return new Sprawozdania.Rb27zz(Guid.NewGuid(), parameters);
                        }
                    case "DodajRb50d":
                        // Both the Rb-50 name and the combined Rb-50 i Rb-ZN name take the false
                        // branch; for example, a node with any other name creates the report with
                        // true.
                        if (this.Nazwa == "Sprawozdania Rb-50" || this.Nazwa == "Sprawozdania Rb-50 i Rb-ZN")
                        {
                            SprawozdanieParameters parameters = new SprawozdanieParameters(false); parameters.Okres_ID = this.Rodzic.ID;
                            return new Sprawozdania.Rb50d(Guid.NewGuid(),parameters);
                        }
                        else
                        {
                            SprawozdanieParameters parameters = new SprawozdanieParameters(true); parameters.Okres_ID = this.Rodzic.ID;
                            return new Sprawozdania.Rb50d(Guid.NewGuid(), parameters);
                        }
                    case "DodajRb50w":
                        if (this.Nazwa == "Sprawozdania Rb-50" || this.Nazwa == "Sprawozdania Rb-50 i Rb-ZN")
                        {
                            SprawozdanieParameters parameters = new SprawozdanieParameters(false); parameters.Okres_ID = this.Rodzic.ID;
                            return new Sprawozdania.Rb50w(Guid.NewGuid(), parameters);
                        }
                        else
                        {
                            SprawozdanieParameters parameters = new SprawozdanieParameters(true); parameters.Okres_ID = this.Rodzic.ID;
                            return new Sprawozdania.Rb50w(Guid.NewGuid(), parameters);
                        }
                    case "DodajRbZN":
                        // For Rb-ZN, only the combined package name selects false.
                        if (this.Nazwa == "Sprawozdania Rb-50 i Rb-ZN")
                        {
                            SprawozdanieParameters parameters = new SprawozdanieParameters(false); parameters.Okres_ID = this.Rodzic.ID;
                            return new Sprawozdania.RbZN(Guid.NewGuid(), parameters);
                        }
                        else
                        {
                            SprawozdanieParameters parameters = new SprawozdanieParameters(true); parameters.Okres_ID = this.Rodzic.ID;
                            return new Sprawozdania.RbZN(Guid.NewGuid(), parameters);
                        }
                }
            }
            // Reached only for a null element or an unlisted key, because every listed key returns
            // from inside the switch.
            return null;
        }
    }
}
