/*
 * Maps one ad_Blokada row, loaded by ID through a DBBlokada wrapper, onto typed properties.
 * Editing is always permitted. Deletion marks the row deleted, writes it and then raises a static
 * event shared by all instances.
 */
using System;
using Model.Common;
using Velletec.Library.DbWrapper;
using DBWrapper.ACL;

namespace Model.Administracja
{
    public class Blokada: Element
    {
        public Guid UzytkownikID
        {
            get
            {
                // The getters unbox the column directly, so reading a column that holds DBNull
                // throws InvalidCastException; assign a value before reading it on a new row.
                return (Guid)Row[NameFactory.ad_Blokada.UzytkownikID];
            }
            set
            {
                Row[NameFactory.ad_Blokada.UzytkownikID] = value;
            }
        }

        public DateTime DataUstawienia 
        {
            get
            {
                return (DateTime)Row[NameFactory.ad_Blokada.DataUstawienia];
            }
            set
            {
                Row[NameFactory.ad_Blokada.DataUstawienia] = value;
            }
        }

        public bool BlokadaLogowania 
        {
            get
            {
                return (bool)Row[NameFactory.ad_Blokada.BlokadaLogowania];
            }
            set
            {
                Row[NameFactory.ad_Blokada.BlokadaLogowania] = value;
            }
        }

        public Guid SprawozdanieID 
        {
            get
            {
                return (Guid)Row[NameFactory.ad_Blokada.SprawozdanieID];
            }
            set
            {
                Row[NameFactory.ad_Blokada.SprawozdanieID] = value;
            }
        }

        public Blokada(Guid id)
            : base(id, new DBWrapper.Administracja.DBBlokada(), Administracja_Blokada.Domain)
        {
            
        }

        public override bool PrawoEdytowanie
        {
            get
            {
                return true;
            }
        }

        public void Usun()
        {
            // The event arguments are filled before the row is deleted. The event is raised after
            // ZapiszDoBazy whatever its result, because that result is ignored here.
            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            args.Type = DomainObjectChangedEventArgs.ActionType.deleted;
            args.ID = ID;
            args.ModifiedObject = this;
            Row.Delete();
            ZapiszDoBazy();
            OnDatabaseChanged(args);
        }

        /// <summary>
        /// Static, so a handler registered once hears about changes from every Blokada, with the
        /// changed instance as sender.
        /// </summary>
        public static event DomainObjectChangedEventHandler BlokadaChanged;
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (BlokadaChanged != null)
            {
                BlokadaChanged(this, dbargs);
            }
        }

    }
}
