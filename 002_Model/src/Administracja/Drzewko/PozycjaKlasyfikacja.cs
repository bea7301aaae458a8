/*
 * Builds the budget classification node and dispatches its menu keys to classification lists and
 * actions. Its constructor adds only the regulations entry. WykonajMenu also answers keys for
 * divisions, chapters, four paragraph types, paragraph groups, groupings, adding a regulation and
 * preparing regulations for sending. It does so whatever entries the menu holds. A null item or
 * unknown key yields null.
 */
using System;
using Model.Common;

using DBWrapper.ACL;
using static Model.Administracja.Klasyfikacja;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Klasyfikacja
    /// </summary>
    public class PozycjaKlasyfikacja : AbstractPozycjaDrzewka
    {
        public PozycjaKlasyfikacja()
        {
            MenuPozycji.Add(new ElementMenu("Rozporządzenia", "rozporzadzenia", true));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    case "rozporzadzenia":
                        return new ListaRozporzadzen();
                    case "dzialy":
                        return ListaDzialow.PodajListeDzialowHierarchicznie();
                    case "rozdzialy":
                        return ListaRozdzialow.PodajListeRozdzialowHierarchicznie();
                    case "paragrafyDochodowe":
                        // Each paragraph case looks up the paragraph-type Guid in the
                        // paragraph-type dictionary by its code. It then lists paragraphs of that
                        // type hierarchically. The codes are Dochodowy, Wydatkowy, Przychodowy and
                        // Rozchodowy.
                        return ListaParagrafow.PodajListeParagrafowHierarchicznie(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Dochodowy"));
                    case "paragrafyWydatkowe":
                        return ListaParagrafow.PodajListeParagrafowHierarchicznie(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Wydatkowy"));
                    case "paragrafyPrzychodowe":
                        return ListaParagrafow.PodajListeParagrafowHierarchicznie(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Przychodowy"));
                    case "paragrafyRozchodowe":
                        return ListaParagrafow.PodajListeParagrafowHierarchicznie(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyParagrafów, "Rozchodowy"));
                    case "grupyParagrafow":
                        // Guid.Empty is passed for both arguments of the parent-relative group
                        // query.
                        return ListaGrupParagrafow.PodajListeGrupParagrafowHierarchicznieWzgledemParenta(Guid.Empty, Guid.Empty);
                    case "grupowania":
                        return new ListaGrupowanParagrafowDefinicji();
                    case "dodajRozporzadzenie":
                        // Guid.Empty is the ID given for a new regulation, as for new items
                        // elsewhere in this tree.
                        return new Rozporzadzenie(Guid.Empty);
                    case "przygotujDoWyslania":
                        // The helper comes from the concrete subsystem factory, and the call's
                        // result is returned as the domain object to display.
                        return SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujWszystkieZatwierdzoneRozporzadzeniaDoWysylki();
                }
            }
            return null;
        }

        #endregion
    }
}
