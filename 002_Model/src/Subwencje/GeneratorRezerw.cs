/*
 * Builds new entries for one division of a subsidy reserve, taken either from the stored values of
 * a parameter or from an Excel sheet read through RezerwaExcelSelector. The constructor records
 * the reserve and division IDs, calls PobierzDane to load the reserve, its year and the
 * preselected division, and then creates empty in-memory tables for entries, target definitions,
 * targets and installments. The user picks a letter through the list from ZmienPismo and a
 * parameter through the list from PobierzListeParametrow; their handlers write Psm_ID and Prm_ID,
 * whose setters raise the change events. GenerujZParametru or GenerujZExcela then fills the tables
 * in memory only, and ZapiszDoBazy sends all four tables in a single UpdateDaneExcel call.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;


using Velletec.Library.DbWrapper;
using DBWrapper;
using DBWrapper.Subwencje;
using Model.Common;
using Model.Common.Helper;

using Model.Subwencje.Wzorce;

namespace Model.Subwencje
{
    /// <summary>
    /// Klasa Generatora rezerw.
    /// </summary>
    public class GeneratorRezerw : AbstractGenerator
    {
        /// <summary>
        /// Reserve definition loaded by ID in PobierzDane and reloaded in ZmienPismo; its first row
        /// is cached in _rowRezerwa and read by most properties.
        /// </summary>
        private DataTable _tableRezerwa;
        /// <summary>
        /// Divisions of this reserve; this is the data source that PodzialyBinding exposes to the
        /// view.
        /// </summary>
        private DataTable _tablePodzialy;
        /// <summary>
        /// Parameter values fetched by GenerujZParametru for the chosen parameter, year and
        /// division; each row becomes one entry and one installment.
        /// </summary>
        private DataTable _tableParametry;
        private DataTable _tableRealizacje;
        /// <summary>
        /// Year row looked up from the reserve's rok_ID; its value feeds Rok and its ID feeds
        /// RokID.
        /// </summary>
        private DataTable _tableRok;

        /// <summary>
        /// Installment rows built by both generators and passed to the save call; GenerujZParametru
        /// replaces this object with a fresh table on each run.
        /// </summary>
        private DataTable _tableRata;
        /// <summary>
        /// Result of looking up the constructor's second ID as a division; when it has a row, that
        /// division is preselected.
        /// </summary>
        private DataTable _tableWybranePodzialy;
        private DataRow _rowWybranyPodzial;
        private DataRow _rowRata;
        private DataRow _rowRok;

        /// <summary>
        /// Entry row being filled inside the GenerujZParametru loop; after a run it still refers to
        /// the last row added.
        /// </summary>
        private DataRow _rowNowaRealizacja;
        /// <summary>
        /// Selected division ID: a Guid, DBNull.Value when none was found, or null if a caller sets
        /// it so; the checks below test for both null and DBNull.
        /// </summary>
        private object _rep_ID;
        private Guid _rok_ID;
        /// <summary>
        /// ID passed to the constructor and looked up as a division in PobierzDane.
        /// </summary>
        private Guid _idPodzOrRez;
        /// <summary>
        /// Parameter ID, with DBNull.Value as the "none chosen" marker; the Prm_ID setter turns
        /// null into DBNull, so this field never holds null.
        /// </summary>
        private object _sprm_ID = DBNull.Value;
        private int _rok;
        /// <summary>
        /// Set only by the DataPlanowanejRealizacji setter and cleared by the Psm_ID setter, so
        /// picking a letter makes the planned date follow that letter again.
        /// </summary>
        private bool _czyUstawionoDate;

        /// <summary>
        /// Cache for Parametr; cleared whenever Prm_ID is assigned so the next read builds the
        /// definition for the new ID.
        /// </summary>
        private ParametrDefinicja _parametr;

        private DataRow _rowRezerwa;
        private DataRow _rowRealizacja;
        /// <summary>
        /// Cache for the Pismo property, cleared by the Psm_ID setter.
        /// </summary>
        private Pismo _pismo;
        /// <summary>
        /// Letter ID: null before any choice, then a Guid or DBNull.Value once Psm_ID has been set.
        /// </summary>
        private object _idPisma;
        private object _dataPlanowanejRealizacji;
        private object _dataDecyzjiZewnetrznej;
        private string _decyzja = "";
        /// <summary>
        /// Set false only when the user answers no to generating without an external decision
        /// number; GenerujZParametru then builds nothing.
        /// </summary>
        private bool _zapisacBezPisma;

        #region Event handlers

        /// <summary>
        /// Zdarzenie zaistniałe przy zmianie parametru.
        /// </summary>
        public event EventHandler CzyPodanoParametrChanged;

        /// <summary>
        /// Zdarzenie zaistniałe przy zmianie parametru.
        /// </summary>
        public event EventHandler NazwaParametruChanged;

        /// <summary>
        /// Zdarzenie zaistniałe przy zmianie pisma.
        /// </summary>
        public event EventHandler CzyPodanoPismoChanged;

        /// <summary>
        /// Zdarzenie zaistniałe przy zmianie pisma.
        /// </summary>
        public event EventHandler NumerPismaChanged;

        /// <summary>
        /// Zdarzenie wywołane przy wygenerowaniu rezerwy na podstawie parametru
        /// </summary>
        public static event EventHandler WygenerowanoRealizacje;

        /// <summary>
        /// Zdarzenie informujące o zmianie danych w bazie.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;

        #endregion

        #region Propeties

        private RezerwaExcelSelector _rezerwaExcelSelector;

        /// <summary>
        /// Created on first read and kept for the generator's lifetime; Close closes it only if it
        /// was ever created.
        /// </summary>
        public RezerwaExcelSelector RezerwaExcelSelector
        {
            get 
            {
                if (_rezerwaExcelSelector == null)
                {
                    _rezerwaExcelSelector = new RezerwaExcelSelector(this);
                }
                return _rezerwaExcelSelector; 
            }
        }
        

        /// <summary>
        /// Pozwala uzyskać powązanie z DataSource określony na obiekcie TablePodzialy.
        /// </summary>
        public Model.Administracja.SloBinding PodzialyBinding
        {
            get
            {
                // A new binding object is built on every read, always over the current division
                // table, showing the title and carrying the division ID as value.
                return new Model.Administracja.SloBinding()
                {
                    DataSource = this.TablePodzialy,
                    DisplayMember = DBWrapper.NameFactory.sub_RezerwaPodzial.Tytul,
                    ValueMember = DBWrapper.NameFactory.sub_RezerwaPodzial.ID
                };
            }
        }

        /// <summary>
        /// Identyfikator podziału tworzonej realizacji.
        /// </summary>
        public object Rep_ID
        {
            get { return _rep_ID; }
            set { _rep_ID = value; }
        }

        /// <summary>
        /// Identyfikator definicji rezerwy.
        /// </summary>
        public object Rez_ID
        {
            // Read from the cached definition row, so it reflects the row most recently loaded by
            // PobierzDane or ZmienPismo.
            get { return _rowRezerwa[DBWrapper.NameFactory.sub_RezerwaDefinicja.ID]; }
        }

        /// <summary>
        /// Identyfikator mówiący o tym, czy dany obiekt jest częścią rekompnsującą.
        /// </summary>
        public object CzyCzescRekompensujaca
        {
            get
            {
                // A DBNull column gives false; the value is returned boxed, so callers pass it
                // through Convert.ToBoolean.
                if (_rowRezerwa["rez_CzyCzescRekompensujaca"] != DBNull.Value)
                {
                    return Convert.ToBoolean(_rowRezerwa["rez_CzyCzescRekompensujaca"]);
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// Czy definicja rezerwy reprezentuje różnicę pomiędzy subwencją oświatową i wyliczoną przez MEN.
        /// </summary>
        public bool CzyDodatkoweSrodkiOswiata
        {
            get 
            {
                // The null test runs first, so Convert.ToBoolean never receives DBNull; a missing
                // value counts as false.
                return _rowRezerwa["rez_CzyDodatkoweSrodkiOswiata"] != DBNull.Value && Convert.ToBoolean(_rowRezerwa["rez_CzyDodatkoweSrodkiOswiata"]);
            }
        }

        /// <summary>
        /// Tabela będąca obiektem dla TableAdapter'a służącego do wyświetlenia danych.
        /// </summary>
        public DataTable TableRezerwa
        {
            get { return _tableRezerwa; }
        }

        /// <summary>
        /// Obiekt DataTable zawierający podziały.
        /// </summary>
        public DataTable TablePodzialy
        {
            get { return _tablePodzialy; }
        }

        /// <summary>
        /// Nazwa rezerwy.
        /// </summary>
        public string NazwaRezerwy
        {
            get
            {
                // A DBNull name reads as an empty string; the setter writes into the cached
                // in-memory row.
                if (_rowRezerwa[DBWrapper.NameFactory.sub_RezerwaDefinicja.NazwaRezerwy] != DBNull.Value)
                {
                    return Convert.ToString(_rowRezerwa[DBWrapper.NameFactory.sub_RezerwaDefinicja.NazwaRezerwy]);
                }
                else
                {
                    return "";
                }
            }
            set { _rowRezerwa[DBWrapper.NameFactory.sub_RezerwaDefinicja.NazwaRezerwy] = value; }
        }

        /// <summary>
        /// Rok, którego dotyczy rezerwa
        /// </summary>
        public int Rok
        {
            get
            {
                // Loaded from the year row in PobierzDane; DataPlanowanejRealizacji uses it for
                // compensating parts. Setting it does not change RokID.
                return _rok;
            }
            set
            {
                _rok = value;
            }
        }

        public Guid RokID
        {
            get 
            {
                // Unboxes the year's Guid from the year row; the parameter and template lists
                // filter by it.
                return (Guid)_rowRok[DBWrapper.NameFactory.sub_Rok.ID]; 
            }
        }

        /// <summary>
        /// Identyfikator parametru zapisany w bazie i powiązany z generatorem rezerw.
        /// </summary>
        public object Prm_ID
        {
            get
            {
                return _sprm_ID;
            }
            set
            {
                // The cached definition is dropped before the ID changes, so Parametr loads the
                // definition for the new ID on its next read.
                _parametr = null;
                // Null is stored as DBNull.Value so every other check has only one "not set" value
                // to compare against.
                if (value != null)
                {
                    _sprm_ID = value;
                }
                else
                {
                    _sprm_ID = DBNull.Value;
                }
                // Both events fire on every assignment, even when the same ID is set again.
                onCzyPodanoParametrChanged();
                onNazwaParametruChanged();
            }
        }

        /// <summary>
        /// Obiekt reprezentujący definicję parametru. Udostępnia dodatkowe dane.
        /// </summary>
        public ParametrDefinicja Parametr
        {
            get 
            {
                if (_parametr == null)
                {
                    // With no parameter chosen this stays null, which NazwaParametru turns into an
                    // empty string.
                    if (_sprm_ID != DBNull.Value)
                    {
                        _parametr = new ParametrDefinicja((Guid)_sprm_ID);
                    }
                }
                return _parametr; 
            }
        }

        /// <summary>
        /// Nazwa parametru nowej realizacji.
        /// </summary>
        public string NazwaParametru
        {
            get
            {
                if (this.Parametr != null)
                {
                    return this.Parametr.Nazwa;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Identyfikator pisma zależnego.
        /// </summary>
        public object Psm_ID
        {
            get
            {
                return _idPisma;
            }
            set
            {
                // The cached letter is dropped so Pismo and NumerPisma load the newly chosen
                // letter.
                _pismo = null;

                // Both null and DBNull clear the letter; UsunPismo uses DBNull.
                if (value != null && value != DBNull.Value)
                {
                    _idPisma = value;
                    
                    // Only a warning: the letter is kept even when other items are already linked
                    // to it.
                    if (new RezerwaRealizacja().CzyPismoJuzZwiazaneZPozycjami((Guid)_idPisma))
                        onDomainDialog("Z wybranym pismem zostały już powiązane inne pozycje. Upewnij się co do poprawności Twojego wyboru.",
                            Common.DomainDialog.MessageType.information);
                }
                else
                {
                    _idPisma = DBNull.Value;
                }
                // Returns the planned date to its derived value: the new letter's generation date,
                // or today when the letter was cleared.
                _czyUstawionoDate = false;
                onCzyPodanoPismoChanged();
                onNumerPismaChanged();
            }
        }

        /// <summary>
        /// Nazwa pisma zależnego.
        /// </summary>
        public string NumerPisma
        {
            get
            {
                if (this.Pismo != null)
                {
                    return this.Pismo.Numer;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public Pismo Pismo
        {
            get
            {
                if (_pismo == null)
                {
                    // Null means no letter was ever chosen and DBNull means it was cleared; both
                    // leave the result null.
                    if (_idPisma != null)
                    {
                        if (_idPisma != DBNull.Value)
                        {
                            _pismo = new Pismo((Guid)_idPisma);
                        }
                    }
                }
                return _pismo;
            }
        }

        /// <summary>
        /// Numer decyzji zewnętrznej.
        /// </summary>
        public string NumerDecyzjiZewnetrznej
        {
            get
            {
                return _decyzja;
            }
            set
            {
                _decyzja = value;
            }
        }

        /// <summary>
        /// Data planowanej realizacji.
        /// </summary>
        public object DataPlanowanejRealizacji
        {
            get
            {
                // Compensating parts always get day 25 of month 11 of Rok, ignoring the setter.
                // Otherwise a value set through the setter wins; without one, the chosen letter's
                // DataWygenerowania is used, or today when no letter is set. DBNull can come back
                // only if the setter was given DBNull.
                if (Convert.ToBoolean(CzyCzescRekompensujaca) == false)
                {
                    if (!_czyUstawionoDate)
                    {
                        if (this.Pismo != null)
                        {
                            return this.Pismo.DataWygenerowania;
                        }
                        else
                        {
                            return DateTime.Today;
                        }
                    }
                    else
                    {
                        return _dataPlanowanejRealizacji;
                    }
                }
                else
                {
                    return new DateTime(this.Rok, 11, 25);
                }
            }
            set
            {
                // The flag is recorded even for compensating parts, where the getter ignores it.
                _czyUstawionoDate = true;
                _dataPlanowanejRealizacji = value;
            }
        }

        /// <summary>
        /// Data decyzji zewnętrznej.
        /// </summary>
        public object DataDecyzjiZewnetrznej
        {
            get
            {
                // Null is returned as DBNull so the value can be written straight into a DataRow
                // column.
                if (_dataDecyzjiZewnetrznej != null)
                {
                    return _dataDecyzjiZewnetrznej;
                }
                else
                {
                    return DBNull.Value;
                }
            }
            set
            {
                _dataDecyzjiZewnetrznej = value;
            }
        }

        /// <summary>
        /// Import-mode flags for the wizard; the constructor starts with Excel import selected.
        /// </summary>
        private bool _importParametr;
        private bool _importExcel;
        /// <summary>
        /// Wizard step counters, both set to 1 by the constructor and otherwise managed by the
        /// caller.
        /// </summary>
        private int _krokKreatora;
        private int _krokKreatoraParametru;
        /// <summary>
        /// Error-table row being built by GenerujZExcela.
        /// </summary>
        private DataRow _rowBlad;
        /// <summary>
        /// Counters reset at the start of each run and shown in the final summary dialog.
        /// </summary>
        private int _excelIloscBledow;
        private int _excelIloscZapisanych;
        /// <summary>
        /// Flags set by the wizard view; nothing in this class reads them.
        /// </summary>
        private bool _czyZdefiniowanoParametr;
        private bool _czyWybranoSzablon;

        /// <summary>
        /// Czy wybrano opcję: Import z parametru.
        /// </summary>
        public bool ImportZParametru
        {
            get { return _importParametr; }
            set { _importParametr = value; }
        }

        /// <summary>
        /// Czy wybrano opcję: Import z arkusza excela.
        /// </summary>
        public bool ImportZExcela
        {
            get { return _importExcel; }
            set { _importExcel = value; }
        }

        /// <summary>
        /// Ustala lub zwraca który jest obecnie krok kreatora.
        /// </summary>
        public int KrokKreatora
        {
            get { return _krokKreatora; }
            set { _krokKreatora = value; }
        }

        /// <summary>
        /// Ustala lub zwraca który jest obecnie krok kreatora parametru.
        /// </summary>
        public int KrokKreatoraParametru
        {
            get { return _krokKreatoraParametru; }
            set { _krokKreatoraParametru = value; }
        }

        //// krok drugi

        private DataTable _tableListaBledow;

        /// <summary>
        /// Obiekt przechowujący wiersze zawierające opis błędów, które mogą powstać przy próbie importu danych.
        /// </summary>
        public DataTable TableListaBledowExcel
        {
            // Shares its backing field with TableBledy, so both properties expose the same table,
            // and setting either one replaces it for both.
            get { return _tableListaBledow; }
            set { _tableListaBledow = value; }
        }

        //// krok trzeci

        /// <summary>
        /// Czy zdefiniowano parametr w kreatorze.
        /// </summary>
        public bool CzyZdefiniowanoParametr
        {
            get { return _czyZdefiniowanoParametr; }
            set { _czyZdefiniowanoParametr = value; }
        }

        /// <summary>
        /// Czy wybrano szablon na kreatorze.
        /// </summary>
        public bool CzyWybranoSzablon
        {
            get { return _czyWybranoSzablon; }
            set { _czyWybranoSzablon = value; }
        }

        /// <summary>
        /// Obiekt przechowujący dane o realizacjach rezerw.
        /// </summary>
        private DataTable _tableRezerwaRealizacja;
        /// <summary>
        /// Entry row being built by GenerujZExcela; target and installment rows copy its ID.
        /// </summary>
        private DataRow _rowRezerwaRealizacja;

        /// <summary>
        /// Obiekt przechowujący informacje o celach subwencji.
        /// </summary>
        private DataTable _tableRezerwaCelDefinicja;
        /// <summary>
        /// Target definition row created per non-empty target cell, so each import row gets its own
        /// definitions.
        /// </summary>
        private DataRow _rowRezerwaCelDefinicja;

        /// <summary>
        /// Obiekt przechowujący dane o celach subwencji.
        /// </summary>
        private DataTable _tableRezerwaCel;
        /// <summary>
        /// Target row linking an entry, its new target definition and the target amount.
        /// </summary>
        private DataRow _rowRezerwaCel;

        /// <summary>
        /// Entries built by the generators; GenerujZExcela also returns this table.
        /// </summary>
        public DataTable TableRezerwaRealizacja
        {
            get { return _tableRezerwaRealizacja; }
            set { _tableRezerwaRealizacja = value; }
        }

        /// <summary>
        /// Callers holding the table from an earlier read do not see rows from a later
        /// GenerujZParametru run, because that method swaps in a new table object.
        /// </summary>
        public DataTable TableRaty
        {
            get { return _tableRata; }
            set { _tableRata = value; }
        }

        /// <summary>
        /// Publiczny dostęp do metadanych celów.
        /// </summary>
        public DataTable TableRezerwaCelDefinicja
        {
            get { return _tableRezerwaCelDefinicja; }
            set { _tableRezerwaCelDefinicja = value; }
        }

        /// <summary>
        /// Publiczny dostęp do realizacji celów.
        /// </summary>
        public DataTable TableRezerwaCel
        {
            get { return _tableRezerwaCel; }
            set { _tableRezerwaCel = value; }
        }

        /// <summary>
        /// Alias of TableListaBledowExcel over the same field.
        /// </summary>
        public DataTable TableBledy
        {
            get { return _tableListaBledow; }
            set { _tableListaBledow = value; }
        }

        /// <summary>
        /// The generators test _sub_ID first, so if both IDs are given only the subsidy definition
        /// is used; null means the option is absent.
        /// </summary>
        private object _sub_ID = null;
        private object _czs_ID = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Konstruktor Generatora Rezerw.
        /// </summary>
        public GeneratorRezerw(Guid rez_ID, Guid IdPodzOrRez, object sub_ID, object czs_ID)
        {
            // ID must be set before PobierzDane, which reads it together with _idPodzOrRez.
            ID = rez_ID;
            _idPodzOrRez = IdPodzOrRez;
            _sub_ID = sub_ID;
            _czs_ID = czs_ID;

            PobierzDane();

            if (Convert.ToBoolean(CzyCzescRekompensujaca))
            {
                // The title changes only for compensating parts; otherwise the base class's title
                // stays.
                Title = "Generator pozycji części rekompensującej";
            }

            _krokKreatora = 1;
            _krokKreatoraParametru = 1;

            // Error table with a single string column "Blad", one row per rejected Excel row.
            _tableListaBledow = new DataTable();
            _tableListaBledow.Columns.Add("Blad", typeof(string));

            _importExcel = true;

            // Empty entry table with the database schema, plus two display columns for the unit
            // name and code that are filled only in memory.
            _tableRezerwaRealizacja = new DBRezerwaRealizacja().GetEmptyTable();
            _tableRezerwaRealizacja.Columns.Add("jst_Nazwa", typeof(string));
            _tableRezerwaRealizacja.Columns.Add("jst_KodGus", typeof(string));

            _tableRezerwaCelDefinicja = new DBRezerwaCelDefinicja().GetEmptyTable();

            _tableRezerwaCel = new DBRezerwaCel().GetEmptyTable();
           
            
            // Empty installment table; both generators clear it before filling it.
            _tableRata = new DBRata().GetEmptyTable();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Metoda pobierająca rekordy z bazy.
        /// </summary>
        public void PobierzDane()
        {
            // Rows[0] throws IndexOutOfRangeException when no definition exists for ID, so the
            // constructor fails for an unknown reserve.
            _tableRezerwa = new DBWrapper.Subwencje.DBRezerwaDefinicja().GetItem(ID);
            _rowRezerwa = _tableRezerwa.Rows[0];

            _tablePodzialy = new DBWrapper.Subwencje.DBRezerwaPodzial().GetPodzialyByRezerwa(ID);
            _tableRealizacje = new DBWrapper.Subwencje.DBRezerwaRealizacja().GetItem(Guid.Empty);

            // The reserve's year ID is used to load the year row, whose numeric value becomes Rok.
            _rok_ID = (Guid)_rowRezerwa[DBWrapper.NameFactory.sub_RezerwaDefinicja.rok_ID];
            _tableRok = new DBWrapper.Subwencje.DBRok().GetItem(_rok_ID);
            _rowRok = _tableRok.Rows[0];
            _rok = (int)_rowRok[DBWrapper.NameFactory.sub_Rok.Wartosc];

            // When the constructor's second ID names a division, that division is preselected;
            // otherwise Rep_ID is DBNull and the user has to choose one before generating.
            _tableWybranePodzialy = new DBRezerwaPodzial().GetItem(_idPodzOrRez);

            if (_tableWybranePodzialy.Rows.Count > 0)
            {
                _rowWybranyPodzial = _tableWybranePodzialy.Rows[0];
                _rep_ID = (Guid)_rowWybranyPodzial[DBWrapper.NameFactory.sub_RezerwaPodzial.ID];
            }
            else
            {
                Rep_ID = DBNull.Value;
            }
        }

        /// <summary>
        /// Metoda zwracająca listę parametrów.
        /// </summary>
        /// <returns>Lista parametrów.</returns>
        public ListaDefinicjiParametrow PobierzListeParametrow()
        {
            // Selection-mode list whose AfterSelected handler writes the chosen ID into Prm_ID.
            ListaDefinicjiParametrow lista = new ListaDefinicjiParametrow();
            lista.RodzajListy = RodzajListy.wybor;
            lista.AfterSelected += new EventHandler(listaParametrow_AfterSelected);
            return lista;
        }

        /// <summary>
        /// Metoda pobierająca szablony importu.
        /// </summary>
        /// <returns>Lista szablonów.</returns>
        public ListaSzablonowImportu PodajSzablonImportu()
        {
            // Templates filtered by the current parameter and year, so Prm_ID should be set before
            // this is called.
            ListaSzablonowImportu lista = new ListaSzablonowImportu(this.Prm_ID, this.RokID);
            lista.RodzajListy = RodzajListy.wybor;
            return lista;
        }
        
        /// <summary>
        /// Metoda podejmująca zapisanie nowej realizacji do bazy.
        /// </summary>
        public bool GenerujZParametru()
        {
            // Counter and tables are reset so that repeated runs replace earlier results instead
            // of adding to them.
            _excelIloscZapisanych  = 0;
            
            _tableRezerwaRealizacja.Clear();
            _tableRata.Clear();

            // Generation goes ahead by default; only an empty decision number leads to a question.
            _zapisacBezPisma = true;

            if (this.NumerDecyzjiZewnetrznej == "")
            {
                DomainDialogEventArgs args = new DomainDialogEventArgs("Numer pisma zewnętrznego nie został podany. Czy mimo to generować realizacje?", DomainDialog.MessageType.question);
                this.onDomainDialog(this, args);
                // Any answer other than Yes turns off generation, but the checks below still run.
                if (args.DomainDialog.DialogResult == DomainDialog.Result.Yes)
                {
                    _zapisacBezPisma = true;
                }
                else
                {
                    _zapisacBezPisma = false;
                }
            }
            
            // An entry can't be built without a division, a granting letter and a parameter. The
            // properties keep DBNull.Value as their "not set" marker, so the check compares
            // against it. The letter may still be null before any choice, so CzyPodanoPismo is used.
            if (this.Rep_ID == DBNull.Value || !this.CzyPodanoPismo || this.Prm_ID == DBNull.Value)
            {
                DomainDialogEventArgs args = new DomainDialogEventArgs("Błąd! Przed rozpoczęciem generowania musisz określić podział rezerwy, pismo oraz parametr.");
                args.DomainDialog.DialogInput = DomainDialog.PossibleInput.OK;
                this.onDomainDialog(this, args);
                return false;
            }

            // Loads values of the chosen parameter for the reserve's year and the chosen division;
            // an empty result is reported as either no items or all items already imported.
            _tableParametry = new DBWrapper.Subwencje.DBParametrWartosc().GetBrakujaceParametryBySelectedJST((Guid)this.Prm_ID, this._rok_ID, (Guid)_rep_ID);
            // A fresh installment table replaces the cleared one, so TableRaty returns a new
            // object after this call.
            _tableRata = new DBWrapper.Subwencje.DBRata().GetItem(Guid.Empty);

            if (_tableParametry.Rows.Count == 0)
            {
                DomainDialogEventArgs args = new DomainDialogEventArgs("Błąd! Parametr nie zawiera żadnych pozycji lub zostały już one wcześniej zaimportowane.");
                args.DomainDialog.DialogInput = DomainDialog.PossibleInput.OK;
                this.onDomainDialog(this, args);
                return false;
            }

            // When the user declined, this block is skipped and the method returns true with empty
            // tables.
            if (_tableParametry.Rows.Count > 0 && _zapisacBezPisma)
            {
                onProgressStart("Generowanie nowych realizacji rezerwy", _tableParametry.Rows.Count);

                // The helper loads balance data once per run, by subsidy definition or by part
                // definition, and is then queried per unit.
                SubwencjaCzescZwiekszenieHelper helper = new SubwencjaCzescZwiekszenieHelper();
                
                if (_sub_ID != null)
                {
                    helper.PobierzDanePoSubwencjiDefinicji((Guid)_sub_ID);
                }
                else if (_czs_ID != null)
                {
                    helper.PobierzDanePoCzesciDefinicji((Guid)_czs_ID);
                }

                // Each parameter value yields exactly one entry and one installment.
                for (int i = 0; i < _tableParametry.Rows.Count; i++)
                {
                    onProgressChanged(i);
                    _rowRealizacja = _tableParametry.Rows[i];

                    _rowNowaRealizacja = this._tableRezerwaRealizacja.NewRow();

                    // A new Guid per entry; the installment below copies it into rer_ID.
                    _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.ID] = Guid.NewGuid();
                    _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.Kwota] = (decimal)_rowRealizacja[DBWrapper.NameFactory.sub_ParametrWartosc.Wartosc];
                    _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.DataPrzyznania] = DateTime.Today;
                    _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.rep_ID] = _rep_ID;
                    _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.jst_ID] = (Guid)_rowRealizacja[DBWrapper.NameFactory.sub_ParametrWartosc.jst_ID];
                    _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.jst_Const_ID] = (Guid)_rowRealizacja[DBWrapper.NameFactory.sub_ParametrWartosc.jst_Const_ID];
                    _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.psm_ID] = this._idPisma;
                    _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.NumerDecyzjiZewnetrznej] = this._decyzja;
                    // Links the entry to the parameter value row it came from.
                    _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.pwa_ID] = (Guid)_rowRealizacja[DBWrapper.NameFactory.sub_ParametrWartosc.ID];
                    _rowNowaRealizacja["rer_DataDecyzjiZewnetrznej"] = this.DataDecyzjiZewnetrznej;

                    // The unit is loaded as of today only to fill the display columns with its
                    // code and name.
                    Model.Administracja.Jednostka jst = new Model.Administracja.Jednostka((Guid)_rowRealizacja[DBWrapper.NameFactory.sub_ParametrWartosc.jst_Const_ID], DateTime.Today);
                    _rowNowaRealizacja["jst_KodGus"] = jst.KodGus;
                    _rowNowaRealizacja["jst_Nazwa"] = jst.Nazwa;

                    DataRow rowHelper = helper.PodajDane((Guid)_rowRealizacja[DBWrapper.NameFactory.sub_ParametrWartosc.jst_Const_ID]);
                    if (_sub_ID != null && rowHelper != null)
                    {
                        _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.sur_ID] = rowHelper["sur_ID"];
                        // Balance for a subsidy: part sum + entry sum + sur_Kwota + this amount,
                        // e.g. 100 + 50 + 1000 + 20 = 1170. With no helper row, sur_ID and
                        // rer_Saldo are left unset.
                        _rowNowaRealizacja["rer_Saldo"] = Convert.ToDecimal(rowHelper["rer_KwotaSumaCzesci"]) + Convert.ToDecimal(rowHelper["rer_KwotaSuma"]) + Convert.ToDecimal(rowHelper["sur_Kwota"])
                            + Convert.ToDecimal(_rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.Kwota]);
                    }
                    else if (_czs_ID != null && rowHelper != null)
                    {
                        _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.cre_ID] = rowHelper["cre_ID"];
                        // Balance for a part: entry sum + cre_Kwota + this amount, e.g. 50 + 300 +
                        // 20 = 370.
                        _rowNowaRealizacja["rer_Saldo"] = Convert.ToDecimal(rowHelper["rer_KwotaSuma"]) + Convert.ToDecimal(rowHelper["cre_Kwota"]) +
                            Convert.ToDecimal(_rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.Kwota]);
                    }

                    _tableRezerwaRealizacja.Rows.Add(_rowNowaRealizacja);
                    _excelIloscZapisanych++;

                    // One installment per entry carries the full amount. Its ID doubles as
                    // Identyfikator_ID, the correction order is 0, it is marked as receivable, and
                    // its planned date comes from DataPlanowanejRealizacji.
                    _rowRata = _tableRata.NewRow();
                    _rowRata[DBWrapper.NameFactory.sub_Rata.ID] = Guid.NewGuid();
                    _rowRata[DBWrapper.NameFactory.sub_Rata.Kwota] = _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.Kwota];
                    _rowRata[DBWrapper.NameFactory.sub_Rata.DataWprowadzenia] = DateTime.Today;
                    _rowRata[DBWrapper.NameFactory.sub_Rata.rer_ID] = _rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.ID];
                    _rowRata[DBWrapper.NameFactory.sub_Rata.Identyfikator_ID] = _rowRata[DBWrapper.NameFactory.sub_Rata.ID];
                    _rowRata[DBWrapper.NameFactory.sub_Rata.DataPlanowanejRealizacji] = this.DataPlanowanejRealizacji;
                    _rowRata[DBWrapper.NameFactory.sub_Rata.KolejnoscKorekty] = 0;
                    // The installment's decision letter is the letter stored on its entry.
                    _rowRata["rat_Decyzja_psm_ID"] = this._rowNowaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.psm_ID];
                    _rowRata[DBWrapper.NameFactory.sub_Rata.CzyNaleznosc] = 1;
                    
                    if (DataPlanowanejRealizacji != DBNull.Value)
                    {
                        _rowRata["rat_NumerRaty"] = 1;
                    }
                    else
                    {
                        _rowRata["rat_NumerRaty"] = 1;
                    }

                    _tableRata.Rows.Add(_rowRata);
                }

                // Rows exist only in memory at this point; the database is written only by
                // ZapiszDoBazy.
                onProgressStop();

                onDomainDialog("Zaimportowano: " + _excelIloscZapisanych.ToString() + " pozycji.", DomainDialog.MessageType.information);
                // Raises the static WygenerowanoRealizacje event, not DatabaseChanged.
                onDatabaseChanged();

                return true;
            }
            return true;
        }

        /// <summary>
        /// Metoda pozwalająca sprawdzić czy dane wprowadzone w kreatorze są odpowiednie do generowania rezerwy subwencji.
        /// </summary>
        /// <returns>
        /// True, jeśli nie wystąpiły błędy.
        /// False, w przypadku wystąpienia błędu.
        /// </returns>
        public bool CzyMoznaGenerowac()
        {
            // Ready when a division and a letter are chosen and either the selector defines
            // installment columns or a planned date exists. On success the error list is cleared;
            // on failure one Info error with code 10 is added for each unmet condition, naming the
            // property to highlight.
            if (this.Rep_ID != null && this.Rep_ID != DBNull.Value && this.CzyPodanoPismo && (this.RezerwaExcelSelector.IloscRat > 0 || this.DataPlanowanejRealizacji != DBNull.Value))
            {
                this.ErrorList.Clear();

                return true;
            }
            
            if (this.Rep_ID == null || this.Rep_ID == DBNull.Value)
            {
                ErrorList.Add(new Error(10, "Musisz wybrać tytuł rezerwy", ErrorTypes.Info, new string[] { "Rep_ID" }));
            }
            if (this.CzyPodanoPismo == false)
            {
                ErrorList.Add(new Error(10, "Musisz wprowadzić tytuł", ErrorTypes.Info, new string[] { "NumerPisma" }));
            }
            if (this.RezerwaExcelSelector.IloscRat <= 0 && this.DataPlanowanejRealizacji == DBNull.Value)
            {
                ErrorList.Add(new Error(10, "Musisz określić datę planowanej realizacji rat", ErrorTypes.Info, new string[] { "DataPlanowanejRealizacji" }));
            }
            
            return false;
        }

        /// <summary>
        /// Metoda pobierająca ze wskazanego arkusza dane o kodach gus i kwotach rezerw.
        /// </summary>
        public DataTable GenerujZExcela()
        {
            // All five tables and both counters are reset so that each import starts empty.
            this._tableRezerwaRealizacja.Clear();
            this._tableListaBledow.Clear();
            this._tableRata.Clear();

            this._tableRezerwaCelDefinicja.Clear();
            this._tableRezerwaCel.Clear();

            _excelIloscBledow = 0;
            _excelIloscZapisanych = 0;

            int i = 0;

            // Rows read from the sheet. This method uses KODGus, jst_Nazwa, jst_ConstID, jst_ID
            // and Kwoty, plus optional CelN/KwotaCelN and RataN/DataRealizacjiRatyN columns.
            DataTable tableInput = this.RezerwaExcelSelector.Eksportuj();

            // Casting _rep_ID requires a division to be selected; the year found here is stored on
            // every new target definition.
            object rok_ID = new DBWrapper.Subwencje.DBRok().GetRokByPodzialRezerwy((Guid)this._rep_ID);

            onProgressStart("Generowanie nowych realizacji rezerwy", tableInput.Rows.Count);

            SubwencjaCzescZwiekszenieHelper helper = new SubwencjaCzescZwiekszenieHelper();

            if (_sub_ID != null)
            {
                helper.PobierzDanePoSubwencjiDefinicji((Guid)_sub_ID);
            }
            else if (_czs_ID != null)
            {
                helper.PobierzDanePoCzesciDefinicji((Guid)_czs_ID);
            }

            foreach (DataRow row in tableInput.Rows)
            {
                // The counter is increased before reporting, so progress runs from 1 to the row
                // count.
                i++;

                onProgressChanged(i);

                _rowRezerwaRealizacja = this._tableRezerwaRealizacja.NewRow();

                _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.ID] = Guid.NewGuid();
                _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.DataPrzyznania] = DateTime.Today;
                _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.rep_ID] = (Guid)this._rep_ID;
                _rowRezerwaRealizacja["jst_KodGus"] = row["KODGus"].ToString();
                _rowRezerwaRealizacja["jst_Nazwa"] = row["jst_Nazwa"].ToString();

                // Copied before validation; the helper lookup below casts it to Guid.
                _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.jst_Const_ID] = row["jst_ConstID"];

                //sprawdzam czy udało sie przypisać kod GUS (czyli czy dane kod Gus w ogóle istnieje).
                if (row["jst_ID"] == DBNull.Value || row["jst_ID"] == null)
                {
                    // A row without a resolved unit is counted as an error and no entry is added
                    // for it.
                    _excelIloscBledow++;
                    _rowBlad = this._tableListaBledow.NewRow();
                    _rowBlad["Blad"] = "Wartości " + row["KODGus"].ToString() + " nie można przypisać poprawnego kodu GUS";
                    this._tableListaBledow.Rows.Add(_rowBlad);
                }
                else
                {
                    _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.jst_ID] = row["jst_ID"];

                    // A row with a unit but no amount is also rejected; DBNull prints as empty
                    // text in the message.
                    if (row["Kwoty"] == DBNull.Value || row["Kwoty"] == null)
                    {
                        _excelIloscBledow++;
                        _rowBlad = this._tableListaBledow.NewRow();
                        _rowBlad["Blad"] = "Wartości " + row["Kwoty"].ToString() + " jest nieprawidłowa";
                        this._tableListaBledow.Rows.Add(_rowBlad);
                    }
                    else
                    {
                        _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.Kwota] = row["Kwoty"];
                        // Same balance rules as GenerujZParametru, e.g. for a part 50 + 300 + 20 =
                        // 370.
                        DataRow rowHelper = helper.PodajDane((Guid)_rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.jst_Const_ID]);
                        if (_sub_ID != null && rowHelper != null)
                        {
                            _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.sur_ID] = rowHelper["sur_ID"];
                            _rowRezerwaRealizacja["rer_Saldo"] = Convert.ToDecimal(rowHelper["rer_KwotaSumaCzesci"]) + Convert.ToDecimal(rowHelper["rer_KwotaSuma"]) + Convert.ToDecimal(rowHelper["sur_Kwota"])
                                + Convert.ToDecimal(_rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.Kwota]);
                        }
                        else if (_czs_ID != null && rowHelper != null)
                        {
                            _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.cre_ID] = rowHelper["cre_ID"];
                            _rowRezerwaRealizacja["rer_Saldo"] = Convert.ToDecimal(rowHelper["rer_KwotaSuma"]) + Convert.ToDecimal(rowHelper["cre_Kwota"]) +
                                Convert.ToDecimal(_rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.Kwota]);
                        }

                        // The cast requires a chosen letter, which CzyMoznaGenerowac checks.
                        _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.psm_ID] = (Guid)_idPisma;
                        _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.NumerDecyzjiZewnetrznej] = this._decyzja;
                        _rowRezerwaRealizacja["rer_DataDecyzjiZewnetrznej"] = this.DataDecyzjiZewnetrznej;

                        // The entry is added before its targets and installments, which reference
                        // its ID.
                        _tableRezerwaRealizacja.Rows.Add(_rowRezerwaRealizacja);

                        #region Importowanie celów

                        // For N from 1 to IloscCeli, a present and non-empty CelN cell creates a
                        // target definition named after the cell and a target for this entry with
                        // amount KwotaCelN and number N. For example, with IloscCeli 2, Cel1 set
                        // and Cel2 empty, only target 1 is created.
                        for (int ii = 0; ii < this.RezerwaExcelSelector.IloscCeli; ii++)
                        {
                            if (tableInput.Columns.Contains("Cel" + (ii + 1).ToString()))
                            {
                                if (row["Cel" + (ii + 1).ToString()] != null)
                                {
                                    if (row["Cel" + (ii + 1).ToString()] != DBNull.Value)
                                    {
                                        if (row["Cel" + (ii + 1).ToString()] != (object)"")
                                        {
                                            // tworzenie wpisu celu równego danej pozycji rezerwy
                                            _rowRezerwaCelDefinicja = this._tableRezerwaCelDefinicja.NewRow();
                                            _rowRezerwaCelDefinicja["ced_ID"] = Guid.NewGuid();
                                            _rowRezerwaCelDefinicja["ced_Nazwa"] = row["Cel" + (ii + 1).ToString()].ToString();
                                            _rowRezerwaCelDefinicja["ced_rok_ID"] = (Guid)rok_ID;
                                            this._tableRezerwaCelDefinicja.Rows.Add(_rowRezerwaCelDefinicja);

                                            _rowRezerwaCel = this._tableRezerwaCel.NewRow();
                                            _rowRezerwaCel["cel_ID"] = Guid.NewGuid();
                                            _rowRezerwaCel["cel_rer_ID"] = _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.ID];
                                            // The amount goes through its string form and is
                                            // parsed with the current culture.
                                            _rowRezerwaCel["cel_Kwota"] = Convert.ToDecimal(row["KwotaCel" + (ii + 1).ToString()].ToString());
                                            _rowRezerwaCel["cel_ced_ID"] = _rowRezerwaCelDefinicja["ced_ID"];
                                            _rowRezerwaCel["cel_NumerCelu"] = ii + 1;

                                            this._tableRezerwaCel.Rows.Add(_rowRezerwaCel);
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Importowanie wielu rat

                        // For N from 1 to IloscRat, an installment is created only if both RataN
                        // and DataRealizacjiRatyN columns exist and the RataN cell is non-empty;
                        // it takes that amount and number N.
                        for (int ii = 0; ii < this.RezerwaExcelSelector.IloscRat; ii++)
                        {
                            if (tableInput.Columns.Contains("Rata" + (ii + 1).ToString()))
                            {
                                if (tableInput.Columns.Contains("DataRealizacjiRaty" + (ii + 1).ToString()))
                                {
                                    if (row["Rata" + (ii + 1).ToString()].ToString() != "")
                                    {
                                        if (row["Rata" + (ii + 1).ToString()] != DBNull.Value)
                                        {
                                            if (row["Rata" + (ii + 1).ToString()] != null)
                                            {
                                                _rowRata = _tableRata.NewRow();
                                                _rowRata[DBWrapper.NameFactory.sub_Rata.ID] = Guid.NewGuid();
                                                _rowRata[DBWrapper.NameFactory.sub_Rata.Kwota] = row["Rata" + (ii + 1).ToString()];
                                                _rowRata[DBWrapper.NameFactory.sub_Rata.DataWprowadzenia] = DateTime.Today;
                                                _rowRata[DBWrapper.NameFactory.sub_Rata.rer_ID] = _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.ID];
                                                _rowRata[DBWrapper.NameFactory.sub_Rata.Identyfikator_ID] = _rowRata[DBWrapper.NameFactory.sub_Rata.ID];

                                                // The date cell must be a boxed double holding an
                                                // OLE Automation date, which Excel uses for its cell
                                                // values; any other type makes the cast throw.
                                                DateTime dataIndeks = DateTime.FromOADate((double)row["DataRealizacjiRaty" + (ii + 1).ToString()]);

                                                // Rebuilding from year, month and day drops any
                                                // time-of-day fraction.
                                                _rowRata[DBWrapper.NameFactory.sub_Rata.DataPlanowanejRealizacji] = new DateTime(dataIndeks.Year, dataIndeks.Month, dataIndeks.Day);

                                                _rowRata[DBWrapper.NameFactory.sub_Rata.KolejnoscKorekty] = 0;
                                                _rowRata[DBWrapper.NameFactory.sub_Rata.CzyNaleznosc] = 1;
                                                _rowRata["rat_Decyzja_psm_ID"] = _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.psm_ID];

                                                _rowRata["rat_NumerRaty"] = ii + 1;
                                                _tableRata.Rows.Add(_rowRata);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // With no installment columns, one installment for the whole Kwoty amount
                        // is made on the planned date, numbered 1. With installment columns but
                        // empty cells, the row gets no installment.
                        if (this.RezerwaExcelSelector.IloscRat == 0 && this.DataPlanowanejRealizacji != DBNull.Value)
                        {
                            _rowRata = _tableRata.NewRow();
                            _rowRata[DBWrapper.NameFactory.sub_Rata.ID] = Guid.NewGuid();
                            _rowRata[DBWrapper.NameFactory.sub_Rata.Kwota] = row["Kwoty"];
                            _rowRata[DBWrapper.NameFactory.sub_Rata.DataWprowadzenia] = DateTime.Today;
                            _rowRata[DBWrapper.NameFactory.sub_Rata.rer_ID] = _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.ID];
                            _rowRata[DBWrapper.NameFactory.sub_Rata.Identyfikator_ID] = _rowRata[DBWrapper.NameFactory.sub_Rata.ID];
                            _rowRata[DBWrapper.NameFactory.sub_Rata.DataPlanowanejRealizacji] = Convert.ToDateTime(this.DataPlanowanejRealizacji);
                            _rowRata[DBWrapper.NameFactory.sub_Rata.KolejnoscKorekty] = 0;
                            _rowRata[DBWrapper.NameFactory.sub_Rata.CzyNaleznosc] = 1;
                            _rowRata["rat_NumerRaty"] = 1;
                            _rowRata["rat_Decyzja_psm_ID"] = _rowRezerwaRealizacja[DBWrapper.NameFactory.sub_RezerwaRealizacja.psm_ID];
                            _tableRata.Rows.Add(_rowRata);
                        }

                        #endregion

                        // Counts only rows that produced an entry.
                        _excelIloscZapisanych++;
                    }
                }
            }

            onProgressStop();

            onDomainDialog("Zaimportowano: " + _excelIloscZapisanych.ToString() + " pozycji. Liczba błędów: " + _excelIloscBledow.ToString(), DomainDialog.MessageType.information);
            onDatabaseChanged();

            // Returns the entry table itself, so the caller sees the same rows that will be saved.
            return _tableRezerwaRealizacja;
        }

        /// <summary>
        /// Metoda zapisująca dane do bazy przy pomocy operacji w formacie xml (metoda UpdateDaneExcel()).
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            // All four tables, the reserve ID and the division ID go into one update call; a false
            // result is reported to the user as an amount too small for the reserve and a
            // cancelled import.
            if (new DBWrapper.Subwencje.DBRezerwaRealizacja().UpdateDaneExcel(this.TableRezerwaRealizacja, this.TableRezerwaCelDefinicja, this._tableRezerwaCel, this._tableRata, Rez_ID, Rep_ID))
            {
                this.onDomainDialog("Dane zostały pomyślnie zapisane do bazy.", DomainDialog.MessageType.information);
                return true;
            }
            else
            {
                this.onDomainDialog("Błąd! Kwota rezerwy jest zbyt mała by wczytać wszystkie pozycje. \nOperacja importu została anulowana.", DomainDialog.MessageType.error);
                return false;
            }
        }

        /// <summary>
        /// Metoda informująca, że dodano/zmieniono dane w bazie.
        /// </summary>
        public void onDatabaseChanged()
        {
            // Raises the static event with null arguments, so every subscriber is notified
            // whichever instance generated.
            if (WygenerowanoRealizacje != null)
            {
                WygenerowanoRealizacje(this, null);
            }
        }

        /// <summary>
        /// Metoda pobierająca listę pism przyznania rezerwy.
        /// </summary>
        /// <returns>Lista pism.</returns>
        public ListaPism ZmienPismo()
        {
            // The reserve row is read again so the letter type follows its current flags. A plain
            // reserve lists reserve-granting letters. A compensating part or additional education
            // funds list the other type. A null flag counts as false.
            _tableRezerwa = new DBWrapper.Subwencje.DBRezerwaDefinicja().GetItem(ID);
            _rowRezerwa = _tableRezerwa.Rows[0];

            ListaPism lista = null;

            // Both flags are needed here; CzyCzescRekompensujaca is boxed and goes through
            // Convert.ToBoolean.
            if (!Convert.ToBoolean(this.CzyCzescRekompensujaca) && !this.CzyDodatkoweSrodkiOswiata)
            {
                lista = new ListaPism(DBNull.Value, _rowRezerwa[DBWrapper.NameFactory.sub_RezerwaDefinicja.rok_ID], DBNull.Value, Subwencje.Pismo.PrzyznanieRezerwy);
            }
            else
            {
                lista = new ListaPism(DBNull.Value, _rowRezerwa[DBWrapper.NameFactory.sub_RezerwaDefinicja.rok_ID], DBNull.Value, Subwencje.Pismo.Inna);
            }

            lista.RodzajListy = RodzajListy.wybor;
            // The handler writes the chosen letter into Psm_ID, whose setter warns about letters
            // already linked to items.
            lista.AfterSelected += new EventHandler(listaPism_AfterSelected);
            return lista;
        }

        /// <summary>
        /// Metoda pozwalająca sprawdzić czy wybrano pismo przyznania rezerwy.
        /// </summary>
        /// <returns>
        /// True, jeśli wybrano pismo.
        /// False w przeciwnym przypadku.
        /// </returns>
        public bool CzyPodanoPismo
        {
            get
            {
                // True only once a letter ID has been set and not cleared.
                if (_idPisma != null && _idPisma != DBNull.Value)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Usunięcie pisma zależnego.
        /// </summary>
        public void UsunPismo()
        {
            // Goes through the setter, so the cache, the date flag and both letter events are
            // handled.
            Psm_ID = DBNull.Value;
        }

        /// <summary>
        /// Metoda sprawdzająca czy operacja importu z excela może zostać kontynuowana.
        /// </summary>
        /// <returns>
        /// True, jeśli wszystkie parametry do rozpoczęcia importu zostały wybrane.
        /// </returns>
        public string CzyMoznaKontynuowacImport()
        {
            // Collects one message per missing setting; an empty string means the import can go
            // on, and otherwise all messages are shown in a single error dialog.
            string blad = "";

            if (this.RezerwaExcelSelector.FileLocation == "")
            {
                blad += "Nie określono arkusza z którego wczytytwane będą dane.\n";
            }

            if (this.RezerwaExcelSelector.ZakresKodowGUS.AdresWExcelu == "")
            {
                blad += "Nie określono zakresu komórek dla kodów GUS.\n";
            }

            if (this.RezerwaExcelSelector.ZakresKwotGUS.AdresWExcelu == "")
            {
                blad += "Nie określono zakresu komórek dla kwot.\n";
            }

            if (blad != "")
            {
                this.onDomainDialog(blad, DomainDialog.MessageType.error);
            }

            return blad;
        }

        /// <summary>
        /// Funkcja udostępniająca obiekt dla MainView
        /// </summary>
        /// <returns></returns>
        public Model.Common.AbstractDomainClass PodajObiektGeneratoraRezerw()
        {
            // Returns the same kind of list as PodajListeDefinicjiParametrow.
            return PodajListeDefinicjiParametrow();
        }

        /// <summary>
        /// Funkcja udostepnia obiekt dla MainView
        /// </summary>
        /// <returns></returns>
        public ListaDefinicjiParametrow PodajListeDefinicjiParametrow()
        {
            // A new selection list on each call, with no AfterSelected handler attached, unlike
            // PobierzListeParametrow.
            return new ListaDefinicjiParametrow(RodzajListy.wybor);
        }

        /// <summary>
        /// Metoda informująca o zmianie danych w bazie.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            // Static event, so subscribers get changes from every generator instance.
            if (DatabaseChanged != null)
            {
                DatabaseChanged(this, dbargs);
            }
        }

        /// <summary>
        /// Zamknięcie generatora wraz z selektorem arkusza.
        /// </summary>
        public override void Close()
        {
            // The base class closes first, then the selector if it was ever created.
            base.Close();
            if (_rezerwaExcelSelector != null)
            {
                _rezerwaExcelSelector.Close();
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Metoda informująca o zmianie parametru.
        /// </summary>
        protected void onCzyPodanoParametrChanged()
        {
            if (CzyPodanoParametrChanged != null)
            {
                CzyPodanoParametrChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Metoda informująca o zmianie parametru.
        /// </summary>
        protected void onNazwaParametruChanged()
        {
            if (NazwaParametruChanged != null)
            {
                NazwaParametruChanged(this, new EventArgs());
            }
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Metoda obsługująca zdarzenie wybrania parametru z listy
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void listaParametrow_AfterSelected(object sender, EventArgs e)
        {
            // Assigning through the setter fires the parameter events and drops the cached
            // definition.
            Prm_ID = ((ListaDefinicjiParametrow)sender).ChosenRowGuid;
            if (Prm_ID != null)
            {
                ParametrDefinicja def = new ParametrDefinicja((Guid)Prm_ID);
                // Lists the parameter's values for the year and its type; when there are none, the
                // import template list is raised so the user can load values first.
                ListaParametrow list = new ListaParametrow(RokID, def.TypParametru, Prm_ID);
                if (list.Count == 0)
                {
                    OnObiektWystrzelony(this.PodajSzablonImportu());
                }
            }
        }

        /// <summary>
        /// Metoda obsługująca zdarzenie wybrania pisma z listy
        /// </summary>
        /// <param name="sender">Obiekt wywołujący</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void listaPism_AfterSelected(object sender, EventArgs e)
        {
            // The chosen ID goes through the Psm_ID setter, which resets the planned-date flag and
            // raises the letter events.
            Psm_ID = ((ListaPism)sender).ChosenRowGuid;
        }

        /// <summary>
        /// Metoda informująca o zmianie pisma.
        /// </summary>
        protected void onCzyPodanoPismoChanged()
        {
            if (CzyPodanoPismoChanged != null)
            {
                CzyPodanoPismoChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Metoda informująca o zmianie pisma.
        /// </summary>
        protected void onNumerPismaChanged()
        {
            if (NumerPismaChanged != null)
            {
                NumerPismaChanged(this, new EventArgs());
            }
        }

        #endregion
    }
}
