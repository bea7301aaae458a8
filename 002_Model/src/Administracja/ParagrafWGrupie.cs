/*
 * Wraps one paragraph-to-group assignment row through DBParagrafWGrupie, exposes its paragraph,
 * group and attribute columns, and raises a static event when a database change is reported.
 */
using System;
using Model.Common;
using Velletec.Library.DbWrapper;
using Velletec.Library.DbWrapper.MssqlWrapper;
using DBWrapper.Administracja;
using DBWrapper.NameFactory;

namespace Model.Administracja
{
    public class ParagrafWGrupie : Element
    {
        public static event DomainObjectChangedEventHandler DomainObjectChanged;

        public ParagrafWGrupie(Guid id)
            : base(id, new DBParagrafWGrupie())
        { }

        /// <summary>
        /// Wraps an existing row directly, setting only the wrapper and Row.
        /// </summary>
        public ParagrafWGrupie(System.Data.DataRow row) 
        {
            dbWrapper = new DBParagrafWGrupie();
            Row = row;
        }

        public object ParagrafID
        {
            get { return Row[ad_GpPar.par_ID]; }
            set { Row[ad_GpPar.par_ID] = value; }
        }

        public object GrupaID
        {
            get { return Row[ad_GpPar.gp_ID]; }
            set { Row[ad_GpPar.gp_ID] = value; }
        }

        public long Atrybut4P
        {
            // The value is unboxed straight to long, so a DBNull or a column of another type
            // throws InvalidCastException.
            get { return (long)Row[ad_GpPar.Atrybut4P]; }
            set { Row[ad_GpPar.Atrybut4P] = value; }
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DomainObjectChanged != null)
            {
                // The event is static, so every subscriber hears about changes from any instance.
                DomainObjectChanged(this, dbargs);
            }
        }
    }
}
