/*
 * Wraps one row of the ad_Tytul table as a domain element: the properties read and write the row's
 * cells directly, and change notifications from the base class go out through a static event
 * shared by all instances, with the changed object as sender.
 */
using System;
using DBWrapper.Uchwaly;
using Model.Common;

namespace Model.Uchwaly
{
    /// <summary>
    /// Tytuł (pozycja słownika tytułów danego typu) z tabeli ad_Tytul.
    /// </summary>
    public class Tytul : Element
    {
        public static event DomainObjectChangedEventHandler Changed;

        public Tytul(Guid id, Guid typ)
            : base(id, new DBTytul())
        {
            // An existing row keeps the type it was loaded with; typ is written only when the base
            // class reports a new object.
            if (IsNew)
                Typ = typ;
        }

        public Tytul(string nazwa, Guid id, Guid typ)
            : this(id, typ)
        {
            Nazwa = nazwa;
        }

        public string Nazwa
        {
            get { return Utils.ConvertDBNullToStr(Row[NameFactory.ad_Tytul.Nazwa]); }
            set { Row[NameFactory.ad_Tytul.Nazwa] = value; }
        }

        public Guid Typ
        {
            get { return (Guid)Row[NameFactory.ad_Tytul.Typ_slo_ID]; }
            set { Row[NameFactory.ad_Tytul.Typ_slo_ID] = value; }
        }

        public object RokOd
        {
            get { return Row[NameFactory.ad_Tytul.RokOd]; }
            // Null becomes DBNull.Value in the row, and the getter returns that DBNull.Value as
            // is, not null.
            set { Row[NameFactory.ad_Tytul.RokOd] = value ?? DBNull.Value; }
        }

        public object RokDo
        {
            get { return Row[NameFactory.ad_Tytul.RokDo]; }
            set { Row[NameFactory.ad_Tytul.RokDo] = value ?? DBNull.Value; }
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (Changed != null)
                Changed(this, dbargs);
        }
    }
}
