/*
 * Keeps one algorithm definition (name, C# body, version number) and its parameter table as a
 * domain element, then compiles that body into a runtime class and runs it. CialoMetody pastes
 * Nazwa and Kod into a template class deriving from AbstractAlgorytm. GenerujAssembly compiles the
 * text with CSharpCodeProvider, and GenerujAlgorytm creates the instance.
 * PodajWygenerowanyAlgorytm keeps compiled instances in a static table keyed by ID, and
 * ZapiszDoBazy drops an entry when its algorithm is saved. TestujAlgorytm checks parameter
 * references, compiles, fills parameter values for the chosen year and unit, and runs the result.
 * StworzHistorie turns the loaded rows into a new version before saving, and Blad/ListaBledow
 * collect errors with line numbers relative to Kod.
 */
#pragma warning disable 1591
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;
using DBWrapper;
using Model.Common;
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Web.Services;
using System.CodeDom.Compiler;
using System.Text.RegularExpressions;
using System.Text;
using Microsoft.CSharp;
using Model.Administracja;

namespace Model.Subwencje
{
    public class Algorytm: Element
    {
        #region Externals events
        /// <summary>
        /// Static, so every Algorytm instance raises it through OnDatabaseChanged and every
        /// subscriber sees changes from any instance.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;
        #endregion

        #region Local events
        public event System.EventHandler NazwaChanged;
        public event System.EventHandler JstConstIDChanged;
        public event System.EventHandler Rok_IDChanged;
		public event System.EventHandler KodChanged;
		public event System.EventHandler TableParametryChanged;
		#endregion

		#region Atributes

		public Algorytm(): this(Guid.Empty)
		{
		}

		public Algorytm(Guid alg_ID) : base(alg_ID, new DBWrapper.Subwencje.DBAlgorytm(), DBWrapper.ACL.Subwencje_Algorytm.Domain)
		{
		}

	    private int dlugoscPreambuly = 7;
        private ListaBledow _listaBledow = new ListaBledow();
        private string _paramsErrorText = "";
        /// <summary>
        /// string.Format template with {0} as the class name (Nazwa) and {1} as the body of Oblicz
        /// (Kod); doubled braces are literal braces after formatting.
        /// </summary>
        private string _cialoMetody = "using System;using Model.Sprawozdania;\r\n" +
                                       "namespace Model.Subwencje\r\n" +
                                       "{{\r\n" +
                                       "public class {0}:AbstractAlgorytm\r\n" +
                                       "{{\r\n" +
                                         "public override decimal Oblicz()\r\n" +
                                         "{{\r\n" +
                                          "{1}\r\n" +
                                         "}}\r\n" +
                                       "}}\r\n" +
                                      "}}\r\n";
        /// <summary>
        /// Cache of compiled AbstractAlgorytm instances keyed by algorithm ID Guid; filled by
        /// PodajWygenerowanyAlgorytm, cleared per ID on save or wholly by ClearCashedAlgorytms.
        /// </summary>
        private static Hashtable _algorytmy = new Hashtable();
        private object _oldID= null;
        /// <summary>
        /// Set by StworzHistorie to the ID the element had before it was given a new key for a new
        /// version.
        /// </summary>
        public object OldID
        {
            get
            {
                return _oldID;
            }
            set
            {
                _oldID = value;
            }
        }
        #endregion
		
	#region Properties
        
		/// <summary>
		/// Asked of the database on every read, with no caching; ReadOnly returns this value.
		/// </summary>
		public bool CzyWartoscHistoryczna
        {
            get 
            {
                return ((DBWrapper.Subwencje.DBAlgorytm)this.dbWrapper).CzyWartoscHistoryczna(this.ID);
            }
        }

	    public bool CzySaZaleznosci
	    {
	        get
	        {
	            return ((DBWrapper.Subwencje.DBAlgorytm)this.dbWrapper).CzySaZaleznosci(this.ID);
	        }
	    }

