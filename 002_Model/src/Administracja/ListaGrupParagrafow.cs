using System;
using DBWrapper.Administracja;
using DBWrapper;
using Model.Common;
using System.Data;

namespace Model.Administracja
{
    /// <summary>
    /// List of budget paragraph groups; the type and kind filters also choose the access domain and
    /// the defaults for new groups.
    /// </summary>
    public class ListaGrupParagrafow : Lista
    {
        /// <summary>
        /// Never assigned, so Dodaj never sets RozporzadzenieID.
        /// </summary>
        Guid _rozporzadzenieID = Guid.Empty;
        Guid _typ;
        Guid _rodzaj;
        private delegate DataTable Wczytywanie();
        Wczytywanie _wczytaj;

        /// <summary>
        /// Zwraca GUID typu dla wczytanego drzewa grup paragrafow.
        /// Jezeli drzewo wyswietlane hierarchicznie zwraca Guid.Empty
        /// </summary>
        public Guid TypID { get { return _typ; } }

        public Guid RodzajID { get { return _rodzaj; } }

        /// <summary>
        /// Fields are set before Inicjuj because the access domain is chosen from _rodzaj.
        /// </summary>
        public ListaGrupParagrafow(Guid typ, Guid rodzaj)
            : base()
        {
            _typ = typ;
            _rodzaj = rodzaj;

            Inicjuj();
            Tabela = new DBGrupaParagrafow().PodajGrupyParagrafowHierarchicznieDlaTypuIRodzaju(typ, rodzaj);
        }
        
        /// <summary>
        /// Without filters _typ and _rodzaj stay Guid.Empty, so neither access domain applies.
        /// </summary>
        public ListaGrupParagrafow()
            : base()
        {
            Inicjuj();
            Tabela = dbWrapper.GetTable();
        }

        public ListaGrupParagrafow(DataTable tabela)
            : base()
        {
            Inicjuj();
            Tabela = tabela;
        }

        /// <summary>
        /// Metoda inicjujaca zmienne
        /// </summary>
        private void Inicjuj()
        {
            // Statutory and regulation kinds use system classification rights, the user kind uses
            // user classification rights; any other kind keeps the base domain.
            if (_rodzaj == GrupaParagrafow.GuidGrupySystemowejUstawa ||
                _rodzaj == GrupaParagrafow.GuidGrupySystemowejRozporzadzenie)
                PrawaDomain = DBWrapper.ACL.Administracja_KlasyfikacjaSystemowa.Domain;
            else if (_rodzaj == GrupaParagrafow.GuidGrupyUzytkownika)
                PrawaDomain = DBWrapper.ACL.Administracja_KlasyfikacjaUzytkownika.Domain;
            // Static subscription; Close removes it.
            GrupaParagrafow.DomainObjectChanged += DatabaseChanged;
            dbWrapper = new DBGrupaParagrafow();
        }

        /// <summary>
        /// Wylacza sluchanie zdarzen bazy danych
        /// </summary>
        public override void Close()
        {
            GrupaParagrafow.DomainObjectChanged -= DatabaseChanged;
            base.Close();
        }

        public override Element Dodaj()
        {
            GrupaParagrafow grupa = new GrupaParagrafow(Guid.Empty);
            // Only non-empty filters are copied, so an unfiltered list yields a group with no type
            // or kind preset.
            if (!_rozporzadzenieID.Equals(Guid.Empty))
                grupa.RozporzadzenieID = _rozporzadzenieID;
            if (!_typ.Equals(Guid.Empty))
                grupa.TypGrupyID = _typ;
            if (!_rodzaj.Equals(Guid.Empty))
                grupa.RodzajGrupyID = _rodzaj;

            return grupa;
        }

        /// <summary>
        /// Metoda sprawdzajaca czy lista wyswietlana jest z rodzajem grupy systemowej
        /// </summary>
        public bool IsListaParagrafowSystemowych
        {
            get
            {
                return _rodzaj == GrupaParagrafow.GuidGrupySystemowejUstawa ||
                    _rodzaj == GrupaParagrafow.GuidGrupySystemowejRozporzadzenie;
            }
        }

        public GrupaParagrafow Kopiuj(GrupaParagrafow grupaParagrafow)
        {
            // Without a source the copy falls back to a new group with the list's defaults.
            if (grupaParagrafow == null)
                return (GrupaParagrafow)this.Dodaj();
            GrupaParagrafow nowaGrupa = new GrupaParagrafow(Guid.Empty);
            nowaGrupa.Atrybut = grupaParagrafow.Atrybut;
            nowaGrupa.ConstID = grupaParagrafow.ConstID;
            // The copy becomes valid from today and gets the next version number, e.g. version 3
            // yields 4; its ID stays empty until saved.
            nowaGrupa.DataOd = DateTime.Today;
            nowaGrupa.Symbol = grupaParagrafow.Symbol;
            nowaGrupa.Tekst = grupaParagrafow.Tekst;
            nowaGrupa.TypGrupyID = grupaParagrafow.TypGrupyID;
            nowaGrupa.RodzajGrupyID = grupaParagrafow.RodzajGrupyID;
            nowaGrupa.Uwagi = grupaParagrafow.Uwagi;
            nowaGrupa.WartoscBitowa = grupaParagrafow.WartoscBitowa;
            nowaGrupa.WystepujeWTypieJednostki = grupaParagrafow.WystepujeWTypieJednostki;
            nowaGrupa.Wersja = grupaParagrafow.Wersja + 1;

            return nowaGrupa;
        }
        public override void Usun(Guid ID)
        {
            throw new NotImplementedException();
        }

        public override bool EnableDeleting
        {
            get { return false; }
        }


