/*
 * Tracks which reporting units (rows of a cached units table) are selected, which versions are
 * visible for a chosen dictionary date, and mirrors selection changes to a database-side temporary
 * table. The selection lives in the table's "Zaznacz" column. `_jstDV` is the visible,
 * date-filtered view, and the `PodajZaznaczone`/`PodajJednostki` methods build separate read-only
 * views on top of that state. A single edit flows through RowChanging (cancellable via
 * `BeforeSelectionChanged`), then RowChanged, which persists the row and raises
 * `SelectionChanged`. Bulk operations detach RowChanged, edit many rows, commit once, make one
 * database call and raise one "multiple" notification.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using Model.Common;

namespace Model.Administracja
{
    public delegate void BeforeSelectionChangedEventHandler(object sender, BeforeSelectionChangedEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);


	/// <summary>
	/// One instance is meant to exist per process: the static `_jstSelector` holds it, and the
	/// constructor refuses to run once that field is set.
	/// </summary>
	public class jstSelector
	{
        public enum typNaLiscie { jednostkiSprawozdawcze, odbiorcy };

        protected typNaLiscie _widok;

        public typNaLiscie Widok
        {
            get { return _widok; }
            set { _widok = value; }
        }

        /// <summary>
        /// Group used by `ZaznaczGrupe`/`OdznaczGrupe`; exposed as a string and parsed back into a
        /// Guid.
        /// </summary>
        protected Guid _aktualnieZaznaczonaGrupa;

        public string AktualnieZaznaczonaGrupa
        {
            get { return _aktualnieZaznaczonaGrupa.ToString(); }
            // `new Guid(value)` throws on null or on text that is not a Guid, leaving the previous
            // group in place.
            set { _aktualnieZaznaczonaGrupa = new Guid(value); }
        }

        /// <summary>
        /// `_jst` is the units table whose "Zaznacz" column holds the selection; `_jstDV` is the
        /// view of it that is visible for `_dataSlownika`.
        /// </summary>
        protected DataTable _jst, _grupowanie;
        protected DataView _jstDV;

        protected DBWrapper.Administracja.jstSelectorDB _jstDB;
        protected DateTime _dataSlownika;

		protected bool _slownikBiezacy = true;
        protected bool _fireSelectionChangedEvents = true;
        protected bool _fireBeforeSelectionChangedEvent = true;
        /// <summary>
        /// Defaults to true, so by default changing the date or the year mode raises neither
        /// `SelectionChanged` nor `DataSlownikaChanged`.
        /// </summary>
        protected bool _nieInformujOZmianieDaty = true;

        public DataView Jst
        {
            get { return this._jstDV; }
            set { }
        }

        /// <summary>
        /// Loaded lazily on first read; `OdswiezGrupowania` replaces it and notifies listeners.
        /// </summary>
        public DataTable Grupowanie
        {
            get
            {
                if (this._grupowanie == null)
                    this._grupowanie = this._jstDB.GetExtendedTable("GrupyDoDrzewka");

                return this._grupowanie;
            }
            set { this._grupowanie = value; }
        }

        public enum trybPracy { jednaJst, wieleJst, wszystkieJst };

        protected trybPracy _aktualnyTrybPracy;

        public trybPracy AktualnyTrybPracy
        {
            get
            {
                return _aktualnyTrybPracy;
            }
            set
            {
                _aktualnyTrybPracy = value;
                onAktualnyTrybPracyChanged();
            }
        }
        public DateTime DataSlownika
        {
            get
            {
                return _dataSlownika;
            }
            set
            {
                // RowChanged is detached while the filter is rebuilt, because
                // `_uaktualnijRowFilter` moves "Zaznacz" between row versions; otherwise each move
                // would be written back by `UpdateRow` and raise a single-row event.
                _jst.RowChanged -= new DataRowChangeEventHandler(_jst_RowChanged);

                _dataSlownika = value;
                this._jstDB.DataSlownika = this._dataSlownika;

                this._uaktualnijRowFilter();

                _jst.RowChanged += new DataRowChangeEventHandler(_jst_RowChanged);

                // Listeners get one "multiple" notification in place of the per-row ones
                // suppressed above, unless `NieInformujOZmianieDaty` is set.
                if (!this.NieInformujOZmianieDaty)
                {
                    this.onSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEventArgs.action.multiple));

                    this.onDataSlownikaChanged();
                }
            }
        }

        public bool SlowanikBiezacy
        {
            get
            {
                return _slownikBiezacy;
            }
        }

        public bool FireSelectionChangedEvents
        {
            get
            {
                return _fireSelectionChangedEvents;
            }
            set
            {
                // Switching notifications back on raises one "multiple" event, so listeners can
                // resynchronise with changes made while they were muted.
                _fireSelectionChangedEvents = value;
                if (value == true)
                {
                    onSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEventArgs.action.multiple));
                }
            }
        }

        public bool FireBeforeSelectionChangedEvent
        {
            get
            {
                return _fireBeforeSelectionChangedEvent;
            }
            set
            {
                _fireBeforeSelectionChangedEvent = value;
            }
        }

        public bool NieInformujOZmianieDaty
        {
            get
            {
                return _nieInformujOZmianieDaty;
            }
            set
            {
                _nieInformujOZmianieDaty = value;
            }
        }

        public bool CzyRokZDatySlownika
        {
            get
            {
                return _CzyRokZDatySlownika;
            }
            set
            {
                // Same detach, refilter, reattach sequence as the `DataSlownika` setter; here the
                // flag widens the date window to the whole year of `_dataSlownika`.
                _jst.RowChanged -= new DataRowChangeEventHandler(_jst_RowChanged);

                _CzyRokZDatySlownika = value;
                this._jstDB.CzyRokZDatySlownika = this._CzyRokZDatySlownika;

                this._uaktualnijRowFilter();

                _jst.RowChanged += new DataRowChangeEventHandler(_jst_RowChanged);

                if (!this.NieInformujOZmianieDaty)
                {
                    this.onSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEventArgs.action.multiple));

                    this.onDataSlownikaChanged();
                }
            }
        }

        private bool _CzyRokZDatySlownika;

		/// <summary>
		/// Holds the instance created by the parameterless `GetInstance`; the constructor checks it
		/// to block a second construction.
		/// </summary>
		protected static jstSelector _jstSelector = null;

        protected static Hashtable _jstSelectors = new Hashtable();

        /// <summary>
        /// These two events are static, so handlers receive notifications from whichever selector
        /// raises them; the sender argument identifies that instance.
        /// </summary>
        public static event BeforeSelectionChangedEventHandler BeforeSelectionChanged;
        public static event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// Funkcja zwraca instancję jstSelectora wykorzystywaną przez velleteca. Należy używać metody Make...
        /// </summary>
        /// <returns>Instancja jstSeelctora</returns>
        public static jstSelector GetInstance()
        {
            // The first call builds the selector through the subsystem factory and stores it;
            // later calls return the stored one.
            if (_jstSelector == null)
            {
                _jstSelector = Model.Common.SubSystemFactory.Concrete.MakeJstSelector();
                return _jstSelector;
            }

            return _jstSelector;
        }

        public static jstSelector GetInstance(DateTime d)
        {
            // While no instance is stored, each call returns a freshly made selector for date d
            // without storing it. Once one is stored, d is ignored.
            if (_jstSelector == null)
            {
                return Model.Common.SubSystemFactory.Concrete.MakeJstSelector(d);
            }

            return _jstSelector;
        }

        public static bool InstanceExists()
        {
            return _jstSelector != null;

        }

        /// <summary>
        /// Konstruktor jstSelectora wymusza uzywanie tylko jednej instancji. Należy używać metody GetInstance()
        /// </summary>
		public jstSelector(DateTime dataSlownika)
		{
            // A second construction after an instance has been stored ends here with an exception.
            if (jstSelector._jstSelector != null)
            {
                throw new Exception("JstSelector nie może być inicjowany wielokrotnie ponieważ jest singeltonem");
            }
            this._dataSlownika = dataSlownika;
            this._jstDB = new DBWrapper.Administracja.jstSelectorDB(this._dataSlownika);
            // The table is taken from the unit cache, and `_jstDV` wraps it; `ustawJstTable` then
            // marks the licence unit, applies the date filter and attaches the row handlers.
            this._jst = DBWrapper.CacheManager.JednostkaCache.Instance.TabelaJednostek;
            this._jstDV = new System.Data.DataView(this._jst);
            this.ustawJstTable();

            // Set through the property, so `onAktualnyTrybPracyChanged` runs; instance events
            // cannot have subscribers yet, so nothing is raised.
            this.AktualnyTrybPracy = trybPracy.wieleJst;
		}

        /// <summary>
        /// Uses today's date as the dictionary date.
        /// </summary>
        public jstSelector()
            : this(DateTime.Today)
		{
		}


        #region Eventy

        public event EventHandler AktualnyTrybPracyChanged;
        public event EventHandler DataSlownikaChanged;
        public event EventHandler GrupowaniaChanged;

        #endregion

        #region Obsluga Zdejrzen
        /// <summary>
        /// Runs after a row edit is committed. The row is persisted individually and a "single"
        /// selection change is raised. Database errors are swallowed, so the in-memory selection
        /// can differ from the stored one.
        /// </summary>
        private void _jst_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Change)
            {
                try
                {
                    this._jstDB.UpdateRow(e.Row);
                }
                catch (Exception)
                {
                }
                this.onSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEventArgs.action.single));
            }
        }

        /// <summary>
        /// Runs before a row edit is committed. When a `BeforeSelectionChanged` handler sets
        /// Cancel, the thrown `SelectionCanceledException` propagates to the code that made the
        /// edit, so the change is not committed.
        /// </summary>
        private void _jst_RowChanging(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Change)
            {
                BeforeSelectionChangedEventArgs eve = new BeforeSelectionChangedEventArgs(BeforeSelectionChangedEventArgs.action.single);
                this.onBeforeSelectionChanged(eve);
                if (eve.Cancel)
                {
                    throw (new SelectionCanceledException());
                }
            }
        }
        #endregion

        #region Publiczne Metody

        /// <summary>
        /// Funkcja zlicza jednostki w programie
        /// </summary>
        /// <returns>Liczba Jednostek znajdujacych sie w programie</returns>
        public static int PodajLiczbeJO()
        {
            return DBWrapper.Administracja.jstSelectorDB.PodajLiczbeJO();
        }

        /// <summary>
        /// Reloads the group tree from the database and tells `GrupowaniaChanged` listeners to
        /// redraw.
        /// </summary>
        public void OdswiezGrupowania()
        {
            this._grupowanie = this._jstDB.GetExtendedTable("GrupyDoDrzewka");
            if (this.GrupowaniaChanged != null)
            {
                this.GrupowaniaChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Rebuilds the cache, rebinds `_jstDV` to the fresh table and reapplies setup to it. The
        /// list then ends up fully selected, with one `BeforeSelectionChanged` check that can
        /// cancel that step.
        /// </summary>
        public void OdswiezListe()
        {
            DBWrapper.CacheManager.JednostkaCache.Instance.OdswiezListe();
            this._jst = DBWrapper.CacheManager.JednostkaCache.Instance.TabelaJednostek;
            this._jstDV.Table = this._jst;
            this.ustawJstTable();
            this.ZaznaczWszystkie();
        }

        /// <summary>
        /// Zwraca dataview z jednostka głowną
        /// </summary>
        public DataView PodajJednostkeGlowna()
        {
            // A new view over the whole cached table, limited to rows whose ConstID equals the
            // licence's, so all date versions of the main unit are included.
            return new DataView(DBWrapper.CacheManager.JednostkaCache.Instance.TabelaJednostek)
            {
                RowFilter = DBWrapper.NameFactory.ad_Jednostka.ConstID + " = '" + Model.Common.Licencja.Instance.ConstID.ToString() + "'"
            };
        }

        /// <summary>
        /// Zwraca dataview zawierający tylko jednostki które zostały zaznaczone
        /// </summary>
        /// <returns>dataview z zaznaczonymi elementami</returns>
        public DataView PodajZaznaczone()
        {
            return this.PodajZaznaczone(0);
        }

        /// <summary>
        /// The view covers all of `_jst`, not `_jstDV`, so selected rows outside the current date
        /// window or belonging to the licence unit are included too. atr 0 or less means no
        /// attribute condition.
        /// </summary>
        public DataView PodajZaznaczone(long atr)
        {
            DataView rozw = new DataView(this._jst);
            rozw.Sort = DBWrapper.NameFactory.ad_Jednostka.Nazwa;
            rozw.RowFilter = "Zaznacz=true";

            string atrFilter = string.Empty;

            if (atr > 0)
            {
                // Keeps rows where the bit of Atrybut at value atr is set, for atr a power of two.
                // With atr 4 and Atrybut 13: 13 % 4 = 1, (13 − 1) / 4 = 3, 3 % 2 = 1, so kept.
                // With Atrybut 9: (9 − 1) / 4 = 2, 2 % 2 = 0, so dropped.
                atrFilter = " AND ( Convert((" + DBWrapper.NameFactory.ad_Jednostka.Atrybut + " - " + DBWrapper.NameFactory.ad_Jednostka.Atrybut + " %" + atr.ToString() + ")/" + atr.ToString() + ",'System.Int32') % 2 = 1 )";
            }

            rozw.RowFilter += atrFilter;

            rozw.AllowEdit = false;
            rozw.AllowNew = false;
            rozw.AllowDelete = false;
            return rozw;
        }

        /// <summary>
        /// Zwraca dataview z zaznaczonymi jednostkami danego typu
        /// </summary>
        /// <returns>Dataview</returns>
        public virtual DataView PodajZaznaczone(ArrayList typy)
        {
            return this.PodajZaznaczone(0, typy, null);
        }

        /// <summary>
        /// Zwraca dataview z zaznaczonymi jednostkami danego typu
        /// </summary>
        /// <returns>Dataview</returns>
        public virtual DataView PodajZaznaczone(long atr, ArrayList typy)
        {
            return this.PodajZaznaczone(atr, typy, null);
        }

        /// <summary>
        /// Zwraca dataview z zaznaczonymi jednostkami danego typu
        /// </summary>
        /// <returns>Dataview</returns>
        public virtual DataView PodajZaznaczone(ArrayList typy, DataView dv)
        {
            return this.PodajZaznaczone(0, typy, dv);
        }

        /// <summary>
        /// Zwraca dataview z zaznaczonymi jednostkami danego typu
        /// </summary>
        /// <returns>Dataview</returns>
        public virtual DataView PodajZaznaczone(long atr, ArrayList typy, DataView dv)
        {
            // A caller-supplied view is reused by rebinding it to `_jst` and overwriting its sort,
            // filter and edit flags.
            if (dv == null)
            {
                dv = new DataView(this._jst);
            }
            else
            {
                dv.Table = this._jst;
            }
            dv.Sort = DBWrapper.NameFactory.ad_Jednostka.Nazwa;
            string typFilter = "Zaznacz=true";

            dv.RowFilter = typFilter;

            dv.AllowEdit = false;
            dv.AllowNew = false;
            dv.AllowDelete = false;

            typFilter = string.Empty;
            string atrFilter = string.Empty;

            if (atr > 0)
            {
                atrFilter = " AND ( Convert((" + DBWrapper.NameFactory.ad_Jednostka.Atrybut + " - " + DBWrapper.NameFactory.ad_Jednostka.Atrybut + " %" + atr.ToString() + ")/" + atr.ToString() + ",'System.Int32') % 2 = 1 )";
            }

            // Each Guid in `typy` adds an OR branch; the leading " OR " is cut off below by
            // Substring(4).
            foreach (Guid typ in typy)
            {
                typFilter += " OR " + DBWrapper.NameFactory.ad_Jednostka.Typ_slo_ID + " = '" + typ.ToString() + "'";
            }

            // For types g1 and g2, the text becomes " AND (Typ = 'g1' OR Typ = 'g2')". With no
            // types it stays empty, so any type passes.
            if (typFilter != string.Empty)
            {
                typFilter = " AND (" + typFilter.Substring(4) + ")";
            }

            // Substring(4) drops the leading " AND ". With both parts present, the suffix is " AND
            // ((types)) AND ( Convert… )". With only the attribute part, it is " AND (( Convert…
            // ))".
            if (atrFilter != string.Empty)
            {
                if (typFilter != string.Empty)
                {
                    typFilter = " AND (" + typFilter.Substring(4) + ") " + atrFilter;
                }
                else
                {
                    typFilter = " AND (" + atrFilter.Substring(4) + ")";
                }
            }

            dv.RowFilter += typFilter;



            return dv;

        }

        public DataView PodajZaznaczoneWedlugTypuOdbiorcy(Guid typOdbiorcy)
        {
            // The Guid is boxed into object, so this overload always filters by the receiver type.
            return this.PodajZaznaczoneWedlugTypuOdbiorcy(0, typOdbiorcy);
        }

        public DataView PodajZaznaczoneWedlugTypuOdbiorcy(long atr, object typOdbiorcy)
        {
            DataView rozw = new DataView(this._jst);
            rozw.Sort = DBWrapper.NameFactory.ad_Jednostka.Nazwa;

            rozw.AllowEdit = false;
            rozw.AllowNew = false;
            rozw.AllowDelete = false;

            string atrFilter = string.Empty;

            if (atr > 0)
            {
                atrFilter = " AND ( Convert((" + DBWrapper.NameFactory.ad_Jednostka.Atrybut + " - " + DBWrapper.NameFactory.ad_Jednostka.Atrybut + " %" + atr.ToString() + ")/" + atr.ToString() + ",'System.Int32') % 2 = 1 )";
            }

            // The space after "true" keeps the " AND ( Convert…" suffix well formed. A null
            // receiver type in the next step leaves the view selected-only, plus the optional
            // attribute test.
            rozw.RowFilter = "Zaznacz = true " + atrFilter;

            if (typOdbiorcy != null)
            {
                rozw.RowFilter += " AND " + DBWrapper.NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID + " = '" + typOdbiorcy.ToString() + "'";
            }

            return rozw;


        }

        /// <summary>
        /// Unlike `PodajZaznaczone`, these rows come from a database query for the parent, date,
        /// attribute and `wgroku` flag, not from the cached selection; the returned view is
        /// read-only.
        /// </summary>
        public virtual DataView PodajJednostki(long atr, ArrayList typy, Guid parent, DataView dv, DateTime dataSlownika, bool wgroku = false)
        {
            if (dv == null)
            {
                dv = new DataView(this._jstDB.PodajJednostkiDlaJST(parent, dataSlownika, atr, wgroku));
            }
            else
            {
                DataTable dt = this._jstDB.PodajJednostkiDlaJST(parent, dataSlownika, atr, wgroku);
                dt.TableName = "tabelaJednostek";
                dv.Table = dt;
            }

            dv.AllowEdit = false;
            dv.AllowNew = false;
            dv.AllowDelete = false;

            string typFilter = string.Empty;
            // The type condition has no leading AND. On a new view the filter is just "(Typ = 'g1'
            // OR …)", and an empty `typy` leaves the view's existing filter unchanged.
            foreach (Guid typ in typy)
            {
                typFilter += " OR " + DBWrapper.NameFactory.ad_Jednostka.Typ_slo_ID + " = '" + typ.ToString() + "'";
            }

            if (typFilter != string.Empty)
            {
                typFilter = "(" + typFilter.Substring(4) + ")";
            }

            dv.RowFilter += typFilter;



            return dv;

        }

        public virtual DataView PodajJednostki(ArrayList typy, Guid parent, DateTime dataSlownika)
        {
            return this.PodajJednostki(0, typy, parent, null, dataSlownika);
        }

        public virtual DataView PodajJednostkiWgRoku(ArrayList typy, Guid parent, DateTime dataSlownika)
        {
            return this.PodajJednostki(0, typy, parent, null, dataSlownika, true);
        }

        public virtual DataView PodajJednostki(ArrayList typy, Guid parent, DataView dv, DateTime dataSlownika)
        {
            return this.PodajJednostki(0, typy, parent, dv, dataSlownika);
        }

        public virtual DataView PodajJednostki(long atr, ArrayList typy, Guid parent, DateTime dataSlownika)
        {
            return this.PodajJednostki(atr, typy, parent, null, dataSlownika);
        }
        /// <summary>
        /// Zaznacza wszystkie wiersze widoczne na liscie jstSelecora
        /// </summary>
        public void ZaznaczWszystkie()
        {
            // The single "multiple" pre-check for the whole batch; cancelling here leaves every
            // row untouched.
            BeforeSelectionChangedEventArgs e = new BeforeSelectionChangedEventArgs(BeforeSelectionChangedEventArgs.action.multiple);
            onBeforeSelectionChanged(e);
            if (e.Cancel == true)
            {
                return;
            }

            // Muting `BeforeSelectionChanged` matters because committing the edits below raises
            // RowChanging for each row, and the pre-check already covered the batch. The previous
            // flag value is restored at the end.
            bool oldFireBeforeSelectionChangedEvent = this._fireBeforeSelectionChangedEvent;
            this._fireBeforeSelectionChangedEvent = false;

            this._jst.RowChanged -= new DataRowChangeEventHandler(this._jst_RowChanged);

            // Only rows visible in `_jstDV` are marked: those valid on the dictionary date, minus
            // the licence unit.
            foreach (DataRowView drv in this._jstDV)
            {
                drv.Row.BeginEdit();
                drv.Row["Zaznacz"] = true;
            }
            // Commits all edits at once. RowChanged is detached, so no per-row `UpdateRow` runs;
            // the database side is updated by the single call below.
            this._jst.AcceptChanges();

            this._jstDB.DodajDoTempWsystkieJst();

            this._jst.RowChanged += new DataRowChangeEventHandler(this._jst_RowChanged);

            this.onSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEventArgs.action.multiple));

            this._fireBeforeSelectionChangedEvent = oldFireBeforeSelectionChangedEvent;
        }

        /// <summary>
        /// Odznacza wszystkie wiersze widoczne na liscie jstSelecora
        /// </summary>
        public void OdznaczWszystkie()
        {
            BeforeSelectionChangedEventArgs e = new BeforeSelectionChangedEventArgs(BeforeSelectionChangedEventArgs.action.multiple);
            onBeforeSelectionChanged(e);
            if (e.Cancel == true)
            {
                return;
            }


            bool oldFireBeforeSelectionChangedEvent = this._fireBeforeSelectionChangedEvent;
            this._fireBeforeSelectionChangedEvent = false;

            this._jst.RowChanged -= new DataRowChangeEventHandler(this._jst_RowChanged);

            // Mirror of `ZaznaczWszystkie`: the same visible rows are cleared, and the temporary
            // table is emptied in one call.
            foreach (DataRowView drv in this._jstDV)
            {
                drv.Row.BeginEdit();
                drv.Row["Zaznacz"] = false;
            }
            this._jst.AcceptChanges();


            this._jstDB.UsunZTempWszystkieJst();

            this._jst.RowChanged += new DataRowChangeEventHandler(this._jst_RowChanged);

            this.onSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEventArgs.action.multiple));

            this._fireBeforeSelectionChangedEvent = oldFireBeforeSelectionChangedEvent;
        }

        /// <summary>
        /// Zaznacza wszystkie wiersze widoczne na liscie jstSelecora nalezace do aktualnie wybranej grupy
        /// </summary>
        public void ZaznaczGrupe()
        {
            BeforeSelectionChangedEventArgs e = new BeforeSelectionChangedEventArgs(BeforeSelectionChangedEventArgs.action.multiple);
            onBeforeSelectionChanged(e);
            if (e.Cancel == true)
            {
                return;
            }

            bool oldFireBeforeSelectionChangedEvent = this._fireBeforeSelectionChangedEvent;
            this._fireBeforeSelectionChangedEvent = false;

            this._jst.RowChanged -= new DataRowChangeEventHandler(this._jst_RowChanged);
            // The group's member rows come from the database; they are matched to visible rows
            // through a view that has `_jstDV`'s filter and is sorted by ID, so FindRows can
            // search by key.
            DBWrapper.Administracja.jstDB jstDB = new DBWrapper.Administracja.jstDB();
            DataTable jstWGrupie = jstDB.JstWGrupie(this._aktualnieZaznaczonaGrupa);

            DataView zaznoczoneWierszePrzedGrupa = new DataView(this._jst);
            zaznoczoneWierszePrzedGrupa.RowFilter = this._jstDV.RowFilter;
            zaznoczoneWierszePrzedGrupa.Sort = DBWrapper.NameFactory.ad_Jednostka.ID;
            foreach (DataRow dRow in jstWGrupie.Rows)
            {
                DataRowView[] drv = zaznoczoneWierszePrzedGrupa.FindRows(dRow[DBWrapper.NameFactory.ad_GrupaJst.jst_ID]);
                // Only the first matching row is marked. Members with no visible version are
                // skipped in memory, though `DodajDoTempGrupeJst` still receives the whole group.
                if (drv.Length != 0)
                {
                    drv[0].BeginEdit();
                    drv[0]["Zaznacz"] = true;
                }
            }
            this._jst.AcceptChanges();

            this._jstDB.DodajDoTempGrupeJst(this._aktualnieZaznaczonaGrupa);

            this._jst.RowChanged += new DataRowChangeEventHandler(this._jst_RowChanged);

            this.onSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEventArgs.action.multiple));

            this._fireBeforeSelectionChangedEvent = oldFireBeforeSelectionChangedEvent;
        }

        /// <summary>
        /// Odznacza wszystkie wiersze widoczne na liscie jstSelecora nalezace do aktualnie wybranej grupy
        /// </summary>
        public void OdznaczGrupe()
        {
            BeforeSelectionChangedEventArgs e = new BeforeSelectionChangedEventArgs(BeforeSelectionChangedEventArgs.action.multiple);
            onBeforeSelectionChanged(e);
            if (e.Cancel == true)
            {
                return;
            }

            bool oldFireBeforeSelectionChangedEvent = this._fireBeforeSelectionChangedEvent;
            this._fireBeforeSelectionChangedEvent = false;

            this._jst.RowChanged -= new DataRowChangeEventHandler(this._jst_RowChanged);
            DBWrapper.Administracja.jstDB jstDB = new DBWrapper.Administracja.jstDB();
            DataTable jstWGrupie = jstDB.JstWGrupie(this._aktualnieZaznaczonaGrupa);

            DataView zaznoczoneWierszePrzedGrupa = new DataView(this._jst);
            zaznoczoneWierszePrzedGrupa.RowFilter = this._jstDV.RowFilter;
            // Unmarking matches on ConstID rather than ID, so every visible version of a member
            // unit is cleared, not just one.
            zaznoczoneWierszePrzedGrupa.Sort = DBWrapper.NameFactory.ad_Jednostka.ConstID;
            foreach (DataRow dRow in jstWGrupie.Rows)
            {
                foreach (DataRowView drv in zaznoczoneWierszePrzedGrupa.FindRows(dRow[DBWrapper.NameFactory.ad_GrupaJst.jst_ConstID]))
                {
                    drv.BeginEdit();
                    drv["Zaznacz"] = false;
                }

            }
            this._jst.AcceptChanges();

            this._jst.RowChanged += new DataRowChangeEventHandler(this._jst_RowChanged);

            this._jstDB.UsunZTempGrupeJst(_aktualnieZaznaczonaGrupa);
            this.onSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEventArgs.action.multiple));

            this._fireBeforeSelectionChangedEvent = oldFireBeforeSelectionChangedEvent;
        }

        /// <summary>
        /// Odznacza Jednostke Sprawozdawzcza oraz wszystkie jednostki podległe jst sel
        /// </summary>
        public void OdznaczJednsostkeGlowna()
        {
            BeforeSelectionChangedEventArgs e = new BeforeSelectionChangedEventArgs(BeforeSelectionChangedEventArgs.action.multiple);
            onBeforeSelectionChanged(e);
            if (e.Cancel == true)
            {
                return;
            }

            bool oldFireBeforeSelectionChangedEvent = this._fireBeforeSelectionChangedEvent;
            this._fireBeforeSelectionChangedEvent = false;

            this._jst.RowChanged -= new DataRowChangeEventHandler(this._jst_RowChanged);

            // Compares by name with the licence unit. For each match, the commit, the temporary
            // table removal and a "multiple" event happen separately.
            foreach (DataRowView drv in this._jstDV)
            {
                if (drv["jst_Nazwa"].ToString() == Model.Common.Licencja.Instance.Nazwa.ToString())
                {
                    drv.Row.BeginEdit();
                    drv.Row["Zaznacz"] = false;
                    this._jst.AcceptChanges();
                    this._jstDB.UsunZTempJGlowna();

                    this.onSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEventArgs.action.multiple));

                }
            }

            this._jst.RowChanged += new DataRowChangeEventHandler(this._jst_RowChanged);

            this._fireBeforeSelectionChangedEvent = oldFireBeforeSelectionChangedEvent;

        }
        /// <summary>
        /// Zaznacza wszystkie jednostki danego typu widoczne na liscie jstSelectora
        /// </summary>
        /// <param name="typ">Guid zadanego typu</param>
        public void ZaznaczTyp(Guid typ)
        {
            BeforeSelectionChangedEventArgs e = new BeforeSelectionChangedEventArgs(BeforeSelectionChangedEventArgs.action.multiple);
            onBeforeSelectionChanged(e);
            if (e.Cancel == true)
            {
                return;
            }

            bool oldFireBeforeSelectionChangedEvent = this._fireBeforeSelectionChangedEvent;
            this._fireBeforeSelectionChangedEvent = false;

            this._jst.RowChanged -= new DataRowChangeEventHandler(this._jst_RowChanged);

            DataView dv = new DataView(this._jst);
            // Narrows `_jstDV`'s filter to one type, so only visible rows of that type are marked.
            dv.RowFilter = this._jstDV.RowFilter + " AND " + DBWrapper.NameFactory.ad_Jednostka.Typ_slo_ID + "='" + typ.ToString() + "'";

            foreach (DataRowView drv in dv)
            {
                drv.Row.BeginEdit();
                drv["Zaznacz"] = true;
            }

            this._jst.AcceptChanges();

            this._jstDB.DodajDoTempJstOTypie(typ);

            this._jst.RowChanged += new DataRowChangeEventHandler(this._jst_RowChanged);

            this.onSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEventArgs.action.multiple));

            this._fireBeforeSelectionChangedEvent = oldFireBeforeSelectionChangedEvent;
        }

        /// <summary>
        /// Metoda zaznacza zadane jednostki to tabeli jstTemp
        /// </summary>
        /// <param name="jednostki">Tablica jednostek które chcemy zaznaczyć</param>
        public void ZaznaczJednostki(Guid[] jednostki)
        {
            BeforeSelectionChangedEventArgs e = new BeforeSelectionChangedEventArgs(BeforeSelectionChangedEventArgs.action.multiple);
            onBeforeSelectionChanged(e);
            if (e.Cancel == true)
            {
                return;
            }

            bool oldFireBeforeSelectionChangedEvent = this._fireBeforeSelectionChangedEvent;
            this._fireBeforeSelectionChangedEvent = false;

            // Committing first clears earlier pending changes, so `UpdateTable` below receives
            // only the marks made in this loop.
            this._jst.AcceptChanges();
            this._jst.RowChanged -= new DataRowChangeEventHandler(this._jst_RowChanged);

            foreach (Guid id in jednostki)
            {
                // Rows.Find needs `_jst` to have a primary key; ids not present in the table are
                // skipped. There is no BeginEdit, so each assignment commits immediately and
                // raises RowChanging, which the muted flag keeps silent.
                DataRow dr = this._jst.Rows.Find(id);
                if (dr != null)
                {
                    dr["Zaznacz"] = true;
                }
            }
            this._jstDB.UpdateTable(this._jst);

            this._jst.RowChanged += new DataRowChangeEventHandler(this._jst_RowChanged);

            this.onSelectionChanged(new SelectionChangedEventArgs(SelectionChangedEventArgs.action.multiple));

            this._fireBeforeSelectionChangedEvent = oldFireBeforeSelectionChangedEvent;
        }

        /// <summary>
        /// Metoda zwraca jednostke która pasyje do podanego kodu gus oraz nalezy do okresu sprawozdawczego
        /// </summary>
        /// <param name="kodGus">Kod Gus</param>
        /// <param name="data">Data w okresie sprawozdawczym</param>
        /// <returns>Jednostek</returns>
        public Jednostka PodajJednostke(string kodGus, DateTime data)
        {
            DataView dv = new DataView(this._jst);
            // Matches on the first six characters of kodGus, so a shorter code throws; among rows
            // valid on data, the first one in the view's order is returned, or null if none match.
            dv.RowFilter = DBWrapper.NameFactory.ad_Jednostka.DataOd + "<=#" + data.ToString("yyyy-MM-dd") + "# AND (" + DBWrapper.NameFactory.ad_Jednostka.DataDo + ">=#" + data.ToString("yyyy-MM-dd") + "# OR " + DBWrapper.NameFactory.ad_Jednostka.DataDo + " IS NULL) AND " + DBWrapper.NameFactory.ad_Jednostka.KodGUS + " like '" + kodGus.Substring(0, 6) + "%'";
            if (dv.Count > 0)
                return new Jednostka(dv[0].Row);

            return null;
        }

        public void SprawdzTabeleTymczasowe()
        {
            // Rebuilds the temporary table only when the database reports it missing.
            if (!this._jstDB.CzyIstniejaTabeleTymczasowe())
            {
                this.OdbudujTabeleTymczasowa();
            }
        }

        /// <summary>
        /// Metoda odbudowuje tabele tymaczasową
        /// </summary>
        public void OdbudujTabeleTymczasowa()
        {
            // Recreates the cache list and an empty temporary table, then accepts changes, so only
            // the isGhost toggles below count as pending.
            DBWrapper.CacheManager.JednostkaCache.Instance.StworzListe();
            this._jstDB.CreateTempTable();
            this._jst.AcceptChanges();

            bool dataChanged = false;
            this._jst.RowChanged -= new DataRowChangeEventHandler(this._jst_RowChanged);
            DataView dvZaznTrueVsFalse = new DataView(this._jst);
            DataView dvZaznFalseVsTrue = new DataView(this._jst);
            dvZaznTrueVsFalse.RowFilter = "zaznacz = true";
            dvZaznFalseVsTrue.RowFilter = "zaznacz = false";

            // The smaller group is touched. With 3 selected and 10 unselected rows, the 3 selected
            // get isGhost flipped, making them pending changes. Otherwise all rows are added to
            // the temporary table and the unselected ones are flipped instead.
            if (dvZaznTrueVsFalse.Count < dvZaznFalseVsTrue.Count)
            {
                foreach (DataRowView drv in this._jstDV)
                {
                    if ((bool)drv["Zaznacz"])
                    {
                        drv["isGhost"] = !(bool)drv["isGhost"];
                        drv.Row.EndEdit();

                        dataChanged = true;
                    }
                }
            }
            else
            {
                this._jstDB.DodajDoTempWsystkieJst();
                this._jst.EndLoadData();
                foreach (DataRowView drv in this._jstDV)
                {
                    if (!(bool)drv["Zaznacz"])
                    {
                        drv["isGhost"] = !(bool)drv["isGhost"];
                        dataChanged = true;
                        drv.Row.EndEdit();
                    }
                }
            }

            this._jst.GetChanges();

            // Errors from `UpdateTable` are written to the console and not rethrown.
            if (dataChanged)
            {
                try
                {
                    this._jstDB.UpdateTable(this._jst);
                }
                catch (Exception e)
                {
                    Console.Write(e);
                }
            }
            this._jst.RowChanged += new DataRowChangeEventHandler(_jst_RowChanged);
            this._jst.RowChanging += new DataRowChangeEventHandler(this._jst_RowChanging);
        }

        public bool CzyZaznaczoneTylkoTypy(ArrayList typy)
        {
            // Requires at least one type: with an empty list, Substring(4) throws.
            string typFilter = string.Empty;
            foreach (Guid typ in typy)
            {
                typFilter += " OR " + DBWrapper.NameFactory.ad_Jednostka.Typ_slo_ID + " = '" + typ.ToString() + "'";
            }

            // N counts rows of these types that are valid on `_dataSlownika`. The first check
            // fails if any of them is unselected. The second adds every selected row, so it fails
            // if anything outside that set is selected. Example: with N = 5 and 2 other
            // selections, the OR count is 7, which returns false.
            typFilter = "(" + DBWrapper.NameFactory.ad_Jednostka.DataOd + "<=#" + this._dataSlownika.ToString("yyyy-MM-dd") + "# AND (" + DBWrapper.NameFactory.ad_Jednostka.DataDo + ">=#" + this._dataSlownika.ToString("yyyy-MM-dd") + "# OR " + DBWrapper.NameFactory.ad_Jednostka.DataDo + " IS NULL)) AND (" + typFilter.Substring(4) + ")";

            DataView dvWszystkie = new DataView(this._jst);
            dvWszystkie.RowFilter = typFilter;
            int iloscWszystkich = dvWszystkie.Count;

            dvWszystkie.RowFilter = "(" + typFilter + ") AND zaznacz = true";
            if (iloscWszystkich != dvWszystkie.Count) return false;

            dvWszystkie.RowFilter = "(" + typFilter + ") OR zaznacz = true";

            if (iloscWszystkich != dvWszystkie.Count) return false;

            return true;
        }

        #endregion

        private void _uaktualnijRowFilter()
        {
            string formatStart = "yyyy-MM-dd";
            string formatEnd = "yyyy-MM-dd";

            // Digits and hyphens in these formats are copied literally, so for any day in year Y
            // the window becomes DataOd ≤ Y-12-31 and DataDo ≥ Y-01-01, taking in every unit valid
            // at some point in Y.
            if (this._CzyRokZDatySlownika)
            {
                formatStart = "yyyy-12-31";
                formatEnd = "yyyy-01-01";
            }

            this._jstDV.RowFilter = DBWrapper.NameFactory.ad_Jednostka.DataOd + "<=#" + this._dataSlownika.ToString(formatStart) + "# AND (" + DBWrapper.NameFactory.ad_Jednostka.DataDo + ">=#" + this._dataSlownika.ToString(formatEnd) + "# OR " + DBWrapper.NameFactory.ad_Jednostka.DataDo + " IS NULL)";


            // Both lookup views use the date window before the licence unit is excluded: one is
            // keyed by row ID, the other by ConstID, which is shared by all versions of a unit.
            DataView dvTemplate = new DataView(this._jst);
            dvTemplate.RowFilter = this._jstDV.RowFilter;
            dvTemplate.Sort = DBWrapper.NameFactory.ad_Jednostka.ID;

            DataView dvTemplate2 = new DataView(this._jst);
            dvTemplate2.RowFilter = this._jstDV.RowFilter;
            dvTemplate2.Sort = DBWrapper.NameFactory.ad_Jednostka.ConstID;
            this._jstDV.RowFilter += " and " + DBWrapper.NameFactory.ad_Jednostka.ConstID + " <> '" + Model.Common.Licencja.Instance.ConstID.ToString() + "'";

            // A selected row whose version is not valid in the window is unmarked, and the
            // selection moves to the first in-window row with the same ConstID. This keeps a unit
            // selected across date changes.
            foreach (DataRow dr in this._jst.Select("Zaznacz=true"))
            {
                DataRowView[] drv = dvTemplate.FindRows(dr[DBWrapper.NameFactory.ad_Jednostka.ID]);

                if (drv.Length == 0)
                {
                    dr["Zaznacz"] = false;

                    drv = dvTemplate2.FindRows(dr[DBWrapper.NameFactory.ad_Jednostka.ConstID]);
                    if (drv.Length != 0)
                    {
                        drv[0]["Zaznacz"] = true;
                    }
                }
            }
        }

        private void ustawJstTable()
        {
            // Jednostka licencji, której nie ma na liście, jest zaznaczona w wersji z dnia słownika.
            foreach (DataRowView drv in this.PodajJednostkeGlowna())
                drv.Row["Zaznacz"] = true;
            // Runs before the handlers are attached at the end, so the marks made here and the
            // date migration are neither persisted row by row nor announced. `UpdateRows` then
            // writes the resulting selection in one call.
            this._uaktualnijRowFilter();
            this._jstDB.UpdateRows(this._jst.Select("Zaznacz=true"));

            // ustaw readonly
            foreach (DataColumn col in this._jst.Columns)
            {
                // Locks every column, then reopens only the selection and isGhost columns, so
                // other fields cannot be edited through the views.
                col.ReadOnly = true;
            }

            this._jst.Columns["Zaznacz"].ReadOnly = false;
            this._jst.Columns["isGhost"].ReadOnly = false;

            this._jst.RowChanged += new DataRowChangeEventHandler(_jst_RowChanged);
            this._jst.RowChanging += new DataRowChangeEventHandler(this._jst_RowChanging);
        }

        #region Metody wywolujace obsluge zdarzen
        public void onSelectionChanged(SelectionChangedEventArgs e)
        {
            // Setting `FireSelectionChangedEvents` to false suppresses every `SelectionChanged`,
            // including the ones raised by bulk operations.
            if (SelectionChanged != null && this._fireSelectionChangedEvents == true)
            {
                SelectionChanged(this, e);
            }
        }

        private void onDataSlownikaChanged()
        {
            if (this.DataSlownikaChanged != null)
            {
                this.DataSlownikaChanged(this, EventArgs.Empty);
            }
        }

        private void onAktualnyTrybPracyChanged()
        {
            if (this.AktualnyTrybPracyChanged != null)
            {
                this.AktualnyTrybPracyChanged(this, EventArgs.Empty);
            }
        }

        private void onBeforeSelectionChanged(BeforeSelectionChangedEventArgs e)
        {
            // Bulk methods clear this flag temporarily so that row commits after their up-front
            // check stay silent.
            if (BeforeSelectionChanged != null && this._fireBeforeSelectionChangedEvent == true)
            {
                BeforeSelectionChanged(this, e);
            }
        }
        #endregion
    }


    /// <summary>
    /// Carries whether one row or a batch changed; a "multiple" event tells listeners to re-read
    /// the whole selection.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        public enum action { single, multiple }

        public SelectionChangedEventArgs(action a)
        {
            _action = a;
        }

        private action _action;
        public action Action
        {
            get { return _action; }
            set { _action = value; }
        }
    }

    /// <summary>
    /// Setting Cancel from a handler stops a bulk operation before it starts, or makes a single-row
    /// edit throw `SelectionCanceledException`.
    /// </summary>
    public class BeforeSelectionChangedEventArgs : CancelEventArgs
    {
        public enum action { single, multiple }
        private action _action;

        public action Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public BeforeSelectionChangedEventArgs(action a)
        {
            Action = a;
        }
    }

    /// <summary>
    /// Thrown from the RowChanging handler to abort a single-row edit that a listener cancelled.
    /// </summary>
    public class SelectionCanceledException : Exception
    {
        public SelectionCanceledException()
            : base()
        {
        }
    }
}
