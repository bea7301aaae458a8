/*
 * Lists authorisation dictionary entries through a DBSlownikUpowaznien wrapper. It hands out
 * Upowaznienie elements for adding and editing, while deletion does nothing. The static
 * Upowaznienie.Changed event keeps it refreshed.
 */
using System;
using PelveVia;
using DBWrapper;
using DBWrapper.Uchwaly;

namespace Model.Uchwaly
{
    public partial class ListaUpowaznien : Common.Lista
    {
        public ListaUpowaznien()
            : base(DBWrapper.ACL.Uchwaly_SlownikUpowaznien.Domain)
        {
            dbWrapper = new DBSlownikUpowaznien();
            PobierzDane();
            Upowaznienie.Changed += new Common.DomainObjectChangedEventHandler(DatabaseChanged);
        }
        
        public override Common.Element Dodaj()
        {
            // Unlike the other lists, a new entry gets a freshly generated Guid instead of
            // Guid.Empty.
            return new Upowaznienie(Guid.NewGuid());
        }

        public override void Usun(Guid ID)
        {
        }

        public override Common.Element Edytuj(Guid ID)
        {
            return new Upowaznienie(ID);
        }

        public override void Close()
        {
            // The base list is closed before the static handler is removed.
            base.Close();
            Upowaznienie.Changed -= DatabaseChanged;
        }
        
    }
}
