using System;
using Model.Common;

namespace Model.Subwencje.Drzewko
{
    /// <summary>
    /// Drzewko modułu Subwencje: części subwencji jednostek.
    /// </summary>
    public class Drzewko : AbstractDrzewko
    {
        public Drzewko()
            : base("Subwencje")
        {
        }

        public override void StworzDrzewko()
        {
            Wyczysc();
            DodajGalaz(new PozycjaCzesciSubwencji());
            DodajGalaz(new PozycjaPolecenia("Algorytmy", "Lista algorytmów", () => new ListaAlgorytmow()));
            DodajGalaz(new PozycjaPolecenia("Parametry", "Lista parametrów", () => new ListaDefinicjiParametrow()));
            onDrzewkoChanged();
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
            return elementMenu != null ? _polecenie() : null;
        }
    }
}
