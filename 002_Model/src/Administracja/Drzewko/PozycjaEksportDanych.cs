/*
 * Builds the data export node and its four target children. The public constructor gives the
 * parent one menu entry per target and adds a child per target through the private constructor.
 * Each child stores its EksportDanychDo value in Key and has one export entry. WykonajMenu maps
 * the parent's target keys straight to EksportDanych, and for a child's export entry it casts Key
 * back to the target.
 */
using static Model.Administracja.EksportDanych;
using Model.Common;
using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Eksport Danych
    /// </summary>
    public class PozycjaEksportDanych : AbstractPozycjaDrzewka
    {
        public PozycjaEksportDanych()
            : base(Administracja_EksportDanych.Dostep)
        {
            Nazwa = "Eksport danych";
            NazwaIkonki = "navigate_right2.ico";
            MenuPozycji.Add(new ElementMenu("Simik", "simik"));
            MenuPozycji.Add(new ElementMenu("Sindbad", "sindbad"));
            MenuPozycji.Add(new ElementMenu("Statistica", "statistica"));
            MenuPozycji.Add(new ElementMenu("GUS", "gus"));
            DodajDziecko(new PozycjaEksportDanych(EksportDanychDo.Simik));
            DodajDziecko(new PozycjaEksportDanych(EksportDanychDo.Sindbad));
            DodajDziecko(new PozycjaEksportDanych(EksportDanychDo.Statistica));
            DodajDziecko(new PozycjaEksportDanych(EksportDanychDo.GUS));
        }

        /// <summary>
        /// Key holds the enum value, which the "eksport" case casts back. For a value outside the
        /// four cases, Nazwa stays unset.
        /// </summary>
        private PozycjaEksportDanych(EksportDanychDo eksport)
            : base(Administracja_EksportDanych.Dostep)
        {
            Key = eksport;
            NazwaIkonki = "navigate_right2.ico";
            switch (eksport)
            {
                case EksportDanychDo.Simik:
                    Nazwa = "Simik";
                    break;
                case EksportDanychDo.Sindbad:
                    Nazwa = "Sindbad";
                    break;
                case EksportDanychDo.Statistica:
                    Nazwa = "Statistica";
                    break;
                case EksportDanychDo.GUS:
                    Nazwa = "GUS";
                    break;
            }
            MenuPozycji.Add(new ElementMenu("Eksport", "eksport", true));


        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // elementMenu must not be null. Keys without a case return null.
            switch (elementMenu.Key)
            {
                case "simik":
                    return new EksportDanych(EksportDanychDo.Simik);
                case "sindbad":
                    return new EksportDanych(EksportDanychDo.Sindbad);
                case "gus":
                    return new EksportDanych(EksportDanychDo.GUS);
                case "eksport":
                    // This applies only on child nodes, where Key is an EksportDanychDo. The
                    // parent constructor sets no Key.
                    return new EksportDanych((EksportDanychDo)Key);
            }
            return null;
        }

        #endregion
    }
}
