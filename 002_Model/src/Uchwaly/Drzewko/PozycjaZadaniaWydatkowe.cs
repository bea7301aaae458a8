/*
 * Builds the expense tasks branch of the tree from the typyZadanWydatkowych dictionary. The public
 * constructor chains with Guid.Empty, so the root's Key holds every subtype ID and it offers one
 * add entry per subtype. If the dictionary has more than one entry, the root also shows a folder
 * icon and gets one child per subtype, each limited to its own Guid. WykonajMenu turns "lista"
 * into a ListaZadan over Key and any other key into a new task of that subtype.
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
    public class PozycjaZadaniaWydatkowe : AbstractPozycjaDrzewka
    {
        public PozycjaZadaniaWydatkowe()
            : this(Guid.Empty, "Zadania wydatkowe")
        {
            // Runs after the private constructor, so the folder icon replaces index.ico only when
            // there are at least two subtypes.
            PrawaDomain = Uchwaly_Zadanie.Domain;
            var podTyp = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyZadanWydatkowych);
            if (podTyp.Count > 1)
            {
                NazwaIkonki = "folder otwarty.ico";
                foreach (DataRowView row in podTyp)
                {
                    DodajDziecko(new PozycjaZadaniaWydatkowe((Guid)row[NameFactory.ad_Slownik.ID], row[NameFactory.ad_Slownik.LiczbaMnoga].ToString()));
                }
            }
        }

        private PozycjaZadaniaWydatkowe(Guid key, string name)
        {
            var arrayList = new ArrayList();
            // "Zadania wydatkowe" lowercased is 17 characters. Substring(8, 8) gives "wydatkow",
            // so the label reads "Lista zadań wydatkowych". Names under nine characters make
            // Substring throw.
            MenuPozycji.Add(new ElementMenu("Lista zadań " + name.ToLower().Substring(8, name.Length - 9) + "ych", "lista", true));
            var podTyp = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyZadanWydatkowych);
            foreach (DataRowView row in podTyp)
            {
                // With Guid.Empty every row matches. With a real subtype key only that row does,
                // so a child's Key holds a single ID.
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

        /// <summary>
        /// The add entries were keyed with the row ID's text in the constructor, which is what new
        /// Guid parses here.
        /// </summary>
        public override AbstractDomainClass WykonajMenu(Common.ElementMenu elementMenu)
        {
            AbstractDomainClass domainClass;
            if (elementMenu != null)
            {
                if (elementMenu.Key == "lista")
                {
                    return new ListaZadan((ArrayList)Key);
                }
                // Any other menu key is taken as a subtype Guid. A key that is not a Guid
                // yields null instead of an exception.
                try
                {
                    domainClass = SubSystemFactory.Concrete.MakeZadanie(Guid.Empty, new Guid(elementMenu.Key));
                }
                catch (FormatException)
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
