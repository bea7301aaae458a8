/*
 * Models one classification combination: a header row with a name and a classification kind, plus
 * a detail table of position rows. The Guid constructor loads the dictionary views a screen binds
 * to and the position rows, and gives every added row this combination's id and a fresh key.
 * WeryfikujDane checks each position and the header before saving. ZapiszDoBazy writes the header
 * through the base and then the positions, and raises the static DatabaseChanged event.
 * ZablokujRodzajKlasyfikacjiComboBox turns RodzajKlasyfikacjiEnabled off once the combination has
 * live positions.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Model.Common;
using DBWrapper;
using Model.KomunikatBLogic;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    /// <summary>
    /// Klasa KombinacjaKlasyfikacji moze byc przypisywana do rożnych typów paragrafów.
    /// </summary>
    public class KombinacjaKlasyfikacji : Element
    {
        #region Pola prywatne

        /// <summary>
        /// Position rows of this combination. Only the Guid constructor fills it; after the
        /// parameterless constructor it stays null, so WeryfikujDane, ZapiszDoBazy and
        /// ZablokujRodzajKlasyfikacjiComboBox need an object built with an id.
        /// </summary>
        private DataTable _detailDataTable;

        private DataView _sloRodzajKlasyfikacji;
        private DataView _sloParagrafyDochodowe;
        private DataView _sloParagrafyWydatkowe;
        private DataView _sloParagrafyPrzychodowe;
        private DataView _sloParagrafyRozchodowe;
        private DataView _sloRozdzialy;
        private DataView _sloDzialy;
        private DataView _sloFinansowanie;
        private DataView _sloGrupyParagrafow;

        private bool _rodzajKlasyfikacjiEnabled;
        #endregion
        #region Konstruktor
        public KombinacjaKlasyfikacji(Guid id)
            : base(id, new DBWrapper.Administracja.DBKombinacjaKlasyfikacji())
        {
            // The paragraph-type dictionary is read as of StanSlownikaNaDzien; the other views
            // come from the shared Klasyfikacja instance.
            _sloRodzajKlasyfikacji = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.typyParagrafów);
            _sloParagrafyDochodowe = Klasyfikacja.GetInstance().PodajParagrafyDochodowe();
            _sloParagrafyWydatkowe = Klasyfikacja.GetInstance().PodajParagrafyWydatkowe();
            _sloParagrafyPrzychodowe = Klasyfikacja.GetInstance().PodajParagrafyPrzychodowe();
            _sloParagrafyRozchodowe = Klasyfikacja.GetInstance().PodajParagrafyRozchodowe();
            _sloRozdzialy = Klasyfikacja.GetInstance().PodajRozdzialy();
            _sloDzialy = Klasyfikacja.GetInstance().PodajDzialy();
            _sloFinansowanie = Klasyfikacja.GetInstance().PodajFinansowania(Klasyfikacja.Finansowanie.wydatkow);
            // Only groups of the wydatkowy paragraph type and the systemowaZUchwaly kind, read as
            // of StanSlownikaNaDzien.
            _sloGrupyParagrafow = Klasyfikacja.GetInstance().PodajGrupy(StanSlownikaNaDzien, Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypGrupy.systemowaZUchwaly, null);

            _detailDataTable = new DBWrapper.Administracja.DBKombinacjaKlasyfikacjiPozycja().GetKombinacjaByCostam(id);
            // New detail rows get this combination's id by default, so a row added from a grid is
            // linked without extra code.
            _detailDataTable.Columns["kkp_kk_ID"].DefaultValue = this.ID;
            // kkp_ID accepts null so a row can be added before the RowChanged handler gives it a
            // Guid.
            _detailDataTable.Columns["kkp_ID"].AllowDBNull = true;

            _detailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);

            // Sets the enabled flag from the rows just loaded, before any screen reads it.
            ZablokujRodzajKlasyfikacjiComboBox();
        }

        /// <summary>
        /// Loads only the paragraph-type dictionary; the other views and the detail table stay
        /// null.
        /// </summary>
        public KombinacjaKlasyfikacji()
        {
            _sloRodzajKlasyfikacji = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.typyParagrafów);
        }
        #endregion

        #region Pola publiczne

        public DataView SloRodzajKlasyfikacji
        {
            get { return _sloRodzajKlasyfikacji; }
        }

        public DataTable detailDataTable
        {
            get { return _detailDataTable; }
        }

        public DataView SloParagrafyDochodowe
        {
            get { return _sloParagrafyDochodowe; }
        }


        public DataView SloParagrafyWydatkowe
        {
            get { return _sloParagrafyWydatkowe; }
        }


        public DataView SloParagrafyPrzychodowe
        {
            get { return _sloParagrafyPrzychodowe; }
        }


        public DataView SloParagrafyRozchodowe
        {
            get { return _sloParagrafyRozchodowe; }
        }


        public DataView SloRozdzialy
        {
            get { return _sloRozdzialy; }
        }


        public DataView SloDzialy
        {
            get { return _sloDzialy; }
        }


        public DataView SloFinansowanie
        {
            get { return _sloFinansowanie; }
        }

        public DataView SloGrupyParagrafow
        {
            get { return _sloGrupyParagrafow; }
        }

        /// <summary>
        /// Returns the raw cell, which can be DBNull. The setter also raises NazwaChanged, so one
        /// listener hears about changes to either header field.
        /// </summary>
        public object RodzajKlasyfikacji
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_KombinacjaKlasyfikacji.RodzajKlasyfikacji_slo_ID];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_KombinacjaKlasyfikacji.RodzajKlasyfikacji_slo_ID] = value;
                onNazwaChanged();
            }
        }

        public String Nazwa
        {
            // A DBNull name is turned into a string by Utils.ConvertDBNullToStr, so readers never
            // get DBNull here.
            get { return Model.Common.Utils.ConvertDBNullToStr(Row[DBWrapper.NameFactory.ad_KombinacjaKlasyfikacji.Nazwa]); }
            set
            {
                Row[DBWrapper.NameFactory.ad_KombinacjaKlasyfikacji.Nazwa] = value;
                onNazwaChanged();
            }
        }

        public DataTable TabelaSzczegolow
        {
            // Returns the base class's _sourceDataTable, not the position rows held in
            // detailDataTable.
            get { return _sourceDataTable;  }
        }

        /// <summary>
        /// Wlasciwosc z widoku potrzebna do zablokowania Rodzaju Klasyfikacji
        /// posiadajacej juz jakas pozycje kombinacji
        /// </summary>
        public bool RodzajKlasyfikacjiEnabled
        {
            get { return _rodzajKlasyfikacjiEnabled; }
            set { _rodzajKlasyfikacjiEnabled = value; }
        }
        #endregion
        #region Zdarzenia

        public event EventHandler NazwaChanged;
        /// <summary>
        /// Raised by the Nazwa and RodzajKlasyfikacji setters after the cell has been written.
        /// </summary>
        protected void onNazwaChanged()
        {
            if (NazwaChanged != null)
            {
                NazwaChanged(this, new EventArgs());
            }
        }

        #endregion

        #region Metody publiczne
        public override void PobierzDane()
        {
            base.PobierzDane();
            DBWrapper.Administracja.DBKombinacjaKlasyfikacjiPozycja pozKombinacji = new DBWrapper.Administracja.DBKombinacjaKlasyfikacjiPozycja(); 
        }
        #endregion

        protected override bool ZapiszDoBazy()
        {
            // Because of &&, the positions are written only if the header save returned true. The
            // change event below is raised whatever the result.
            bool result = base.ZapiszDoBazy() && Convert.ToBoolean(new DBWrapper.Administracja.DBKombinacjaKlasyfikacjiPozycja().UpdateTable(_detailDataTable));
            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            args.ID = ID;
            args.ModifiedObject = this;
            args.Type = DomainObjectChangedEventArgs.ActionType.updated;
            OnDatabaseChanged(args);
            return result;
        }

        public Logger UruchomLoggera()
        {
            Logger logger = new Logger();
            // Subscribers get the new logger before the caller does.
            OnObiektWystrzelony(logger);
            return logger;
        }

        /// <summary>
        /// Example: three rows, one deleted and one with an empty kkp_DataOd. The deleted row is
        /// skipped, because its values can't be read. The empty one gets a column error and the
        /// result is false.
        /// </summary>
        public override bool WeryfikujDane()
        {
            bool result = true;

            foreach (DataRow row in _detailDataTable.Rows)
            {
                // Old marks are cleared on every live row before the check, so a fixed date no
                // longer shows an error.
                if (row.RowState != DataRowState.Deleted)
                    row.ClearErrors();
                if ((row.RowState != DataRowState.Deleted) && (row["kkp_DataOd"] == DBNull.Value))
                {
                    row.SetColumnError("kkp_DataOd", "Data od musi być wypełniona!");
                    result = false;
                }
            }

            // ErrorList holds only header errors. Position errors stay on the rows as column
            // errors, so clearing the list here does not remove them.
            ErrorList.Clear();
            // A DBNull kind and a value whose text is empty both count as missing.
            if ((this.RodzajKlasyfikacji == DBNull.Value) || (this.RodzajKlasyfikacji.ToString().Length == 0))
            {
                ErrorList.Add(new Error("Rodzaj klasyfikacji nie może być pusty", ErrorTypes.Info, "RodzajKlasyfikacji"));
                result = false;
            }
            return result;
        }

        #region Metody prywatne
        void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The handler is detached while it writes kkp_ID, so the RowChanged raised by that
            // write does not run it again. It is attached again afterwards.
            _detailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            if (e.Action == DataRowAction.Add)
                e.Row["kkp_ID"] = Guid.NewGuid();
            _detailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }
        #endregion

        #region Statyki
        /// <summary>
        /// Works without an instance: deletes through the position wrapper by id, then raises the
        /// static event with a null sender and no ModifiedObject.
        /// </summary>
        public static void Usun(Guid id)
        {
            new DBWrapper.Administracja.DBKombinacjaKlasyfikacjiPozycja().UsunKombinacjePozycja(id);
            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            args.ID = id;
            args.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            if (DatabaseChanged != null)
                DatabaseChanged(null, args);
        }
        #endregion

        #region Zdarzenia

        /// <summary>
        /// Static, so each subscriber hears about every combination, including deletions made
        /// through the static Usun.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DatabaseChanged != null)
                DatabaseChanged(this, dbargs);
        }
        #endregion

    
        #region Zablokowanie ComboBoxa RodzajKlasyfikacji, jesli kombinacja ma ustalona pozycja

        /// <summary>
        /// Example: two rows with one deleted leave one live row, so the flag is false; no rows or
        /// only deleted rows give true. The flag changes only when this method or the setter runs,
        /// not on row edits.
        /// </summary>
        public void ZablokujRodzajKlasyfikacjiComboBox()
        {
            int countDeleted = 0;
            
            foreach(DataRow row in _detailDataTable.Rows)
            {
                if(row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                    countDeleted++;
            }

            if (_detailDataTable.Rows.Count - countDeleted > 0)
                _rodzajKlasyfikacjiEnabled = false;
            else
                _rodzajKlasyfikacjiEnabled = true;
        }
        #endregion
    }
}