		/// <summary>
		/// Version number is the KolejnoscKorekty column, and a DBNull value reads as 0.
		/// </summary>
		public int Wersja
		{
			get {
				if(Row[NameFactory.sub_AlgorytmDefinicja.KolejnoscKorekty] != DBNull.Value)
				return (int)this.Row[NameFactory.sub_AlgorytmDefinicja.KolejnoscKorekty];
				else return 0;
			}
		}

		public SloBinding GrupyAlgorytmow
		{
			get { return SlownikHelper.GetInstance().PodajSloBinding(SlownikHelper.Kod.grupyAlgorytmow); }
		}

		public object Grupa_slo_ID{
		  get { 
		     return this.Row[NameFactory.sub_AlgorytmDefinicja.Grupa_slo_ID]; 
		  }
		  set { 
		     if(value != null)  Row[NameFactory.sub_AlgorytmDefinicja.Grupa_slo_ID ] = value;
		     else Row[NameFactory.sub_AlgorytmDefinicja.Grupa_slo_ID] = DBNull.Value;
		  }
		}
		public object Identyfikator_ID{
		  get { 
		     return this.Row[NameFactory.sub_AlgorytmDefinicja.Identyfikator_ID]; 
		  }
		  set { 
		     Row[NameFactory.sub_AlgorytmDefinicja.Identyfikator_ID ] = value; 
		  }
		}
		public object KolejnoscKorekty{
		  get { 
		     return this.Row[NameFactory.sub_AlgorytmDefinicja.KolejnoscKorekty]; 
		  }
		  set { 
		     Row[NameFactory.sub_AlgorytmDefinicja.KolejnoscKorekty ] = value; 
		  }
		}
		public string Opis {
			get { return Utils.ConvertDBNullToStr(Row["alg_Opis"]); }
			set { Row["alg_Opis"]=value; }
		}
		public string Nazwa {
			get { return Utils.ConvertDBNullToStr(Row["alg_Nazwa"]); }
			set { 
                // The name becomes the class name in generated code, so it must start with a
                // letter or underscore followed by word characters.
                Regex reg = new Regex(@"([A-Za-z_]{1,}(\w)*)");
                // Spaces are removed first, then the first regex match must equal the whole name:
                // "Moj Alg" becomes "MojAlg" and is stored, while "1abc" matches only "abc", so it
                // is rejected.
                if(reg.Match(value.Replace(" ", "")).ToString() == value.Replace(" ", ""))
                    Row["alg_Nazwa"]=value.Replace(" ", "");
                else
                {
                    // On rejection the row keeps its old name; NazwaChanged and an information
                    // dialog tell listeners the value was not taken.
                    this.onNazwaChanged();
                    this.onDomainDialog(KolekcjaTekstow.PodatTekst(SubwencjaRodzajeTekstow.niepoprawnaNazwaAlgorytmu), DomainDialog.MessageType.information);
                }
            }
		}
		public string Kod {
			get { return Utils.ConvertDBNullToStr(Row["alg_Kod"]); }
			set { Row["alg_Kod"] = value;
                this.onKodChanged();
            }
		}

        public ListaBledow ListaBledow
        {
            get
            {
                return _listaBledow;
            }
        }
    
        public string ParamsErrorText
        {
            get
            {
                return _paramsErrorText;
            }
        }

