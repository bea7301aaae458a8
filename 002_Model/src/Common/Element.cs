/*
 * Base for domain objects backed by one DataRow obtained through a database wrapper. The full
 * constructor fixes a call order: bindable properties, InicjalizujObiekt, loading by ID, a
 * fallback to the loaded table's first row or to a new detached row with defaults, then
 * WykonajPoZaladowaniuObiektu. ID, IsNew, ReadOnly and IsDirty are read from the row's key and
 * state. ZapiszDane validates, attaches a new row to its table, saves through ZapiszDoBazy and
 * only then raises ZapisanoDoBazy and calls OnDatabaseChanged.
 */
using System;
using System.Data;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Common
{
    /// <summary>
    /// Klasa bazowa obiektów dziedzinowych opartych na jednym wierszu tabeli: wczytuje wiersz
    /// o podanym ID albo tworzy nowy (odłączony od tabeli do pierwszego zapisu), weryfikuje
    /// i zapisuje dane przez swój dbWrapper.
    /// </summary>
    public abstract class Element : AbstractDomainClass, IDBSaveable, IBindable
    {
        /// <summary>
        /// Null until loaded or created; a new row is detached, though NewRow has already linked it
        /// to its table.
        /// </summary>
        protected DataRow _row;
        /// <summary>
        /// The ID used when the row has no Guid key column or is deleted.
        /// </summary>
        private Guid _id;
        private bool _wymusZapytanieOZapis;

        public event EventHandler ZapisanoDoBazy;

        #region Konstruktory

        protected Element()
        {
            // Runs from the base constructor, before any derived constructor body, so overrides
            // cannot rely on fields the derived constructor sets.
            InicjujBindowalneWlasciwosci();
        }

        protected Element(AclDomain domain)
            : this()
        {
            PrawaDomain = domain;
        }

        protected Element(Guid id, AbstractMSSQLWrapper db)
            : this(id, db, null)
        {
        }

        protected Element(Guid id, AbstractMSSQLWrapper db, AclDomain domain)
            : this()
        {
            // A null domain leaves PrawaDomain untouched.
            if (domain != null)
                PrawaDomain = domain;
            dbWrapper = db;
            _id = id;
            InicjalizujObiekt();
            // Without a wrapper no row is loaded or created; _row stays null and only the hooks
            // run.
            if (db != null)
            {
                // ID still returns _id here unless InicjalizujObiekt has already set a row.
                PobierzDane();
                // Covers PobierzDane overrides that fill the table without setting _row.
                if (_row == null && _sourceDataTable != null && _sourceDataTable.Rows.Count > 0)
                    _row = _sourceDataTable.Rows[0];
                // Nothing found: the object is new and keeps the requested ID, or gets a fresh
                // one.
                if (_row == null)
                    UtworzNowyWiersz(id);
            }
            WykonajPoZaladowaniuObiektu();
        }

        /// <summary>
        /// Nowy obiekt: wiersz z kluczem ustawionym na ID, poza tabelą do pierwszego zapisu.
        /// </summary>
        private void UtworzNowyWiersz(Guid id)
        {
            // Guid.Empty means no ID yet and is replaced by a new Guid.
            _id = id == Guid.Empty ? Guid.NewGuid() : id;
            if (_sourceDataTable == null)
                _sourceDataTable = dbWrapper.GetEmptyTable();
            _row = _sourceDataTable.NewRow();
            DataColumn klucz = KolumnaKlucza(_sourceDataTable);
            // Only a Guid key is filled; other key types keep what NewRow gives them.
            if (klucz != null && klucz.DataType == typeof(Guid))
                _row[klucz] = _id;
            // Defaults are applied after the key, so overrides already see the final ID.
            UstawWartosciDomyslne();
        }

        private static DataColumn KolumnaKlucza(DataTable tabela)
        {
            // A single-column primary key wins; otherwise the first column whose name ends with
            // "_ID" in any case, e.g. "Klient_ID" or "klient_id". A composite key falls through to
            // the name search.
            if (tabela.PrimaryKey.Length == 1)
                return tabela.PrimaryKey[0];
            foreach (DataColumn kolumna in tabela.Columns)
                if (kolumna.ColumnName.EndsWith("_ID", StringComparison.OrdinalIgnoreCase))
                    return kolumna;
            return null;
        }

        #endregion

        #region Właściwości

        /// <summary>
        /// Klucz wiersza, gdy wiersz go ma; zapis ustawia też klucz wiersza.
        /// </summary>
        public virtual Guid ID
        {
            get
            {
                DataColumn klucz = KolumnaKluczaWiersza();
                // Reads the key from the row when it holds a Guid; DBNull or no key column falls
                // back to _id.
                return klucz != null && _row[klucz] is Guid ? (Guid)_row[klucz] : _id;
            }
            set
            {
                _id = value;
                DataColumn klucz = KolumnaKluczaWiersza();
                // Setting the same ID again writes nothing to the row; a read-only key keeps its
                // value while _id still changes.
                if (klucz != null && !klucz.ReadOnly && !value.Equals(_row[klucz]))
                    _row[klucz] = value;
            }
        }

        private DataColumn KolumnaKluczaWiersza()
        {
            // A deleted row has no current values to read, so no key is used and ID falls back to
            // _id.
            DataColumn klucz = _row != null && _row.RowState != DataRowState.Deleted ? KolumnaKlucza(_row.Table) : null;
            return klucz != null && klucz.DataType == typeof(Guid) ? klucz : null;
        }

        public DataRow Row
        {
            get { return _row; }
            set { _row = value; }
        }

        public virtual bool IsNew
        {
            // Detached (never saved) and Added (in the table, not yet accepted) rows count as new;
            // a null row does not.
            get { return _row != null && (_row.RowState == DataRowState.Detached || _row.RowState == DataRowState.Added); }
        }

        public bool CzyNowy
        {
            get { return IsNew; }
        }

        public virtual bool ReadOnly
        {
            // New rows need the add right, existing ones the edit right.
            get { return IsNew ? !PrawoDodawanie : !PrawoEdytowanie; }
        }

        /// <summary>
        /// Wymusza pytanie o zapis przy zamykaniu, także gdy wiersz się nie zmienił.
        /// </summary>
        public bool WymusZapytanieOZapis
        {
            get { return _wymusZapytanieOZapis; }
            set { _wymusZapytanieOZapis = value; }
        }

        public virtual bool IsDirty
        {
            get { return _wymusZapytanieOZapis || (_row != null && CzyZmieniony(_row)); }
        }

        /// <summary>
        /// Wiersz nowy, usunięty albo z wartością inną niż wczytana (także w edycji rozpoczętej BeginEdit); ta sama
        /// wartość wpisana ponownie, np. przez powiązanie kontrolki, nie jest zmianą.
        /// </summary>
        protected static bool CzyZmieniony(DataRow wiersz)
        {
            // Added, Deleted and Detached rows count as changed without comparing values.
            if (wiersz.RowState != DataRowState.Unchanged && wiersz.RowState != DataRowState.Modified)
                return true;
            // During BeginEdit the proposed values are compared, so edits not yet ended already
            // count.
            DataRowVersion wersja = wiersz.HasVersion(DataRowVersion.Proposed) ? DataRowVersion.Proposed : DataRowVersion.Current;
            // Example: Nazwa loaded as "A", set to "B" and then back to "A" leaves the row
            // Modified, yet this returns false because the Original and Current values are equal.
            foreach (DataColumn kolumna in wiersz.Table.Columns)
                if (!Equals(wiersz[kolumna, DataRowVersion.Original], wiersz[kolumna, wersja]))
                    return true;
            return false;
        }

        #endregion

        #region Wczytanie, weryfikacja i zapis

        public virtual void PobierzDane()
        {
            // Replaces the source table with the wrapper's result for ID; an empty result leaves
            // _row null.
            _sourceDataTable = dbWrapper.GetItem(ID);
            _row = _sourceDataTable.Rows.Count > 0 ? _sourceDataTable.Rows[0] : null;
        }

        protected virtual void InicjalizujObiekt()
        {
        }

        protected virtual void UstawWartosciDomyslne()
        {
        }

        protected virtual void WykonajPoZaladowaniuObiektu()
        {
        }

        public virtual bool WeryfikujDane()
        {
            // Succeeds only when ErrorList is empty.
            return ErrorList.Count == 0;
        }

        /// <summary>
        /// Weryfikuje dane i zapisuje je; nowy wiersz trafia do tabeli przed zapisem.
        /// Zdarzenia o zmianie idą tylko po udanym zapisie.
        /// </summary>
        public virtual bool ZapiszDane()
        {
            if (!WeryfikujDane())
                return false;

            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            args.Type = DomainObjectChangedEventArgs.ActionType.updated;
            // The detached row is added to the table NewRow linked it to, which makes it Added,
            // and the event is marked as added.
            if (_row != null && _row.RowState == DataRowState.Detached)
            {
                _row.Table.Rows.Add(_row);
                args.Type = DomainObjectChangedEventArgs.ActionType.added;
            }
            // ID is taken after attaching, from the row's key when that key is a Guid.
            args.ID = ID;
            args.ModifiedObject = this;

            // After a failed save no events are raised and the forced-prompt flag stays set.
            if (!ZapiszDoBazy())
                return false;

            _wymusZapytanieOZapis = false;
            OnZapisanoDoBazy();
            OnDatabaseChanged(args);
            return true;
        }

        /// <summary>
        /// Saves the single row when there is one, else the whole source table; this base version
        /// always reports success.
        /// </summary>
        protected virtual bool ZapiszDoBazy()
        {
            if (_row != null)
                dbWrapper.UpdateRow(_row);
            else if (_sourceDataTable != null)
                dbWrapper.UpdateTable(_sourceDataTable);
            return true;
        }

        protected void OnZapisanoDoBazy()
        {
            if (ZapisanoDoBazy != null)
                ZapisanoDoBazy(this, EventArgs.Empty);
        }

        public virtual void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
        }

        #endregion

        #region IBindable

        public event WlasciwosciChangedEventHandler WlasciwosciChanged;

        /// <summary>
        /// Checked for null because the event may have no subscribers.
        /// </summary>
        protected virtual void OnWlasciwosciChanged(WlasciwosciChangedEventArgs args)
        {
            if (WlasciwosciChanged != null)
                WlasciwosciChanged(this, args);
        }

        public virtual void InicjujBindowalneWlasciwosci()
        {
        }

        /// <summary>
        /// Derived classes override both accessors for the properties they expose; any name they
        /// don't handle reaches this base and throws.
        /// </summary>
        public virtual object PobierzWlasciwosc(BindowalnaWlasciwosc bindowalnaWlasciwosc)
        {
            throw new ArgumentOutOfRangeException(string.Format("Nie istnieje właściwość o nazwie '{0}'.", bindowalnaWlasciwosc.NazwaWlasciwosci));
        }

        public virtual void UstawWlasciwosc(BindowalnaWlasciwosc bindowalnaWlasciwosc, object wartosc)
        {
            throw new ArgumentOutOfRangeException(string.Format("Nie istnieje właściwość o nazwie '{0}'.", bindowalnaWlasciwosc.NazwaWlasciwosci));
        }

        #endregion
    }
}
