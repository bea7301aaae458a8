/*
 * Domain object for one division of a reserve, backed by one row of the division table through the
 * inherited Row, plus a child table that links the division to JST types. Property setters write
 * into Row and raise matching change events. The ID setters for dział, rozdział and paragraf also
 * look up the symbol in the classification dictionary and store it. Both constructors load the
 * combo lookups and the existing type links. ZapiszDoBazy saves the row and the link table
 * together, and WeryfikujDane requires a non-empty title.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using Model.Administracja;
using Model.Common;
using Model.Subwencje;
using Velletec.Library.DbWrapper;
using Velletec.Library.Serialization;
using Velletec.Library.Utils;
using Velletec.Library.Utils.Macros;
using DBWrapper.Subwencje;
using DBNames = DBWrapper.NameFactory;

namespace Model.Subwencje
{
    public class RezerwaPodzial : Element
    {
        /// <summary>
        /// Filled only by ZmienPismo, which reads the parent reserve row to get its year.
        /// </summary>
        DataTable _tableRezerwa;
        DataRow _rowRezerwa;
        /// <summary>
        /// Parent reserve definition, loaded lazily through the RezerwaDefinicja property.
        /// </summary>
        RezerwaDefinicja _rezerwaDefinicja;

        DataView _dzialy;
        DataView _rozdzialy;
        DataView _paragrafy;
        DataView _dvTypyJST;
        /// <summary>
        /// Links between this division and JST types; rows added or deleted here are saved together
        /// with the division row.
        /// </summary>
        DataTable _tableDodane;

        /// <summary>
        /// Cached letter object; cleared whenever Psm_ID is set, so the next Pismo read loads it
        /// again.
        /// </summary>
        Pismo _pismo;

        /// <summary>
        /// Constructor for a new division. It sets the parent reserve and the creation time, loads
        /// lookups and the links stored under ID, then adds one link for the given type. That link
        /// takes rpo_rep_ID from RepID as Row holds it at that moment.
        /// </summary>
        public RezerwaPodzial(Guid ID, object rez_ID, Guid typ_jst_ID, string nazwa) : base(ID, new DBWrapper.Subwencje.DBRezerwaPodzial())
        {
            Row["rep_rez_ID"] = rez_ID;
            Row["rep_DataUtworzenia"] = DateTime.Now;
            _dzialy = Klasyfikacja.GetInstance().PodajDzialy();
            _rozdzialy = Klasyfikacja.GetInstance().PodajRozdzialy();
            _paragrafy = Klasyfikacja.GetInstance().PodajParagrafyDochodowe();
            // Dictionary of JST types used as the source for choosing linked types.
            _dvTypyJST = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyJednostekSubwencja);
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("rep_ID", ID);
            _tableDodane = new DBWrapper.Subwencje.DBRezerwaPodzialTyp().GetExtendedTable(parameters, "PowiazaniaByPodzial");
            DodajPozycje(typ_jst_ID, nazwa);
        }

        /// <summary>
        /// Constructor for an existing division; it loads the same lookups and links without
        /// changing the row.
        /// </summary>
        public RezerwaPodzial(Guid ID) : base(ID, new DBWrapper.Subwencje.DBRezerwaPodzial())
        {
            _dzialy = Klasyfikacja.GetInstance().PodajDzialy();
            _rozdzialy = Klasyfikacja.GetInstance().PodajRozdzialy();
            _paragrafy = Klasyfikacja.GetInstance().PodajParagrafyDochodowe();
            _dvTypyJST = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyJednostekSubwencja);
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("rep_ID", ID);
            _tableDodane = new DBWrapper.Subwencje.DBRezerwaPodzialTyp().GetExtendedTable(parameters, "PowiazaniaByPodzial");
        }

        public event EventHandler CzyPodanoPismoChanged;
        protected void onCzyPodanoPismoChanged()
        {
            if (this.CzyPodanoPismoChanged != null)
                this.CzyPodanoPismoChanged(this, new EventArgs());
        }

        public event EventHandler NumerPismaChanged;
        protected void onNumerPismaChanged()
        {
            if (this.NumerPismaChanged != null)
                this.NumerPismaChanged(this, new EventArgs());
        }

        public event EventHandler KwotaChanged;
        protected void onKwotaChanged()
        {
            if (this.KwotaChanged != null)
                this.KwotaChanged(this, new EventArgs());
        }

        public event EventHandler TytulChanged;
        protected void onTytulChanged()
        {
            if (this.TytulChanged != null)
                this.TytulChanged(this, new EventArgs());
        }

        public event EventHandler PodstawaPrawnaChanged;
        protected void onPodstawaPrawnaChanged()
        {
            if (this.PodstawaPrawnaChanged != null)
                this.PodstawaPrawnaChanged(this, new EventArgs());
        }

        public event EventHandler KryteriumChanged;
        protected void onKryteriumChanged()
        {
            if (this.KryteriumChanged != null)
                this.KryteriumChanged(this, new EventArgs());
        }

        public event EventHandler DataUtworzeniaChanged;
        protected void onDataUtworzeniaChanged()
        {
            if (this.DataUtworzeniaChanged != null)
                this.DataUtworzeniaChanged(this, new EventArgs());
        }

        /// <summary>
        /// statyczne zdarzenie DomainObject 
        /// ktore informuje, ze jakakolwiek instancja sie zmienila.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DatabaseChanged != null)
                DatabaseChanged(this, dbargs);
        }

        public event EventHandler DzialSymbolChanged;
        protected void onDzialSymbolChanged()
        {
            if (this.DzialSymbolChanged != null)
                this.DzialSymbolChanged(this, new EventArgs());
        }


        /// <summary>
        /// Setting drops the cached Pismo, stores null as DBNull and raises both letter events, so
        /// bound views refresh the flag and the number.
        /// </summary>
        public object Psm_ID
        {
            get { return Row[DBNames.sub_RezerwaPodzial.psm_ID]; }
            set 
            {
                _pismo = null;
                if (value != null)
                    Row[DBNames.sub_RezerwaPodzial.psm_ID] = value;
                else
                    Row[DBNames.sub_RezerwaPodzial.psm_ID] = DBNull.Value;
                onCzyPodanoPismoChanged();
                onNumerPismaChanged();
            }
        }

        /// <summary>
        /// Returns an empty string when no letter is linked.
        /// </summary>
        public string NumerPisma
        {
            get
            {
                if (Pismo != null)
                    return Pismo.Numer;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Loads the letter on first access when an ID is set, and returns null when none is
        /// linked; the stored value has to be a Guid for the cast to work.
        /// </summary>
        public Pismo Pismo
        {
            get
            {
                if (_pismo == null && Row[DBNames.sub_RezerwaPodzial.psm_ID] != DBNull.Value)
                {
                    _pismo = new Pismo((Guid)Row[DBNames.sub_RezerwaPodzial.psm_ID]);
                }
                return _pismo;
            }
        }

        public bool CzyPodanoPismo
        {
            get
            {
                if (Row[DBNames.sub_RezerwaPodzial.psm_ID] != DBNull.Value)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Direct setter that stores the value without any dictionary lookup; the RozdzialID setter
        /// uses it to keep the symbol in step with the ID.
        /// </summary>
        public object RozdzialSymbol
        {
            get { return Row[DBNames.sub_RezerwaPodzial.roz_symbol]; }
            set 
            { 
                Row[DBNames.sub_RezerwaPodzial.roz_symbol] = value;
                onRozdzialSymbolChanged();
            }
        }

        /// <summary>
        /// Direct setter for the paragraf symbol column, which is named par_sumbol; ParagrafID
        /// fills it from the dictionary.
        /// </summary>
        public object ParagrafSymbol
        {
            get { return Row[DBNames.sub_RezerwaPodzial.par_sumbol]; }
            set 
            { 
                Row[DBNames.sub_RezerwaPodzial.par_sumbol] = value;
                onParagrafSymbolChanged();
            }
        }

        /// <summary>
        /// zrodlo dla comboboxa symboli dzialow
        /// </summary>
        public DataView Dzialy
        {
            get
            {
                return _dzialy;
            }
        }

        /// <summary>
        /// zrodlo dla comboboxa symboli rozdzialow
        /// </summary>
        public DataView Rozdzialy
        {
            get
            {
                return _rozdzialy;
            }
        }

        /// <summary>
        /// zrodlo dla comboboxa symboli paragrafow
        /// </summary>
        public DataView Paragrafy
        {
            get
            {
                return _paragrafy;
            }
        }

        public DataView dvTypyJST
        {
            get
            {
                return _dvTypyJST;
            }
        }

        /// <summary>
        /// Stores the value only when it is a Guid or DBNull; anything else leaves the column
        /// unchanged. The symbol is still recomputed from whatever ID is stored, using the
        /// classification as of StanSlownikaNaDzien.
        /// </summary>
        public object RozdzialID
        {
            get
            {
                return Row[DBNames.sub_RezerwaPodzial.roz_ID];
            }
            set
            {
                ErrorList.ClearErrorForProperty("RozdzialId");
                
                if (value is Guid || value == DBNull.Value)
                    Row[DBNames.sub_RezerwaPodzial.roz_ID] = value;

                if (RozdzialID != DBNull.Value)
                    RozdzialSymbol = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)RozdzialID);
                else
                    RozdzialSymbol = DBNull.Value;

                onRozdzialSymbolChanged();
            }
        }
        public event EventHandler RozdzialSymbolChanged;
        protected void onRozdzialSymbolChanged()
        {
            if (this.RozdzialSymbolChanged != null)
                this.RozdzialSymbolChanged(this, new EventArgs());
        }

        /// <summary>
        /// Same rules as RozdzialID. It also raises DzialIDChanged so listeners can react to the
        /// new dział.
        /// </summary>
        public object DzialID
        {
            get 
            {
                return Row[DBNames.sub_RezerwaPodzial.dz_ID];
            }
            set 
            {
                ErrorList.ClearErrorForProperty("DzialId");
                
                if (value is Guid || value == DBNull.Value)
                    Row[DBNames.sub_RezerwaPodzial.dz_ID] = value;
                
                if (DzialID != DBNull.Value)
                    DzialSymbol = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolDzialu((Guid)DzialID);
                else
                    DzialSymbol = DBNull.Value;
                
                onDzialSymbolChanged();
                onDzialIDChanged();
            }
        }
        public event EventHandler DzialIDChanged;
        protected void onDzialIDChanged()
        {
            if (this.DzialIDChanged != null)
                this.DzialIDChanged(this, new EventArgs());
        }

        /// <summary>
        /// Same rules as RozdzialID, resolving the symbol through PodajSymbolParagrafu.
        /// </summary>
        public object ParagrafID
        {
            get { return Row[DBNames.sub_RezerwaPodzial.par_ID]; }
            set 
            {
                ErrorList.ClearErrorForProperty("ParagrafId");
                
                if (value is Guid || value == DBNull.Value)
                    Row[DBNames.sub_RezerwaPodzial.par_ID] = value;
                
                if (ParagrafID != DBNull.Value)
                    ParagrafSymbol = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)ParagrafID);
                else
                    ParagrafSymbol = DBNull.Value;
                
                onParagrafSymbolChanged();
            }
        }
        public event EventHandler ParagrafSymbolChanged;
        protected void onParagrafSymbolChanged()
        {
            if (this.ParagrafSymbolChanged != null)
                this.ParagrafSymbolChanged(this, new EventArgs());
        }

        public object DzialSymbol
        {
            get { return Row[DBNames.sub_RezerwaPodzial.dz_symbol]; }
            set 
            { 
                Row[DBNames.sub_RezerwaPodzial.dz_symbol] = value;
                onDzialSymbolChanged();
            }
        }

        /// <summary>
        /// Returns 0 when the amount is empty.
        /// </summary>
        public decimal Kwota
        {
            get
            {
                if (Row["rep_Kwota"] != DBNull.Value)
                    return (decimal)Row["rep_Kwota"];
                else
                    return 0;
            }
            set
            {
                Row["rep_Kwota"] = value;
                onKwotaChanged();
            }
        }

        /// <summary>
        /// Returns the stored rep_ID, or DBNull when it is empty.
        /// </summary>
        public object RepID
        {
            get
            {
                if (Row["rep_ID"] != DBNull.Value)
                    return Row["rep_ID"];
                else
                    return DBNull.Value;
            }
            set
            {
                Row["rep_ID"] = value;
            }
        }

        public object RezID
        {
            get
            {
                if (Row["rep_rez_ID"] != DBNull.Value)
                    return Row["rep_rez_ID"];
                else
                    return DBNull.Value;
            }
            set
            {
                Row["rep_rez_ID"] = value;
            }
        }

        /// <summary>
        /// Loaded once from rez_ID on first use and not reloaded if RezID or IdRezerwy changes
        /// later.
        /// </summary>
        public RezerwaDefinicja RezerwaDefinicja
        {
            get
            {
                if (_rezerwaDefinicja == null)
                    _rezerwaDefinicja = new RezerwaDefinicja((Guid)Row[DBNames.sub_RezerwaPodzial.rez_ID]);
                return _rezerwaDefinicja;
            }
        }

        /// <summary>
        /// Read from the parent reserve definition, which is loaded on first access.
        /// </summary>
        public decimal KwotaRozdysponowana
        {
            get
            {
                return RezerwaDefinicja.KwotaRozdysponowana;
            }
        }

        public decimal KwotaLacznaRezerwy
        {
            get
            {
                return RezerwaDefinicja.Kwota;
            }
        }

        public Guid Rok_ID
        {
            get
            {
                return RezerwaDefinicja.Rok_ID;
            }
        }

        /// <summary>
        /// Uses the same column as RezID, but returns Guid.Empty instead of DBNull when it is
        /// unset.
        /// </summary>
        public Guid IdRezerwy
        {
            get
            {
                if (Row["rep_rez_ID"] != DBNull.Value)
                    return (Guid)Row["rep_rez_ID"];
                else
                    return Guid.Empty;
            }
            set
            {
                Row["rep_rez_ID"] = value;
            }
        }

        public string Tytul 
        {
            get
            {
                if (Row["rep_Tytul"] != DBNull.Value)
                    return Convert.ToString(Row["rep_Tytul"]);
                else
                    return "";
            }
            set
            {
                Row["rep_Tytul"] = value;
                onTytulChanged();
            }
        }

        public string PodstawaPrawna
        {
            get
            {
                if (Row["rep_PodstawaPrawna"] != DBNull.Value)
                    return Convert.ToString(Row["rep_PodstawaPrawna"]);
                else
                    return "";
            }
            set
            {
                Row["rep_PodstawaPrawna"] = value;
                onPodstawaPrawnaChanged();
            }
        }

        public string Kryterium
        {
            get
            {
                if (Row["rep_Kryterium"] != DBNull.Value)
                    return Convert.ToString(Row["rep_Kryterium"]);
                else
                    return "";
            }
            set
            {
                Row["rep_Kryterium"] = value;
                onKryteriumChanged();
            }
        }

        /// <summary>
        /// Returns the current time when the column is empty, without storing it.
        /// </summary>
        public DateTime DataUtworzenia
        {
            get
            {
                if (Row["rep_DataUtworzenia"] != DBNull.Value)
                    return Convert.ToDateTime(Row["rep_DataUtworzenia"]);
                else
                    return DateTime.Now;
            }
            set
            {
                Row["rep_DataUtworzenia"] = value;
            }
        }

        /// <summary>
        /// Live link table; callers that add or remove rows change what ZapiszDoBazy saves.
        /// </summary>
        public DataTable TableDodane
        {
            get
            {
                return _tableDodane;
            }
        }

        /// <summary>
        /// Reads the parent reserve row to find its year, then returns a selection list of letters
        /// for that year. When the user picks a letter, the handler stores its Guid in Psm_ID.
        /// GetItem is expected to return at least one row.
        /// </summary>
        public ListaPism ZmienPismo()
        {
            DBRezerwaDefinicja db = new DBRezerwaDefinicja();
            _tableRezerwa = db.GetItem((Guid)Row[DBNames.sub_RezerwaPodzial.rez_ID]);
            _rowRezerwa = _tableRezerwa.Rows[0];

            ListaPism _listaPism = new ListaPism(DBNull.Value, _rowRezerwa[DBNames.sub_RezerwaDefinicja.rok_ID]);
            _listaPism.RodzajListy = RodzajListy.wybor;
            _listaPism.AfterSelected += new EventHandler(listaPism_AfterSelected);

            return _listaPism;
        }

        /// <summary>
        /// Stores the chosen letter through the Psm_ID setter, which resets the cache and raises
        /// the letter events.
        /// </summary>
        void listaPism_AfterSelected(object sender, EventArgs e)
        {
            Psm_ID = ((ListaPism)sender).ChosenRowGuid;
        }

        /// <summary>
        /// Clears the link through the Psm_ID setter, so CzyPodanoPismo becomes false and
        /// NumerPisma becomes empty.
        /// </summary>
        public void UsunPismo()
        {
            Psm_ID = DBNull.Value;
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Saves the division row and its link table in one UpdateAll call. A false result shows an
        /// error that suggests a duplicate name. An exception returns false with no dialog.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            try
            {
                DBRezerwaPodzial db = new DBRezerwaPodzial();

                if (db.UpdateAll(this.Row, this._tableDodane))
                    onDomainDialog("Dane zostay zapisane do bazy. Na drzewku w gałęzi rezerwy dodano nową pozycję.", Common.DomainDialog.MessageType.information);
                else
                {
                    onDomainDialog("Błąd! Nie udało się zapisać danych do bazy. Sprawdź czy na drzewku istnieje podział o tej samej nazwie", Common.DomainDialog.MessageType.error);
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override void OdswiezDane()
        {
        }

        /// <summary>
        /// Clears earlier errors and fails only when the title is empty or whitespace; the error is
        /// attached to property Tytul.
        /// </summary>
        public override bool WeryfikujDane()
        {
            bool poprawnosc = true;

            ErrorList.Clear();

            if (this.Tytul.Trim() == "")
            {
                ErrorList.Add(new Common.Error(Common.Error.ErrorCodes.ValidationProblem, "Musisz wprowadzić nazwę tytułu", Common.ErrorTypes.Info, "Tytul"));
                poprawnosc = false;
            }

            return poprawnosc;
        }

        /// <summary>
        /// Recomputes the dział, rozdział and paragraf symbols of a changed row from its IDs. The
        /// handler detaches from _sourceDataTable while it writes, because setting a column raises
        /// RowChanged again and would re-enter this method. It reattaches once the writes are done.
        /// </summary>
        void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            _sourceDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);

            if (e.Row[DBNames.sub_RezerwaPodzial.dz_ID] != DBNull.Value)
                e.Row[DBNames.sub_RezerwaPodzial.dz_symbol] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolDzialu((Guid)e.Row[DBNames.sub_RezerwaPodzial.dz_ID]);
            else
                e.Row[DBNames.sub_RezerwaPodzial.dz_symbol] = DBNull.Value;
            if (e.Row[DBNames.sub_RezerwaPodzial.roz_ID] != DBNull.Value)
                e.Row[DBNames.sub_RezerwaPodzial.roz_symbol] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)e.Row[DBNames.sub_RezerwaPodzial.roz_ID]);
            else
                e.Row[DBNames.sub_RezerwaPodzial.roz_symbol] = DBNull.Value;
            if (e.Row[DBNames.sub_RezerwaPodzial.par_ID] != DBNull.Value)
                e.Row[DBNames.sub_RezerwaPodzial.par_sumbol] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[DBNames.sub_RezerwaPodzial.par_ID]);
            else
                e.Row[DBNames.sub_RezerwaPodzial.par_sumbol] = DBNull.Value;
            _sourceDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
        }

        /// <summary>
        /// Adds a link row for one type, with slo_Nazwa holding the name shown to the user.
        /// Duplicates are not checked here; SprawdzCzyDodany does that check separately.
        /// </summary>
        public void DodajPozycje(Guid slo_ID, string nazwa)
        {
            DataRow row = _tableDodane.NewRow();
            row["rpo_ID"] = Guid.NewGuid();
            row["rpo_rep_ID"] = RepID;
            row["rpo_typJST_ID"] = slo_ID;
            row["slo_Nazwa"] = nazwa;
            _tableDodane.Rows.Add(row);
        }

        /// <summary>
        /// Reads column ilosc from the first result row as the count of realizations for this
        /// division and type. A count above zero shows an error and returns true.
        /// </summary>
        public bool CzyTypMaJuzRealizacje(Guid rep_ID, Guid jst_typ_ID)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("rep_ID", rep_ID);
            parameters.Add("typ_ID", jst_typ_ID);
            if (Convert.ToInt32(new DBWrapper.Subwencje.DBRezerwaRealizacja().GetExtendedTable(parameters, "RezerwyDlaTypuJSTIPodzialu").Rows[0]["ilosc"]) > 0)
            {
                onDomainDialog("W tej grupie znajdują się już realizacje rezerwy!", Common.DomainDialog.MessageType.error);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Finds link rows by type Guid with a DataTable.Select filter and deletes only the first
        /// match. A row added in this session disappears outright, while a loaded row is marked
        /// Deleted so that saving removes it.
        /// </summary>
        public void UsunPozycje(Guid slo_ID)
        {
            DataRow[] rows = _tableDodane.Select("rpo_typJST_ID = '" + slo_ID + "'");
            if (rows.Length > 0)
                rows[0].Delete();
        }

        /// <summary>
        /// Returns true and shows an error when a current link row for this type exists. Rows
        /// deleted by UsunPozycje no longer match, because Select sees only current rows.
        /// </summary>
        public bool SprawdzCzyDodany(Guid slo_ID)
        {
            if (_tableDodane.Select("rpo_typJST_ID = '" + slo_ID + "'").Length > 0)
            {
                onDomainDialog("Wybrana pozycja została już dodana do listy.", Common.DomainDialog.MessageType.error);
                return true;
            }
            else return false;
        }
    }
}