        public string CompilingErrorText
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                foreach (CompilerError error in this.CompilingErrors)
                {
                    // Lines are shifted by dlugoscPreambuly so numbers refer to Kod; entries are
                    // joined without any separator.
                    builder.Append((error.Line-this.dlugoscPreambuly).ToString() + "   " + error.ErrorText);
                }
                return builder.ToString();
            }
        }
    
        public string CialoMetody
        {
            get
            {
                // Formats on each read, so it always reflects the current Nazwa and Kod.
                return string.Format(_cialoMetody, Nazwa, Kod);
            }
        }

        public bool AutomatycznaAktualizacjaParametrow
        {
            set
            {
                _automatycznaAktualizowacParametry = value;
            }
            get
            {
                return _automatycznaAktualizowacParametry;
            }
        }

	    private bool _automatycznaAktualizowacParametry;
        /// <summary>
        /// Filled by the last GenerujAssembly call; it is null until a compilation has run.
        /// </summary>
        public CompilerErrorCollection CompilingErrors;

	    public object JstConstID
	    {
	        get { return _jst_const_ID; }
	        set
	        {
	            _jst_const_ID = value;
	            onJstConstIDChanged();
	        }
	    }

        /// <summary>
        /// Reads the current selection from the shared jstSelector instance, not from this element.
        /// </summary>
        public DataView ZaznaczoneJstView
        {
            get { return jstSelector.GetInstance().PodajZaznaczone(); }
        }

	    /// <summary>
	    /// A new binding is built on each read, using unit name as display and ConstID as value.
	    /// </summary>
	    public SloBinding ZaznaczoneJstBinding
	    {
            get
            {
                return new SloBinding
                {
                    DataSource = this.ZaznaczoneJstView, 
                    DisplayMember = NameFactory.ad_Jednostka.Nazwa, 
                    ValueMember = NameFactory.ad_Jednostka.ConstID
                };
            }
	    }

	    private object _jst_const_ID;
	    private object _rok_ID;
	    
	    public object Rok_ID
	    {
	        get
	        {
	            return _rok_ID;
	        }
	        set
	        {
	            _rok_ID = value;
                onRokChanged();
	        }
	    }

        private DataTable _tableLata;
	    /// <summary>
	    /// Loaded from DBRok on first access and then kept for the life of this instance.
	    /// </summary>
	    public DataTable TableLata
	    {
	        get
	        {
	            if(this._tableLata == null)
                    _tableLata = new DBWrapper.Subwencje.DBRok().GetRokPosortowany();
                return _tableLata;
	        }
	    }

	    public SloBinding LataBinding
	    {
            get
            {
                return new SloBinding
                {
                    DataSource = this.TableLata,
                    DisplayMember = NameFactory.sub_Rok.Wartosc,
                    ValueMember = NameFactory.sub_Rok.ID
                };
            }
	    }
        
        #endregion

        #region Collections

        public DataTable TableParametry 
        {
			get { return _tableParametry; }
		}

        DataTable _tableParametry;
	    /// <summary>
	    /// Compiles the given source against System.dll, the running executable and this model
	    /// assembly, so generated code can use the model types. Returns null after copying compile
	    /// errors into ListaBledow.
	    /// </summary>
	    private Assembly GenerujAssembly(string zrodlo)
	    {
	        ICodeCompiler cc = new CSharpCodeProvider().CreateCompiler();

	        CompilerParameters cp = new CompilerParameters();
	        cp.ReferencedAssemblies.Add("System.dll");
	        cp.ReferencedAssemblies.Add(Application.ExecutablePath);
	        cp.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);

	        // If the process working directory no longer exists, it is reset to the application
	        // folder before compiling.
	        if (!System.IO.Directory.Exists(System.Environment.CurrentDirectory))
	        {
	            System.Environment.CurrentDirectory = Application.StartupPath;
	        }

	        CompilerResults cr = cc.CompileAssemblyFromSource(cp, zrodlo);
            CompilingErrors = cr.Errors;

	        if (cr.Errors.HasErrors)
	        {
	            foreach (CompilerError err in this.CompilingErrors)
	            {
                    this.ListaBledow.Add((err.Line - dlugoscPreambuly), err.ErrorText, RodzajBledu.BladKompilacji); 
	            }
	            return null;
	        }
	        return cr.CompiledAssembly;
	    }

        /// <summary>
        /// Strips the accessor syntax: parametry["Stawka"] yields Stawka.
        /// </summary>
        private string podajNazweParametru(string param)
        {
            return param.Replace("parametry[\"", "").Replace("\"]", "");
        }

        /// <summary>
        /// Finds every parametry["name"] reference in Kod and checks that TableParametry has a row
        /// with that sprm_Nazwa. Each missing reference is recorded, repeats included, with the
        /// 1-based line from IloscWystapien. Returns false if any reference is missing and rebuilds
        /// ParamsErrorText on every call.
        /// </summary>
        private bool SprawdzPoprawnoscParametrow()
        {
            // \w+ allows only word characters, so the captured name cannot contain the quote used
            // in the Select filter below.
            Regex reg = new Regex("parametry\\[\"\\w+\"\\]");
            MatchCollection mc =  reg.Matches(this.Kod);
            StringBuilder sb = new StringBuilder();
            bool flag = true;
            foreach (Match m in mc)
            {
                if (this.TableParametry.Select("sprm_Nazwa='" + podajNazweParametru(m.Value) + "'").Length == 0)//w ramach parametru nie ma takiej definicji parametru
                {
                    this.ListaBledow.Add(IloscWystapien(this.Kod, m.Index), "Parametr " + podajNazweParametru(m.Value) + " nie zostal zdefiniowany dla tego algorytmu", RodzajBledu.BlednyParametr);
                    sb.Append(IloscWystapien(this.Kod, m.Index).ToString() + "Parametr " + podajNazweParametru(m.Value) + " nie zostal zdefiniowany dla tego algorytmu" + " \n\r");
                    flag = false;
                }
            }
            _paramsErrorText = sb.ToString();
            return flag;
        }

        protected override bool ZapiszDoBazy()
        {
            // Writes definition and parameter tables together, then drops the cached compiled
            // instance so the next PodajWygenerowanyAlgorytm call recompiles the saved code.
            new DBWrapper.Subwencje.DBAlgorytm().UpdateAll(_sourceDataTable, this._tableParametry);
            if(Algorytm._algorytmy.Contains(this.ID))
            {
                Algorytm._algorytmy.Remove(this.ID);
            }
            return true;
        }

        public override bool ReadOnly
        {
            get
            {
                return this.CzyWartoscHistoryczna;
            }
        }
        #endregion

        /// <summary>
        /// flag is always true, so the result is exactly base.WeryfikujDane().
        /// </summary>
        public override bool WeryfikujDane()
        {
            bool flag = true;
            return base.WeryfikujDane() && flag;
        }

        #region Events method
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
		{
			if (DatabaseChanged != null) DatabaseChanged(this, dbargs);
		}
        #endregion
		#region Functions

        /// <summary>
        /// Loads the definition row and its parameter rows for the current ID.
        /// </summary>
        public override void PobierzDane()
		{
			_sourceDataTable = dbWrapper.GetItem(this.ID);
            _tableParametry = new DBWrapper.Subwencje.DBAlgorytmParametr().GetParamsByAlgorytm(this.ID);
        }

        /// <summary>
        /// A new definition identifies itself (Identyfikator_ID equals its own ID) and starts at
        /// correction number 0.
        /// </summary>
        protected override void UstawWartosciDomyslne()
		{
			this.Identyfikator_ID = this.ID;
			this.KolejnoscKorekty = 0;
        }
        /// <summary>
        /// Saving is refused, with an information dialog, while CzySaZaleznosci reports
        /// dependencies.
        /// </summary>
        public override bool ZapiszDane()
        {
            if (CzySaZaleznosci)
            {
                this.onDomainDialog(KolekcjaTekstow.PodatTekst(SubwencjaRodzajeTekstow.AlgorytmMaZaleznosci),
                    DomainDialog.MessageType.information);
                return false;
            }
            return base.ZapiszDane();
        }
        /// <summary>
        /// Turns a loaded definition into a new version: it copies both tables, gives the copies
        /// new keys and raises KolejnoscKorekty by 1. The copies then replace the element's tables
        /// and Row, so the next save inserts instead of updating. It does nothing and returns false
        /// for rows that are new or detached.
        /// </summary>
        public bool StworzHistorie()
        {

            if (this.Row.RowState != DataRowState.Added && this.Row.RowState != DataRowState.Detached)
            {
                this.OldID = this.ID;
                DataTable newAlgDef = this._sourceDataTable.Copy();
                // Each copy gets a unique Guid name before both are added to one DataSet.
                newAlgDef.TableName = Guid.NewGuid().ToString();
                DataTable newAlgParams = this._tableParametry.Copy();
                newAlgParams.TableName = Guid.NewGuid().ToString();

                DataSet ds = new DataSet();
                ds.Tables.Add(newAlgDef);
                ds.Tables.Add(newAlgParams);
                // The relation ties copied parameters to the copied definition via alg_ID.
                // ADO.NET's default cascade update rule then carries a changed definition key into
                // the parameter rows.
                ds.Relations.Add(newAlgDef.Columns[NameFactory.sub_AlgorytmDefinicja.ID], newAlgParams.Columns[NameFactory.sub_AlgorytmParametr.alg_ID]);

                Utils.UpdatePrimaryKey(newAlgDef, NameFactory.sub_AlgorytmDefinicja.ID, NameFactory.sub_AlgorytmDefinicja.Korekta_alg_ID);
                Utils.UpdatePrimaryKey(newAlgParams, NameFactory.sub_AlgorytmParametr.ID);

                Utils.IncreaseField(newAlgDef, NameFactory.sub_AlgorytmDefinicja.KolejnoscKorekty, 1);

                newAlgDef = Utils.StworzDataTableAdded(newAlgDef);
                newAlgParams = Utils.StworzDataTableAdded(newAlgParams);
                this._sourceDataTable = newAlgDef;
                this._tableParametry = newAlgParams;
                // Row must point at the new table's row, or later property writes would change the
                // discarded copy.
                this.Row = this._sourceDataTable.Rows[0];
                return true;
            }
            return false;
        }

        public bool ZapiszZHistoria()
        {
            // The && skips ZapiszDane when StworzHistorie returns false, so a new or detached
            // definition is not saved by this method.
            return this.StworzHistorie() && this.ZapiszDane();
        }

    	public static void ClearCashedAlgorytms()
    	{
    		Algorytm._algorytmy.Clear();
    	}
        /// <summary>
        /// Returns the cached instance when present; otherwise it builds an Algorytm for the ID and
        /// compiles it. Only a successful (non-null) result is cached, so a failed compile is
        /// retried on the next call.
        /// </summary>
        public static AbstractAlgorytm PodajWygenerowanyAlgorytm(Guid alg_ID)
        {
            if(_algorytmy.Contains(alg_ID))
                return (AbstractAlgorytm) _algorytmy[alg_ID];

            Algorytm _algorytmMetoda = new Algorytm(alg_ID);
            AbstractAlgorytm algorytm = _algorytmMetoda.GenerujAlgorytm();
            if(algorytm != null)
                _algorytmy.Add(alg_ID, algorytm);
            return algorytm;
        }

        protected void onKodChanged()
	    {
	        if (KodChanged != null) KodChanged(this, new EventArgs());
	    }

        protected void onTableParametryChanged()
        {
            if (TableParametryChanged != null) TableParametryChanged(this, new EventArgs());
        }

        protected void onNazwaChanged()
        {
            if (NazwaChanged != null) NazwaChanged(this, new EventArgs());
        }

        protected void onJstConstIDChanged()
        {
            if (JstConstIDChanged != null) JstConstIDChanged(this, new EventArgs());
        }

        protected void onRokChanged()
        {
            if (Rok_IDChanged != null) Rok_IDChanged(this, new EventArgs());
        }

        public int IloscWystapien(string val, int end)
        {
            int ilosc = 0;
            for (int index = val.IndexOf("\n") ; index >= 0 && index <= end; index = val.IndexOf("\n", index + 1))
            {
                ilosc++;
            }
            return ilosc+1;
        }

        /// <summary>
        /// The dialog starts at Yes, so the delete goes ahead unless a handler of onDomainDialog
        /// sets another result. Only the first matching parameter row is deleted.
        /// </summary>
        public void UsunParametr(Guid sprm_ID)
        {
            DomainDialogEventArgs dde = new DomainDialogEventArgs();
            dde.DomainDialog.Caption = "Potwierdzenie operacji";
            dde.DomainDialog.DialogInput = DomainDialog.PossibleInput.YesNo;
            dde.DomainDialog.DialogResult = DomainDialog.Result.Yes;
            dde.DomainDialog.Message = " Czy na pewno chcesz usunąć wybrany parametr?";
            onDomainDialog(this, dde);
            if (dde.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                DataRow[] drow =
                    this.TableParametry.Select("alp_sprm_ID='" + sprm_ID.ToString() + "'");
                if (drow.Length > 0)
                {
                    drow[0].Delete();
                    this.onTableParametryChanged();
                }
            }
        }

        /// <summary>
        /// Runs only when both Rok_ID and JstConstID are set, and both must hold Guids for the
        /// casts. Each live parameter row takes its value for that year and unit, or 0 when none
        /// exists.
        /// </summary>
        public void AktualizujWartosciParametrow()
        {
            if (this.Rok_ID != null && this.JstConstID != null)
            {
                DataTable ptable = new DBWrapper.Subwencje.DBParametrWartosc().GetParamsByRokAndJst((Guid)this.Rok_ID,(Guid)this.JstConstID);
                foreach (DataRow drow in this._tableParametry.Rows)
                {
                    // Deleted rows are skipped because reading their current values throws in
                    // ADO.NET.
                    if (drow.RowState != DataRowState.Deleted)
                    {
                        DataRow[] rows = ptable.Select("pwa_sprm_ID='"+drow[NameFactory.sub_AlgorytmParametr.sprm_ID].ToString()+"'");
                        if (rows.Length > 0)
                        {
                            drow[NameFactory.sub_ParametrWartosc.Wartosc] = rows[0][NameFactory.sub_ParametrWartosc.Wartosc];
                        }
                        else
                        {
                            drow[NameFactory.sub_ParametrWartosc.Wartosc] = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a selection list; choosing a row there calls listaParametrow_AfterSelected,
        /// which passes the chosen sprm_ID on to DodajParametr(Guid).
        /// </summary>
        public ListaDefinicjiParametrow DodajParametr()
        {
            ListaDefinicjiParametrow ldp = new ListaDefinicjiParametrow();
            ldp.RodzajListy = RodzajListy.wybor;
            ldp.AfterSelected += new EventHandler(listaParametrow_AfterSelected);
            return ldp;
        }

        private void listaParametrow_AfterSelected(Object sender, EventArgs e)
        {
            if (((ListaDefinicjiParametrow)sender).ChosenRow != null)
            {
                this.DodajParametr((Guid) ((ListaDefinicjiParametrow) sender).ChosenRow["sprm_ID"]);
            }
        }

        /// <summary>
        /// Loads the parameter definition by ID and adds it; an unknown ID adds nothing.
        /// </summary>
        public void DodajParametr(Guid sprm_ID)
        {
            DataTable ptable = new DBWrapper.Subwencje.DBParametr().GetItem(sprm_ID);
            if (ptable.Rows.Count > 0)
            {
                this.DodajParametr(ptable.Rows[0]);
            }
        }

        /// <summary>
        /// A parameter already linked by alp_sprm_ID is not added twice and only triggers an OK
        /// dialog.
        /// </summary>
        public void DodajParametr(DataRow parametr_row)
        {
            if (
                this.TableParametry.Select("alp_sprm_ID='" + parametr_row["sprm_ID"]?.ToString() + "'").Length >
                0)
            {
                DomainDialogEventArgs dde = new DomainDialogEventArgs();
                dde.DomainDialog.DialogInput = DomainDialog.PossibleInput.OK;
                dde.DomainDialog.Message = " Wskazany parametr juz istnieje w kolekcji";
                onDomainDialog(this, dde);
            }
            else
            {
                // A new link starts with no aggregation, base-year offset 0 and value 0, and
                // carries name and description so reference checks can match sprm_Nazwa.
                DataRow drow = this.TableParametry.NewRow();
                drow["alp_ID"] = Guid.NewGuid();
                drow["alp_sprm_ID"] = parametr_row["sprm_ID"];
                drow["alp_alg_ID"] = this.ID;
                drow["alp_CzyDoAgregacji"] = false;
                drow["alp_rokBazowy"] = 0;
                drow["sprm_Nazwa"] = parametr_row["sprm_Nazwa"];
                drow["sprm_Opis"] = parametr_row["sprm_Opis"];
                drow["pwa_Wartosc"] = 0;
                this.TableParametry.Rows.Add(drow);
                this.onTableParametryChanged();
            }
        }

        /// <summary>
        /// Clears errors and the field caches of RbPDP and Rb27s, then checks parameters and
        /// compiles. Both steps always run, so both kinds of error are listed. Returns the
        /// algorithm result, or null on any recorded error.
        /// </summary>
        public object TestujAlgorytm()
        {
            this.ListaBledow.Clear();
            Sprawozdania.RbPDP.UsunCacheDlaPola();
            Sprawozdania.Rb27s.UsunCacheDlaPola();
           
            bool flag = SprawdzPoprawnoscParametrow();
            AbstractAlgorytm algorytm = GenerujAlgorytm();
            if (algorytm != null
                & flag
                )
            {        
                if(this.AutomatycznaAktualizacjaParametrow)
                    this.AktualizujWartosciParametrow();
                algorytm.ParametrRok = this.Rok_ID;
                algorytm.ParametrJst = this.JstConstID;
                foreach (DataRow drow in this.TableParametry.Rows)
                {
                    if (drow.RowState != DataRowState.Deleted)
                    {
                        // rok_Wartosc is the algorithm year plus the row's offset, so an offset of
                        // -1 gives the year before algorytm.Rok.
                        drow["rok_Wartosc"] = algorytm.Rok + (int)drow["alp_rokBazowy"];
                    }
                }
                algorytm.PobierzParametry(this.TableParametry);
                try
                {
                    return algorytm.PodajWynikAlgorytmu();
                }
                catch (AlgorytmException e)
                {
                    this.ListaBledow.Add(new Blad(0, e.BladAlgorytmu.Komunikat, RodzajBledu.BladWykonania));
                    return null;
                }       
            }
            return null;
        }

        /// <summary>
        /// The type name matches the template's namespace and class name {0}, which is Nazwa. The
        /// returned instance gets this element's ID.
        /// </summary>
        public AbstractAlgorytm GenerujAlgorytm()
        {
            Assembly assembly = this.GenerujAssembly(this.CialoMetody);
            if (assembly != null)
            {
                AbstractAlgorytm algorytm = (AbstractAlgorytm)assembly.CreateInstance("Model.Subwencje." + Nazwa);
                algorytm.ID = ID;
                return algorytm;
            }
            return null;
        }

        #endregion
    }
    

    /// <summary>
    /// One error entry: line within Kod (0 for execution errors), message text and kind.
    /// </summary>
    public class Blad
    {
        public Blad(int numerLini, string komunikat, RodzajBledu rodzajBledu)
        {
            this._numerLini = numerLini;
            this._komunikat = komunikat;
            this._rodzajBledu = rodzajBledu;
        }

        private int _numerLini;
        private string _komunikat;
        private RodzajBledu _rodzajBledu;

        public int NumerLini
        {
            get { return _numerLini; }
            set { _numerLini = value; }
        }
        public string Komunikat
        {
            get { return _komunikat; }
            set { _komunikat = value; }
        }
        public RodzajBledu RodzajBledu
        {
            get { return _rodzajBledu; }
            set { _rodzajBledu = value; }
        }
    }

    /// <summary>
    /// Typed list of Blad entries.
    /// </summary>
    public class ListaBledow :System.Collections.CollectionBase
    {
        public ListaBledow()
        {

        }

        public Blad this[int i] { get { return (Blad)List[i]; } }

        /// <summary>
        /// This overload adds without raising BladAdded.
        /// </summary>
        public void Add(Blad blad)
        {
            this.List.Add(blad);
        }

        /// <summary>
        /// Builds a Blad and raises BladAdded after adding it.
        /// </summary>
        public void Add(int numerLini, string komunikat, RodzajBledu rodzajBledu)
        {
            this.List.Add(new Blad(numerLini, komunikat, rodzajBledu));
            if (this.BladAdded != null)
            {
                BladAdded(this, new EventArgs());
            }
        }

        public event EventHandler BladAdded; 

    }
}
#pragma warning restore 1591
