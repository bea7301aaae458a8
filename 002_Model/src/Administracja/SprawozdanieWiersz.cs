/*
 * Binds one editable report-row record to a data row through object-typed properties. Each getter
 * and setter reads or writes a column of Row, named through NameFactory.ad_SprawozdanieWiersz. The
 * constructor loads the dictionary views that supply choices for the lookup fields, and it builds
 * one period view that combines two dictionaries. The two lookup setters store any value but
 * record an error for that property unless the value is a Guid or DBNull. Changes are announced
 * through one static event, which is raised both by the instance OnDatabaseChanged and by the
 * static Usun, which deletes a row by id without building the object.
 */
using System;
using System.Data;
using DBWrapper;
using Model.Common;

namespace Model.Administracja
{
    /// <summary>
    /// Porozumienie obiektu SprawozdanieWiersz.
    /// </summary>
    public class SprawozdanieWiersz : Element
    {

        #region Pola prywatne
       
        /// <summary>
        /// Dictionary views filled once in the constructor. The first two have only getters; the
        /// others can also be replaced through their setters.
        /// </summary>
        DataView _typSprawozdaniaDataView;
        DataView _czescSprawozdaniaDataView;
        DataView _typJednostkiDataView;
        /// <summary>
        /// Both cell views are loaded from the same dictionary code, ListaKomorek, each by its own
        /// PodajSlownik call.
        /// </summary>
        DataView _niedostepneKomorkiDataView;
        DataView _komorkiTylkoDoOdczytuDataView;
        /// <summary>
        /// Built in the constructor on a cloned table that holds rows of two dictionaries, not
        /// taken directly from a single dictionary.
        /// </summary>
        DataView _okresDataView;
        

        #endregion


