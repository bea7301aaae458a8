/*
 * Edits one report-part row, handled by DBSprawozdanieCzesc, which refers to a report type and a
 * report part held in dictionaries. The constructor loads both dictionaries as DataViews for the
 * element's dictionary date, for binding. The two dictionary setters write the value and flag
 * anything that is neither a Guid nor DBNull as an entry missing from the list. The date setters
 * turn null-like input into DBNull. New records start with order 0 and DataOd set to 1 January of
 * the current year. The static Usun deletes by id and then raises the change event.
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
    /// Klasa reprezentująca dane zawarte w informacjach, jakie urządzenie wysyła do GUS, a dotyczących określonej części sprawozdania.
    /// </summary>
    public class SprawozdanieCzesc : Element
    {
        #region Eventy
        public static event DomainObjectChangedEventHandler SprawozdanieCzescChanged;
        #endregion

        #region Private

        /// <summary>
        /// Both views are filled once in the constructor, using StanSlownikaNaDzien as it stands at
        /// that moment, and are not reloaded.
        /// </summary>
        private DataView _typSprawozdaniaDataView;
        private DataView _czescSprawozdaniaDataView;

        #endregion

        #region Properties

        public object TypSprawozdania
        {
            get { return this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.TypSprawozdania_slo_ID]; }
            set
            {
                this.ErrorList.ClearErrorForProperty("TypSprawozdania");
                this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.TypSprawozdania_slo_ID] = value;

                // Example: a Guid or DBNull passes, while typed text that matches no list entry
                // adds the error; the value is written before the check either way.
                if (!(value is Guid) && value != System.DBNull.Value)
                    this.ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "TypSprawozdania"));
            }
        }

        public DataView TypSprawozdaniaDataView
        {
            get { return _typSprawozdaniaDataView; }
        }

        public object CzescSprawozdania
        {
            get { return this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.CzescSprawozdania_slo_ID]; }
            set
            {
                this.ErrorList.ClearErrorForProperty("CzescSprawozdania");
                this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.CzescSprawozdania_slo_ID] = value;

                if (!(value is Guid) && value != System.DBNull.Value)
                    this.ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "CzescSprawozdania"));
            }
        }

        public DataView CzescSprawozdaniaDataView
        {
            get { return _czescSprawozdaniaDataView; }
        }

        public object Kod
        {
            get { return this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.Kod]; }
            set { this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.Kod] = value; }
        }

        public object Opis
        {
            get { return this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.Opis]; }
            set { this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.Opis] = value; }
        }

        public object Kolejnosc
        {
            get { return this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.Kolejnosc]; }
            set { this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.Kolejnosc] = value; }
        }

        public object DataOd
        {
            get { return this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.DataOd]; }
            set
            {
                this.ErrorList.ClearErrorForProperty("DataOd");
                // Anything that CzyNull treats as empty is stored as DBNull, which clears the
                // date.
                if (!this.CzyNull(value))
                    this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.DataOd] = value;
                else
                    this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.DataOd] = DBNull.Value;
            }
        }

        public object DataDo
        {
            get { return this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.DataDo]; }
            set
            {
                this.ErrorList.ClearErrorForProperty("DataDo");
                if (!this.CzyNull(value))
                    this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.DataDo] = value;
                else
                    this.Row[DBWrapper.NameFactory.ad_SprawozdanieCzesc.DataDo] = DBNull.Value;
            }
        }

        #endregion

        #region Constructors

        public SprawozdanieCzesc()
            : this(Guid.Empty)
        { }

        public SprawozdanieCzesc(System.Guid id)
            : base(id, new DBSprawozdanieCzesc())
        {
            // Saving this element asks for confirmation.
            this.WymusZapytanieOZapis = true;
            // The base constructor has already run, so StanSlownikaNaDzien is set when the
            // dictionaries are fetched.
            _typSprawozdaniaDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.sprawozdania);
            _czescSprawozdaniaDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.czesciSprawozdania);
        }

        protected override void UstawWartosciDomyslne()
        {
            this.Kolejnosc = 0;
            // The validity start defaults to 1 January of the current year; DataDo stays open.
            this.DataOd = new DateTime(DateTime.Today.Year, 1, 1);
        }
        #endregion

        #region Metody

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (SprawozdanieCzescChanged != null)
                SprawozdanieCzescChanged(this, dbargs);
        }

        public static void Usun(Guid id)
        {
            var dbRok = new DBSprawozdanieCzesc();
            // Deletes directly through the data layer, without loading the element first.
            dbRok.Usun(id);

            // Subscribers must read the deleted id from arg.ID.
            DomainObjectChangedEventArgs arg = new DomainObjectChangedEventArgs();
            arg.ID = id;
            arg.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            // Raised with a null sender.
            if (SprawozdanieCzescChanged != null)
                SprawozdanieCzescChanged(null, arg);
        }


        #endregion
    }
}
