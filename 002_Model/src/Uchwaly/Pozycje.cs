/*
 * Holds the budget positions of one attachment of a document in a DataTable loaded through a
 * DBPozycja wrapper, and keeps every row consistent while it is edited. The constructors run in a
 * fixed order: load dictionary views, read the editable and required column bit masks from the
 * document layout, load rows, set column defaults and the key, and (in the full constructor) hook
 * the row events. RowChanging looks up an existing row with the same classification through a
 * sorted search view and merges, replaces or rejects the new one. RowChanged fills derived amounts
 * and symbols, and RowDeleting protects carried-over rows. Totals, required-column checks, XML
 * serialization, import and export all work on that same table. Import relies on the RowChanging
 * merge rules to fold repeated positions together.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Xml;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Uchwaly
{
    /// <summary>
    /// Derived classes supply dictionaries (ZaladujSlowniki overrides), per-row column bits
    /// (EdytowalneKolumnyZmiana) and row filling (_podstawDanePrzyAktualizacji). All of them read
    /// the shared _edytowalneKolumny mask, which decides both which columns identify a position and
    /// which ones are imported.
    /// </summary>
    public abstract class Pozycje : Zalacznik
    {
        /// <summary>
        /// Dictionary views handed to the UI through read-only properties. ZaladujSlowniki here
        /// fills only _czesciBudzetu, _zrodlaFinansowaniaInwestycji, _zrodlaFinansowania and
        /// _jednostki; the others stay null unless a derived class assigns them.
        /// </summary>
        protected DataView _dzialy;
        protected DataView _rozdzialy;
        /// <summary>
        /// Built lazily from the table behind _rozdzialy, sorted by chapter symbol, and narrowed to
        /// one division whenever BiezacyDzial is set.
        /// </summary>
        protected DataView _rozdzialyWBiezacymDziale;
        /// <summary>
        /// Division symbol used in the chapter filter; storing it has no effect on _rozdzialy
        /// itself.
        /// </summary>
        protected string _biezacyDzial;
        protected DataView _finansowanie;
        protected DataView _zrodlaFinansowania;
        protected DataView _zrodlaFinansowaniaZadan;
        protected DataView _jednostki;
        protected DataView _czesciBudzetu;
        protected DataView _zrodlaFinansowaniaInwestycji;
        protected DataView _programy;
        protected DataView _priorytety;
        protected DataView _grupyParagrafow;
        protected DataView _grupyParagrafowRozp;
        protected DataView _dzialania;
        protected DataView _schematy;
        protected DataView _klasyfikacjaUnijna;
        protected DataView _typPozycjiPlanuJPB;
        /// <summary>
        /// When true, a position whose classification already exists adds its amount to the
        /// existing row instead of being inserted. The properties keep it exclusive with
        /// zastepujTeSamePozycje, but the constructor and PolaczPozycje write the field directly.
        /// </summary>
        protected bool dodawajTeSamePozycje;
        /// <summary>
        /// When true, a repeated classification overwrites the existing row's change amount instead
        /// of adding to it.
        /// </summary>
        protected bool zastepujTeSamePozycje;
        /// <summary>
        /// Starts as Guid.Empty; the setter ignores null and DBNull, so a cleared selection keeps
        /// the last real position.
        /// </summary>
        private object _aktualnaPozycja;
        /// <summary>
        /// Bit mask over the kolumnyPozycjiZalacznikowBudzetowych dictionary: each dictionary
        /// entry's WartoscBitowa stands for one column, and a set bit makes that column editable
        /// and part of the position's identifying key.
        /// </summary>
        protected Int64 _edytowalneKolumny;
        /// <summary>
        /// Extra bits added to _edytowalneKolumny in EdytowalneKolumny; it is not assigned in this
        /// class, so it stays 0 unless a derived class sets it.
        /// </summary>
        protected Int64 _edytowalneKolumnyZmiana;
        /// <summary>
        /// Required-column mask; SprawdzKolumnyWymagalne reports a column only when its bit is set
        /// here and in the editable mask.
        /// </summary>
        protected Int64 _wymaganeKolumny;
        protected Guid _typTytulow;
        /// <summary>
        /// Group type chosen by PodajTypGrupParagrafow in the constructors and passed to every
        /// group lookup in import and export.
        /// </summary>
        private Administracja.Klasyfikacja.TypGrupy _typGrup;
        protected Administracja.Klasyfikacja.TypParagrafu _typParagrafow;
        protected Administracja.Klasyfikacja.Finansowanie _typFinansowania;
        protected DataView _szczegoly;
        protected DataTable _stanPrzedZmiana;
        protected string _obligatoryjneKolumny;
        protected DataTable _daneUszczegolawiane;
        protected DataView _paragrafy;
        /// <summary>
        /// Cache behind uszczegolawianePozycjeDT; stays null until a read finds related documents.
        /// </summary>
        private DataTable _uszczegolawianePozycjeDT;
        protected Guid _aktualnyUklad;
        /// <summary>
        /// View over the positions sorted by the identifying columns (EdytowalneKolumnySlownikowe),
        /// so FindRows can look a row up by its classification key; RowChanging uses it to detect
        /// duplicates.
        /// </summary>
        protected DataView _searchDataView;
        /// <summary>
        /// Backing field of the overridden ID; the full constructor copies the document's ID into
        /// it, the short one leaves it Guid.Empty.
        /// </summary>
        protected Guid _id;
        /// <summary>
        /// Unit type IDs rebuilt on every ZaladujSlowniki; they narrow both the unit dictionary and
        /// the REGON lookup in ImportujWiersz.
        /// </summary>
        private ArrayList _dostepneTypyJednostek = new ArrayList();
        private bool _pokazujPoprzednie;
        private bool _filtrPozycjeTylkoBledneWlaczony;
        protected DBWrapper.Uchwaly.DBZadanie _dbZadanie;
        /// <summary>
        /// When true, RowChanging skips its zero and mismatch checks for repeated classifications
        /// and goes straight to the add or replace rules; imports and PolaczPozycje set it and
        /// leave it set.
        /// </summary>
        private bool _pozycjeAktualizowaneZKreatoraLubImportowane;
        private object _selectedRowGuid;

        /// <summary>
        /// Raised after each handled row change or delete; exceptions thrown by subscribers are
        /// swallowed so they cannot undo the edit.
        /// </summary>
        public event EventHandler StanChanged;

        /// <summary>
        /// Builds an instance whose table has the loaded schema but no rows: data are fetched and
        /// then cleared. No row event handlers are attached here, so merging, derived-field filling
        /// and delete protection do not run on this instance.
        /// </summary>
        public Pozycje(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, false)
        {
            dbWrapper = new DBWrapper.Uchwaly.DBPozycja();
            _aktualnaPozycja = Guid.Empty;
            _dbZadanie = new DBWrapper.Uchwaly.DBZadanie();
            ZaladujSlowniki();
            // The editable mask must be read before PodajTypGrupParagrafow runs, because that
            // method tests the gpr_ID bit in it.
            _edytowalneKolumny = dokument.UkladDokumentu.PodajSzczegolowoscDlaZalacznika(this.Typ, (Guid)dokument.Kategoria);
            _wymaganeKolumny = dokument.UkladDokumentu.PodajWymagalnoscEfektywnaDlaZalacznika(this.Typ, (Guid)dokument.Kategoria);
            TypGrup = PodajTypGrupParagrafow();
            PobierzDane(false);
            // Clear keeps the columns, so ustawSourceDataTable can still set defaults and the key
            // on the empty table.
            _sourceDataTable.Clear();
            // Must follow PobierzDane, which replaces _sourceDataTable with a new instance that
            // has no defaults or key yet.
            ustawSourceDataTable();
            _searchDataView = new DataView(_sourceDataTable);
            _searchDataView.Sort = EdytowalneKolumnySlownikowe;
        }

        /// <summary>
        /// Full constructor: loads the positions (optionally with rows carried over from earlier
        /// documents), hides the before/after columns when nothing carries a prior amount, then
        /// wires the row events and reads the duplicate-handling option.
        /// </summary>
        public Pozycje(Dokument dokument, bool zaladujDaneZBazy, bool zaladujDaneZPoprzednichDokumentow)
            : base(dokument, false)
        {
            dbWrapper = new DBWrapper.Uchwaly.DBPozycja();
            _dbZadanie = new DBWrapper.Uchwaly.DBZadanie();
            _aktualnaPozycja = Guid.Empty;
            ZaladujSlowniki();
            // Zadanie.DatabaseChanged is a static event, so this handler keeps the instance
            // reachable until Close(bool) removes it; each change reloads the dictionaries.
            Zadanie.DatabaseChanged += new DomainObjectChangedEventHandler(Zadanie_DatabaseChanged);
            _edytowalneKolumny = dokument.UkladDokumentu.PodajSzczegolowoscDlaZalacznika(this.Typ, (Guid)dokument.Kategoria);
            _wymaganeKolumny = dokument.UkladDokumentu.PodajWymagalnoscEfektywnaDlaZalacznika(this.Typ, (Guid)dokument.Kategoria);
            TypGrup = PodajTypGrupParagrafow();
            // narastajaco makes the wrapper return carried-over rows as well; the same flag is
            // stored in _narastajaco right after.
            PobierzDane(zaladujDaneZPoprzednichDokumentow);
            _narastajaco = zaladujDaneZPoprzednichDokumentow;
            ustawSourceDataTable();
            // Rebuilt after ustawSourceDataTable so the sort is taken from the columns of the
            // newly loaded table.
            UstawSearchDataView();

            if (zaladujDaneZPoprzednichDokumentow)
            {
                // If reading the user option fails, the setter never runs, so the default view
                // stays unfiltered and carried-over zero rows remain visible.
                try
                {
                    PokazujPoprzednie = DBWrapper.ACL.Manager.OpcjeUzytkownika.PokazPozycjeZPoprzednichUkladow;
                }
                catch (Exception) { }

                // When the before-change amounts sum to zero, the before and after columns carry
                // no information, so their bits are cleared from the editable mask and they drop
                // out of EdytowalneKolumny.
                if (Utils.ConvertObjectToDecimal(_sourceDataTable.Compute("SUM(przedZmiana)", "")) == 0)
                {
                    long kolumnaPrzedZmiana = Administracja.SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(Administracja.SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, DBWrapper.NameFactory.uch_Pozycja.PrzedZmiana);
                    long kolumnaPoZmianie = Administracja.SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(Administracja.SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, DBWrapper.NameFactory.uch_Pozycja.PoZmianie);
                    // The bit is subtracted only when it is set, so no borrow reaches other bits;
                    // e.g. mask 14 with a before-change bit of 2 becomes 12, while mask 12 stays
                    // 12.
                    if ((_edytowalneKolumny & kolumnaPrzedZmiana) > 0 )
                        _edytowalneKolumny -= kolumnaPrzedZmiana;
                    if ((_edytowalneKolumny & kolumnaPoZmianie) > 0 )
                        _edytowalneKolumny -= kolumnaPoZmianie;
                }
            }
            // Handlers are attached only after loading and defaults are done, so the initial fill
            // does not trigger merging, recalculation or validation.
            _sourceDataTable.RowChanged += new DataRowChangeEventHandler(_sourceDataTable_RowChanged);
            _sourceDataTable.RowDeleted += new DataRowChangeEventHandler(_sourceDataTable_RowDeleted);
            _sourceDataTable.RowDeleting += new DataRowChangeEventHandler(_sourceDataTable_RowDeleting);
            _sourceDataTable.RowChanging += new DataRowChangeEventHandler(_sourceDataTable_RowChanging);
            this.ID = this.Dokument.ID;

            try
            {
                // Maps the user option onto the two flags: pytaj leaves both false, so a duplicate
                // ends in the final exception of RowChanging. Any other value or a failing read
                // leaves both unchanged.
                switch (DBWrapper.ACL.Manager.OpcjeUzytkownika.ZachowaniePrzyWprowadzaniuIstniejącejPozycji)
                {
                    case  DBWrapper.ACL.ZachowaniaPrzyWprowadzaniuIstniejącejPozycji.pytaj:
                        dodawajTeSamePozycje = false;
                        zastepujTeSamePozycje = false;
                        break;
                    case  DBWrapper.ACL.ZachowaniaPrzyWprowadzaniuIstniejącejPozycji.dodawajIstniejąca:
                        dodawajTeSamePozycje = true;
                        zastepujTeSamePozycje = false;
                        break;
                    case  DBWrapper.ACL.ZachowaniaPrzyWprowadzaniuIstniejącejPozycji.zastepujIstniejącą:
                        dodawajTeSamePozycje = false;
                        zastepujTeSamePozycje = true;
                        break;
                }
            }
            catch (Exception) { }

        }

        #region properties public

        public DataView Szczegoly
        {
            get
            {
                return _szczegoly;
            }
        }

        public DataView GrupyParagrafow
        {
            get
            {
                return _grupyParagrafow;
            }
        }

        public DataView GrupyParagrafowRozp
        {
            get
            {
                return _grupyParagrafowRozp;
            }
        }



        public DataView CzesciBudzetu
        {
            get
            {
                return _czesciBudzetu;
            }
        }

        public DataView ZrodlaFinansowaniaInwestycji
        {
            get
            {
                return _zrodlaFinansowaniaInwestycji;
            }
        }

        public DataTable TabelaPozycji
        {
            get
            {
                return _sourceDataTable;
            }
        }


        public DataView Jednostki
        {
            get
            {
                return _jednostki;
            }
        }

        public DataView Paragrafy
        {
            get
            {
                return _paragrafy;
            }
        }

        public DataView Dzialy
        {
            get
            {
                return _dzialy;
            }
        }

        public DataView Rozdzialy
        {
            get
            {
                return _rozdzialy;
            }
        }

        /// <summary>
        /// Goes to the table's DefaultView, so it ignores the filter and sort set on _paragrafy
        /// itself; it throws if _paragrafy was never assigned.
        /// </summary>
        public DataView WszystkieParagrafy
        {
            get
            {
                return _paragrafy.Table.DefaultView;
            }
        }

        public DataView WszystkieRozdzialy
        {
            get
            {
                return _rozdzialy.Table.DefaultView;
            }
        }

        /// <summary>
        /// Created on first read when chapters exist, without a division filter until BiezacyDzial
        /// is set.
        /// </summary>
        public DataView RozdzialyWBiezacymDziale
        {
            get
            {
                if (_rozdzialyWBiezacymDziale == null && _rozdzialy != null)
                {
                    _rozdzialyWBiezacymDziale = new DataView(_rozdzialy.Table);
                    _rozdzialyWBiezacymDziale.Sort = DBWrapper.NameFactory.ad_Rozdzial.Symbol;
                }
                return _rozdzialyWBiezacymDziale;
            }
        }

        public string BiezacyDzial
        {
            get
            {
                return _biezacyDzial;
            }

            set
            {
                _biezacyDzial = value;
                // Without a chapter dictionary only the symbol is stored; no filter can be built.
                if (_rozdzialy == null)
                    return;

                if (_rozdzialyWBiezacymDziale == null)
                {
                    _rozdzialyWBiezacymDziale = new DataView(_rozdzialy.Table);
                    _rozdzialyWBiezacymDziale.Sort = DBWrapper.NameFactory.ad_Rozdzial.Symbol;
                }
                // The division condition is appended to the chapter dictionary's own filter, e.g.
                // filter "A" and division "010" give "A AND roz_SymbolDzialu ='010'".
                _rozdzialyWBiezacymDziale.RowFilter = _rozdzialy.RowFilter + " AND roz_SymbolDzialu ='" + _biezacyDzial + "'";
            }
        }

        public DataView Finansowania
        {
            get
            {
                return _finansowanie;
            }
        }

        public DataView ZrodlaFinansowania
        {
            get
            {
                return _zrodlaFinansowania;
            }
        }

        public DataView ZrodlaFinansowaniaZadan
        {
            get
            {
                return _zrodlaFinansowaniaZadan;
            }
        }

        public DataView Programy
        {
            get
            {
                return _programy;
            }
        }

        public DataView KlasyfikacjaUnijna
        {
            get
            {
                return _klasyfikacjaUnijna;
            }
        }

        public DataView Priorytety
        {
            get
            {
                return _priorytety;
            }
        }

        public DataView Dzialania
        {
            get
            {
                return _dzialania;
            }
        }

        public DataView Schematy
        {
            get
            {
                return _schematy;
            }
        }

        public DataView TypyPozycjiPlanowJPB
        {
            get
            {
                return _typPozycjiPlanuJPB;
            }
        }

        public bool FiltrPozycjeTylkoBledneWlaczony
        {
            get
            {
                return _filtrPozycjeTylkoBledneWlaczony;
            }
            // Turning the flag on or off edits only the error clause of the default view's filter
            // and keeps any other condition already there.
            set
            {
                _filtrPozycjeTylkoBledneWlaczony = value;
                // The error column must exist before the filter can name it, so it is added on
                // demand.
                DodajKolumneBledu();
                if (TabelaPozycji.Columns.Contains(Model.Common.BestiaTableWrapper.ERROR_COLUMN_NAME))
                {

                    string column = Common.BestiaTableWrapper.ERROR_COLUMN_NAME + " = 1";
                    // czyścimy filtr z odpowiednik stringów
                    TabelaPozycji.DefaultView.RowFilter = TabelaPozycji.DefaultView.RowFilter.Replace(" and " + column, "");
                    // The " and "-prefixed form is removed first so that removing the bare clause
                    // does not leave a dangling " and "; e.g. "X and err = 1" becomes "X".
                    TabelaPozycji.DefaultView.RowFilter = TabelaPozycji.DefaultView.RowFilter.Replace(column, "");


                    if (value)
                    {
                        string and = string.Empty;
                        if (TabelaPozycji.DefaultView.RowFilter != string.Empty)
                        {
                            and = " and ";
                        }
                        // The clause is joined with " and " only when another condition remains,
                        // e.g. "X" becomes "X and err = 1", while "" becomes "err = 1".
                        TabelaPozycji.DefaultView.RowFilter += and + column;
                    }

                }
            }
        }

        public override Guid ID
        {
            get 
            { 
                return _id; 
            }
            set 
            {
                _id = value; 
            }
        }

        public bool PozycjeAktualizowaneZKreatoraLubImportowane
        {
            get
            {
                return _pozycjeAktualizowaneZKreatoraLubImportowane;
            }
            set
            {
                _pozycjeAktualizowaneZKreatoraLubImportowane = value;
            }
        }

        /// <summary>
        /// The view counts only Unchanged rows, while Rows.Count also includes added, modified and
        /// deleted ones, so any difference means a pending change; otherwise the base class
        /// decides.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                DataView changes = new DataView(_sourceDataTable);
                changes.RowStateFilter = DataViewRowState.Unchanged;
                if (changes.Count != _sourceDataTable.Rows.Count)
                    return true;
                return base.IsDirty;
            }
        }

        /// <summary>
        /// The editable columns without the three amount columns: the classification that
        /// identifies a position. It is the sort of _searchDataView and the key order used by
        /// ZnajdzWiersz, PolaczPozycje and the imports.
        /// </summary>
        public virtual string EdytowalneKolumnySlownikowe
        {
            get
            {
                string ret = string.Empty;
                // A column named in the dictionary but missing from the table would make the sort
                // and the key lookups fail.
                foreach (string col in EdytowalneKolumny.Split(','))
                {
                    if (col != DBWrapper.NameFactory.uch_Pozycja.PrzedZmiana &&
                        col != DBWrapper.NameFactory.uch_Pozycja.PoZmianie &&
                        col != DBWrapper.NameFactory.uch_Pozycja.Wartosc)
                        ret += "," + col;
                }
                ret = ret.Trim(',');
                return ret;
            }
        }

        /// <summary>
        /// Comma-separated codes of the dictionary columns whose bit overlaps the editable mask
        /// plus _edytowalneKolumnyZmiana, e.g. entries with bits 1, 2 and 4 and a mask of 5 give
        /// the codes of the first and third entries.
        /// </summary>
        public string EdytowalneKolumny
        {
            get
            {
                string ret = string.Empty;
                // The dictionary is taken for StanSlownikaNaDzien, so the column list follows the
                // dictionary as of that date.
                foreach (DataRowView dr in Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(Administracja.SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych))
                {
                    if ((((Int64)dr[DBWrapper.NameFactory.ad_Slownik.WartoscBitowa]) &
                        (_edytowalneKolumny+_edytowalneKolumnyZmiana)) > 0)
                        ret += "," + dr[DBWrapper.NameFactory.ad_Slownik.Kod];
                }
                ret = ret.Trim(',');
                return ret;
            }
        }


        /// <summary>
        /// Current position selected in the UI; see the field for how null is handled.
        /// </summary>
        public object AktualnaPozycja
        {
            get
            {
                return _aktualnaPozycja;
            }
            set
            {
                if (value == null || value == System.DBNull.Value)
                    return;
                _aktualnaPozycja = value;
            }
        }

        /// <summary>
        /// Net change of the attachment: the sum of Wartosc over the positions minus the sum over
        /// the refined positions from related documents. E.g. rows 100 and 50 with refined rows
        /// totalling 30 give 120.
        /// </summary>
        public decimal WartoscZmiany
        {
            get
            {
                decimal wartoscZmiany = 0;
                DataView dv = new DataView(_sourceDataTable);
                // The Count guard avoids summing an empty table, since Compute returns DBNull when
                // no rows qualify and the cast would fail.
                if (dv.Count > 0)
                {
                    wartoscZmiany = (decimal)_sourceDataTable.Compute("Sum(" + DBWrapper.NameFactory.uch_Pozycja.Wartosc + ")", "");
                }
                decimal wartoscZmianyUszczegolawianiu = 0;
                DataView dv_uszczegolawianiu = new DataView(uszczegolawianePozycjeDT);
                if (dv_uszczegolawianiu.Count > 0)
                {
                    wartoscZmianyUszczegolawianiu = (decimal)uszczegolawianePozycjeDT.Compute("Sum(" + DBWrapper.NameFactory.uch_Pozycja.Wartosc + ")", "");
                }
                return wartoscZmiany - wartoscZmianyUszczegolawianiu;
            }
        }

        private enum RodzajWartosci { WartoscZmiany, WartoscPoZmianie }

        /// <summary>
        /// Shared worker for the filtered totals. The same filter expression is applied to both
        /// tables, so it may name only columns present in both; a sum over no matching rows is
        /// taken as 0.
        /// </summary>
        private decimal PodajWartosc(RodzajWartosci rodzajWartosci, string filtr)
        {
            decimal wartoscZmiany = 0;
            DataView dv = new DataView(_sourceDataTable);
            if (dv.Count > 0)
            {
                // In the after-change variant the positions' PoZmianie is summed but the refined
                // rows still contribute their Wartosc, matching WartoscPoZmianie.
                var wynik = rodzajWartosci == RodzajWartosci.WartoscZmiany 
                            ? _sourceDataTable.Compute("Sum(" + DBWrapper.NameFactory.uch_Pozycja.Wartosc + ")", filtr) 
                            : _sourceDataTable.Compute("Sum(" + DBWrapper.NameFactory.uch_Pozycja.PoZmianie+ ")", filtr);
                wartoscZmiany = (decimal)((wynik == DBNull.Value) ? 0 : wynik);
            }
            decimal wartoscZmianyUszczegolawianiu = 0;
            DataView dv_uszczegolawiane = new DataView(uszczegolawianePozycjeDT);
            if (dv_uszczegolawiane.Count > 0)
            {
                var wynik = uszczegolawianePozycjeDT.Compute("Sum(" + DBWrapper.NameFactory.uch_Pozycja.Wartosc + ")", filtr);
                wartoscZmianyUszczegolawianiu = (decimal)((wynik == DBNull.Value) ? 0 : wynik);
            }
            // E.g. filter matching positions with PoZmianie 500 and 200 and a refined Wartosc of
            // 100 gives 600 for the after-change variant.
            return wartoscZmiany - wartoscZmianyUszczegolawianiu;
        }

        public decimal PodajWartoscZmiany(string filtr)
        {
            return PodajWartosc(RodzajWartosci.WartoscZmiany, filtr);
        }

        public decimal PodajWartoscPoZmianie(string filtr)
        {
            return PodajWartosc(RodzajWartosci.WartoscPoZmianie, filtr);
        }

        /// <summary>
        /// Same scheme as WartoscZmiany, but over PoZmianie, minus the refined rows' Wartosc.
        /// </summary>
        public decimal WartoscPoZmianie
        {
            get
            {
                decimal wartoscPoZmianie = 0;
                DataView dv = new DataView(_sourceDataTable);
                if (dv.Count > 0)
                {
                    wartoscPoZmianie = (decimal)_sourceDataTable.Compute("Sum(" + DBWrapper.NameFactory.uch_Pozycja.PoZmianie + ")", "");
                }
                decimal wartoscPoZmianieUszczegolawiane = 0;
                DataView dv_uszczegolawiane = new DataView(uszczegolawianePozycjeDT);
                if (dv_uszczegolawiane.Count > 0)
                {
                    wartoscPoZmianieUszczegolawiane = (decimal)uszczegolawianePozycjeDT.Compute("Sum(" + DBWrapper.NameFactory.uch_Pozycja.Wartosc + ")", "");
                }
                return wartoscPoZmianie - wartoscPoZmianieUszczegolawiane;
            }
        }

        /// <summary>
        /// Setting true also clears ZastepujTeSamePozycje; setting false leaves the other flag as
        /// it was, so both can be false.
        /// </summary>
        public bool DodawajTeSamePozycje
        {
            get 
            { 
                return dodawajTeSamePozycje; 
            }
            set 
            { 
                dodawajTeSamePozycje = value;
                if (value)
                    zastepujTeSamePozycje = false;
            }
        }

        /// <summary>
        /// Mirror of DodawajTeSamePozycje: true clears the add flag, false touches nothing else.
        /// </summary>
        public bool ZastepujTeSamePozycje
        {
            get
            { 
                return zastepujTeSamePozycje; 
            }
            set 
            { 
                zastepujTeSamePozycje = value;
                if (value)
                    dodawajTeSamePozycje = false;
            }
        }

        /// <summary>
        /// Replaces the default view's whole filter, so any error clause from
        /// FiltrPozycjeTylkoBledneWlaczony or the "ikona" filter is dropped.
        /// </summary>
        public bool PokazujPoprzednie
        {
            get
            {
                return _pokazujPoprzednie;
            }
            set
            {
                _pokazujPoprzednie = value;
                if (_pokazujPoprzednie)
                    _sourceDataTable.DefaultView.RowFilter = "";
                else
                    _sourceDataTable.DefaultView.RowFilter = "WynikaZPoprzedniego = false OR poz_Wartosc <>0";
            }
        }

        /// <summary>
        /// Loaded on first read and only when the document has related documents; with none it
        /// stays null and every later read checks again.
        /// </summary>
        public DataTable uszczegolawianePozycjeDT
        {
            get
            {
                if (_uszczegolawianePozycjeDT == null &&
                    Dokument.DokumentyZwiazane.Rows.Count > 0)
                {
                    var selectParameters = new SimpleParameterCollection();
                    selectParameters.Add("dokumentID", Dokument.ID);
                    selectParameters.Add("typZalacznikaID", Typ);
                    _uszczegolawianePozycjeDT = ((DBWrapper.Uchwaly.DBPozycja)dbWrapper).PodajUszczegolawianePozycje(selectParameters);
                }
                return _uszczegolawianePozycjeDT;
            }
            set
            {
                _uszczegolawianePozycjeDT = value;
            }
        }

        public object SelectedRowGuid
        {
            get
            {
                return _selectedRowGuid;
            }
            set
            {
                _selectedRowGuid = value;
            }
        }
        public Administracja.Klasyfikacja.TypGrupy TypGrup
        {
            get
            {
                return _typGrup;
            }
            set
            {
                _typGrup = value;
            }
        }
        public Administracja.Klasyfikacja.TypParagrafu TypParagrafow
        {
            get {
                return _typParagrafow;
            }
        }
        public Administracja.Klasyfikacja.Finansowanie TypFinansowania
        {
            get
            {
                return _typFinansowania;
            }
        }


        /// <summary>
        /// No informational view at this level; derived classes may return true.
        /// </summary>
        public virtual bool InformatorDostepny
        {
            get 
            { 
                return false; 
            }
        }

        #endregion


        #region public methods

        /// <summary>
        /// Regulation groups are used when the gpr_ID column is editable in this attachment,
        /// otherwise resolution groups.
        /// </summary>
        public Administracja.Klasyfikacja.TypGrupy PodajTypGrupParagrafow()
        {
            if ((Administracja.SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(Administracja.SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, DBWrapper.NameFactory.uch_Pozycja.gpr_ID) & _edytowalneKolumny) > 0)
                return Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia;
            else
                return Administracja.Klasyfikacja.TypGrupy.systemowaZUchwaly;
        }

        /// <summary>
        /// Marks rows that have errors with an "ikona" value from the error table, matching on the
        /// primary key, and filters to them when the checkbox is on. Deleted rows of either table
        /// are skipped.
        /// </summary>
        public void PozycjeTylkoBledneWlaczony(DataTable tabelaBledow,bool zanaczonyCheckbox)
        {
            // Each row is compared with every error row, so the cost grows with the product of
            // both counts. Rows not matched keep any "ikona" value from an earlier call.
            foreach(System.Data.DataRow drPozycja in _sourceDataTable.Rows)
            {
                if (!_sourceDataTable.Columns.Contains("ikona"))
                {
                    _sourceDataTable.Columns.Add("ikona", typeof(int));
                }
                foreach (System.Data.DataRow drErrors in tabelaBledow.Rows)
                {
                    // Matching is by the text form of the primary key, so the key set in
                    // ustawSourceDataTable must exist, and error IDs must print the same way as
                    // the key values.
                    if (drErrors.RowState != DataRowState.Deleted && drPozycja.RowState != DataRowState.Deleted && drPozycja[_sourceDataTable.PrimaryKey[0].ColumnName].ToString() == drErrors["ww_IdPozycji"].ToString())
                    {
                        drPozycja["ikona"] = drErrors["ikonka"];
                    }
                }
                
            }

            // If the table had no rows, the column is never added and the filter is simply
            // cleared.
            if (_sourceDataTable.Columns["ikona"] != null)
            {
                if (zanaczonyCheckbox)
                {
                    _sourceDataTable.DefaultView.RowFilter = "ikona is not null";
                }
                else
                {
                    _sourceDataTable.DefaultView.RowFilter = String.Empty;
                }
            }
            else
            {
                _sourceDataTable.DefaultView.RowFilter = String.Empty;
            }

        }
        /// <summary>
        /// Carried-over rows cannot be deleted (see _sourceDataTable_RowDeleting), so their change
        /// is set to zero instead. Rows marked deleted stay in Rows, so counting up by index still
        /// visits each row; rows already deleted are skipped.
        /// </summary>
        public override void KasujDane()
        {
            for (int i = 0; i < _sourceDataTable.Rows.Count; i++)
            {
                if (_sourceDataTable.Rows[i].RowState == DataRowState.Deleted)
                    continue;
                // Carried-over rows cannot be deleted, so setting Wartosc to 0 is what clears
                // their change; with handlers attached, that write also recalculates PoZmianie.
                if ((bool)_sourceDataTable.Rows[i]["WynikaZPoprzedniego"] == true)
                {
                    _sourceDataTable.Rows[i][DBWrapper.NameFactory.uch_Pozycja.Wartosc] = 0;
                    continue;
                }
                _sourceDataTable.Rows[i].Delete();
            }
        }
        #endregion

        #region protected methods

        /// <summary>
        /// The sort string is read only here, so the view must be rebuilt after the table is
        /// replaced or the editable columns change.
        /// </summary>
        protected void UstawSearchDataView()
        {
            _searchDataView = new DataView(_sourceDataTable);
            _searchDataView.Sort = EdytowalneKolumnySlownikowe;
        }

        /// <summary>
        /// Defaults make new rows belong to this document with attribute 0, order 0 and the current
        /// editable mask as their detail level.
        /// </summary>
        private void ustawSourceDataTable()
        {
            _sourceDataTable.Columns[DBWrapper.NameFactory.uch_Pozycja.pl_ID].DefaultValue = Dokument.ID;
            _sourceDataTable.Columns[DBWrapper.NameFactory.uch_Pozycja.Atrybut].DefaultValue = 0;
            _sourceDataTable.PrimaryKey = new DataColumn[] { _sourceDataTable.Columns[DBWrapper.NameFactory.uch_Pozycja.ID] };
            // Assigning PrimaryKey sets AllowDBNull to false, so it is set back to true afterwards
            // to let rows without an ID reach RowChanged, which fills in a new Guid on Add.
            _sourceDataTable.Columns[DBWrapper.NameFactory.uch_Pozycja.ID].AllowDBNull = true;
            _sourceDataTable.Columns[DBWrapper.NameFactory.uch_Pozycja.Kolejnosc].DefaultValue = 0;
            _sourceDataTable.Columns[DBWrapper.NameFactory.uch_Pozycja.Szczegolowosc].DefaultValue = _edytowalneKolumny;
        }
        
        /// <summary>
        /// Replaces _sourceDataTable with a fresh table from the wrapper, dropping handlers,
        /// defaults and key set on the previous one; callers set those up again afterwards.
        /// </summary>
        public virtual void PobierzDane(bool narastajaco)
        {
            SimpleParameterCollection selectParameters = new SimpleParameterCollection();
            selectParameters.Add(new SimpleParameter("dokumentID", Dokument.ID));
            selectParameters.Add(new SimpleParameter("zalacznikID", this.Typ));
            selectParameters.Add(new SimpleParameter("narastajaco", narastajaco));

            _sourceDataTable = ((DBWrapper.Uchwaly.DBPozycja)dbWrapper).GetExtendedTable(selectParameters);
        }

        /// <summary>
        /// Per-row extra column bits; 0 here. SprawdzKolumnyWymagalne adds them to the editable
        /// mask for each row.
        /// </summary>
        public virtual long EdytowalneKolumnyZmiana(DataRow dr)
        {
            return 0;
        }

        /// <summary>
        /// Hook called after a task dictionary change during XML task checking; it does nothing
        /// here.
        /// </summary>
        public virtual void OdswiezSlownikZadan()
        {
        }

        /// <summary>
        /// Reloads the dictionaries this class owns, using the document's dictionary date where it
        /// is passed, and the allowed unit types (JB always, JP and ORG when defined) that narrow
        /// the unit list.
        /// </summary>
        public virtual void ZaladujSlowniki()
        {
            if (!Dokument.UkladDokumentu.UzyjGrupSystemowych)
                _typGrup = Administracja.Klasyfikacja.TypGrupy.wszystkie;
            _czesciBudzetu = Administracja.SlownikHelper.GetInstance().PodajSlownik(Administracja.SlownikHelper.Kod.czesciBudzetu);
            var instancjaJO = new DBWrapper.Uchwaly.DBZrodloFinansowaniaInwestycji();
            _zrodlaFinansowaniaInwestycji = instancjaJO.PodajListeZrodelFinansowaniaInwestycji((Guid)Dokument.jstConstId).DefaultView;
            _zrodlaFinansowania = Administracja.SlownikHelper.GetInstance(Dokument.StanSlownikaNaDzien).PodajSlownik(Administracja.SlownikHelper.Kod.ZrodloFinansowaniaPozycji);
            _dostepneTypyJednostek.Clear();
            _dostepneTypyJednostek.Add(Administracja.SlownikHelper.GetInstance(Dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.typyJst, "JB").ID);
            var typJP = Administracja.SlownikHelper.GetInstance(Dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.typyJst, "JP");
            if(typJP != null)
            {
                _dostepneTypyJednostek.Add(typJP.ID);
            }
            var typORG = Administracja.SlownikHelper.GetInstance(Dokument.StanSlownikaNaDzien).PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.typyJst, "ORG");
            if (typORG != null)
            {
                _dostepneTypyJednostek.Add(typORG.ID);
            }
            _jednostki = Administracja.jstSelector.GetInstance().PodajJednostki(16, _dostepneTypyJednostek, (Guid)Dokument.jstConstId, StanSlownikaNaDzien);
        }

        /// <summary>
        /// Per-row dictionary hook called before a group symbol is resolved; it does nothing here.
        /// </summary>
        public virtual void ZaladujSlowniki(DataRow dr)
        {
        }

        /// <summary>
        /// Asks the user through the domain dialog; on Yes it returns an unsaved Tytul with an
        /// empty ID and type _typTytulow, otherwise null.
        /// </summary>
        public Tytul ZaproponujStworzeniaNowegoTytulu(string proponowanaNazwa)
        {
            if (onDomainDialog("Wprowadzono zadanie, które nie jest w słowniku czy chcesz je dodać do słownika?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
            {
                //tworzy nowe tymczasowe zadanie
                Tytul t = new Tytul(proponowanaNazwa, Guid.Empty, _typTytulow);
                return t;
            }
            return null;
        }

        private void UstawBlad(DataRow dr, string nazwakolumny, string komunikat)
        {
            // BeginEdit/EndEdit make the column error and the error flag one change, so row events
            // fire once.
            dr.BeginEdit();
            dr.SetColumnError(nazwakolumny, "wartość nie może być pusta");
            dr[Model.Common.BestiaTableWrapper.ERROR_COLUMN_NAME] = true;
            dr.EndEdit();
        }

        private void KasujBlad(DataRow dr)
        {
            dr.ClearErrors();
            // The RowState test comes first because reading a deleted row's current value throws;
            // the flag is written only when it is true.
            if (dr.RowState != DataRowState.Deleted && dr[Model.Common.BestiaTableWrapper.ERROR_COLUMN_NAME] != System.DBNull.Value && (bool)dr[Model.Common.BestiaTableWrapper.ERROR_COLUMN_NAME])
            {
                dr.BeginEdit();
                dr[Model.Common.BestiaTableWrapper.ERROR_COLUMN_NAME] = false;
                dr.EndEdit();
            }
        }

        /// <summary>
        /// Adds the Boolean error column once; the error filter and UstawBlad depend on it.
        /// </summary>
        private void DodajKolumneBledu()
        {
            if (!_sourceDataTable.Columns.Contains(Model.Common.BestiaTableWrapper.ERROR_COLUMN_NAME))
            {
                DataColumn dc = new DataColumn(Model.Common.BestiaTableWrapper.ERROR_COLUMN_NAME, Type.GetType("System.Boolean"));
                _sourceDataTable.Columns.Add(dc);
            }
        }

        public override void OdrzucZmiany()
        {
            // RejectChanges restores loaded values and drops rows added since the last
            // AcceptChanges; row handlers see a Rollback action and skip their work.
            _sourceDataTable.RejectChanges();
        }

        /// <summary>
        /// Always passes at this level, so ZapiszDane is stopped only by an override that returns
        /// false.
        /// </summary>
        public override bool WeryfikujDane()
        {
            return true;
        }

        /// <summary>
        /// Sprawdza zgodnosc z reguła slownika wymagalnosci kolumn zdefiniowanych dla pozycji
        /// Generuje blady dla wierszy, które wymagają uzupłenienia dla kolumn wymaganych.
        /// Wymaganie dotyczy przypadków gdy kolumna jest wymagana dla danego rodzaju wiersza
        /// np dla grup/paragrafów zdefiniowanych jako systemowe nie obowiązuje wymaganość grupy i paragrafu
        /// </summary>
        /// <returns></returns>
        public DataTable SprawdzKolumnyWymagalne()
        {
            // Result rows hold the position ID and the name of the column that is missing; an
            // empty table means no problem was found.
            DataTable bledy = new DataTable();

            DataColumn dc = new DataColumn("ID", Type.GetType("System.Guid"));
            bledy.Columns.Add(dc);

            dc = new DataColumn("Kolumna", Type.GetType("System.String"));
            bledy.Columns.Add(dc);

            // These columns are derived or carried over, so they are never reported as missing.
            System.Collections.ArrayList kolumnyBezWymagalnosci = new System.Collections.ArrayList();
            kolumnyBezWymagalnosci.Add(DBWrapper.NameFactory.uch_Pozycja.WynikaZPoprzedniego);
            kolumnyBezWymagalnosci.Add(DBWrapper.NameFactory.uch_Pozycja.PrzedZmiana);
            kolumnyBezWymagalnosci.Add(DBWrapper.NameFactory.uch_Pozycja.PoZmianie);


            // The check runs only for budget years after 2007; earlier years always get an empty
            // result.
            if (Dokument.RokBudzetowy > 2007)
            {
                string oldFilter = _sourceDataTable.DefaultView.RowFilter;
                _sourceDataTable.DefaultView.RowFilter = string.Empty;
                DataView kolumnySlownik = Administracja.SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(Administracja.SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych);
                // Sorting by code lets FindRows below look up the fp_ID and par_ID dictionary
                // entries by name.
                kolumnySlownik.Sort = DBWrapper.NameFactory.ad_Slownik.Kod;
                Int64 kolumnyZmiana;
                foreach (DataRow row in _sourceDataTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // Each row's own extra bits are added to the shared mask, so required columns
                    // can differ from row to row.
                    kolumnyZmiana = EdytowalneKolumnyZmiana(row);
                    foreach (DataRowView krow in kolumnySlownik)
                    {
                        string columnName = (string)krow[DBWrapper.NameFactory.ad_Slownik.Kod];
                        if (kolumnyBezWymagalnosci.Contains(columnName))
                            continue;
                        //jeżeli kolumna jest ujęta w zdefiniowanych dla pozycji w załadowanym dokumencie wegług wymagalności systemowej
                        if ((((Int64)krow[DBWrapper.NameFactory.ad_Slownik.WartoscBitowa]) &
                            (_edytowalneKolumny + kolumnyZmiana) & _wymaganeKolumny) > 0)
                        {
                            // A column is reported when its bit is in (editable + row extra) and
                            // in the required mask and the value is null, e.g. bit 8 with editable
                            // 12 and required 8 gives 8, so a null is reported.
                            if (row[columnName] == DBNull.Value)
                            {
                                DataRow newRow = bledy.NewRow();

                                newRow["ID"] = row[DBWrapper.NameFactory.uch_Pozycja.ID];
                                newRow["Kolumna"] = columnName;
                                bledy.Rows.Add(newRow);
                            }
                        }
                    }
                    //szczególny params. grupa jest wymagana tylko, gdy jest zadeklarowany paragraf
                    if (row[DBWrapper.NameFactory.uch_Pozycja.par_ID] != DBNull.Value && row[DBWrapper.NameFactory.uch_Pozycja.fp_ID] == DBNull.Value)
                    {
                        //jeżeli kolumna jest ujęta w zdefiniowanych dla pozycji w załadowanym dokumencie wegług wymagalności systemowej
                        if ((((Int64)kolumnySlownik.FindRows(DBWrapper.NameFactory.uch_Pozycja.fp_ID)[0][DBWrapper.NameFactory.ad_Slownik.WartoscBitowa]) &
                            (_edytowalneKolumny + kolumnyZmiana)) > 0)
                        {
                            // A paragraph without its fourth digit reports fp_ID whenever fp_ID is
                            // editable, even if it is not in the required mask; FindRows(...)[0]
                            // throws if the dictionary has no fp_ID entry.
                            DataRow newRow = bledy.NewRow();

                            newRow["ID"] = row[DBWrapper.NameFactory.uch_Pozycja.ID];
                            newRow["Kolumna"] = DBWrapper.NameFactory.uch_Pozycja.fp_ID;
                            bledy.Rows.Add(newRow);
                        }
                    }
                    // The reverse case: a fourth digit without a paragraph reports par_ID when
                    // par_ID is editable.
                    if (row[DBWrapper.NameFactory.uch_Pozycja.par_ID] == DBNull.Value && row[DBWrapper.NameFactory.uch_Pozycja.fp_ID] != DBNull.Value)
                    {
                        //jeżeli kolumna jest ujęta w zdefiniowanych dla pozycji w załadowanym dokumencie wegług wymagalności systemowej
                        if ((((Int64)kolumnySlownik.FindRows(DBWrapper.NameFactory.uch_Pozycja.par_ID)[0][DBWrapper.NameFactory.ad_Slownik.WartoscBitowa]) &
                            (_edytowalneKolumny + kolumnyZmiana)) > 0)
                        {
                            DataRow newRow = bledy.NewRow();

                            newRow["ID"] = row[DBWrapper.NameFactory.uch_Pozycja.ID];
                            newRow["Kolumna"] = DBWrapper.NameFactory.uch_Pozycja.par_ID;
                            bledy.Rows.Add(newRow);
                        }
                    }
                }
                // The saved filter is put back only on normal completion; an exception in the loop
                // leaves the default view unfiltered.
                _sourceDataTable.DefaultView.RowFilter = oldFilter;
            }
            return bledy;
        }

        public override bool ZapiszDane()
        {
            // Validation is skipped when the document allows saving without checks.
            if (!this.Dokument.ZapisBezWeryfikacji && !WeryfikujDane())
            {
                return false;
            }

            bool value = false;
            value = ZapiszDoBazy();
            if (value)
            {
                // Listeners learn of the save only after it succeeded.
                DomainObjectChangedEventArgs evt = new DomainObjectChangedEventArgs();
                evt.Type = DomainObjectChangedEventArgs.ActionType.updated;
                OnDatabaseChanged(evt);
                return value;
            }
            return false;
        }

        /// <summary>
        /// Removes the handler added by the full constructor; removing by a new delegate works
        /// because delegates to the same method and target compare equal, and on an instance that
        /// never subscribed it does nothing.
        /// </summary>
        public override void Close(bool ClosingDokument)
        {
            Zadanie.DatabaseChanged -= new DomainObjectChangedEventHandler(Zadanie_DatabaseChanged);
            base.Close(ClosingDokument);
        }


        /// <summary>
        /// When the close comes from the document, Close(bool) is expected to run instead, so
        /// nothing is done here.
        /// </summary>
        public override void Close()
        {
            if (!WywolanyZDokumentu)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Writes all pending row changes through the wrapper; any failure comes out as an
        /// exception, as true is the only value returned.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            ((DBWrapper.Uchwaly.DBPozycja)dbWrapper).UpdateTable(_sourceDataTable);
            return true;
        }

        public virtual void SwitchMode(String mode)
        {

        }

        /// <summary>
        /// Merging sets dodawajTeSamePozycje and PozycjeAktualizowaneZKreatoraLubImportowane for
        /// good, so matching items are summed. Duplicates throw ExistingRowException from
        /// RowChanging; that is caught and written to the console, so the loop keeps going.
        /// </summary>
        public void PolaczPozycje(Pozycje pozycje)
        {
            dodawajTeSamePozycje = true;
            PozycjeAktualizowaneZKreatoraLubImportowane = true;
            // The other object's DefaultView is read, so its current filter decides which
            // positions are merged.
            foreach (DataRowView dr in pozycje.TabelaPozycji.DefaultView)
            {
                DataRow r = _sourceDataTable.NewRow();
                // Only the identifying columns and Wartosc are copied; this assignment is outside
                // the try, so a column missing from the other table ends the merge with an
                // exception.
                foreach (string col in this.EdytowalneKolumnySlownikowe.Split(','))
                {
                    r[col] = dr[col];
                }
                r[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc];
                try
                {
                    _sourceDataTable.Rows.Add(r);
                    // DoEvents keeps the UI responsive during long merges; it also lets other
                    // queued UI events run in the middle of the loop.
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (Exception ex)
                {
                    Console.Write(ex);
                }
            }

        }



        #endregion zmiany danych

        #region zdarzenia

        void Zadanie_DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            // Task dictionary changes reload the dictionaries so pickers show the new state.
            ZaladujSlowniki();
        }

        void _sourceDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Commit and Rollback come from AcceptChanges and RejectChanges, which do not alter
            // the data in a way that needs recalculation.
            if (e.Action == DataRowAction.Commit || e.Action == DataRowAction.Rollback)
                return;

            // Starting an edit batches all writes of _podstawDanePrzyAktualizacji into one change,
            // committed by EndEdit below.
            e.Row.BeginEdit();
            // wyłącznie  zdarzeń aby nie zapętlić się zdarzeniami
            _sourceDataTable.RowChanged -= new DataRowChangeEventHandler(_sourceDataTable_RowChanged);
            // Both handlers are detached because the writes below would otherwise raise
            // RowChanging and RowChanged again and recurse.
            _sourceDataTable.RowChanging -= new DataRowChangeEventHandler(_sourceDataTable_RowChanging);
            try
            {
                _podstawDanePrzyAktualizacji(e);
            }
            catch (Exception ex)
            {
                e.Row.EndEdit();
                throw ex;
            }
            finally
            {
                try
                {
                    e.Row.EndEdit();
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Re-attached in a nested finally so that a failing EndEdit cannot leave the
                    // table without its duplicate checks and recalculation.
                    _sourceDataTable.RowChanging += new DataRowChangeEventHandler(_sourceDataTable_RowChanging);
                    _sourceDataTable.RowChanged += new DataRowChangeEventHandler(_sourceDataTable_RowChanged);
                }

                // Online validation is queued only for Change and Add, after the handlers are
                // restored, and only when the document's validator is loaded and online; 350 is
                // passed as given.
                if (this.Dokument.WeryfikatorZaladowany && this.Dokument.Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                        this.Dokument.Weryfikator.BeginWeryfikujDlaTabeli((DataTable)sender, 350);
                }
                try
                {
                    // Subscriber failures are swallowed so they cannot undo the completed change.
                    if (StanChanged != null)
                        StanChanged(this, EventArgs.Empty);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Fills the columns derived from the row's own values; it runs inside RowChanged with
        /// handlers detached, so its writes trigger no further checks.
        /// </summary>
        protected virtual void _podstawDanePrzyAktualizacji(DataRowChangeEventArgs e)
        {
            #region  pewnego rodzaju workaround-y

            // New rows get an ID if none was given, are marked as not carried over, take this
            // attachment's type and order 0.
            if (e.Action == DataRowAction.Add)
            {
                if (e.Row[DBWrapper.NameFactory.uch_Pozycja.ID] == System.DBNull.Value)
                    e.Row[DBWrapper.NameFactory.uch_Pozycja.ID] = Guid.NewGuid();
                e.Row["WynikaZPoprzedniego"] = false;
                e.Row[DBWrapper.NameFactory.uch_Pozycja.Typ_slo_ID] = Typ;
                e.Row[DBWrapper.NameFactory.uch_Pozycja.Kolejnosc] = 0;
            }

            // Missing amounts become 0 so the arithmetic below never meets DBNull.
            if (e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc] == DBNull.Value)
            {
                e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = 0;
            }

            if (e.Row["PoZmianie"] == DBNull.Value)
            {
                e.Row["PoZmianie"] = 0;
            }
            if (e.Row["PrzedZmiana"] == DBNull.Value)
            {
                e.Row["PrzedZmiana"] = 0;
            }
            // PoZmianie always equals PrzedZmiana plus Wartosc, e.g. PrzedZmiana 1000 and Wartosc
            // 250 give 1250; it is written only when the value differs.
            if (Convert.ToDecimal(e.Row["PrzedZmiana"]) + (decimal)e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc] != (decimal)e.Row["PoZmianie"])
            {
                e.Row["PoZmianie"] = (decimal)e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc] + Convert.ToDecimal(e.Row["PrzedZmiana"]);
            }

            //post proces podstawienia symboli działu
            if (e.Row[DBWrapper.NameFactory.uch_Pozycja.dz_ID] != System.DBNull.Value)
            {
                // Division, chapter, paragraph and fourth-digit symbols are looked up in the
                // classification for StanSlownikaNaDzien; a cleared ID clears its symbol, so a
                // symbol always matches its ID.
                e.Row[DBWrapper.NameFactory.uch_Pozycja.Dzial] = Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolDzialu((Guid)e.Row[DBWrapper.NameFactory.uch_Pozycja.dz_ID]);
            }
            else
            {
                e.Row[DBWrapper.NameFactory.uch_Pozycja.Dzial] = System.DBNull.Value;
            }
            if (e.Row[DBWrapper.NameFactory.uch_Pozycja.roz_ID] != System.DBNull.Value)
            {
                e.Row[DBWrapper.NameFactory.uch_Pozycja.Rozdzial] = Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)e.Row[DBWrapper.NameFactory.uch_Pozycja.roz_ID]);
            }
            else
            {
                e.Row[DBWrapper.NameFactory.uch_Pozycja.Rozdzial] = DBNull.Value;
            }

            //post proces podstawienia symboli paragrafu
            if (e.Row[DBWrapper.NameFactory.uch_Pozycja.par_ID] != System.DBNull.Value)
            {
                e.Row[DBWrapper.NameFactory.uch_Pozycja.Paragraf] = Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[DBWrapper.NameFactory.uch_Pozycja.par_ID]);
            }
            else
            {
                e.Row[DBWrapper.NameFactory.uch_Pozycja.Paragraf] = DBNull.Value;
            }
            if (e.Row[DBWrapper.NameFactory.uch_Pozycja.fp_ID] != System.DBNull.Value)
            {
                e.Row[DBWrapper.NameFactory.uch_Pozycja.FinPar] = Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[DBWrapper.NameFactory.uch_Pozycja.fp_ID]);
            }
            else
            {
                e.Row[DBWrapper.NameFactory.uch_Pozycja.FinPar] = System.DBNull.Value;
            }

            if (e.Row[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] != System.DBNull.Value)
            {
                // The unit is loaded by its constant ID for StanSlownikaNaDzien; an empty ConstID
                // clears the row's reference, otherwise jst_ID takes the unit's ID for that date.
                Administracja.Jednostka jo = new Administracja.Jednostka((Guid)e.Row[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID], StanSlownikaNaDzien);
                if (jo.ConstID != Guid.Empty)
                    e.Row[DBWrapper.NameFactory.uch_Pozycja.jst_ID] = jo.ID;
                else
                    e.Row[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] = DBNull.Value;
            }

            if (e.Row[DBWrapper.NameFactory.uch_Pozycja.gp_ID] != System.DBNull.Value)
            {
                // The per-row hook may rebuild the group dictionaries for this row before the
                // lookup.
                ZaladujSlowniki(e.Row);
                if (_grupyParagrafow != null)
                {
                    // Rows.Find needs a primary key on the group table; when no group matches, the
                    // Grupa symbol keeps its previous value.
                    DataRow drGr = _grupyParagrafow.Table.Rows.Find(e.Row[DBWrapper.NameFactory.uch_Pozycja.gp_ID]);
                    if (drGr != null)
                    {
                        e.Row[DBWrapper.NameFactory.uch_Pozycja.Grupa] = drGr[DBWrapper.NameFactory.ad_GrupaParagrafow.Symbol];
                    }
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.uch_Pozycja.Grupa] = DBNull.Value;
                }
            }
            else
            {
                e.Row[DBWrapper.NameFactory.uch_Pozycja.Grupa] = DBNull.Value;
            }

            if (e.Row[DBWrapper.NameFactory.uch_Pozycja.gpr_ID] != System.DBNull.Value)
            {
                ZaladujSlowniki(e.Row);
                if (_grupyParagrafow != null)
                {
                    // The regulation group symbol is taken from _grupyParagrafowRozp; an unmatched
                    // ID also leaves GrupaRozp unchanged.
                    DataRow drGr = _grupyParagrafowRozp.Table.Rows.Find(e.Row[DBWrapper.NameFactory.uch_Pozycja.gpr_ID]);
                    if (drGr != null)
                    {
                        e.Row[DBWrapper.NameFactory.uch_Pozycja.GrupaRozp] = drGr[DBWrapper.NameFactory.ad_GrupaParagrafow.Symbol];
                    }
                }
                else
                {
                    e.Row[DBWrapper.NameFactory.uch_Pozycja.GrupaRozp] = DBNull.Value;
                }
            }
            else
            {
                e.Row[DBWrapper.NameFactory.uch_Pozycja.GrupaRozp] = DBNull.Value;
            }

            #endregion
        }

        public virtual DataRow ZnajdzWiersz(object[] kryteria)
        {
            // The values must follow the sort order of EdytowalneKolumnySlownikowe; with several
            // matches the first one is returned, with none null.
            DataRowView[] drvs = _searchDataView.FindRows(kryteria);
            if (drvs.Length > 0)
            {
                return drvs[0].Row;
            }

            return null;
        }

        public virtual DataRow ZnajdzWiersz(DataRow dr)
        {

            #region szu-kania

            // The key is built from the row's values in the same column order as the search view's
            // sort.
            object[] obKr = new object[this.EdytowalneKolumnySlownikowe.Split(',').Length];
            int n = 0;
            foreach (string item in this.EdytowalneKolumnySlownikowe.Split(','))
            {
                obKr[n] = dr[item.Trim()];
                n++;
            }

            #endregion

            return ZnajdzWiersz(obKr);
        }

        /// <summary>
        /// Decides what happens when a row's classification matches another row. Throwing here
        /// cancels the pending add or change; an ExistingRowException tells import code that the
        /// row was merged or dropped.
        /// </summary>
        private void _sourceDataTable_RowChanging(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Commit)
                return;

            // On an Add the new row is not yet in the view, so a match is always another row; on a
            // Change the view may still hold the edited row's old values, hence the ID check
            // further down.
            DataRow dr = ZnajdzWiersz(e.Row);
            //kiedy próbuje się zatwierdzić wiersz, ktory już istnieje w kolekcji
            if (e.Action == DataRowAction.Add && dr != null)
            {
                // Manual entry is checked strictly first; imports and merges skip these three
                // rules.
                if (!this.PozycjeAktualizowaneZKreatoraLubImportowane)
                {
                    // A repeated classification with a zero change or zero after-change value is
                    // dropped with ExistingRowException.
                    if (Utils.ConvertObjectToDecimal(e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc]) == 0 ||
                        Utils.ConvertObjectToDecimal(e.Row["PoZmianie"]) == 0)
                    {
                        throw new ExistingRowException("istnijacyWiersz");
                    }
                    else if (Utils.ConvertObjectToDecimal(e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc]) != Utils.ConvertObjectToDecimal(e.Row["PoZmianie"]))
                    {
                        // A change that differs from its after-change value is rejected outright,
                        // e.g. Wartosc 50 with PoZmianie 80.
                        throw new InvalidOperationException();
                    }
                    else if (Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc]) + Utils.ConvertObjectToDecimal(e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc]) == 0)
                    {
                        // When the new change cancels the existing one, e.g. existing -50 and new
                        // 50, the existing row is set to 0 and the new one is dropped.
                        dr.BeginEdit();
                        dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = 0;
                        dr.EndEdit();
                        throw new ExistingRowException("istnijacyWiersz");
                    }
                }
                if (dodawajTeSamePozycje)
                {
                    if (e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc] != DBNull.Value)
                    {
                        // Adds the new amount to the existing row, e.g. 100 plus 40 gives 140;
                        // without a change amount the new row's PoZmianie is added instead. The
                        // write to the existing row runs both handlers for it.
                        dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc]) + Common.Utils.ConvertObjectToDecimal(e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc]);
                    }
                    else if (e.Row[DBWrapper.NameFactory.uch_Pozycja.PoZmianie] != DBNull.Value)
                    {
                        dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = Common.Utils.ConvertObjectToDecimal(dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc]) + Common.Utils.ConvertObjectToDecimal(e.Row[DBWrapper.NameFactory.uch_Pozycja.PoZmianie]);
                    }

                    // Thrown after the merge so the duplicate itself is not inserted.
                    throw new ExistingRowException("istnijacyWiersz");
                }
                else if (zastepujTeSamePozycje)
                {
                    if (e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc] != DBNull.Value)
                    {
                        // Replaces the existing change; when only PoZmianie is given, the change
                        // is derived from it, e.g. PoZmianie 500 with PrzedZmiana 300 gives 200.
                        dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = Common.Utils.ConvertObjectToDecimal(e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc]);
                    }
                    else if (e.Row[DBWrapper.NameFactory.uch_Pozycja.PoZmianie] != DBNull.Value)
                    {
                        dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = Common.Utils.ConvertObjectToDecimal(e.Row[DBWrapper.NameFactory.uch_Pozycja.PoZmianie]) - Common.Utils.ConvertObjectToDecimal(dr["PrzedZmiana"]);
                    }

                    throw new ExistingRowException("istnijacyWiersz");
                }
                else if ((bool)dr["WynikaZPoprzedniego"] && Common.Utils.ConvertObjectToDecimal(dr["poz_Wartosc"]) == 0)
                {
                    // Without either flag a carried-over row with no change of its own is still
                    // filled in, with the same replace rules.
                    if (e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc] != DBNull.Value)
                    {
                        dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = Common.Utils.ConvertObjectToDecimal(e.Row[DBWrapper.NameFactory.uch_Pozycja.Wartosc]);
                    }
                    else if (e.Row[DBWrapper.NameFactory.uch_Pozycja.PoZmianie] != DBNull.Value)
                    {
                        dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = Common.Utils.ConvertObjectToDecimal(e.Row[DBWrapper.NameFactory.uch_Pozycja.PoZmianie]) - Common.Utils.ConvertObjectToDecimal(dr["PrzedZmiana"]);
                    }
                    throw new ExistingRowException("istnijacyWiersz");
                }
                else
                    throw new Exception("Nie można zapisać wiersza ponieważ taki wiersz już istnieje.");
            }
            //jeżeli zmieniony wiersz istnienje w tabeli i jego Guid jest inny od zmienionego
            else if (e.Action == DataRowAction.Change && dr != null)
            {
                // A change that would give a row the classification of another row is rejected,
                // while a match with the row itself passes.
                if (!dr[DBWrapper.NameFactory.uch_Pozycja.ID].Equals(e.Row[DBWrapper.NameFactory.uch_Pozycja.ID]))
                    throw new Exception("Nie można zapisać wiersza ponieważ taki wiersz już istnieje.");
            }

        }

        void _sourceDataTable_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Throwing here cancels the delete; KasujDane zeroes such rows instead.
            if ((bool)(e.Row["WynikaZPoprzedniego"]) == true)
            {
                throw new Exception("Nie można usunąć tego wiersza ponieważ zapis ten wynika z poprzednich dokumentów." + Environment.NewLine + "Aby ukryć pozycje wynikające z poprzednich dokumentów wyłącz opcję Edycja->Pokaż pozycje z poprzednich układów");
            }
        }

        void _sourceDataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // Revalidates the table after a delete, as RowChanged does after an add or change.
            if (this.Dokument.WeryfikatorZaladowany && this.Dokument.Weryfikator.WeryfikacjaOnline)
                this.Dokument.Weryfikator.BeginWeryfikujDlaTabeli((DataTable)sender, 350);
            try
            {
                if (StanChanged != null)
                    StanChanged(this, EventArgs.Empty);
            }
            catch (Exception) { }
        }

        #endregion



        #region Xml

        /// <summary>
        /// The bookkeeping columns are left out of serialization because they are derived or
        /// carried over; the reader ignores the same set. Rows carried over from earlier documents
        /// without a change of their own are not positions of this document and are left out.
        /// </summary>
        public override void PobierzXml(XmlWriter xml)
        {
            // The wrapping element is named by the dictionary code of the attachment type.
            xml.WriteStartElement(Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(this.Typ).Kod.ToString());
            // Rows are copied into a clone so the live table and its handlers are not touched;
            // ISNULL treats a missing carried-over flag as false.
            DataTable pozycje = _sourceDataTable.Clone();
            foreach (DataRow wiersz in _sourceDataTable.Select("ISNULL(WynikaZPoprzedniego, false) = false OR " + DBWrapper.NameFactory.uch_Pozycja.Wartosc + " <> 0"))
                pozycje.ImportRow(wiersz);
            DataTableSerializer dts = new DataTableSerializer(pozycje);

            dts.AddIgnoredColumn("WynikaZPoprzedniego");
            dts.AddIgnoredColumn("PrzedZmiana");
            dts.AddIgnoredColumn("PoZmianie");
            dts.AddIgnoredColumn(Common.BestiaTableWrapper.ERROR_COLUMN_NAME);

            dts.TagTableName = "Pozycje";
            dts.FlatSerialize(xml);
            xml.WriteEndElement();
        }

        /// <summary>
        /// Reads to the end of the reader and feeds every Tabela element into the live table, so it
        /// consumes anything after this attachment as well.
        /// </summary>
        public override void WczytajZXml(XmlReader xml)
        {
            while (xml.Read())
            {
                if (xml.NodeType == XmlNodeType.Element && xml.Name == "Tabela")
                {
                    DataTableSerializer dts = new DataTableSerializer();
                    dts.AddIgnoredColumn("WynikaZPoprzedniego");
                    dts.AddIgnoredColumn("PrzedZmiana");
                    dts.AddIgnoredColumn("PoZmianie");
                    dts.AddIgnoredColumn(Common.BestiaTableWrapper.ERROR_COLUMN_NAME);

                    dts.FlatDeserialize(xml, _sourceDataTable);
                }
            }
        }
        //Jakakolwiek importacja powoduje dodawanie tych samych pozycji(nie zastepowanie)
        public override void Importuj(XmlReader xml, Common.Logger logger)
        {
            // Read-only attachments ignore the import.
            if (this.ReadOnly) return;
            this.DodawajTeSamePozycje = true;
            this.PozycjeAktualizowaneZKreatoraLubImportowane = true;
            // Sorting tasks by symbol lets ImportujWiersz find a task with FindRows(symbol); the
            // name order is restored at the end.
            if (_szczegoly != null)
                _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Symbol;
            while (xml.Read())
            {
                if (xml.Name == "Pozycja" && xml.NodeType == XmlNodeType.Element)
                {
                    ImportujWiersz(xml, logger);
                }
            }
            if (_szczegoly != null)
                _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Nazwa;
        }


        /// <summary>
        /// Only positions with a non-zero change are written, one Pozycja element per row under an
        /// element named Kod; the view shows current rows, so deleted ones are left out.
        /// </summary>
        public override void Eksportuj(XmlWriter xml)
        {
            DataView dv = new DataView(this.TabelaPozycji);
            dv.RowFilter = DBWrapper.NameFactory.uch_Pozycja.Wartosc + "<>0";
            xml.WriteStartElement(Kod);
            foreach (DataRowView drv in dv)
            {
                xml.WriteStartElement("Pozycja");
                try
                {
                    EksportujWiersz(xml, drv.Row);
                }
                catch
                {
                    EksportujWiersz(xml, drv.Row);
                }
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        /// <summary>
        /// Only Dochody and Wydatki attachments are written to the schema objects; any other code
        /// produces nothing.
        /// </summary>
        public override void EksportXML(Uchwaly.Xml.DokumentPlanistyczny.XmlZalaczniki wlasciciel)
        {
            DataView dv = new DataView(this.TabelaPozycji);
            dv.RowFilter = DBWrapper.NameFactory.uch_Pozycja.Wartosc + "<>0";

            switch (Kod)
            {
                case "Dochody":
                    Xml.DokumentPlanistyczny.XmlDochody dw = wlasciciel.Dochody_StworzNowyObiekt();
                    foreach (DataRowView drv in dv)
                    {
                        Xml.DokumentPlanistyczny.Xmlt_Pozycja dp = dw.Pozycja_StworzNowyObiekt();
                        EksportXMLWiersz(dp, drv.Row);
                        dw.Pozycja_Dodaj(dp);
                    }
                    wlasciciel.Dochody_Dodaj(dw);
                    break;
                case "Wydatki":
                    Xml.DokumentPlanistyczny.XmlWydatki wd = wlasciciel.Wydatki_StworzNowyObiekt();
                    foreach (DataRowView drv in dv)
                    {
                        Xml.DokumentPlanistyczny.Xmlt_Pozycja wp = wd.Pozycja_StworzNowyObiekt();
                        EksportXMLWiersz(wp, drv.Row);
                        wd.Pozycja_Dodaj(wp);
                    }
                    wlasciciel.Wydatki_Dodaj(wd);
                    break;
            }
        }
        /// <summary>
        /// Fills one schema position from a row, adding an element only when the matching value is
        /// present; its output mirrors EksportujWiersz.
        /// </summary>
        private void EksportXMLWiersz(Uchwaly.Xml.DokumentPlanistyczny.Xmlt_Pozycja wlasciciel, DataRow dr)
        {
            if (dr[DBWrapper.NameFactory.uch_Pozycja.Dzial] != DBNull.Value && dr[DBWrapper.NameFactory.uch_Pozycja.Dzial].ToString() != string.Empty)
            {
                Xml.DokumentPlanistyczny.XmlDzial xd = new Xml.DokumentPlanistyczny.XmlDzial((string)dr[DBWrapper.NameFactory.uch_Pozycja.Dzial]);
                wlasciciel.Dzial_Dodaj(xd);
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.Rozdzial] != DBNull.Value && dr[DBWrapper.NameFactory.uch_Pozycja.Rozdzial].ToString() != string.Empty)
            {
                Xml.DokumentPlanistyczny.XmlRozdzial xr = new Xml.DokumentPlanistyczny.XmlRozdzial((string)dr[DBWrapper.NameFactory.uch_Pozycja.Rozdzial]);
                wlasciciel.Rozdzial_Dodaj(xr);
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.gp_ID] != DBNull.Value)
            {
                // The group dictionary is fetched and sorted by ID for each row; both gp_ID and
                // gpr_ID are exported as a Grupa element.
                DataView grupy = Administracja.Klasyfikacja.GetInstance().PodajGrupy(this.Dokument.StanSlownikaNaDzien, _typParagrafow, this.TypGrup,this.Dokument.jstConstId);
                grupy.Sort = DBWrapper.NameFactory.ad_GrupaParagrafow.ID;
                DataRowView[] g = grupy.FindRows(dr[DBWrapper.NameFactory.uch_Pozycja.gp_ID]);
                if (g.Length > 0)
                {
                    Xml.DokumentPlanistyczny.XmlGrupa xg = new Xml.DokumentPlanistyczny.XmlGrupa((string)g[0][DBWrapper.NameFactory.ad_GrupaParagrafow.Symbol]);
                    wlasciciel.Grupa_Dodaj(xg);
                }
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.gpr_ID] != DBNull.Value)
            {
                DataView grupy = Administracja.Klasyfikacja.GetInstance().PodajGrupy(this.Dokument.StanSlownikaNaDzien, _typParagrafow, this.TypGrup, this.Dokument.jstConstId);
                grupy.Sort = DBWrapper.NameFactory.ad_GrupaParagrafow.ID;
                DataRowView[] g = grupy.FindRows(dr[DBWrapper.NameFactory.uch_Pozycja.gpr_ID]);
                if (g.Length > 0)
                {
                    Xml.DokumentPlanistyczny.XmlGrupa xg = new Xml.DokumentPlanistyczny.XmlGrupa((string)g[0][DBWrapper.NameFactory.ad_GrupaParagrafow.Symbol]);
                    wlasciciel.Grupa_Dodaj(xg);
                }
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.Paragraf] != DBNull.Value && dr[DBWrapper.NameFactory.uch_Pozycja.Paragraf].ToString() != string.Empty)
            {
                Xml.DokumentPlanistyczny.XmlParagraf xp = new Xml.DokumentPlanistyczny.XmlParagraf((string)dr[DBWrapper.NameFactory.uch_Pozycja.Paragraf]);
                wlasciciel.Paragraf_Dodaj(xp);
                // The fourth digit is written only together with a paragraph, so a fourth digit
                // without one is not exported.
                if (dr[DBWrapper.NameFactory.uch_Pozycja.FinPar] != DBNull.Value && dr[DBWrapper.NameFactory.uch_Pozycja.FinPar].ToString() != string.Empty)
                {
                    Xml.DokumentPlanistyczny.XmlP4 xpar = new Xml.DokumentPlanistyczny.XmlP4((string)dr[DBWrapper.NameFactory.uch_Pozycja.FinPar]);
                    wlasciciel.P4_Dodaj(xpar);
                }
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] != DBNull.Value)
            {
                // Units are written as their trimmed REGON, resolved for the document's entry
                // date.
                Administracja.Jednostka jo = new Administracja.Jednostka((Guid)dr[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID], (DateTime)this.Dokument.DataWejscia);
                Model.Common.Altova.SchemaString sr = new Common.Altova.SchemaString(jo.Regon.Trim());
                wlasciciel.SymbolJednostki_Dodaj(sr);
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.Finansowanie_slo_ID] != DBNull.Value)
            {
                Xml.DokumentPlanistyczny.XmlRodzaj xro = new Xml.DokumentPlanistyczny.XmlRodzaj(Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)dr[DBWrapper.NameFactory.uch_Pozycja.Finansowanie_slo_ID]).Kod.ToString());
                wlasciciel.Rodzaj_Dodaj(xro);
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.tyt_ID] != DBNull.Value)
            {
                // Task name and symbol come from the Szczegoly table by primary key; a missing
                // task writes neither.
                DataRow drz = Szczegoly.Table.Rows.Find(dr[DBWrapper.NameFactory.uch_Pozycja.tyt_ID]);
                if (drz != null)
                {
                    Model.Common.Altova.SchemaString r1 = new Common.Altova.SchemaString((string)drz[DBWrapper.NameFactory.uch_Zadanie.Nazwa]);
                    wlasciciel.NazwaZadania_Dodaj(r1);
                    if (drz[DBWrapper.NameFactory.uch_Zadanie.Symbol] != DBNull.Value)
                    {
                        Model.Common.Altova.SchemaString r2 = new Common.Altova.SchemaString((string)drz[DBWrapper.NameFactory.uch_Zadanie.Symbol]);
                        wlasciciel.SymbolZadania_Dodaj(r2);
                    }
                }
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.Czesc_slo_ID] != DBNull.Value)
            {
                // The budget part is written by dictionary name, which the import matches with
                // PodajPozycjeSlownikaWgNazwy.
                Xml.DokumentPlanistyczny.XmlCzescBudzetu xrk = new Xml.DokumentPlanistyczny.XmlCzescBudzetu(Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)dr[DBWrapper.NameFactory.uch_Pozycja.Czesc_slo_ID]).Nazwa);
                wlasciciel.CzescBudzetu_Dodaj(xrk);
            }

            // XmlConvert gives invariant text with a point as separator, the format
            // XmlConvert.ToDecimal reads back on import.
            string wrt = System.Xml.XmlConvert.ToString((decimal)dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc]);
            if (wrt.IndexOf('.') > -1)
                wrt = wrt.Substring(0, wrt.Length - 2);
            Xml.DokumentPlanistyczny.XmlWartosc xw = new Xml.DokumentPlanistyczny.XmlWartosc(wrt);
            wlasciciel.Wartosc_Dodaj(xw);
        }

        public override void SprawdzenieZgodnosciZadanXML(Uchwaly.Xml.DokumentPlanistyczny.XmlZalaczniki wlasciciel, Common.Logger logger, Guid joConstID)
        {
            if (this.ReadOnly) return;
            // Sets the add flag as the imports do, so a later import of the same data adds to
            // matching rows.
            this.DodawajTeSamePozycje = true;
            if (_szczegoly != null)
                _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Symbol;
            switch (Kod)
            {
                case "Dochody":
                    foreach (Object poz in wlasciciel.Dochody.Pozycja_Kolekcja)
                    {
                        Xml.DokumentPlanistyczny.Xmlt_Pozycja dp = (Xml.DokumentPlanistyczny.Xmlt_Pozycja)poz;
                    }
                    break;
                case "Wydatki":
                    foreach (Uchwaly.Xml.DokumentPlanistyczny.Xmlt_Pozycja poz in wlasciciel.Wydatki.Pozycja_Kolekcja)
                    {
                        // Only expense positions are checked, each against the task type with code
                        // zadanieBiezace; when the task dictionary changed, it is reloaded and
                        // re-sorted by symbol so later lookups see the new tasks.
                        if (this.SprawdzenieZgodnosciZadanXMLWiersz(poz, logger, joConstID, Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.typyZadanWydatkowych, "zadanieBiezace").ID))
                        {
                            this.OdswiezSlownikZadan();
                            _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Symbol;
                        }
                    }
                    break;
                default:
                    // Other codes return before the sort is set back to name.
                    return;
            }
                    if(_szczegoly !=null)
                        _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Nazwa;
        }

        /// <summary>
        /// Reconciles one imported position with the task dictionary and returns true when a task
        /// was renamed or added.
        /// </summary>
        private bool SprawdzenieZgodnosciZadanXMLWiersz(Uchwaly.Xml.DokumentPlanistyczny.Xmlt_Pozycja wlasciciel, Common.Logger logger, Guid joConstID,Guid typZadania)
        {

            string symbol=string.Empty;
            string nazwa=string.Empty;
            // The name filter set later is not restored, so each call starts by clearing it.
            _szczegoly.RowFilter = "";
            bool odswiez = false;
            if(wlasciciel.NazwaZadania_CzyIstnieje())
            {
                nazwa = wlasciciel.NazwaZadania.myValue;
            }
            if (wlasciciel.SymbolZadania_CzyIstnieje()
                 && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.tyt_ID) >= 0
                 && _szczegoly != null)
            {
                
                    symbol = wlasciciel.SymbolZadania.myValue;
                    // Requires _szczegoly sorted by symbol, as the caller arranges.
                    DataRowView[] tys = _szczegoly.FindRows(symbol);
                    if (tys.Length > 0)
                    {
                        object tyt_temp = tys[0][DBWrapper.NameFactory.uch_Zadanie.ID];
                        // Quotes are doubled for the filter expression, e.g. the name Szkoła 'A'
                        // becomes 'Szkoła ''A'''.
                        _szczegoly.RowFilter = DBWrapper.NameFactory.uch_Zadanie.Nazwa + " = '" + nazwa.Replace("'", "''") + "'";
                        if (_szczegoly.Count > 0)
                        {
                            
                        }
                        else
                        {
                            // The task found by symbol has a different name than the XML, so it is
                            // renamed to the XML name (or to the symbol when no name is given) and
                            // saved without rights checks.
                            Zadanie z = Common.SubSystemFactory.Concrete.MakeZadanie((Guid)tyt_temp,typZadania);
                            z.Nazwa = wlasciciel.NazwaZadania_CzyIstnieje() ? nazwa : symbol;
                            z.IgnoreRights = true;
                            z.ZapiszDane();
                            z.IgnoreRights = false;
                            logger.LogEvent(LogEventType.warning, "Zmieniono nazwe zadania '" + z.Symbol + "' na '" + z.Nazwa + "'.");
                            odswiez = true;
                        }
                    }
                    else
                    {
                        string filtrOld = _szczegoly.RowFilter;
                        _szczegoly.RowFilter = DBWrapper.NameFactory.uch_Zadanie.Nazwa + " = '" + nazwa.Replace("'", "''") + "'";
                        if (_szczegoly.Count > 0)
                        {
                        }
                        else
                        {
                            logger.LogEvent(LogEventType.warning, string.Format("Nieudana próba identyfikacji zadania ({0})", symbol));

                            string aa = string.Format("Zadanie o następujących danych nie istnieje.{0}{1}{0}{2}{0}{0} Czy dodać je do systemu?", Environment.NewLine, symbol, nazwa);
                            // A task unknown by both symbol and name is created only after the
                            // user agrees.
                            if (onDomainDialog(aa, DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                            {
                                Zadanie z = Common.SubSystemFactory.Concrete.MakeZadanie(Guid.Empty, typZadania);
                                // The start year comes from the XML header's budget year when
                                // there is a header, otherwise from the current year.
                                z.RokOd = this.NaglowekXml != null ? this.NaglowekXml.RokBudzetowy.Value : DateTime.Now.Year;
                                z.JOConstID = joConstID;
                                z.Symbol = symbol;
                                z.Nazwa = wlasciciel.NazwaZadania_CzyIstnieje() ? nazwa : symbol;
                                z.IgnoreRights = true;
                                z.ZapiszDane();
                                z.IgnoreRights = false;
                                // Save problems are logged and do not stop the import; only a
                                // clean save asks the caller to refresh.
                                if (z.ErrorList.Count > 0)
                                {
                                    logger.LogEvent(LogEventType.warning, string.Format("Wystąpiły błędy w trakcie próby dodania nowej pozycji do słownika zadań. ({0},{1}):", z.Symbol, z.Nazwa));
                                    foreach (Error err in z.ErrorList)
                                    {
                                        logger.LogEvent(LogEventType.error,err.ErrorMessage);
                                    }
                                }
                                else
                                {
                                    logger.LogEvent(LogEventType.warning, string.Format("Dodano nową pozycję do słownika zadań. ({0},{1})",z.Symbol,z.Nazwa));
                                    odswiez = true;
                                }
                            }
                        }
                    
                    }
            }
            return odswiez;
        }

        /// <summary>
        /// Import from the schema objects; each Dochody or Wydatki position goes through
        /// ImportXMLWiersz and the RowChanging merge rules.
        /// </summary>
        public override void ImportXML(Uchwaly.Xml.DokumentPlanistyczny.XmlZalaczniki wlasciciel, Common.Logger logger)
        {
            if (this.ReadOnly) return;
            this.DodawajTeSamePozycje = true;
            this.PozycjeAktualizowaneZKreatoraLubImportowane = true;
            if (_szczegoly != null)
                _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Symbol;
            switch (Kod)
            {
                case "Dochody":
                    foreach (Xml.DokumentPlanistyczny.Xmlt_Pozycja poz in wlasciciel.Dochody.Pozycja_Kolekcja)
                    {
                        ImportXMLWiersz(poz, logger);
                    }
                    break;
                case "Wydatki":
                    foreach (Xml.DokumentPlanistyczny.Xmlt_Pozycja poz in wlasciciel.Wydatki.Pozycja_Kolekcja)
                    {
                        ImportXMLWiersz(poz, logger);
                    }
                    break;
                default:
                    return;
            }
            if (_szczegoly != null)
                _szczegoly.Sort = DBWrapper.NameFactory.uch_Zadanie.Nazwa;
        }

        private DataRow ImportXMLWiersz(Uchwaly.Xml.DokumentPlanistyczny.Xmlt_Pozycja wlasciciel, Common.Logger logger)
        {
            // The row is detached until the Add at the end, so setting fields here triggers no
            // handlers.
            DataRow dr = _sourceDataTable.NewRow();
            dr[DBWrapper.NameFactory.uch_Pozycja.ID] = Guid.NewGuid();
            string symbol = string.Empty;
            string nazwa = string.Empty;
            Administracja.Klasyfikacja k = Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien);
            // Dział
            if (wlasciciel.Dzial_CzyIstnieje() && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.dz_ID) >= 0)
            {
                // Each element is used only when its column is among the identifying columns; the
                // check is a text search within the comma list.
                symbol = wlasciciel.Dzial.myValue;
                Object dz_temp = k.PodajGuidDzialu(symbol);
                if (dz_temp != null)
                    dr[DBWrapper.NameFactory.uch_Pozycja.dz_ID] = (Guid)dz_temp;
                else
                    logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol działu: " + symbol);
            }
            //Rozdział
            if (wlasciciel.Rozdzial_CzyIstnieje() && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.roz_ID) >= 0)
            {
                symbol = wlasciciel.Rozdzial.myValue;
                Object roz_temp = k.PodajGuidRozdzialu(symbol);
                if (roz_temp != null)
                    dr[DBWrapper.NameFactory.uch_Pozycja.roz_ID] = (Guid)roz_temp;
                else
                    logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol rozdziału: " + symbol);
            }
            //grupa
            if (wlasciciel.Grupa_CzyIstnieje() && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.gp_ID) >= 0)
            {
                symbol = wlasciciel.Grupa.myValue;
                Object gp_temp = k.PodajGuidGrupy(symbol, _typParagrafow, this.TypGrup, this.Dokument.jstConstId);
                if (gp_temp != null)
                    dr[DBWrapper.NameFactory.uch_Pozycja.gp_ID] = gp_temp;
                else
                    logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol grupy: " + symbol);
            }
            //grupa dla rozpisania
            if (wlasciciel.Grupa_CzyIstnieje() && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.gpr_ID) >= 0)
            {
                symbol = wlasciciel.Grupa.myValue;
                Object gp_temp = k.PodajGuidGrupy(symbol, _typParagrafow, this.TypGrup, this.Dokument.jstConstId);
                if (gp_temp != null)
                    dr[DBWrapper.NameFactory.uch_Pozycja.gpr_ID] = gp_temp;
                else
                    logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol grupy: " + symbol);
            }
            //paragraf
            if (wlasciciel.Paragraf_CzyIstnieje() && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.par_ID) >= 0)
            {
                symbol = wlasciciel.Paragraf.myValue;
                Object par_temp = k.PodajGuidParagrafu(symbol, _typParagrafow);
                if (par_temp != null)
                    dr[DBWrapper.NameFactory.uch_Pozycja.par_ID] = (Guid)par_temp;
                else
                    logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol paragrafu: " + symbol);
            }
            //4 cyfra paragrafu
            if (wlasciciel.P4_CzyIstnieje() && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.fp_ID) >= 0)
            {
                symbol = wlasciciel.P4.myValue;
                Object fp = k.PodajGuidFinansowania(symbol, _typFinansowania);
                if (fp != null)
                    dr[DBWrapper.NameFactory.uch_Pozycja.fp_ID] = (Guid)fp;
                else
                    logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol 4 cyfry paragrafu: " + symbol);
            }
            //rodzaj
            if (wlasciciel.Rodzaj_CzyIstnieje() && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.Finansowanie_slo_ID) >= 0)
            {
                symbol = wlasciciel.Rodzaj.myValue;
                Model.Administracja.PozycjaSlownika r = Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.ZrodloFinansowaniaPozycji, symbol);
                if (r != null)
                    dr[DBWrapper.NameFactory.uch_Pozycja.Finansowanie_slo_ID] = r.ID;
                else
                    logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany rodzaj: " + symbol);
            }
            //jednostka
            if (wlasciciel.SymbolJednostki_CzyIstnieje())
            {
                // The unit is looked up by REGON for the document's entry date, without checking
                // whether the unit column is editable.
                symbol = wlasciciel.SymbolJednostki.myValue;
                Model.Administracja.Jednostka jo = new Model.Administracja.Jednostka(Model.Administracja.Jednostka.IdentType.Regon, symbol, (DateTime)this.Dokument.DataWejscia);
                if (jo != null && jo.ConstID != Guid.Empty)
                {
                    dr[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] = jo.ConstID;
                    dr[DBWrapper.NameFactory.uch_Pozycja.jst_ID] = jo.ID;
                }
                else
                {
                    logger.LogEvent(LogEventType.warning, String.Format("Nieudana próba identyfikacji jednostki po numerze REGON ({0})", symbol));
                }
            }
            //nazwa zadania
            if (wlasciciel.NazwaZadania_CzyIstnieje())
                nazwa = wlasciciel.NazwaZadania.myValue;
            //symbol zadania
            if (wlasciciel.SymbolZadania_CzyIstnieje() && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.tyt_ID) >= 0 && _szczegoly != null)
            {
                // Symbol first, then an exact name match as fallback; the filter used for the
                // fallback is put back afterwards.
                symbol = wlasciciel.SymbolZadania.myValue;
                DataRowView[] tys = _szczegoly.FindRows(symbol);
                if (tys.Length > 0)
                    dr[DBWrapper.NameFactory.uch_Pozycja.tyt_ID] = tys[0][DBWrapper.NameFactory.uch_Zadanie.ID];
                else
                {
                    logger.LogEvent(LogEventType.warning, String.Format("Wystąpił niezidentyfikowany symbol zadania: {0} , próba identyfikacji po nazwie.", symbol));
                    string filtrOld = _szczegoly.RowFilter;
                    _szczegoly.RowFilter = DBWrapper.NameFactory.uch_Zadanie.Nazwa + " = '" + nazwa.Replace("'", "''") + "'";
                    if (_szczegoly.Count > 0)
                    {
                        logger.LogEvent(LogEventType.info, "Zidentyfikowano zadanie po nazwie.");
                        dr[DBWrapper.NameFactory.uch_Pozycja.tyt_ID] = _szczegoly[0][DBWrapper.NameFactory.uch_Zadanie.ID];
                    }
                    else
                    {
                        logger.LogEvent(LogEventType.warning, String.Format("Nieudana próba identyfikacji zadania po nazwie ({0})", nazwa));
                    }
                    _szczegoly.RowFilter = filtrOld;
                }
            }
            //czesc budzetu
            if (wlasciciel.CzescBudzetu_CzyIstnieje() && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.Czesc_slo_ID) >= 0)
            {
                symbol = wlasciciel.CzescBudzetu.myValue;
                Model.Administracja.PozycjaSlownika czesci = Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownikaWgNazwy(Administracja.SlownikHelper.Kod.czesciBudzetu, symbol);
                if (czesci != null)
                    dr[DBWrapper.NameFactory.uch_Pozycja.Czesc_slo_ID] = czesci.ID;
                else
                    logger.LogEvent(LogEventType.warning, "Wystąpiła niezidentyfikowana część budżetu: " + symbol);
            }
            //wartosc
            if (wlasciciel.Wartosc_CzyIstnieje())
                dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = XmlConvert.ToDecimal(wlasciciel.Wartosc.Value);

            // A duplicate already merged or dropped by RowChanging ends silently, other errors
            // propagate. The returned row is detached in that case.
            try
            {
                _sourceDataTable.Rows.Add(dr);
            }
            catch (ExistingRowException)
            {
            }
            catch (Exception e)
            {
                throw e;
            }
            return dr;
        }

        /// <summary>
        /// Reads one Pozycja element from a flat XML stream into a new row and adds it, letting
        /// RowChanging merge repeats.
        /// </summary>
        protected virtual DataRow ImportujWiersz(XmlReader xml, Common.Logger logger)
        {
            DataRow dr = _sourceDataTable.NewRow();
            dr[DBWrapper.NameFactory.uch_Pozycja.ID] = Guid.NewGuid();
            string symbol = string.Empty;
            string nazwa = string.Empty;
            Guid gp = Guid.Empty;
            // Group kind used to derive a group from paragraph and fourth digit: Systemowa by
            // default, SystemowaRozporzadzenie for regulation groups.
            Guid gpr = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.rodzajeGrupParagrafow,"Systemowa");
            if (this.TypGrup == Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia)
                gpr = Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.rodzajeGrupParagrafow, "SystemowaRozporzadzenie");
            Administracja.Klasyfikacja k = Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien);
            DBWrapper.Administracja.DBGrupaParagrafow gr = new DBWrapper.Administracja.DBGrupaParagrafow();
            // Stops at the end of the Pozycja element, at the start of a Rozbicie element (leaving
            // the reader on it) or at the end of input.
            while (xml.Read() && (xml.Name != "Pozycja" || xml.NodeType != XmlNodeType.EndElement) && !(xml.Name == "Rozbicie" && xml.NodeType == XmlNodeType.Element))
            {
                // Dział
                if (xml.Name == "Dzial" && xml.NodeType == XmlNodeType.Element && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.dz_ID) >= 0)
                {
                    symbol = xml.ReadString();
                    Object dz_temp = k.PodajGuidDzialu(symbol);
                    if (dz_temp != null)
                        dr[DBWrapper.NameFactory.uch_Pozycja.dz_ID] = (Guid)dz_temp;
                    else
                        logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol działu: " + symbol);
                }
                //Rozdział
                if (xml.Name == "Rozdzial" && xml.NodeType == XmlNodeType.Element && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.roz_ID) >= 0)
                {
                    symbol = xml.ReadString();
                    Object roz_temp = k.PodajGuidRozdzialu(symbol);
                    if (roz_temp != null)
                        dr[DBWrapper.NameFactory.uch_Pozycja.roz_ID] = (Guid)roz_temp;
                    else
                        logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol rozdziału: " + symbol);
                }
                //grupa
                if (xml.Name == "Grupa" && xml.NodeType == XmlNodeType.Element && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.gp_ID) >= 0)
                {
                    // The group is looked up with the current group type first.
                    symbol = xml.ReadString();
                    Object gp_temp = k.PodajGuidGrupy(symbol, _typParagrafow, this.TypGrup,this.Dokument.jstConstId);
                    if (gp_temp != null)
                        dr[DBWrapper.NameFactory.uch_Pozycja.gp_ID] = gp_temp;
                    else
                    {
                        // Failing that, a regulation group with that symbol is tried and the row
                        // stores the GrupaParagrafowID it carries, not its own ID; the warning is
                        // logged only when both lookups fail.
                        gp_temp = k.PodajGuidGrupy(symbol, _typParagrafow, Administracja.Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, this.Dokument.jstConstId);
                        if (gp_temp != null)
                        {
                            Model.Administracja.GrupaParagrafow gr1 = new Model.Administracja.GrupaParagrafow((Guid)gp_temp);
                            dr[DBWrapper.NameFactory.uch_Pozycja.gp_ID] = gr1.GrupaParagrafowID;
                        }

                    }
                    
                    
                    
                    if (gp_temp == null)
                        logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol grupy: " + symbol);
                }
                //grupa dla rozpisania
                if (xml.Name == "Grupa" && xml.NodeType == XmlNodeType.Element && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.gpr_ID) >= 0)
                {
                    // The same Grupa element also fills the regulation group column when that
                    // column is editable.
                    symbol = xml.ReadString();
                    Object gp_temp = k.PodajGuidGrupy(symbol, _typParagrafow, this.TypGrup, this.Dokument.jstConstId);
                    if (gp_temp != null)
                        dr[DBWrapper.NameFactory.uch_Pozycja.gpr_ID] = gp_temp;
                    else
                        logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol grupy: " + symbol);
                }

                //paragraf
                if (xml.Name == "Paragraf" && xml.NodeType == XmlNodeType.Element)
                {
                    // The paragraph is stored when par_ID is editable; otherwise its ID is kept in
                    // gp for the P4 step, so Paragraf must come before P4 in the XML or gp stays
                    // empty.
                    symbol = xml.ReadString();
                    Object par_temp = k.PodajGuidParagrafu(symbol, _typParagrafow);
                    if (par_temp != null)
                    {
                        if (EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.par_ID) >= 0)
                            dr[DBWrapper.NameFactory.uch_Pozycja.par_ID] = (Guid)par_temp;
                        else if (EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.gp_ID) >= 0)
                            gp = (Guid)par_temp;
                        else if (EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.gpr_ID) >= 0)
                            gp = (Guid)par_temp;

                    }
                    else
                        logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol paragrafu: " + symbol);
                }

                if (xml.Name == "P4" && xml.NodeType == XmlNodeType.Element)
                {
                    symbol = xml.ReadString();
                    Object fp = k.PodajGuidFinansowania(symbol, _typFinansowania);
                    if (fp != null)
                    {

                        if (EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.fp_ID) >= 0)
                            dr[DBWrapper.NameFactory.uch_Pozycja.fp_ID] = (Guid)fp;
                        else if (EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.gp_ID) >= 0)
                        {
                            // When fp_ID is not editable, expense positions turn paragraph plus
                            // fourth digit into a group of the chosen kind; other position types
                            // drop the digit.
                            if (this is PozycjeWydatek)
                            {
                                DataTable dt = gr.PodajGrupe(gp, (Guid)fp, gpr, StanSlownikaNaDzien);
                                if (dt.Rows.Count > 0)
                                    dr[DBWrapper.NameFactory.uch_Pozycja.gp_ID] = dt.Rows[0][DBWrapper.NameFactory.ad_GrupaParagrafow.ID];
                            }
                        }
                        else if (EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.gpr_ID) >= 0)
                        {
                            if (this is PozycjeWydatek)
                            {
                                DataTable dt = gr.PodajGrupe(gp, (Guid)fp, gpr, StanSlownikaNaDzien);
                                if (dt.Rows.Count > 0)
                                    dr[DBWrapper.NameFactory.uch_Pozycja.gpr_ID] = dt.Rows[0][DBWrapper.NameFactory.ad_GrupaParagrafow.ID];
                            }
                        }
                    }
                    else
                        logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany symbol 4 cyfry paragrafu: " + symbol);
                }
                //rodzaj
                if (xml.Name == "Rodzaj" && xml.NodeType == XmlNodeType.Element && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.Finansowanie_slo_ID) >= 0)
                {
                    symbol = xml.ReadString();
                    Model.Administracja.PozycjaSlownika r = Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.ZrodloFinansowaniaPozycji, symbol);
                    if (r != null)
                        dr[DBWrapper.NameFactory.uch_Pozycja.Finansowanie_slo_ID] = r.ID;
                    else
                        logger.LogEvent(LogEventType.warning, "Wystąpił niezidentyfikowany rodzaj: " + symbol);
                }
                if (xml.Name == "IDJednostki" && xml.NodeType == XmlNodeType.Element && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.jst_ConstID) >= 0)
                {
                    symbol = xml.ReadString();
                    // new Guid throws FormatException on malformed text, which ends the import.
                    Guid id = new Guid(symbol);
                    Model.Administracja.Jednostka jo_temp = new Model.Administracja.Jednostka(id, StanSlownikaNaDzien);
                    if (jo_temp != null && jo_temp.ConstID != Guid.Empty)
                    {
                        dr[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] = id;
                    }
                    else
                    {
                        logger.LogEvent(LogEventType.warning, String.Format("Nieudana próba identyfikacji jednostki po ID ({0})", symbol));
                    }
                }
                if (xml.Name == "SymbolJednostki" && xml.NodeType == XmlNodeType.Element && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.jst_ConstID) >= 0)
                {
                    // REGON is used only when IDJednostki has not already set the unit, as
                    // EksportujWiersz writes IDJednostki first.
                    if (dr[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] == null || dr[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] == DBNull.Value)
                    {
                        {
                            symbol = xml.ReadString();
                            using (Model.EF.Entities context = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
                            {
                                // Date validity, REGON and the attribute bit 16 (the same value
                                // passed to PodajJednostki) are filtered in the query; the allowed
                                // unit types are checked in memory after AsEnumerable.
                                var result = context.Jednostki.Where(jednostka => jednostka.DataOd <= StanSlownikaNaDzien && (jednostka.DataDo >= StanSlownikaNaDzien || jednostka.DataDo == null) && jednostka.Regon.Equals(symbol) && (jednostka.Atrybut & 16) > 0).AsEnumerable().Where(jednostka => _dostepneTypyJednostek.Contains(jednostka.TypID)).Select(jednostka => jednostka.ConstID);
                                if (result.Count() == 1)
                                {
                                    dr[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] = result.First();
                                }
                                else if (result.Count() > 1)
                                {
                                    logger.LogEvent(LogEventType.warning, String.Format("Niejednoznaczna identyfikacji jednostki po numerze REGON ({0})", symbol));
                                }
                                else
                                {
                                    logger.LogEvent(LogEventType.warning, String.Format("Nieudana próba identyfikacji jednostki po numerze REGON ({0})", symbol));
                                }
                            }
                        }
                    }
                }
                // A unique name match always sets the task, even over an earlier symbol match.
                if (xml.Name == "NazwaZadania" && xml.NodeType == XmlNodeType.Element && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.tyt_ID) >= 0)
                {
                    nazwa = xml.ReadString();
                    if (_szczegoly != null)
                    {
                        string filtrOld = _szczegoly.RowFilter;
                        _szczegoly.RowFilter = DBWrapper.NameFactory.uch_Zadanie.Nazwa + " = '" + nazwa.Replace("'", "''") + "' ";
                        if (_szczegoly.Count == 1)
                            dr[DBWrapper.NameFactory.uch_Pozycja.tyt_ID] = _szczegoly[0][DBWrapper.NameFactory.uch_Zadanie.ID];
                        _szczegoly.RowFilter = filtrOld;

                    }

                }
                // The symbol is used only when no task was set yet and it matches exactly one
                // task.
                if (xml.Name == "SymbolZadania" && xml.NodeType == XmlNodeType.Element && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.tyt_ID) >= 0)
                {
                    if (dr[DBWrapper.NameFactory.uch_Pozycja.tyt_ID] == DBNull.Value && _szczegoly != null)
                    {
                        symbol = xml.ReadString();
                        DataRowView[] tys = _szczegoly.FindRows(symbol);
                        if (tys.Length == 1)
                            dr[DBWrapper.NameFactory.uch_Pozycja.tyt_ID] = tys[0][DBWrapper.NameFactory.uch_Zadanie.ID];
                        else
                        {
                            logger.LogEvent(LogEventType.warning, "Nieudana próba identyfikacji zadania");

                        }


                    }
                }
                if (xml.Name == "CzescBudzetu" && xml.NodeType == XmlNodeType.Element && EdytowalneKolumnySlownikowe.IndexOf(DBWrapper.NameFactory.uch_Pozycja.Czesc_slo_ID) >= 0)
                {
                    symbol = xml.ReadString();
                    Model.Administracja.PozycjaSlownika czesci = Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownikaWgNazwy(Administracja.SlownikHelper.Kod.czesciBudzetu, symbol);
                    if (czesci != null)
                        dr[DBWrapper.NameFactory.uch_Pozycja.Czesc_slo_ID] = czesci.ID;
                    else
                        logger.LogEvent(LogEventType.warning, "Wystąpiła niezidentyfikowana część budżetu: " + symbol);
                }
                // XmlConvert expects invariant text, e.g. "12.50"; a comma separator throws
                // FormatException.
                if (xml.Name == "Wartosc" && xml.NodeType == XmlNodeType.Element)
                    dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc] = System.Xml.XmlConvert.ToDecimal(xml.ReadString());

            }
            // An ExistingRowException means RowChanging merged or dropped the row, which is logged
            // as a warning.
            try
            {
                _sourceDataTable.Rows.Add(dr);
            }
            catch (ExistingRowException)
            {
                logger.LogEvent(LogEventType.warning, "Wykryto próbę importu ponownie takiego samego wiersza.");
            }
            catch (Exception e)
            {
                throw e;
            }
            return dr;
        }

        /// <summary>
        /// Writes one row as flat elements in the order ImportujWiersz expects: division, chapter,
        /// group, paragraph, fourth digit, unit, kind, task, budget part and value.
        /// </summary>
        protected virtual void EksportujWiersz(XmlWriter xml, DataRow dr)
        {
            if (dr[DBWrapper.NameFactory.uch_Pozycja.Dzial] != DBNull.Value && dr[DBWrapper.NameFactory.uch_Pozycja.Dzial].ToString() != string.Empty)
                xml.WriteElementString("Dzial", (string)dr[DBWrapper.NameFactory.uch_Pozycja.Dzial]);
            if (dr[DBWrapper.NameFactory.uch_Pozycja.Rozdzial] != DBNull.Value && dr[DBWrapper.NameFactory.uch_Pozycja.Rozdzial].ToString() != string.Empty)
                xml.WriteElementString("Rozdzial", (string)dr[DBWrapper.NameFactory.uch_Pozycja.Rozdzial]);
            if (dr[DBWrapper.NameFactory.uch_Pozycja.gp_ID] != DBNull.Value)
            {
                DataView grupy = Administracja.Klasyfikacja.GetInstance().PodajGrupy(this.Dokument.StanSlownikaNaDzien, _typParagrafow, this.TypGrup, this.Dokument.jstConstId);
                grupy.Sort = DBWrapper.NameFactory.ad_GrupaParagrafow.ID;
                DataRowView[] g = grupy.FindRows(dr[DBWrapper.NameFactory.uch_Pozycja.gp_ID]);
                if (g.Length > 0)
                    xml.WriteElementString("Grupa", (string)g[0][DBWrapper.NameFactory.ad_GrupaParagrafow.Symbol]);
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.gpr_ID] != DBNull.Value)
            {
                DataView grupy = Administracja.Klasyfikacja.GetInstance().PodajGrupy(this.Dokument.StanSlownikaNaDzien, _typParagrafow, this.TypGrup, this.Dokument.jstConstId);
                grupy.Sort = DBWrapper.NameFactory.ad_GrupaParagrafow.ID;
                DataRowView[] g = grupy.FindRows(dr[DBWrapper.NameFactory.uch_Pozycja.gpr_ID]);
                if (g.Length > 0)
                    xml.WriteElementString("Grupa", (string)g[0][DBWrapper.NameFactory.ad_GrupaParagrafow.Symbol]);
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.Paragraf] != DBNull.Value && dr[DBWrapper.NameFactory.uch_Pozycja.Paragraf].ToString() != string.Empty)
            {
                xml.WriteElementString("Paragraf", (string)dr[DBWrapper.NameFactory.uch_Pozycja.Paragraf]);
                if (dr[DBWrapper.NameFactory.uch_Pozycja.FinPar] != DBNull.Value && dr[DBWrapper.NameFactory.uch_Pozycja.FinPar].ToString() != string.Empty)
                    xml.WriteElementString("P4", (string)dr[DBWrapper.NameFactory.uch_Pozycja.FinPar]);
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID] != DBNull.Value)
            {
                Administracja.Jednostka jo = new Administracja.Jednostka((Guid)dr[DBWrapper.NameFactory.uch_Pozycja.jst_ConstID], (DateTime)this.Dokument.DataWejscia);
                // Both the unit ID and its REGON are written; on import the ID wins because REGON
                // is used only when the unit is still empty.
                xml.WriteElementString("IDJednostki", jo.ConstID.ToString());
                xml.WriteElementString("SymbolJednostki", jo.Regon.Trim());
            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.Finansowanie_slo_ID] != DBNull.Value)
                xml.WriteElementString("Rodzaj", Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)dr[DBWrapper.NameFactory.uch_Pozycja.Finansowanie_slo_ID]).Kod.ToString());
            if (dr[DBWrapper.NameFactory.uch_Pozycja.tyt_ID] != DBNull.Value)
            {
                DataRow drz = Szczegoly.Table.Rows.Find(dr[DBWrapper.NameFactory.uch_Pozycja.tyt_ID]);
                if (drz != null)
                {
                    xml.WriteElementString("NazwaZadania", (string)drz[DBWrapper.NameFactory.uch_Zadanie.Nazwa]);
                    if (drz[DBWrapper.NameFactory.uch_Zadanie.Symbol] != DBNull.Value)
                        xml.WriteElementString("SymbolZadania", (string)drz[DBWrapper.NameFactory.uch_Zadanie.Symbol]);
                }

            }
            if (dr[DBWrapper.NameFactory.uch_Pozycja.Czesc_slo_ID] != DBNull.Value)
                xml.WriteElementString("CzescBudzetu", Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)dr[DBWrapper.NameFactory.uch_Pozycja.Czesc_slo_ID]).Nazwa.ToString());
            // The value is formatted with XmlConvert so ImportujWiersz can parse it with
            // XmlConvert.ToDecimal.
            string wrt = System.Xml.XmlConvert.ToString((decimal)dr[DBWrapper.NameFactory.uch_Pozycja.Wartosc]);
            if (wrt.IndexOf('.') > -1)
                wrt = wrt.Substring(0, wrt.Length - 2);
            xml.WriteElementString("Wartosc", wrt);
        }

        #endregion

        public void ImportujPozycjeZPliku(string path)
        {
           
                System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                XmlTextReader xml = new XmlTextReader(fs);
                // With no resolver, external entities and DTDs referenced by the file are not
                // fetched.
                xml.XmlResolver = null;
                // Passes the reader to the single-argument Importuj.
                this.Importuj(xml);
                fs.Close();
           
        }

        public void EksportujPozycjeDoPliku(string path)
        {
            // FileMode.Create overwrites an existing file.
            System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            XmlWriter xml = new XmlTextWriter(fs, System.Text.Encoding.UTF8);
            xml.WriteStartDocument();
            this.Eksportuj(xml);
            xml.WriteEndDocument();
            // The writer is flushed before the stream so buffered XML reaches the file before it
            // is closed.
            xml.Flush();
            fs.Flush();
            fs.Close();
        }
    }
}
