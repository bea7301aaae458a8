/*
 * Builds the revenue and disbursement sources branch of the tree from the
 * typyZrodelPrzychodowRozchodow dictionary, with the same root and child scheme as the task nodes.
 * The root, chained with Guid.Empty, lists every source type in Key and offers one add entry per
 * type. With more than one type it also gets a child per type. "lista" opens a ListaZadan over
 * Key, and any other key is parsed as a type Guid and passed to MakeZadanie.
 */
using System;
using System.Collections;
using System.Data;
using Model.Common;
using Model.Administracja;
using DBWrapper.ACL;
using DBWrapper;

namespace Model.Uchwaly.Drzewko
{
    public class PozycjaZrodlaPrzychodowRozchodow : AbstractPozycjaDrzewka
    {
        public PozycjaZrodlaPrzychodowRozchodow()
            : this(Guid.Empty, "Źródła przychodów i rozchodów")
        {
            PrawaDomain = Uchwaly_Zadanie.Domain;
            var podTyp = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyZrodelPrzychodowRozchodow);
            if (podTyp.Count > 1)
            {
                // With several types the root drops the index.ico icon set by the chained
                // constructor, assigning null instead of a folder icon.
                NazwaIkonki = null;
                foreach (DataRowView row in podTyp)
                {
                    DodajDziecko(new PozycjaZrodlaPrzychodowRozchodow((Guid)row[NameFactory.ad_Slownik.ID], row[NameFactory.ad_Slownik.LiczbaMnoga].ToString()));
                }
            }
        }

        private PozycjaZrodlaPrzychodowRozchodow(Guid key, string name)
        {
            var arrayList = new ArrayList();
            // Substring(7) removes the first seven characters. "Źródła przychodów i rozchodów"
            // lowercased loses "źródła ", giving "Lista źródeł przychodów i rozchodów". A name
            // shorter than seven characters throws.
            MenuPozycji.Add(new ElementMenu("Lista źródeł " + name.ToLower().Substring(7), "lista", true));
            var podTyp = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyZrodelPrzychodowRozchodow);
            foreach (DataRowView row in podTyp)
            {
                // Guid.Empty matches every row, so only children narrow Key to one type.
                if (key == (Guid)row[NameFactory.ad_Slownik.ID] || key == Guid.Empty)
                {
                    arrayList.Add(row[NameFactory.ad_Slownik.ID]);
                    MenuPozycji.Add(new ElementMenu("Dodaj " + row[NameFactory.ad_Slownik.Nazwa].ToString().ToLower(), row[NameFactory.ad_Slownik.ID].ToString()));
                }
            }
            Key = arrayList;
            Nazwa = name;
            NazwaIkonki = "index.ico";
        }

        public override AbstractDomainClass WykonajMenu(Common.ElementMenu elementMenu)
        {
            AbstractDomainClass domainClass;
            if (elementMenu != null)
            {
                if (elementMenu.Key == "lista")
                {
                    return new ListaZadan((ArrayList)Key);
                }
                try
                {
                    domainClass = SubSystemFactory.Concrete.MakeZadanie(Guid.Empty, new Guid(elementMenu.Key));
                }
                catch
                {
                    domainClass = null;
                }
            }
            else
            {
                return null;
            }
            return domainClass;
        }
    }
}
