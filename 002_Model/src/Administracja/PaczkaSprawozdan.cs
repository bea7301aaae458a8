/*
 * Wraps one report-package row (columns from NameFactory.ad_Paczka) as a domain element whose
 * properties read and write the underlying Row directly, with DBPaczkaSprawozdan passed to the
 * base as its database wrapper. The constructor loads three lookup DataViews from SlownikHelper
 * for the date StanSlownikaNaDzien, so lists can be bound next to TypOkresu, TypOdbiorcyAtrybut
 * and Atrybut. Changes go out through the single static PaczkaSprawozdanChanged event, raised both
 * by the instance OnDatabaseChanged override and by the static Usun. TypOkresu, DataOd and DataDo
 * clear their own ErrorList entries each time they are set.
 */
using System;
using System.Data;
using Velletec.Library.DbWrapper;
using DBWrapper;
using DBWrapper.ACL;
using DBWrapper.Administracja;
using Velletec.Library;
using Model.Common;

namespace Model.Administracja
{
    public class PaczkaSprawozdan : Element
    {
        /// <summary>
        /// Delegates to the Guid constructor with Guid.Empty, so the lookup views are loaded in the
        /// same way for both constructors.
        /// </summary>
        public PaczkaSprawozdan() : this(Guid.Empty) { }

        public PaczkaSprawozdan(Guid id)
            : base(id, new DBPaczkaSprawozdan())
        {
            // The three views are fetched only here, using StanSlownikaNaDzien as it is at
            // construction; a later change to that date does not reload them.
            this._typOkresuDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(
                SlownikHelper.Kod.typyOkresowSprawozdawczych
            );
            this._typOdbiorcyDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(
                SlownikHelper.Kod.typyOdbiorcow
            );
            this._atrybutDataView = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(
                SlownikHelper.Kod.atrybutyPaczkiSprawozdan
            );
        }

        protected override void UstawWartosciDomyslne()
        {
            this.Kolejnosc = 0;
            // The cast boxes a long zero, so the column receives an Int64 rather than an int.
            this.WartoscBitowa = (Int64)0;
            this.TypOdbiorcyAtrybut = 0;
            this.Atrybut = 0;
        }

        /// <summary>
        /// Forwards the base notification to the static event with this instance as sender, so
        /// every subscriber sees changes from all instances.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (PaczkaSprawozdanChanged != null)
                PaczkaSprawozdanChanged.Invoke(this, dbargs);
        }

        /// <summary>
        /// Deletes by id without loading an object. The deleted event is raised only after db.Usun
        /// returns, and its sender is null because no instance exists, so handlers must not rely on
        /// the sender.
        /// </summary>
        public static void Usun(Guid id)
        {           
            DBPaczkaSprawozdan db = new DBPaczkaSprawozdan();
            db.Usun(id);

            DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs();
            dbargs.ID = id;
            dbargs.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            if (PaczkaSprawozdanChanged != null)
                PaczkaSprawozdanChanged.Invoke(null, dbargs);
        }

        /// <summary>
        /// Static, so a handler stays attached for all instances until it is removed explicitly.
        /// </summary>
        public static event DomainObjectChangedEventHandler PaczkaSprawozdanChanged;


        public Object ZawieraSprawozdaniaJednostkowe
        {
            get { return Row[NameFactory.ad_Paczka.ZawieraSprawozdaniaJednostkowe]; }
            set { Row[NameFactory.ad_Paczka.ZawieraSprawozdaniaJednostkowe] = value; }
        }

        public Object ZawieraSprawozdaniaJOP
        {
            get { return Row[NameFactory.ad_Paczka.ZawieraSprawozdaniaJOP]; }
            set { Row[NameFactory.ad_Paczka.ZawieraSprawozdaniaJOP] = value; }
        }

        private DataView _typOkresuDataView;
        public Object TypOkresu
        {
            get { return Row[NameFactory.ad_Paczka.TypOkresu_slo_ID]; }
            set
            {
                // The old error is cleared first and the value is written before it is checked;
                // any value that is neither a Guid nor DBNull.Value, null included, then adds the
                // error.
                ErrorList.ClearErrorForProperty("TypOkresu");
                Row[NameFactory.ad_Paczka.TypOkresu_slo_ID] = value;
                if (!(value is Guid) && value != DBNull.Value)
                {
                    ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "TypOkresu"));
                }
            }
        }

        public DataView TypOkresuDataView
        {
            get { return _typOkresuDataView; }
        }

        public Object Nazwa
        {
            get { return Row[NameFactory.ad_Paczka.Nazwa]; }
            set { Row[NameFactory.ad_Paczka.Nazwa] = value; }
        }

        public Object Symbol
        {
            get { return Row[NameFactory.ad_Paczka.Symbol]; }
            set { Row[NameFactory.ad_Paczka.Symbol] = value; }
        }

        public Object DataOd
        {
            get { return Row[NameFactory.ad_Paczka.DataOd]; }
            set
            {
                ErrorList.ClearErrorForProperty("DataOd");
                // Whatever CzyNull reports as empty is stored as DBNull.Value, and anything else
                // is stored unchanged; no error is added here, so the clear only removes errors
                // set elsewhere.
                if (!CzyNull(value))
                {
                    Row[NameFactory.ad_Paczka.DataOd] = value; 
                    return;
                }
                Row[NameFactory.ad_Paczka.DataOd] = DBNull.Value;
            }
        }

        public Object DataDo
        {
            get { return Row[NameFactory.ad_Paczka.DataDo]; }
            set
            {
                ErrorList.ClearErrorForProperty("DataDo");
                // Same pattern as DataOd; nothing here checks that DataDo is not earlier than
                // DataOd.
                if (!CzyNull(value))
                {
                    Row[NameFactory.ad_Paczka.DataDo] = value;
                    return;
                }
                Row[NameFactory.ad_Paczka.DataDo] = DBNull.Value;
            }
        }

        public Object Kolejnosc
        {
            get { return Row[NameFactory.ad_Paczka.Kolejnosc]; }
            set { Row[NameFactory.ad_Paczka.Kolejnosc] = value; }
        }

        public Object WartoscBitowa
        {
            get { return Row[NameFactory.ad_Paczka.WartoscBitowa]; }
            // Convert.ToInt64 turns an int or a numeric string into a long and turns null into 0,
            // but DBNull.Value throws InvalidCastException.
            set { Row[NameFactory.ad_Paczka.WartoscBitowa] = Convert.ToInt64(value); }
        }

        /// <summary>
        /// Stored in the OdbiorcaTyp column; its lookup values come from TypOdbiorcyDataView.
        /// </summary>
        public Object TypOdbiorcyAtrybut
        {
            get { return Row[NameFactory.ad_Paczka.OdbiorcaTyp]; }
            set { Row[NameFactory.ad_Paczka.OdbiorcaTyp] = value; }
        }

        private DataView _typOdbiorcyDataView;
        public DataView TypOdbiorcyDataView
        {
            get { return _typOdbiorcyDataView; }
        }

        public Object Atrybut
        {
            get { return Row[NameFactory.ad_Paczka.Atrybut]; }
            set { Row[NameFactory.ad_Paczka.Atrybut] = value; }
        }

        private DataView _atrybutDataView;
        public DataView AtrybutDataView
        {
            get { return _atrybutDataView; }
        }

    }
}
