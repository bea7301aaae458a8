/*
 * Keeps one set of control data: a header row handled by the base class through DBDanaKontrolna,
 * and a table of lines loaded through DBPozycjaKontrolna. Two handlers on the line table work as a
 * pair. The RowChanging handler rejects an incomplete line by throwing. The RowChanged handler
 * then fills in the line's own key, the header key and the classification keys. Every bulk
 * operation (refresh, import, save, close, and the RowChanged handler's own writes) detaches both
 * handlers and reattaches them afterwards. Saving validates first, then saves the header through
 * the base class, then writes the lines. The aggregation wizard copies lines from another
 * control-data set of the same year, quarter and level straight into the database, then reloads
 * them.
 */
using DBWrapper;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;
using System;
using System.Data;
using System.IO;
using System.Linq;
using Model.Common;
using Model.Administracja.Kreatory;

namespace Model.Administracja
{
    /// <summary>
    /// Domain object for one control-data header and its lines; read-only state, editability of
    /// lines and wizard availability all derive from the status and type dictionary entries.
    /// </summary>
    public class DanaKontrolna : Element 
    {
        #region Pola

        /// <summary>
        /// Import source handed to AbstractDaneKontrolneGenerator.Create by Importuj; the
        /// constructor sets it to an empty string.
        /// </summary>
        private String import;

        /// <summary>
        /// Loads the line table in OdswiezDane and writes it back in ZapiszDane.
        /// </summary>
        private DBPozycjaKontrolna dbPozycjaKontrolna;

        /// <summary>
        /// The line table; OdswiezDane replaces it, so the handlers are always moved from the old
        /// instance to the new one.
        /// </summary>
        private DataTable pozycjeTable;

        private KoleckcjaKreatorow _kreatory;
        /// <summary>
        /// Passed with ID to PodajPozycjeKontrolne when lines are loaded; null when the
        /// one-argument constructor is used.
        /// </summary>
        private Object _jstConstID;
        #endregion

        #region Zdarzenia

        /// <summary>
        /// Static, so each subscriber hears about changes to any DanaKontrolna instance, with the
        /// changed object as sender.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;

        #endregion

        #region Właściwości

        #region Możliwość edytowania

