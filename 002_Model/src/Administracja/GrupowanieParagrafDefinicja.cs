/*
 * Wraps one row of a paragraph grouping definition: name, validity dates, type and an optional
 * unit. Setting the unit also resolves its constant id, so jst_ID and jst_ConstID stay in step.
 * DomainObjectChanged is a static event shared by all instances. OnDatabaseChanged raises it with
 * the args it receives, and only when a handler is attached.
 */
using System;
using Velletec.Library.DbWrapper;
using DBWrapper.Administracja;
using DBWrapper;

namespace Model.Administracja
{
    public class GrupowanieParagrafDefinicja : Model.Common.Element
    {
        public static event Model.Common.DomainObjectChangedEventHandler DomainObjectChanged;
        /// <summary>
        /// Unlike the Guid constructor, this one passes no id and no DBGrupowanieParagrafDefinicja
        /// to the base.
        /// </summary>
        public GrupowanieParagrafDefinicja() { }
        public GrupowanieParagrafDefinicja(Guid id)
            : base(id, new DBGrupowanieParagrafDefinicja())
        { }

        public override void OnDatabaseChanged(Model.Common.DomainObjectChangedEventArgs dbargs)
        {
            if (DomainObjectChanged != null)
            {
                DomainObjectChanged(this, dbargs);
            }
        }

        public Guid ID
        {
            get
            {
                return (Guid)Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.ID];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.ID] = value;
            }
        }

        public string Nazwa
        {
            get
            {
                return (string)Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.Nazwa];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.Nazwa] = value;
            }
        }

        public DateTime DataOd
        {
            get
            {
                return (DateTime)Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.DataOd];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.DataOd] = value;
            }
        }

        public Object DataDo
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.DataDo];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.DataDo] = value;
            }
        }

        /// <summary>
        /// Read-only here. The type can be read but never set through this class.
        /// </summary>
        public Object Typ_slo_ID
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.Typ_slo_ID];
            }
        }

        public Object JednostkaID
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.jst_ID];
            }
            set
            {
                // A non-empty value must be a Guid, because of the cast below. The unit is loaded
                // to copy its ConstID into jst_ConstID.
                if (value != null && value != DBNull.Value)
                {
                    Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.jst_ID] = value;
                    Jednostka j = new Jednostka((Guid)value);
                    JednostkaConstID = j.ConstID;
                }
                else
                {
                    // Null or DBNull clears both unit columns together.
                    Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.jst_ID] = DBNull.Value;
                    JednostkaConstID = DBNull.Value;
                }
            }
        }
        public Object JednostkaConstID
        {
            get
            {
                return Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.jst_ConstID];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupowanieParagrafDefinicja.jst_ConstID] = value;
            }
        }
        /// <summary>
        /// Fills only DataOd, set to today, and an empty name. The type, end date and unit columns
        /// are left as they are in the row.
        /// </summary>
        protected override void UstawWartosciDomyslne()
        {
            DataOd = DateTime.Today;
            Nazwa = string.Empty;
        }
    }
}
