using System;
using System.Data;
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
            RokKopiowanie.CheckForNewYear += delegate { StworzDrzewko(); };
        }

        public override void StworzDrzewko()
        {
            Wyczysc();
            DodajGalaz(new PozycjaCzesciSubwencji());
            DodajGalaz(new PozycjaLata());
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
    /// Lata subwencji (sub_Rok); "Nowy rok" kopiuje definicje ostatniego roku do następnego.
    /// </summary>
    public class PozycjaLata : AbstractPozycjaDrzewka
    {
        public PozycjaLata()
            : base(DBWrapper.ACL.Subwencje.Dostep)
        {
            Key = Guid.Empty;
            Nazwa = "Lata";
            NazwaIkonki = "folder otwarty.ico";
            MenuPozycji.Add(new ElementMenu("Nowy rok", "nowyRok"));
            foreach (DataRow rok in new DBWrapper.Subwencje.DBRok().GetRokPosortowany().Rows)
                DodajDziecko(new PozycjaRok((Guid)rok["rok_ID"], rok["rok_Wartosc"].ToString()));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "nowyRok")
                new RokKopiowanie().KopiujRok();
            return null;
        }
    }

    /// <summary>
    /// Rok subwencji: cele rezerwy drogowej wczytywane do roku.
    /// </summary>
    public class PozycjaRok : AbstractPozycjaDrzewka
    {
        public PozycjaRok(Guid rok_ID, string rok)
            : base(DBWrapper.ACL.Subwencje.Dostep)
        {
            Key = ID = rok_ID;
            Nazwa = rok;
            NazwaIkonki = "folder otwarty.ico";
            MenuPozycji.Add(new ElementMenu("Cele rezerwy drogowej", "cele"));
        }

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            return elementMenu != null && elementMenu.Key == "cele" ? new RezerwaImportCelow(ID) : null;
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