        /// <summary>
        /// Locked when the status is the "zatwierdzony" entry; if the row has an original version,
        /// the saved status is read, so an unsaved status change neither locks nor unlocks the
        /// object.
        /// </summary>
        public override Boolean ReadOnly
        {
            get
            {
                try
                {
                    if (Row.HasVersion(DataRowVersion.Original))
                    {
                        return ((Guid)Row[NameFactory.ad_DanaKontrolna.Status_slo_ID, DataRowVersion.Original]).Equals(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyDanychKontrolnych,"zatwierdzony"));
                    }
                    else
                    {
                        return ((Guid)Row[NameFactory.ad_DanaKontrolna.Status_slo_ID]).Equals(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyDanychKontrolnych, "zatwierdzony"));
                    }
                }
                catch (Exception )
                {
                    // Any failure, such as casting a DBNull status to Guid, leaves the object
                    // editable.
                    return false;
                }
            }
        }
        public Boolean AllowEdit
        {
            get
            {
                return !ReadOnly;
            }
        }

        /// <summary>
        /// False when read-only, when no type is set, or when the type is the one that enables the
        /// wizard, so for a set type this and CzyDostepneKreatory never are both true.
        /// </summary>
        public Boolean CzyPozycjeMoznaEdytowac
        {
            get
            {
                return !ReadOnly && Typ != DBNull.Value &&
                        ((Guid)Typ) != SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDanychKontrolnych, "informacjaCITdoRb-27s");
            }
        }

        /// <summary>
        /// Checks only the type; the status is checked later by the wizard itself.
        /// </summary>
        public Boolean CzyDostepneKreatory
        {
            get
            {
                if (Typ != DBNull.Value && (Guid)Typ == SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDanychKontrolnych, "informacjaCITdoRb-27s"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Created lazily on first read; the constructor registers the aggregation wizard here.
        /// </summary>
        public KoleckcjaKreatorow Kreatory
        {
            get
            {
                if (_kreatory == null)
                {
                    _kreatory = new KoleckcjaKreatorow();
                }
                return _kreatory;
            }
            set { _kreatory = value; }
        }
        #endregion

        #region Pola wyboru

        public DataView SlownikTyp
        {
            get
            {
                return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyDanychKontrolnych);
            }
        }

        #endregion

        #region Właściwości danych kontrolnych

        /// <summary>
        /// Any value that is not a Guid, including null, is stored as DBNull, which WeryfikujDane
        /// then reports as a missing type.
        /// </summary>
        public Object Typ
        {
            get { return Row[NameFactory.ad_DanaKontrolna.Typ_slo_ID]; }
            set
            {
                if (value is Guid)
                {
                    Row[NameFactory.ad_DanaKontrolna.Typ_slo_ID] = value;
                }
                else
                {
                    Row[NameFactory.ad_DanaKontrolna.Typ_slo_ID] = DBNull.Value;
                }
            }
        }

        public Int32 Rok
        {
            get { return Convert.ToInt32(Row[NameFactory.ad_DanaKontrolna.Rok]); }
            set { Row[NameFactory.ad_DanaKontrolna.Rok] = value; }
        }

        /// <summary>
        /// The setter also moves Data to the last day of the quarter of the current Rok, so Rok
        /// must be set before Kwartal.
        /// </summary>
        public Int32 Kwartal
        {
            get { return Convert.ToInt32(Row[NameFactory.ad_DanaKontrolna.Kwartal]); }
            set { Row[NameFactory.ad_DanaKontrolna.Kwartal] = value;
                // Goes through the Data setter, so StanSlownikaNaDzien follows the new quarter end
                // as well.
                this.Data = Model.Sprawozdania.Okres.PodajDateOstatniegoDniaKwartalu(this.Rok, value);
            }
        }

        public Object Poziom
        {
            get { return Row[NameFactory.ad_DanaKontrolna.PoziomSystemu_slo_ID]; }
            set { Row[NameFactory.ad_DanaKontrolna.PoziomSystemu_slo_ID] = value; }
        }

        public DateTime Data
        {
            get
            {
                try
                {
                    // When the column cannot be converted, for example when it is DBNull, today's
                    // date is returned instead of throwing.
                    return Convert.ToDateTime(Row[NameFactory.ad_DanaKontrolna.Data]);
                }
                catch (Exception )
                {
                    return DateTime.Today.Date;
                }
            }
            set 
            {
                // Updated before the column so that the dictionaries dated by StanSlownikaNaDzien
                // follow the new date.
                this.StanSlownikaNaDzien = value;
                Row[NameFactory.ad_DanaKontrolna.Data] = value; 
            }
        }

        public String PodstawaPrawna
        {
            get { return Row[NameFactory.ad_DanaKontrolna.PodstawaPrawna].ToString(); }
            set { Row[NameFactory.ad_DanaKontrolna.PodstawaPrawna] = value; }
        }

        public String Import
        {
            get {
                return import;
            }
            set
            {
                this.import = value;
            }
        }
        #endregion

        #region Pola wyboru

        public DataView SlownikStatus
        {
            get
            {
                return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.statusyDanychKontrolnych);
            }
        }

        /// <summary>
        /// Same rule as Typ: a non-Guid value is stored as DBNull.
        /// </summary>
        public Object Status
        {
            get { return Row[NameFactory.ad_DanaKontrolna.Status_slo_ID]; }
            set
            {
                if (value is Guid)
                {
                    Row[NameFactory.ad_DanaKontrolna.Status_slo_ID] = value;
                }
                else
                {
                    Row[NameFactory.ad_DanaKontrolna.Status_slo_ID] = DBNull.Value;
                }
            }
        }

        public DataView SlownikJednostka
        {
            get
            {
                return jstSelector.GetInstance().PodajZaznaczone();
            }
        }   

        #endregion

        #region

        /// <summary>
        /// The view belongs to the current table; a view taken before OdswiezDane still shows the
        /// old table.
        /// </summary>
        public DataView Pozycje
        {
            get
            {
                return pozycjeTable.DefaultView;
            }
        }

        #endregion

        #region Słowniki klasyfikacji budżetowej

        public DataView SlownikDzialy
        {
            get
            {
                return Klasyfikacja.GetInstance().PodajDzialy();
            }
        }

        public DataView SlownikRozdzialy
        {
            get
            {
                return Klasyfikacja.GetInstance().PodajRozdzialy();
            }
        }

        public DataView SlownikParagrafy
        {
            get
            {
                return Klasyfikacja.GetInstance().PodajParagrafyDochodowe();
            }
        }

        public DataView SlownikFinansowanie
        {
            get
            {
                return Klasyfikacja.GetInstance().PodajFinansowania(Klasyfikacja.Finansowanie.dochodow);
            }
        }

        /// <summary>
        /// Rebuilt on each read, filtered by the licence's JST ID and the current
        /// StanSlownikaNaDzien.
        /// </summary>
        public DataView SlownikDysponent
        {
            get
            {
                return SubSystemFactory.Concrete.MakeDataTableDysponenciDotacjiDlaDanychKontrolnych(Licencja.Instance.JstID,StanSlownikaNaDzien).DefaultView;
            }
        }
        #endregion
        public DataTable PozycjeDataTable
        {
            get
            {
                return this.pozycjeTable;
            }
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Sets defaults for a new object, assigns the fields that OdswiezDane needs, loads the
        /// lines, and registers the aggregation wizard.
        /// </summary>
        public DanaKontrolna( System.Guid ID , Object jstConstID)
            : base(ID,new DBDanaKontrolna())
        {
            WymusZapytanieOZapis = true;
            if (this.CzyNowy)
            {
                // The order matters: Data gives Rok, then the Kwartal setter moves Data to the
                // quarter end, so today's date is replaced by the last day of its quarter.
                Data =  DateTime.Today;
                Rok = Data.Year;
                // Month to quarter: month 1 gives (1+2)/3 = 1, month 3 gives 5/3 = 1, month 4
                // gives 6/3 = 2, month 12 gives 14/3 = 4.
                Kwartal = (Data.Month + 2) / 3;
                Poziom = SubSystemFactory.Concrete.TypOdbiorcy.ID;
                Status = SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyDanychKontrolnych, "roboczy");
                   
            }

            import = string.Empty;

            // Both fields must be set before OdswiezDane, which uses them to load the lines.
            dbPozycjaKontrolna = new DBWrapper.Administracja.DBPozycjaKontrolna();
            _jstConstID = jstConstID;
            // For an existing object the Data setter was never called, so the dictionary date is
            // taken from the stored date here.
            StanSlownikaNaDzien = Data;
            OdswiezDane();

            // dodanie kreatorów do DanaKontrolna
            AgregujZInformacjCITpodatkachWgUS aggregator = new AgregujZInformacjCITpodatkachWgUS(this) { Uprawnienie = this.EdytowanieVerb };
            this.Kreatory.Add(aggregator);
        }

        /// <summary>
        /// Loads lines without a JST ConstID.
        /// </summary>
        public DanaKontrolna(System.Guid ID) : this(ID,null) { }
        #endregion

        #region Metody

        /// <summary>
        /// Handlers are removed from the old table first, so that table no longer calls back into
        /// this object after it is replaced.
        /// </summary>
        public override void OdswiezDane()  
        {
            if (pozycjeTable != null)
            {
                pozycjeTable.RowChanging -= new DataRowChangeEventHandler(pozycjeTable_RowChanging);
                pozycjeTable.RowChanged -= new DataRowChangeEventHandler(pozycjeTable_RowChanged);
            }
            pozycjeTable = dbPozycjaKontrolna.PodajPozycjeKontrolne(ID,_jstConstID);
            pozycjeTable.TableName = "DaneKontrolne_Pozycje";
            // Allows a line to be added without a key; the RowChanged handler supplies one.
            pozycjeTable.Columns[NameFactory.ad_DanaKontrolnaPozycja.ID].AllowDBNull = true;
            // Handlers are attached only after the table is loaded, so the loaded lines are not
            // validated or re-keyed.
            pozycjeTable.RowChanging += new DataRowChangeEventHandler(pozycjeTable_RowChanging);
            pozycjeTable.RowChanged += new DataRowChangeEventHandler(pozycjeTable_RowChanged);
        }

        /// <summary>
        /// Checks each line that is not deleted, then the header fields, and for a new object the
        /// period rules; a failed period check shows a dialog and returns false even when ErrorList
        /// is empty.
        /// </summary>
        public override Boolean WeryfikujDane()
        {
            ErrorList.Clear();
            foreach (DataRow pozycjaKontrolna in pozycjeTable.Rows)
            {
                if (pozycjaKontrolna.RowState != DataRowState.Deleted)
                {
                    // Errors from an earlier pass are cleared, so only the current checks remain
                    // on the row.
                    pozycjaKontrolna.ClearErrors();
                    
                    // The GUID keys are checked here, but the error is placed on the text column
                    // the user edits; a key stays empty when the RowChanged lookup found no match
                    // for the code.
                    if (pozycjaKontrolna[NameFactory.ad_DanaKontrolnaPozycja.dz_ID] == DBNull.Value)
                    {
                        pozycjaKontrolna.SetColumnError(NameFactory.ad_DanaKontrolnaPozycja.Dzial, "wartość nie może być pusta");
                    }

                    if (pozycjaKontrolna[NameFactory.ad_DanaKontrolnaPozycja.roz_ID] == DBNull.Value)
                    {
                        pozycjaKontrolna.SetColumnError(NameFactory.ad_DanaKontrolnaPozycja.Rozdzial, "wartość nie może być pusta");
                    }

                    if (pozycjaKontrolna[NameFactory.ad_DanaKontrolnaPozycja.par_ID] == DBNull.Value)
                    {
                        pozycjaKontrolna.SetColumnError(NameFactory.ad_DanaKontrolnaPozycja.Paragraf, "wartość nie może być pusta");
                    }

                    if (pozycjaKontrolna[NameFactory.ad_DanaKontrolnaPozycja.fp_ID] == DBNull.Value)
                    {
                        pozycjaKontrolna.SetColumnError(NameFactory.ad_DanaKontrolnaPozycja.FinPar, "wartość nie może być pusta");
                    }

                    // sprawdzenie czy FK Dysponent_jst istnieje
                    if (pozycjaKontrolna[NameFactory.ad_DanaKontrolnaPozycja.Dysponent_jst_ID] != System.DBNull.Value)
                    {
                        // The dispatcher table is rebuilt for each line that has a dispatcher, and
                        // the stored value is parsed into a Guid for comparison; no match for the
                        // current date flags the line.
                        if (SubSystemFactory.Concrete.MakeDataTableDysponenciDotacji(StanSlownikaNaDzien).AsEnumerable().Where(dysponent => dysponent.Field<Guid>(NameFactory.ad_Jednostka.ID) == new Guid(pozycjaKontrolna[NameFactory.ad_DanaKontrolnaPozycja.Dysponent_jst_ID].ToString())).Count() == 0)
                        {
                            pozycjaKontrolna.SetColumnError(NameFactory.ad_DanaKontrolnaPozycja.Dysponent_jst_ID, "dla wybranej daty 'Stan na dzień' ten dysponent jest nieprawidłowy");
                        }
                    }
                }
            }

            if (Typ == System.DBNull.Value)
            {
                ErrorList.Add(new Error("Podaj typ", "Typ"));
            }
            if (Status == System.DBNull.Value)
            {
                ErrorList.Add(new Error("Podaj status", "Status"));
            }

            // Any row error, including those set just above, adds one aggregated "Pozycje" error.
            if (pozycjeTable.GetErrors().Length != 0)
            {
                ErrorList.Add(new Error("Błędy","Pozycje"));
            }
            // The period checks run only when the other checks pass, because they cast Typ and
            // Poziom to Guid.
            if (ErrorList.Count == 0 && IsNew)
            {                
                // Another set with the same type, year, quarter and level blocks the save.
                if (((DBDanaKontrolna)dbWrapper).PodajDaneKontrolneDlaOkresu((Guid)Typ, this.Rok, this.Kwartal, (Guid)this.Poziom).Rows.Count > 0)
                {
                    this.onDomainDialog("Istnieją już dane kontrolne w tym okresie!.", DomainDialog.MessageType.error);
                    return false;
                }
                
                // The quarter number is used as the code of the okresyMF entry; for example,
                // Kwartal 3 looks up code "3".
                String kod = this.Kwartal.ToString();
                int rok_kod = this.Rok;
                Guid id_okres = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, kod);

                // A null result means the reporting period for that year and quarter does not
                // exist.
                Object nr_kolejny = new DBDanaKontrolna().CzyOkresSprawozdawczyIstnieje(rok_kod, id_okres);
                if ( nr_kolejny == null)
                {
                    this.onDomainDialog("Nie można zapisać danych kontrolnych, ponieważ okres sprawozdawczy: "+this.Kwartal+" kwartał "+this.Rok+" roku nie istnieje!", DomainDialog.MessageType.error);
               
                    return false;
                }
            }
            
            return ErrorList.Count == 0;
        }

        /// <summary>
        /// Fills the line table from the generator chosen by Import; an import source with no
        /// generator leaves the table unchanged.
        /// </summary>
        public void Importuj()
        {
            AbstractDaneKontrolneGenerator generator = AbstractDaneKontrolneGenerator.Create(Import);

            if (generator == null)
            {
                return;
            }

            generator.Rok = Rok;
            generator.Kwartal = Kwartal;
            generator.Data = Data;

            // Handlers are detached during generation, so generated lines are neither rejected by
            // RowChanging nor given keys by RowChanged; any keys they need come from the
            // generator.
            pozycjeTable.BeginLoadData();
            pozycjeTable.RowChanging -= new DataRowChangeEventHandler(pozycjeTable_RowChanging);
            pozycjeTable.RowChanged -= new DataRowChangeEventHandler(pozycjeTable_RowChanged);
            try
            {
                generator.Generuj(pozycjeTable,ID);
            }
            finally
            {
                // Reattached in finally, so a failing generator still leaves validation active.
                pozycjeTable.RowChanged += new DataRowChangeEventHandler(pozycjeTable_RowChanged);
                pozycjeTable.RowChanging += new DataRowChangeEventHandler(pozycjeTable_RowChanging);
                pozycjeTable.EndLoadData();
            }
        }

        /// <summary>
        /// Validates first; the base class then saves the header, and the lines are written only
        /// when that succeeds, so lines are not written under a header whose save failed.
        /// </summary>
        public override Boolean ZapiszDane()
        {
            if (!WeryfikujDane())
            {
                return false;
            }
            // Detached so that row changes made while saving do not run the throwing validation or
            // the key derivation.
            pozycjeTable.RowChanging -= new DataRowChangeEventHandler(pozycjeTable_RowChanging);
            pozycjeTable.RowChanged -= new DataRowChangeEventHandler(pozycjeTable_RowChanged);
            try
            {
                if (!base.ZapiszDane())
                {
                    return false;
                }
                dbPozycjaKontrolna.UpdateTable(pozycjeTable);
            }
            finally
            {
                pozycjeTable.RowChanged += new DataRowChangeEventHandler(pozycjeTable_RowChanged);
                pozycjeTable.RowChanging += new DataRowChangeEventHandler(pozycjeTable_RowChanging);
            }
            return true;
        }

        /// <summary>
        /// Deletes the lines first, then marks the header row deleted and writes it, and only then
        /// notifies subscribers.
        /// </summary>
        public void Usun()
        {
            new DBPozycjaKontrolna().UsunDanaKontrolna(ID);

            // The event arguments are built before the row is deleted.
            DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs();
            dbargs.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            dbargs.ID = ID;
            dbargs.ModifiedObject = this;

            Row.Delete();

            this.ZapiszDoBazy();

            this.OnDatabaseChanged(dbargs);
        }

        /// <summary>
        /// Runs before a line change is committed; any error found ends with an exception, which
        /// cancels the change, and the column errors stay visible on the row.
        /// </summary>
        private void pozycjeTable_RowChanging(object sender, DataRowChangeEventArgs e)
        {
            e.Row.ClearErrors();
             
            if( e.Row[NameFactory.ad_DanaKontrolnaPozycja.jst_ID] == System.DBNull.Value){
                e.Row.SetColumnError(NameFactory.ad_DanaKontrolnaPozycja.jst_ID, "Podaj jednostkę");
            }

            if (e.Row[NameFactory.ad_DanaKontrolnaPozycja.Dzial] == System.DBNull.Value)
            {
                e.Row.SetColumnError(NameFactory.ad_DanaKontrolnaPozycja.Dzial, "Podaj dział");
            }

            if (e.Row[NameFactory.ad_DanaKontrolnaPozycja.Rozdzial] == System.DBNull.Value)
            {
                e.Row.SetColumnError(NameFactory.ad_DanaKontrolnaPozycja.Rozdzial, "Podaj rozdział");
            }

            // The section must be a prefix of the chapter's code; for example, section 801 with
            // chapter 80101 passes, while section 801 with chapter 85201 is flagged.
            if (e.Row[NameFactory.ad_DanaKontrolnaPozycja.Dzial] != System.DBNull.Value && e.Row[NameFactory.ad_DanaKontrolnaPozycja.Rozdzial] != System.DBNull.Value && !e.Row[NameFactory.ad_DanaKontrolnaPozycja.Rozdzial].ToString().StartsWith(e.Row[NameFactory.ad_DanaKontrolnaPozycja.Dzial].ToString()))
            {
                e.Row.SetColumnError(NameFactory.ad_DanaKontrolnaPozycja.Rozdzial, "Rozdział nie odpowiada działowi");
            }

            if (e.Row[NameFactory.ad_DanaKontrolnaPozycja.Paragraf] == System.DBNull.Value)
            {
                e.Row.SetColumnError(NameFactory.ad_DanaKontrolnaPozycja.Paragraf,"Podaj paragraf");
            }

            if (e.Row[NameFactory.ad_DanaKontrolnaPozycja.FinPar] == System.DBNull.Value)
            {
                e.Row.SetColumnError(NameFactory.ad_DanaKontrolnaPozycja.FinPar, "Podaj finansoweanie");
            }

            if (e.Row.HasErrors)
            {
                throw new Exception("Popraw błędy.");
            }
        }

        /// <summary>
        /// Runs after a committed change and fills derived columns on the same row; the handlers
        /// are detached first because each write here would otherwise fire both handlers again.
        /// </summary>
        private void pozycjeTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            pozycjeTable.RowChanging -= new DataRowChangeEventHandler(pozycjeTable_RowChanging);
            pozycjeTable.RowChanged -= new DataRowChangeEventHandler(pozycjeTable_RowChanged);

            try
            {
                
                // A fresh ID is assigned only to a row that has none yet, so an edited row keeps
                // its key.
                if (e.Row[NameFactory.ad_DanaKontrolnaPozycja.ID] == DBNull.Value)
                {
                    e.Row[NameFactory.ad_DanaKontrolnaPozycja.ID] = Guid.NewGuid();
                }
                // The jst_ID cast relies on RowChanging having rejected lines without a unit.
                e.Row[NameFactory.ad_DanaKontrolnaPozycja.jst_ConstID] = new Jednostka((Guid)e.Row[NameFactory.ad_DanaKontrolnaPozycja.jst_ID]).ConstID;
                // Ties the line to this header.
                e.Row[NameFactory.ad_DanaKontrolnaPozycja.dk_ID] = ID;
                // Codes not found in the classification give DBNull, which WeryfikujDane reports
                // as an empty value.
                e.Row[NameFactory.ad_DanaKontrolnaPozycja.dz_ID] =Klasyfikacja.GetInstance().PodajGuidDzialu(e.Row[NameFactory.ad_DanaKontrolnaPozycja.Dzial].ToString()) ?? DBNull.Value;
                e.Row[NameFactory.ad_DanaKontrolnaPozycja.roz_ID] = Klasyfikacja.GetInstance().PodajGuidRozdzialu(e.Row[NameFactory.ad_DanaKontrolnaPozycja.Rozdzial].ToString()) ?? DBNull.Value;
                e.Row[NameFactory.ad_DanaKontrolnaPozycja.par_ID] = Klasyfikacja.GetInstance().PodajGuidParagrafu(e.Row[NameFactory.ad_DanaKontrolnaPozycja.Paragraf].ToString(), Klasyfikacja.TypParagrafu.dochodowy) ?? DBNull.Value;
                e.Row[NameFactory.ad_DanaKontrolnaPozycja.fp_ID] = Klasyfikacja.GetInstance().PodajGuidFinansowania(e.Row[NameFactory.ad_DanaKontrolnaPozycja.FinPar].ToString(),Klasyfikacja.Finansowanie.dochodow) ?? DBNull.Value;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pozycjeTable.RowChanged += new DataRowChangeEventHandler(pozycjeTable_RowChanged);
                pozycjeTable.RowChanging += new DataRowChangeEventHandler(pozycjeTable_RowChanging);
            }
        }

        /// <summary>
        /// Raises the static event only when someone has subscribed.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DanaKontrolna.DatabaseChanged != null)
            {
                DanaKontrolna.DatabaseChanged(this, dbargs);
            }
        }

        /// <summary>
        /// Detaches the handlers before the base class closes.
        /// </summary>
        public override void Close()
        {
            pozycjeTable.RowChanging -= new DataRowChangeEventHandler(pozycjeTable_RowChanging);
            pozycjeTable.RowChanged -= new DataRowChangeEventHandler(pozycjeTable_RowChanged);

            base.Close();
        }

        /// <summary>
        /// Runs the wizard registered under the key; when the lookup yields null, returns null and
        /// runs nothing.
        /// </summary>
        public AbstractDomainClass WykonajKreator(string key)
        {
            AbstractKreator kreator = this.Kreatory[key];
            if (kreator != null)
            {
                return kreator.Wykonaj();
            }
            else { return null; }

        }

        /// <summary>
        /// Copies lines from the "informacjaCITwgUS" set of the same year, quarter and level into
        /// this set; refused for an approved status.
        /// </summary>
        public Boolean AgregujZInformacjCITpodatkachWgUS()
        {
            if (((Guid)this.Status) == SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyDanychKontrolnych, "zatwierdzony"))
            {
                this.onDomainDialog("Dla statusu 'Zatwierdzony' nie jest możliwe użycie kreatora!", DomainDialog.MessageType.error);
                return false;
            }

            DBSzablonyImportuDanychKontrolnych dbszab = new DBSzablonyImportuDanychKontrolnych();
            // pobranie ID danych kontrolnych agregowanych 
            DataTable tableAgr = ((DBDanaKontrolna)this.dbWrapper).PodajDaneKontrolneDlaOkresu(SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDanychKontrolnych, "informacjaCITwgUS"), this.Rok, this.Kwartal, (Guid)this.Poziom);
            if (tableAgr.Rows.Count == 0)
            {
                this.onDomainDialog("Nie znaleziono w tym okresie danych kontrolnych typu 'Informacja o CIT i podatkach (wg US)'.", DomainDialog.MessageType.error);
                return false;
            }

            // When several sets match, only the first row is used.
            Guid danaKontrolnaAgregowana = (Guid)tableAgr.Rows[0][NameFactory.ad_DanaKontrolna.ID];

            // pobieramy dane do agregacji
            DataTable tableDoAgregacji = new DBPozycjaKontrolna().PobierzDaneDoAgregacjiZInformacjCITpodatkachWgUS(danaKontrolnaAgregowana);

            // Przygotowanie listy parametrów do wprowadzenia danych w nowej postaci do wskazanego zestawienia jako pozycja kontrolna 
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            // The loop fills values by position, so this order is fixed: for example, index 1 is
            // jst_ID and index 8 is Wykonanie. Indexes 7, 10, 15 and 16 are never filled and stay
            // DBNull, and index 0 always holds this ID.
            parametry.Add("dkp_dk_ID", this.ID);
            parametry.Add("dkp_jst_ID", DBNull.Value);
            parametry.Add("dkp_jst_ConstID", DBNull.Value);
            parametry.Add("@dkp_Dzial", DBNull.Value);
            parametry.Add("@dkp_Rozdzial", DBNull.Value);
            parametry.Add("@dkp_Paragraf", DBNull.Value);
            parametry.Add("@dkp_FinPar", DBNull.Value);
            parametry.Add("@dkp_Plan", DBNull.Value);
            parametry.Add("@dkp_Wykonanie", DBNull.Value);
            parametry.Add("@dkp_Naleznosci", DBNull.Value);
            parametry.Add("@dkp_Potracenia", DBNull.Value);
            parametry.Add("@dkp_DochodyPrzekazane", DBNull.Value);
            parametry.Add("@dkp_NaleznosciPozostale", DBNull.Value);
            parametry.Add("@dkp_ZaleglosciNetto", DBNull.Value);
            parametry.Add("@dkp_Nadplaty", DBNull.Value);
            parametry.Add("@SymbolDysponenta", DBNull.Value);
            parametry.Add("@dkp_UrzadSkarbowy", DBNull.Value);

            // A new header is saved before any lines are inserted that refer to its ID; a failed
            // save stops before anything is inserted.
            if (this.CzyNowy && !this.ZapiszDane())
            {
                return false;
            }

            onProgressStart("Agregowanie danych", tableDoAgregacji.Rows.Count);
            int i = 0;
            foreach (DataRow row in tableDoAgregacji.Rows)
            {
                // Shows the rows still left; with 10 rows and i = 3 it shows "Pozostało:7".
                onProgressChanged(i, "Pozostało:" + (tableDoAgregacji.Rows.Count - i).ToString());
                parametry[1].Value = row[NameFactory.ad_DanaKontrolnaPozycja.jst_ID];
                parametry[2].Value = row[NameFactory.ad_DanaKontrolnaPozycja.jst_ConstID];
                parametry[3].Value = row[NameFactory.ad_DanaKontrolnaPozycja.Dzial];
                parametry[4].Value = row[NameFactory.ad_DanaKontrolnaPozycja.Rozdzial];
                parametry[5].Value = row[NameFactory.ad_DanaKontrolnaPozycja.Paragraf];
                parametry[6].Value = row[NameFactory.ad_DanaKontrolnaPozycja.FinPar];
                parametry[8].Value = row[NameFactory.ad_DanaKontrolnaPozycja.Wykonanie];
                parametry[9].Value = row[NameFactory.ad_DanaKontrolnaPozycja.Naleznosc];
                parametry[11].Value = row[NameFactory.ad_DanaKontrolnaPozycja.DochodyPrzekazane];
                parametry[12].Value = row[NameFactory.ad_DanaKontrolnaPozycja.NaleznosciPozostale];
                parametry[13].Value = row[NameFactory.ad_DanaKontrolnaPozycja.ZaleglosciNetto];
                parametry[14].Value = row[NameFactory.ad_DanaKontrolnaPozycja.Nadplaty];
                // Each line is inserted directly through the template wrapper, bypassing
                // pozycjeTable and its handlers.
                dbszab.WprowadzPozycje(parametry);
                onProgressChanged(++i);
            }

            onProgressStop();
            // The header is saved through ZapiszDane, which validates first; a validation failure
            // returns false.
            if (!this.ZapiszDane())
            {
                return false;
            }
            // Reloads the lines so that those inserted directly into the database appear in
            // pozycjeTable.
            this.OdswiezDane();
            return true;
        }

        #endregion
    }
}
