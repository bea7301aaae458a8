/*
 * Binds the analysis lists of indicators, calculations and variants to their database wrappers,
 * and adds the range element and a shared refresh signal. Each list constructor sets its wrapper
 * and titles, subscribes to the element type's static DatabaseChanged so that saves made elsewhere
 * reach the list, then loads data. Dispose removes that handler. Dodaj opens a new element with an
 * empty ID and Edytuj opens the stored one. Usun deletes through the element, except for
 * indicators.
 */
using System;
using System.Drawing;
using Model.Common;

namespace Model.Analiza
{
    /// <summary>
    /// Wskaźniki (bieżące wersje definicji).
    /// </summary>
    public class ListaWskaznikow : Lista
    {
        public ListaWskaznikow()
            : base(DBWrapper.ACL.Analiza_Wskaznik.Domain)
        {
            dbWrapper = new DBWrapper.Analiza.DBWskaznik();
            NazwaListy = "Algorytmy";
            Title = "Algorytmy";
            // The subscription is made before PobierzDane. The static event keeps this list
            // reachable until Dispose removes the handler.
            Wskaznik.DatabaseChanged += DatabaseChanged;
            PobierzDane();
        }

        public override Element Dodaj()
        {
            // An empty Guid makes the element a new, unsaved record.
            return new Wskaznik(Guid.Empty);
        }

        /// <summary>
        /// Wskaźnik nie znika z historii: jego ostatnia wersja obowiązuje do bieżącego kwartału.
        /// </summary>
        public override void Usun(Guid ID)
        {
            Wskaznik wskaznik = new Wskaznik(ID);
            // Deleting an indicator is a save with Usuwanie set, not a row delete. The list
            // reloads only when ZapiszDane reports success, so a refused save leaves it unchanged.
            wskaznik.Usuwanie = true;
            if (wskaznik.ZapiszDane())
                OdswiezDane();
        }

        public override Element Edytuj(Guid ID)
        {
            return new Wskaznik(ID);
        }

        public override void Dispose()
        {
            Wskaznik.DatabaseChanged -= DatabaseChanged;
        }
    }

    public class ListaWyliczen : Lista
    {
        public ListaWyliczen()
            : base(DBWrapper.ACL.Analiza_Wyliczenie.Domain)
        {
            dbWrapper = new DBWrapper.Analiza.DBWyliczenie();
            NazwaListy = "Wyliczenia";
            Title = "Wyliczenia";
            Wyliczenie.DatabaseChanged += DatabaseChanged;
            PobierzDane();
        }

        public override Element Dodaj()
        {
            return new Wyliczenie(Guid.Empty);
        }

        public override void Usun(Guid ID)
        {
            // Calculations and variants are deleted by the element itself, and the list does not
            // reload here.
            new Wyliczenie(ID).Usun();
        }

        public override Element Edytuj(Guid ID)
        {
            return new Wyliczenie(ID);
        }

        public override void Dispose()
        {
            Wyliczenie.DatabaseChanged -= DatabaseChanged;
        }
    }

    public class ListaWariantow : Lista
    {
        public ListaWariantow()
            : base(DBWrapper.ACL.Analiza_Wariant.Domain)
        {
            dbWrapper = new DBWrapper.Analiza.DBWariant();
            NazwaListy = "Warianty";
            Title = "Warianty";
            Wariant.DatabaseChanged += DatabaseChanged;
            PobierzDane();
        }

        public override Element Dodaj()
        {
            return new Wariant(Guid.Empty);
        }

        public override void Usun(Guid ID)
        {
            new Wariant(ID).Usun();
        }

        public override Element Edytuj(Guid ID)
        {
            return new Wariant(ID);
        }

        public override void Dispose()
        {
            Wariant.DatabaseChanged -= DatabaseChanged;
        }
    }

    /// <summary>
    /// Przedział wartości wskaźnika (nazwa i kolor), w który wyliczenie wpisuje wynik jednostki.
    /// </summary>
    public class Przedzial : Element
    {
        public Przedzial(Guid pwd_ID)
            : base(pwd_ID, new DBWrapper.Analiza.DBPrzedzial())
        {
        }

        public string Nazwa
        {
            get { return Row[DBWrapper.NameFactory.ma_PrzedzialDefinicja.Nazwa].ToString(); }
            set { Row[DBWrapper.NameFactory.ma_PrzedzialDefinicja.Nazwa] = value; }
        }

        public object Wskaznik
        {
            get { return Row["pwd_wsd_ID"]; }
            // Assigning null writes DBNull and clears the link to an indicator.
            set { Row["pwd_wsd_ID"] = value ?? DBNull.Value; }
        }

        public int Kolejnosc
        {
            // An empty order column reads as 0.
            get { return Row["pwd_Kolejnosc"] == DBNull.Value ? 0 : Convert.ToInt32(Row["pwd_Kolejnosc"]); }
            set { Row["pwd_Kolejnosc"] = value; }
        }

        public Color Kolor
        {
            get
            {
                object kolor = Row[DBWrapper.NameFactory.ma_PrzedzialDefinicja.Kolor];
                // The colour is stored as a 32-bit ARGB integer, and an empty column reads as
                // white. For example, a stored value of -65536 (0xFFFF0000) gives alpha 255, red
                // 255, green 0, blue 0, which is opaque red.
                return kolor == DBNull.Value ? Color.White : Color.FromArgb(Convert.ToInt32(kolor));
            }
            set { Row[DBWrapper.NameFactory.ma_PrzedzialDefinicja.Kolor] = value.ToArgb(); }
        }
    }

    /// <summary>
    /// Dane analiz udostępniane listom wyboru (subwencje, wskaźniki, cechy jednostek): po zmianie
    /// wyników odświeżają się widoki, które z nich korzystają.
    /// </summary>
    public static class BestiaDane
    {
        public static event EventHandler Odswiezono;

        public static void Odswiez()
        {
            // The event is raised with no sender and empty arguments. With no subscribers nothing
            // happens.
            if (Odswiezono != null)
                Odswiezono(null, EventArgs.Empty);
        }
    }
}
