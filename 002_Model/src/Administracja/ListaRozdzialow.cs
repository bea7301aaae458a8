/*
 * Lists chapters for the classification domain through a DBRozdzial wrapper, either from the
 * wrapper's table or from a supplied table. Both constructors call Inicjuj, which subscribes
 * DatabaseChanged to the static Rozdzial change event. Each change then replaces the table with
 * the hierarchical read, whichever way the list was built. Deleting is switched off, and Kopiuj
 * creates a new chapter as the next version of an existing one. Close removes the subscription
 * before the base cleanup.
 */
using System;
using System.Data;
using Model.Common;
using DBWrapper.Administracja;
using DBWrapper.ACL;

namespace Model.Administracja
{
    public class ListaRozdzialow : Lista
    {
        private Guid _rozporzadzenieID;

        public Guid RozporzadzenieID
        {
            get
            {
                return _rozporzadzenieID;
            }
        }

        /// <summary>
        /// Podaje liste rozdziałow posortowana rozporządzeniami oraz przynależnością do działów.
        /// Lista bedzie sie odswieżac.
        /// </summary>
        public ListaRozdzialow()
            : base(Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Inicjuj();
            // Inicjuj runs first because it creates the dbWrapper that GetTable is called on.
            Tabela = dbWrapper.GetTable();
        }

        /// <summary>
        /// Tworzy iListe na podstawie tabeli
        /// </summary>
        public ListaRozdzialow(DataTable tabela)
            : base(Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Inicjuj();
            Tabela = tabela;
        }

        private void Inicjuj()
        {
            dbWrapper = new DBRozdzial();
            Rozdzial.DomainObjectChanged += DatabaseChanged;
        }

        public override Element Dodaj()
        {
            Rozdzial rozdzial = new Rozdzial(Guid.Empty);
            // A new chapter gets the list's regulation ID only when that ID is set, so an empty
            // Guid leaves the chapter's own value untouched.
            if(!_rozporzadzenieID.Equals(Guid.Empty))
                          rozdzial.RozporzadzenieID = _rozporzadzenieID;
            return rozdzial;
        }

        /// <summary>
        /// Copies the chapter's content into a new one with the version raised by one, DataOd set
        /// to today and RozporzadzeniaNowszeOd taken from the source's regulation date. For
        /// example, version 3 gives version 4. A null source yields a blank chapter from Dodaj.
        /// </summary>
        public Rozdzial Kopiuj(Rozdzial rozdzial)
        {
            if (rozdzial != null)
            {
                return new Rozdzial(Guid.Empty)
                {
                    Atrybut = rozdzial.Atrybut,
                    ConstID = rozdzial.ConstID,
                    RozporzadzeniaNowszeOd =  rozdzial.DataRozporzadzenia,
                    DataOd = DateTime.Today,
                    Symbol = rozdzial.Symbol,
                    SymbolDzialu = rozdzial.SymbolDzialu,
                    Tekst = rozdzial.Tekst,
                    Uwagi = rozdzial.Uwagi,
                    WystepujeWTypieJednostki = rozdzial.WystepujeWTypieJednostki,
                    Wersja = rozdzial.Wersja+1,
                    
                };
            }
            return (Rozdzial)Dodaj();
        }

        public override void Close()
        {
            Rozdzial.DomainObjectChanged -= DatabaseChanged;
            // The static handler is removed before the base cleanup runs.
            base.Close();
        }
        public override void Usun(Guid ID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returning false tells the list that chapters cannot be deleted from it.
        /// </summary>
        public override bool EnableDeleting
        {
            get { return false; }
        }


        public override Element Edytuj(Guid ID)
        {
            return new Rozdzial(ID);
        }

        /// <summary>
        /// Builds a list directly from the hierarchical chapter table.
        /// </summary>
        public static ListaRozdzialow PodajListeRozdzialowHierarchicznie()
        {
            return new ListaRozdzialow(new DBRozdzial().PodajRozdzialyHierarchicznie());
        }

        public override void DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            // The whole table is re-read and replaced, so any rows supplied through the
            // constructor are lost on the first change.
            Tabela = new DBRozdzial().PodajRozdzialyHierarchicznie();
        }
    }
}
