/*
 * Holds a simulated undertaking that belongs to a Dokument, together with a small table of outlays
 * and commitment limits, and exposes it to the verification framework through
 * IObiektWeryfikowalny. The Weryfikator is built lazily on first access. At that point it
 * registers the two detail tables of the document's SymulacjaAnalizaWPF, hooks its own events and
 * marks errors in those tables. Verification progress reaches the progress callbacks only when
 * CichaWeryfikacja is false, and it is true by default. LimityNaklady keeps two fixed rows,
 * outlays and limits, and recomputes each row's 'r' column as the sum of its current and asset
 * columns after every change.
 */
using System.Data;
using System.Linq;
using Model.Administracja;
using System.Windows.Forms;
using System;
using Model.Common;
using Model.Uchwaly.KrokiUchwaly;
using Model.Skarbnica;
using Model.Uchwaly;
using Model.Administracja.StaleLokalne;
using Model.DI.CelZadanie;


namespace Model.UchwalyWPF {

    /// <summary>
    /// Each instance creates its own LimityNaklady. NowePrz_ID and CzyToNowePrz are set only by the
    /// four-argument constructor or by their setters.
    /// </summary>
    public class SymulowanePrzedsiewziecie : Przedsiewziecie , IObiektWeryfikowalny {

        private Object _nowePrz_ID;
        private Boolean _czyToNowePrz;
        private LimityNaklady _ln;
        private Dokument _dokument;
        private Jednostka _jednostka;

        public Object NowePrz_ID { get { return _nowePrz_ID; } set { _nowePrz_ID = value; } }
        public Boolean CzyToNowePrz { get { return _czyToNowePrz; } set { _czyToNowePrz = value; } }
        public LimityNaklady LimityNaklady { get { return _ln; } set { _ln = value; } }
        public Dokument Dokument { get { return _dokument; } set { _dokument = value; } }


        /// <summary>
        /// Defaults to true, so verification runs without progress reporting until CichaWeryfikacja
        /// is set to false.
        /// </summary>
        private Boolean _cichaWeryfikacja = true;
        #region Konstruktor
        /// <param name="dokument">referencja do dokumentu, do którego należy przedsięwzięcie</param>
        public SymulowanePrzedsiewziecie(Dokument dokument, Guid ID):base(ID) {
            this._dokument = dokument;
            _ln = new LimityNaklady();
        }
        public SymulowanePrzedsiewziecie(Dokument dokument, Guid ID, Object nowePrz_ID, Boolean czyToNowePrz):base (ID) {
            this._dokument = dokument;
            this.NowePrz_ID = nowePrz_ID;
            this.CzyToNowePrz = czyToNowePrz;
            _ln = new LimityNaklady();
        }
        #endregion
        #region IObiektWeryfikowalny Members