        public override Element Edytuj(Guid ID)
        {
            return new GrupaParagrafow(ID);
        }

        /// <summary>
        /// Metoda zwracajaca liste wszystkich grup 
        /// uporzadkowanych hierachicznie niezaleznie od Guida typu grupy
        /// </summary>
        /// <returns>Lista unikalnych grup</returns>
        public static ListaGrupParagrafow PodajListeGrupParagrafowHierarchicznie()
        {
            return Utworz(delegate { return new DBGrupaParagrafow().PodajGrupyParagrafowHierarchicznie(); });
        }

        /// <summary>
        /// Metoda statyczna backward compatibility - przesylamy typGrupyID z hierarchicznoscia do ekran
        /// istniejacych paragrafow (ParagrafManager)
        /// </summary>
        public static ListaGrupParagrafow PodajListeGrupParagrafowDanegoTypu(Guid typGrupyID)
        {
            // Guid.Empty stands for no regulation filter.
            return PodajListeGrupParagrafowDanegoTypu(typGrupyID, Guid.Empty);
        }

        /// <summary>
        /// Przesylamy link do klasy listy grup z filtrem ktory uwzglednia typGrupyID i rodzajGrupyID
        /// </summary>
        /// <param name="typ">typ grupy paragrafow</param>
        /// <param name="rodzaj">rodzaj grupy paragrafow</param>
        /// <returns>Nowy link do gotowej listy wg kryteriow</returns>
        public static ListaGrupParagrafow PodajListeGrupParagrafowDanegoTypuIRodzaju(Guid typ, Guid rodzaj)
        {
            return new ListaGrupParagrafow(typ, rodzaj);
        }

        /// <summary>
        /// Metoda pomocnicza baczkward compatibility:
        /// przerabia obiekty Guid i DBNull na Guid
        /// </summary>
        /// <param name="typGrupyID">Guid lub DBNull</param>
        /// <param name="rozporzadzenieID">Guid lub DBNull</param>
        /// <returns>Lista grup dla Guid.Empty jako typ i rozporzadzenie grupy</returns>
        public static ListaGrupParagrafow PodajListeGrupParagrafowDanegoTypu(object typGrupyID, object rozporzadzenieID)
        {
            Guid typ, rozporz;
            // Database values may be DBNull; those map to Guid.Empty, and any other non-Guid
            // object throws on the cast.
            if (typGrupyID is DBNull)
                typ = Guid.Empty;
            else
                typ = (Guid)typGrupyID;

            if (rozporzadzenieID is DBNull)
                rozporz = Guid.Empty;
            else
                rozporz = (Guid)rozporzadzenieID;
            return PodajListeGrupParagrafowDanegoTypu(typ, rozporz);
        }

        /// <summary>
        /// Podaje liste grup paragrafow wg kryteriow typu i rozporządzenia. Hierarchicznosc zachowana
        /// </summary>
        /// <param name="typGrupyID">TYP Grupy paragrafow</param>
        public static ListaGrupParagrafow PodajListeGrupParagrafowDanegoTypu(Guid typGrupyID, Guid rozporzadzenieID)
        {
            return Utworz(delegate { return new DBGrupaParagrafow().PodajGrupyParagrafowDanegoTypu(typGrupyID, rozporzadzenieID); });
        }


        /// <summary>
        /// Zwraca grupy paragrafow nalezace do grupowania o podanym ID.
        /// </summary>
        public static ListaGrupParagrafow PodajListeGrupParagrafowDanegoGrupowania(Guid grupowanieID)
        {
            return Utworz(delegate { return new DBGrupaParagrafow().PodajGrupyParagrafowDanegoGrupowania(grupowanieID); });
        }

        public static ListaGrupParagrafow PodajListeGrupParagrafowHierarchicznieWzgledemParenta(Guid typ, Guid rodzaj)
        {
            return Utworz(delegate { return new DBGrupaParagrafow().PodajListeGrupParagrafowHierarchicznieWzgledemParenta(typ, rodzaj); });
        }

        public static ListaGrupParagrafow PodajListeParagrafowDostepnaDlaDanejGrupyUzytkownika(Guid grupaParagrafowID, Guid grupaNadrzednaID, DateTime stanNa)
        {
            GrupaParagrafow grupaParagrafow = new GrupaParagrafow(grupaParagrafowID);            
            // Throws if the group's JstConstID is null, since it is cast to Guid.
            return Utworz(delegate { return new DBParagraf().PodajListeParagrafowDostepnaDlaDanejGrupyUzytkownika(grupaParagrafowID, grupaNadrzednaID, (Guid)grupaParagrafow.JstConstID, stanNa); });
        }

        public static ListaGrupParagrafow PodajListeGrupParagrafowZParagrafami(DateTime stanNa)
        {
            return Utworz(delegate { return new DBGrupaParagrafow().PodajListeGrupParagrafowZParagrafami(stanNa); });
        }

        private static ListaGrupParagrafow Utworz(Wczytywanie wczytaj)
        {
            ListaGrupParagrafow lista = new ListaGrupParagrafow(wczytaj());
            lista._wczytaj = wczytaj;
            return lista;
        }

        

        /// <summary>
        /// Wywolanie metody wczytujacej nanowo drzewe.
        /// Uzyte po zmianie na liscie grup w oknie gdzie wyswietlamy klasyfikacje i grupy.
        /// </summary>
        public override void DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            // A list built by a static factory reloads with its own query; otherwise it reloads
            // with the type and kind filter.
            if (_wczytaj != null)
                Tabela = _wczytaj();
            else
                Tabela = new DBGrupaParagrafow().PodajGrupyParagrafowHierarchicznieDlaTypuIRodzaju(_typ, _rodzaj);
        }
    }
}
