/*
 * Maintains a single reporting-period record, kept in the Row that the Element base manages
 * through DBSprawozdanieOkres. Property setters write straight into that row and record problems
 * per property in ErrorList. WeryfikujDane repeats the lookup checks, requires a start date and
 * reports any errors to listeners and the user. The constructor prepares the lookup views for
 * report type, period, unit type and package, merging two dictionaries into one table for the
 * period. Changes are broadcast through the static SprawozdanieOkresChanged event, both from
 * OnDatabaseChanged and from the static Usun.
 */
using System;
using System.Data;

using DBWrapper;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;
using Model.Exceptions;
using Model.Common;


namespace Model.Administracja
{
    /// <summary>
    /// Okresy sprawozdawcze
    /// </summary>
    public class SprawozdanieOkres : Element
    {
        /// <summary>
        /// Static, so one subscription hears about every instance; on deletion through Usun the
        /// sender is null.
        /// </summary>
        public static event DomainObjectChangedEventHandler SprawozdanieOkresChanged;

        private DataView _typSprawozdaniaDataView;
        private DataView _okresDataView;
        private DataTable _okresDataTable;
        private DataView _jednostkiDataView;
        private DataView _paczkiDataView;
        private DataTable _paczkiDataTable;

        #region Właściwości

        public object TypSprawozdania
        {
            get { return Row[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID]; }
            set
            {
                ErrorList.ClearErrorForProperty("TypSprawozdania");
                Row[DBWrapper.NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] = value;
                // The value is stored in the row even when it is invalid; the error only flags it.
                // A Guid or DBNull passes, while anything else, such as text typed into a lookup,
                // adds the "not on list" error.
                if (value is Guid == false && value != DBNull.Value)
                {
                    ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "TypSprawozdania"));
                }
            }
        }

        public DataView TypSprawozdaniaDataView { get { return _typSprawozdaniaDataView; } }

        public object Okres
        {
            get { return Row[NameFactory.ad_SprawozdanieOkres.Okres_slo_ID]; }
            set
            {
                ErrorList.ClearErrorForProperty("Okres");
                Row[DBWrapper.NameFactory.ad_SprawozdanieOkres.Okres_slo_ID] = value;
                // Same rule as TypSprawozdania: the row keeps the value and only the error marks
                // it as invalid.
                if (value is Guid == false && value != DBNull.Value)
                {
                    ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "Okres"));
                }
            }
        }

        public DataView OkresDataView { get { return _okresDataView; } }

        public object DataOd
        {
            get { return Row[NameFactory.ad_SprawozdanieOkres.DataOd]; }
            set
            {
                ErrorList.ClearErrorForProperty("DataOd");
                // Values for which CzyNull returns true are stored as DBNull.Value instead of the
                // raw value, so the getter then returns DBNull.
                if (!CzyNull(value)) Row[DBWrapper.NameFactory.ad_SprawozdanieOkres.DataOd] = value;
                else Row[DBWrapper.NameFactory.ad_SprawozdanieOkres.DataOd] = DBNull.Value;
            }
        }

        public object DataDo
        {
            get { return Row[NameFactory.ad_SprawozdanieOkres.DataDo]; }
            set
            {
                ErrorList.ClearErrorForProperty("DataDo");
                if (!CzyNull(value)) Row[DBWrapper.NameFactory.ad_SprawozdanieOkres.DataDo] = value;
                else Row[DBWrapper.NameFactory.ad_SprawozdanieOkres.DataDo] = DBNull.Value;
            }
        }

        public object JednostkiPodlegajaceLikwidacji
        {
            get { return Row[NameFactory.ad_SprawozdanieOkres.JednostkiPodlegajaceLikwidacji]; }
            set
            {
                // Unlike the other setters, this one neither clears errors nor converts empty
                // values; whatever is passed goes into the row.
                Row[DBWrapper.NameFactory.ad_SprawozdanieOkres.JednostkiPodlegajaceLikwidacji] = value;
            }
        }
        public object JednostkiAtrybut
        {
            get { return Row[NameFactory.ad_SprawozdanieOkres.TypJednostki]; }
            set
            {
                ErrorList.ClearErrorForProperty("JednostkiAtrybut");
                if (!CzyNull(value)) Row[DBWrapper.NameFactory.ad_SprawozdanieOkres.TypJednostki] = value;
                else Row[DBWrapper.NameFactory.ad_SprawozdanieOkres.TypJednostki] = DBNull.Value;
            }
        }

        public DataView JednostkiDataView { get { return _jednostkiDataView; } }

        public object PaczkiAtrybut
        {
            get { return Row[NameFactory.ad_SprawozdanieOkres.Paczka]; }
            set
            {
                ErrorList.ClearErrorForProperty("PaczkiAtrybut");
                if (!CzyNull(value)) Row[DBWrapper.NameFactory.ad_SprawozdanieOkres.Paczka] = value;
                else Row[DBWrapper.NameFactory.ad_SprawozdanieOkres.Paczka] = DBNull.Value;
            }
        }

        public DataView PaczkiDataView { get { return _paczkiDataView; } }

        #endregion

        #region Konstruktor

        public SprawozdanieOkres() : this(Guid.Empty) { }

        public SprawozdanieOkres(Guid id) : base(id, new DBSprawozdanieOkres())
        {
            // The report-type and unit-type dictionaries are read as of StanSlownikaNaDzien, while
            // both period dictionaries below use the parameterless GetInstance.
            _typSprawozdaniaDataView = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.sprawozdania);

            /* okres sprawozdawczy pochodzi z dwóch słowników - okresyMF i miesiace. Żeby zastosować DataView, muszą być w tej samej
                tabelce, więc budujemy ręcznie jedną tabelkę z wierszy obu słowników */
            DataView slownikOkresyMF = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.okresyMF);
            DataView miesiace = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.miesiace);
            // Clone copies only the okresyMF schema, with no rows, so the new table starts empty.
            _okresDataTable = slownikOkresyMF.Table.Clone();
            _okresDataView = new DataView(_okresDataTable);
            // Enumerating a DataView yields only the rows its filter lets through, in its sort
            // order, so only those rows are imported.
            foreach (DataRowView okresMFRow in slownikOkresyMF)
            {
                _okresDataView.Table.ImportRow(okresMFRow.Row);
            }
            foreach (DataRowView okresMsnRow in miesiace)
            {
                _okresDataView.Table.ImportRow(okresMsnRow.Row);
            }

            _jednostkiDataView = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.typyJst);

            // Adds a computed NazwaPoziom column, so a row with pa_Nazwa "X" and Poziom "Y" shows
            // "X Y" in a single display field.
            _paczkiDataTable = new DBPaczkaSprawozdan().PodajPaczkiZPoziomami();
            _paczkiDataTable.Columns.Add(new DataColumn("NazwaPoziom", typeof(string)));
            string expression;
            expression = "pa_Nazwa + ' ' + Poziom";
            _paczkiDataTable.Columns["NazwaPoziom"].Expression = expression;
            // DefaultView is bound to the table itself, so the view reflects later changes to
            // _paczkiDataTable.
            _paczkiDataView = _paczkiDataTable.DefaultView;
        }

        #endregion
        #region Przesłonięte metody Element

        protected override void UstawWartosciDomyslne()
        {
            // New records start with unit type and package set to 0 instead of DBNull; the setters
            // also clear any earlier errors for these properties.
            JednostkiAtrybut = 0;
            PaczkiAtrybut = 0;
        }
        public override bool WeryfikujDane()
        {
            // This also discards errors recorded by the setters; only the checks below are applied
            // again, so DataDo, JednostkiAtrybut and PaczkiAtrybut are not validated here.
            ErrorList.Clear();

            if (this.TypSprawozdania is Guid == false && this.TypSprawozdania != DBNull.Value)
            {
                ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "TypSprawozdania"));
            }
            if (this.Okres is Guid == false && this.Okres != DBNull.Value)
            {
                ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "Okres"));
            }
            // Only the start date is required; an empty DataDo is accepted.
            if (this.DataOd == DBNull.Value)
                ErrorList.Add(new Error("Data początku obowiązywania nie może być pusta", "DataOd"));

            // Listeners get the full error list and the user gets an error dialog before false is
            // returned.
            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                onDomainDialog("Nie można zapisać danych, ponieważ wystąpiły błędy", Common.DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }

        public override void OnDatabaseChanged(Common.DomainObjectChangedEventArgs dbargs)
        {
            // Forwards the base class's database-change notification to the static event, with
            // this instance as sender.
            if (SprawozdanieOkresChanged != null)
                SprawozdanieOkresChanged(this, dbargs);
        }
        #endregion
        /// <summary>
        /// Deletes by id through a new DBSprawozdanieOkres without loading the record, then raises
        /// a deleted notification whose arguments carry only the ID and the action type.
        /// </summary>
        public static void Usun(Guid id)
        {
            DBSprawozdanieOkres dsokres = new DBSprawozdanieOkres();
            dsokres.Usun(id);
            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            args.ID = id;
            args.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            if (SprawozdanieOkresChanged != null)
                SprawozdanieOkresChanged(null, args);
        }
    }
}