        public System.Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                // Looks up this editor's entry in the dictionary state valid on
                // StanSlownikaNaDzien, so the returned Guid depends on that date.
                return SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "EdytorSymulacjiPrzedsiewziecWPF");
            }
        }
        /// <summary>
        /// Zdarzenie informuje o wczytaniu weryfikatora.
        /// </summary>
        public event EventHandler WeryfikatorLoaded;
        public Boolean WeryfikatorZaladowany
        {
            get { return _weryfikator != null; }
        }
        private Model.Administracja.Weryfikator _weryfikator;
        public Weryfikator Weryfikator
        {
            get
            {
                if (_weryfikator == null)
                {
                    // The field is assigned before RejestrujTabeleDlaWeryfikatora runs. That
                    // method reads the Weryfikator property, which then returns this same instance
                    // instead of building another one.
                    _weryfikator = new Weryfikator(this);
                    RejestrujTabeleDlaWeryfikatora();
                    _weryfikator.PrzedWeryfikacja += new System.ComponentModel.CancelEventHandler(_weryfikator_PrzedWeryfikacja);
                    _weryfikator.PrzedPierwszaWeryfikacja += new EventHandler(_weryfikator_PrzedPierwszaWeryfikacja);
                    _weryfikator.Verifying += new ProgressEventHandler(_weryfikator_Verifying);
                    // Listeners hear of the load before UstawBledyWTabelach marks errors in the
                    // registered tables.
                    if (WeryfikatorLoaded != null)
                        WeryfikatorLoaded.Invoke(this, EventArgs.Empty);
                    _weryfikator.UstawBledyWTabelach();
                }
                return _weryfikator;
            }
        }

        void _weryfikator_Verifying(object sender, ProgressEventArgs arg)
        {
            // Maps verifier progress onto the progress callbacks. CurrentValue 0 starts a bar
            // sized MaxValue, a value equal to MaxValue stops it, and anything between moves it.
            // For MaxValue 10, the values 0, 4 and 10 give start, a step to 4, then stop.
            if (_cichaWeryfikacja)
                return;
            if (arg.CurrentValue == 0)
            {
                onProgressStart(arg.ActivityTitle, arg.MaxValue, true);
                onProgressChanged(0, arg.CurrentActivity);
            }
            else if (arg.CurrentValue == arg.MaxValue)
            {
                onProgressStop();
            }
            else
                onProgressChanged(arg.CurrentValue, arg.CurrentActivity);
        }



        void _weryfikator_PrzedWeryfikacja(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        private void RejestrujTabeleDlaWeryfikatora()
        {
            // Both tables come from the document's SymulacjaAnalizaWPF, which must be of that type
            // and already present when the verifier is first requested.
            Weryfikator.RejestrujTabele(((SymulacjaAnalizaWPF)this._dokument.SymulacjaAnalizaWPF).DetailSymulacjaPrzedsiewziecEdytorDataTable, "PozycjeEdytoraSymulacjiPrzedsiewziec");
            Weryfikator.RejestrujTabele(((SymulacjaAnalizaWPF)this._dokument.SymulacjaAnalizaWPF).DetailSymulacjaPrzedsiewziecDataTable, "PozycjeSymulacjiPrzedsiewziec");
        }

        void _weryfikator_PrzedPierwszaWeryfikacja(object sender, System.EventArgs e)
        {
            // Registers the same two tables again, under the same names, right before the first
            // verification.
            RejestrujTabeleDlaWeryfikatora();
        }

        public Boolean CichaWeryfikacja
        {
            get { return _cichaWeryfikacja; }
            set { _cichaWeryfikacja = value; }
        }

        public bool PelnaSzczegolowosc
        {
            get { return true; }
        }

        public Jednostka Jednostka
        {
            get
            {
                // The unit is created only when JednostkaID holds a Guid. With null, DBNull or
                // another type the property returns null. Once created, the unit is kept even if
                // JednostkaID later changes.
                if (this._jednostka == null && this.JednostkaID != null & this.JednostkaID != System.DBNull.Value && this.JednostkaID is Guid)
                    this._jednostka = new Jednostka((Guid)this.JednostkaID);
                return this._jednostka;
            }
        }
        #endregion
    }


    /// <summary>
    /// A two-row table of outlays (typ 1) and commitment limits (typ 2), with current ('b'), asset
    /// ('m') and total ('r') amounts. Every property reads or writes row [0] of a Select on typ,
    /// which relies on the constructor having added both rows.
    /// </summary>
    public class LimityNaklady {
        DataTable _dt;
        DataView _detailDataView;
        private DataTable Tabela {
            get { return this._dt; }
            set { value = this._dt; }
        }

        public double LimityBiezace {
            get {
                object p = this._dt.Select("typ = " + LimityNaklady.TYP_LIMITY.ToString())[0]["b"];
                // An empty cell reads as 0.
                return p != DBNull.Value ? Convert.ToDouble(p) : 0;
            }
            set {
                this._dt.Select("typ = " + LimityNaklady.TYP_LIMITY.ToString())[0]["b"] = value;
                // Recomputes both totals, so 'r' matches the new value right after a write through
                // the property.
                this.Podsumuj();
            }
        }

        public double LimityMajatkowe {
            get {
                object p = this._dt.Select("typ = " + LimityNaklady.TYP_LIMITY.ToString())[0]["m"];
                return p != DBNull.Value ? Convert.ToDouble(p) : 0;
            }
            set {
                this._dt.Select("typ = " + LimityNaklady.TYP_LIMITY.ToString())[0]["m"] = value;
                this.Podsumuj();
            }
        }

        public double NakladyBiezace {
            get {
                object p = this._dt.Select("typ = " + LimityNaklady.TYP_NAKLADY.ToString())[0]["b"];
                return p != DBNull.Value ? Convert.ToDouble(p) : 0;
            }
            set {
                this._dt.Select("typ = " + LimityNaklady.TYP_NAKLADY.ToString())[0]["b"] = value;
                this.Podsumuj();
            }
        }

        public double NakladyMajatkowe {
            get {
                object p = this._dt.Select("typ = " + LimityNaklady.TYP_NAKLADY.ToString())[0]["m"];
                return p != DBNull.Value ? Convert.ToDouble(p) : 0;                
            }
            set {
                this._dt.Select("typ = " + LimityNaklady.TYP_NAKLADY.ToString())[0]["m"] = value;
                this.Podsumuj();
            }
        }

        /// <summary>
        /// Created once over the same table, so edits made through the view raise RowChanged and
        /// update the totals.
        /// </summary>
        public DataView DetailDataView { get {if (this._detailDataView == null)this._detailDataView = new DataView(this._dt);return this._detailDataView;} }
        public LimityNaklady() {
            this._dt = new DataTable("nakladylimity");
            this._dt.Columns.Add("typ", typeof(int));
            this._dt.Columns.Add("opis", typeof(String));
            this._dt.Columns.Add("b", typeof(double));
            this._dt.Columns.Add("m", typeof(double));
            this._dt.Columns.Add("r", typeof(double));
            // The outlay row is added first, then the limit row. The four assignments that follow
            // set b and m to 0, and through Podsumuj also r, before the RowChanged handler is
            // attached.
            DataRow dr = this._dt.NewRow();
            dr["typ"] = LimityNaklady.TYP_NAKLADY;
            dr["opis"] = "Łączne nakłady finansowe";
            
            
            this._dt.Rows.Add(dr);
            dr = this._dt.NewRow();
            dr["typ"] = LimityNaklady.TYP_LIMITY;
            dr["opis"] = "Limit zobowiązań";
            this._dt.Rows.Add(dr);
            this.LimityBiezace = 0;
            this.LimityMajatkowe = 0;
            this.NakladyBiezace = 0;
            this.NakladyMajatkowe = 0;
            this._dt.RowChanged +=new DataRowChangeEventHandler(_uiNakladyLimityGrid_RowChanged);

        }
        ~LimityNaklady() {
            this._dt.RowChanged -= new DataRowChangeEventHandler(_uiNakladyLimityGrid_RowChanged);
        }
        void _uiNakladyLimityGrid_RowChanged(object sender, DataRowChangeEventArgs e) {
            // Podsumuj writes 'r', which raises RowChanged again. Detaching the handler while it
            // runs stops that write from re-entering it.
            this._dt.RowChanged -= new DataRowChangeEventHandler(_uiNakladyLimityGrid_RowChanged);
            this.Podsumuj();
            this._dt.RowChanged += new DataRowChangeEventHandler(_uiNakladyLimityGrid_RowChanged);
        }
        #region Kolumny
        /// <summary>
        /// Column names of the table, for code that binds to DetailDataView.
        /// </summary>
        public static class Kolumny
        {
            public const String Typ = "typ";
            public const String Opis = "opis";
            public const String Biezace = "b";
            public const String Majatkowe = "m";
            public const String Razem = "r";
        } 
        #endregion
        #region Wartości pól typ
        public const int TYP_NAKLADY = 1;
        public const int TYP_LIMITY = 2;
        #endregion
        public void Podsumuj()
        {
            // For each row, total = current + asset. For example, NakladyBiezace 100 and
            // NakladyMajatkowe 50 give 150 in 'r' of the typ 1 row.
            this._dt.Select("typ = " + LimityNaklady.TYP_NAKLADY.ToString())[0]["r"] = this.NakladyBiezace + this.NakladyMajatkowe;
            this._dt.Select("typ = " + LimityNaklady.TYP_LIMITY.ToString())[0]["r"] = this.LimityBiezace + this.LimityMajatkowe;
        }
    }


}
