using System;
using Model.Common;
using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Finansowanie Paragrafu
    /// </summary>
    public class PozycjaFinasowanieParagrafu : AbstractPozycjaDrzewka
    {
        private Guid _typParagrafow;
        private string _nazwa;

        /// <summary>
        /// Konstruktor potrzebny jako rozszerzenie drzewa. Gdy nic nie chce nam się zmieniać w większym zakresie
        /// </summary>
        /// <param name="nazwa"></param>
        public PozycjaFinasowanieParagrafu(string nazwa)
            : base(Administracja_KlasyfikacjaSystemowa.Domain)
        {
            MenuPozycji.Add(new ElementMenu(nazwa, "listaFinansowanParagrafow", true));
            NazwaIkonki = "folder otwarty.ico";
            _nazwa = nazwa;
            Nazwa = nazwa;
        }

        /// <summary>
        /// Usżywany dla gałęzi finansowan paragrafów:
        /// 4 cyfra wydatków, 4 cyfra dochodów
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="nazwa"></param>
        public PozycjaFinasowanieParagrafu(Klasyfikacja.Finansowanie typ, string nazwa)
            : base(Administracja_KlasyfikacjaSystemowa.Domain)
        {
            // The type stays Guid.Empty for any other Finansowanie value, and that empty type is
            // passed on to the list.
            Guid guidTypu = Guid.Empty;
            if (typ == Klasyfikacja.Finansowanie.wydatkow)
                guidTypu = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyFinansowanParagrafow, "CzwartaCyfraWydatkow");
            if (typ == Klasyfikacja.Finansowanie.dochodow)
                guidTypu = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyFinansowanParagrafow, "CzwartaCyfraDochodow");

            MenuPozycji.Add(new ElementMenu(nazwa, "listaFinansowanParagrafow", true));
            NazwaIkonki = "folder otwarty.ico";
            _typParagrafow = guidTypu;
            _nazwa = nazwa;
            Nazwa = nazwa;
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // elementMenu must not be null here.
            if (elementMenu.Key == "listaFinansowanParagrafow")
                return ListaFinansowanParagrafow.PodajListeParagrafowHierarchicznie(_typParagrafow);
            return null;
        }

        #endregion
    }
}