        #region Properties dla edytowanego rekordu

                
        public object TypSprawozdania
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.TypSprawozdania_slo_ID]; }
            set
            {
                // The old error is cleared first so that a valid value leaves no stale message.
                // The value is written to the row even when the check below fails, so a wrong
                // value is reported through the error list rather than refused.
                ErrorList.ClearErrorForProperty("TypSprawozdania");
                Row[NameFactory.ad_SprawozdanieWiersz.TypSprawozdania_slo_ID] = value;
                // Only a Guid or DBNull.Value passes. For example, a string value adds the "not on
                // the list" error for TypSprawozdania.
                if (!(value is Guid) && value != DBNull.Value)
                    ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "TypSprawozdania"));
            }
        }

        public DataView TypSprawozdaniaDataView
        {
            get { return _typSprawozdaniaDataView; }
        }


        public object CzescSprawozdania
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.CzescSprawozdania_slo_ID]; }
            set
            {
                // Same rule as TypSprawozdania: clear this property's error, store the value, then
                // flag anything that is neither a Guid nor DBNull.
                ErrorList.ClearErrorForProperty("CzescSprawozdania");
                Row[NameFactory.ad_SprawozdanieWiersz.CzescSprawozdania_slo_ID] = value;
                if (!(value is Guid) && value != DBNull.Value)
                    ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "CzescSprawozdania"));
            }
        }

        public DataView CzescSprawozdaniaDataView
        {
            get { return _czescSprawozdaniaDataView; }
        }

        
        public object Kod
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.Kod]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.Kod] = value; }
        }

        public object Symbol
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.Symbol]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.Symbol] = value; }
        }

        public object Opis
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.Opis]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.Opis] = value; }
        }

        public object Kolejnosc
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.Kolejnosc]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.Kolejnosc] = value; }
        }

        public object DataOd
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.DataOd]; }
            set 
            {
                ErrorList.ClearErrorForProperty("DataOd");
                // Values that CzyNull treats as empty are stored as DBNull.Value rather than as
                // given, so the column holds either a real value or a database null.
                if (CzyNull(value))
                    Row[NameFactory.ad_SprawozdanieWiersz.DataOd] = DBNull.Value;
                else
                    Row[NameFactory.ad_SprawozdanieWiersz.DataOd] = value;
            }
        }

        public object DataDo
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.DataDo]; }
            set 
            {
                ErrorList.ClearErrorForProperty("DataDo");
                // Same null normalisation as DataOd. No ordering check against DataOd is made
                // here.
                if (CzyNull(value))
                    Row[NameFactory.ad_SprawozdanieWiersz.DataDo] = DBNull.Value;
                else
                    Row[NameFactory.ad_SprawozdanieWiersz.DataDo] = value;
            }
        }

        public object MoznaUszczeg
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.MoznaUszczeg]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.MoznaUszczeg] = value; }
        }

        /// <summary>
        /// Read and written as is, with no conversion or validation, like the other plain column
        /// properties.
        /// </summary>
        public object TypJednostkiAtrybut
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.TypJednostki]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.TypJednostki] = value; }
        }

        public object Format
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.Format]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.Format] = value; }
        }

        public object Maska
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.Maska]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.Maska] = value; }
        }

        public object JednMiary
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.JednMiary]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.JednMiary] = value; }
        }

        public object NiedostepneKomorkiAtrybut
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.NiedostepneKomorki] = value; }
        }

        public object KomorkiTylkoDoOdczytuAtrybut
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu] = value; }
        }

        public object OkresAtrybut
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.Okres]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.Okres] = value; }
        }

        /// <summary>
        /// Unlike the two report views above, these four views have setters, so a caller can
        /// replace the list the constructor loaded.
        /// </summary>
        public DataView TypJednostkiDataView
        {
            get { return this._typJednostkiDataView; }
            set { this._typJednostkiDataView = value; }
        }

        public DataView NiedostepneKomorkiDataView
        {
            get { return _niedostepneKomorkiDataView; }
            set { _niedostepneKomorkiDataView = value; }
        }

        public DataView KomorkiTylkoDoOdczytuDataView
        {
            get { return _komorkiTylkoDoOdczytuDataView; }
            set { _komorkiTylkoDoOdczytuDataView = value; }
        }

        public DataView OkresDataView
        {
            get { return _okresDataView; }
            set { _okresDataView = value; }
        }


        public object TrescPomocy
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.TrescPomocy]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.TrescPomocy] = value; }
        }

        public object DBF
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.DBF]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.DBF] = value; }
        }

        public object CzySprawozdanieJOP
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.CzySprawozdanieJOP]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.CzySprawozdanieJOP] = value; }
        }

        public object CzyIngorujWDokumentacji
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.CzyIngorujWDokumentacji]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.CzyIngorujWDokumentacji] = value; }
        }

        public object CzySprawozdanieJednostkowe
        {
            get { return Row[NameFactory.ad_SprawozdanieWiersz.CzySprawozdaniaJednostkowe]; }
            set { Row[NameFactory.ad_SprawozdanieWiersz.CzySprawozdaniaJednostkowe]=value; }
        }
        
        #endregion
        
        #region Implementacja standardowa klasy

        /// <summary>
        /// Konstruktor domyślny.
        /// </summary>
        public SprawozdanieWiersz()
            : this(Guid.Empty)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="id">Identyfikator edytowanego rekordu</param>
        public SprawozdanieWiersz(Guid id)
            : base(id, new DBWrapper.Administracja.DBSprawozdanieWiersz()) 
        {
            // Each dictionary is requested for the date StanSlownikaNaDzien, so the lists reflect
            // the dictionary state on that day. The base constructor has already run with the
            // given id by the time this body executes.
            _typSprawozdaniaDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.sprawozdania);
            _czescSprawozdaniaDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.czesciSprawozdania);
            _typJednostkiDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.typyJst);
            _niedostepneKomorkiDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.ListaKomorek);
            _komorkiTylkoDoOdczytuDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.ListaKomorek);

            // The two period dictionaries are fetched through GetInstance() without the date
            // argument, unlike the views above.
            DataView okresyGUS = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.okresyMF);
            DataView miesiace = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.miesiace);

            // Clone copies only the schema of the okresyMF table. Rows from both dictionaries can
            // then go into one table with the same columns without altering either source
            // dictionary.
            DataTable tableOkres = okresyGUS.Table.Clone();
            _okresDataView = new DataView(tableOkres);

            // ImportRow copies each row into the new table: rows from okresyMF come first, then
            // rows from miesiace. For example, 4 periods and 12 months give 16 rows. Iterating the
            // views rather than their tables copies only the rows each view currently exposes.
            foreach (DataRowView rowView in okresyGUS)
                _okresDataView.Table.ImportRow(rowView.Row);
            foreach (DataRowView rowView in miesiace)
                _okresDataView.Table.ImportRow(rowView.Row);
        }

        /// <summary>
        /// Metoda ustawia wartosci domyslne dla kontrolek
        /// </summary>
        protected override void UstawWartosciDomyslne()
        {
            // Defaults for a new record: numeric attributes and order start at 0, the flags at
            // false, and DataOd at 1 January of the current year, whatever today's month is.
            TypJednostkiAtrybut = 0;
            NiedostepneKomorkiAtrybut = 0;
            KomorkiTylkoDoOdczytuAtrybut = 0;
            OkresAtrybut = 0;
            Kolejnosc = 0;
            // Assigned through the DataOd setter, so that property's error entry is cleared and
            // the CzyNull check applies.
            DataOd = new DateTime(DateTime.Today.Year,1,1);
            MoznaUszczeg = false;
            CzyIngorujWDokumentacji = false;
        }

        /// <summary>
        /// Powiadamia subskrybentów o zmianach w bazie.
        /// </summary>
        /// <param name="dbargs">Informacje o określonych zmianach w bazie</param>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            // Subscribers to the static event receive this instance as sender. The null check
            // skips the call when nobody is subscribed.
            if (SprawozdanieWierszChanged != null)
            {
                SprawozdanieWierszChanged(this, dbargs);
            }
        }

        #endregion
        #region Metody statyczne

        /// <summary>
        /// Metoda usuwa dowolny rekord bez tworzenia obiektu domeny.
        /// </summary>
        /// <param name="id">Id usuwanego elementu</param>
        public static void Usun(Guid id)
        {
            // A fresh wrapper deletes the row directly, so none of the dictionaries the
            // constructor would load are fetched.
            DBWrapper.Administracja.DBSprawozdanieWiersz dbSW = new DBWrapper.Administracja.DBSprawozdanieWiersz();
            dbSW.Usun(id);

            // The event arguments carry the deleted id and the deleted action type. The event is
            // raised with a null sender because no instance exists, so handlers cannot rely on
            // sender being set.
            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            args.ID=id;
            args.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            if (SprawozdanieWierszChanged != null)
                SprawozdanieWierszChanged(null, args);
        }       

        #endregion




        /// <summary>
        /// Static, so every subscriber hears about changes to any row of this kind, whether they
        /// come from instances or from the static Usun.
        /// </summary>
        public static event Common.DomainObjectChangedEventHandler SprawozdanieWierszChanged;
        
    }
}
