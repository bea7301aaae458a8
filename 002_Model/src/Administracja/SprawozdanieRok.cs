/*
 * Edits one row, handled by DBSprawozdanieRok, that says which years a report type covers and how
 * it is handled: aggregation only, and whether it is sent to GUS. RokOd is a required integer,
 * while RokDo is kept as a raw object so that an open end can stay DBNull. The constructor loads
 * the report-type dictionary for binding. New records default to aggregation only, no sending and
 * a start year of at least 2022. WeryfikujDane clears the error list before checking it, so it
 * returns true. The static Usun deletes by id and notifies subscribers with a null sender.
 */
using System;
using System.Data;
using Velletec.Library.DbWrapper;
using Model.Common;
using DBWrapper.Administracja;
using DBWrapper.Subteacze;
using Velletec.Library.UserAccess;
using DBWrapper.ACL;

namespace Model.Administracja
{
    /// <summary>
    /// Klasa reprezentująca dane zawarte w informacjach, jakie urządzenie wysyła do GUS, a dotyczących określonego sprawozdania w określonym roku.
    /// </summary>
    public class SprawozdanieRok : Element
    {
        #region Eventy
        public static event DomainObjectChangedEventHandler SprawozdanieRokChanged;
        #endregion

        #region Private

        /// <summary>
        /// Filled once in the constructor from the dictionary as of StanSlownikaNaDzien.
        /// </summary>
        private DataView _typSprawozdaniaDataView;


        #endregion

        #region Properties

        public object TypSprawozdania
        {
            get { return this.Row[DBWrapper.NameFactory.ad_SprawozdanieRok.TypSprawozdania_slo_ID]; }
            set
            {
                this.ErrorList.ClearErrorForProperty("TypSprawozdania");
                this.Row[DBWrapper.NameFactory.ad_SprawozdanieRok.TypSprawozdania_slo_ID] = value;

                // A Guid or DBNull is accepted; any other value adds the error after being
                // written.
                if (!(value is Guid) && value != System.DBNull.Value)
                    this.ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "TypSprawozdania"));
            }
        }

        public int RokOd
        {
            // Read through Convert.ToInt16 and widened to int.
            get { return Convert.ToInt16(this.Row[DBWrapper.NameFactory.ad_SprawozdanieRok.RokOd]); }
            set
            {
                this.ErrorList.ClearErrorForProperty("RokOd");
                this.Row[DBWrapper.NameFactory.ad_SprawozdanieRok.RokOd] = value;
            }
        }

        /// <summary>
        /// Typed as object, with no conversion, so DBNull can be kept as an open end.
        /// </summary>
        public object RokDo
        {
            get { return this.Row[DBWrapper.NameFactory.ad_SprawozdanieRok.RokDo]; }
            set
            {
                this.ErrorList.ClearErrorForProperty("RokDo");
                this.Row[DBWrapper.NameFactory.ad_SprawozdanieRok.RokDo] = value;
            }
        }

        public bool WylacznieAgregacja
        {
            get { return ((bool)this.Row[DBWrapper.NameFactory.ad_SprawozdanieRok.WylacznieAgregacja]); }
            set
            {
                this.ErrorList.ClearErrorForProperty("WylacznieAgregacja");
                this.Row[DBWrapper.NameFactory.ad_SprawozdanieRok.WylacznieAgregacja] = value;
            }
        }

        public bool WysylkaDoGus
        {
            get { return ((bool)this.Row[DBWrapper.NameFactory.ad_SprawozdanieRok.WysylkaDoGus]); }
            set
            {
                this.ErrorList.ClearErrorForProperty("WysylkaDoGus");
                this.Row[DBWrapper.NameFactory.ad_SprawozdanieRok.WysylkaDoGus] = value;
            }
        }

        public DataView TypSprawozdaniaDataView
        {
            get { return _typSprawozdaniaDataView; }
        }

        #endregion

        #region Constructors

        public SprawozdanieRok()
            : this(Guid.Empty)
        { }

        public SprawozdanieRok(System.Guid id)
            : base(id, new DBSprawozdanieRok())
        {
            _typSprawozdaniaDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.sprawozdania);
        }

        protected override void UstawWartosciDomyslne()
        {
            // Example: in 2021 this gives 2022, and in 2025 it gives 2025.
            this.RokOd = Math.Max(DateTime.Now.Year, 2022);

            this.WylacznieAgregacja = true;
            // New records are not sent to GUS until the flag is set.
            this.WysylkaDoGus = false;
        }
        #endregion

        #region Metody

        public override bool WeryfikujDane()
        {
            // Nothing runs between clearing and counting, so this returns true and drops errors
            // added by the setters.
            this.ErrorList.Clear();

            if (this.ErrorList.Count > 0)
            {
                this.onErrorListChanged(this, new ErrorListChangedEventArgs(this.ErrorList));
                this.onDomainDialog("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            // Every saved instance raises the same static event.
            if (SprawozdanieRokChanged != null)
                SprawozdanieRokChanged(this, dbargs);
        }

        public static void Usun(Guid id)
        {
            var dbRok = new DBSprawozdanieRok();
            // Deletes through the data layer without loading the element.
            dbRok.Usun(id);

            DomainObjectChangedEventArgs arg = new DomainObjectChangedEventArgs();
            arg.ID = id;
            arg.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            // The sender is null, so subscribers must identify the row by arg.ID and treat
            // arg.Type as deleted.
            if (SprawozdanieRokChanged != null)
                SprawozdanieRokChanged(null, arg);
        }


        #endregion
    }
}
