/*
 * Represents one document lock record as a domain element whose properties read and write columns
 * of the underlying Row, casting each value on every get. The constructor gives the base class a
 * data-access object and an ACL domain. Usun deletes and saves the row, then notifies listeners
 * through the static BlokadaChanged event, which every instance shares.
 */
using System;

namespace Model.Administracja
{
    public class BlokadaDokumentu : Common.Element
    {
        /// <summary>
        /// Static, so one subscription receives changes from every lock instance, and a handler
        /// stays referenced until it unsubscribes.
        /// </summary>
        public static event Common.DomainObjectChangedEventHandler BlokadaChanged;
        public Guid UzytkownikID
        {
            get { return (Guid)Row[DBWrapper.NameFactory.ad_Blokada.UzytkownikID]; }
            set { Row[DBWrapper.NameFactory.ad_Blokada.UzytkownikID] = value; }

        }
        public DateTime DataUstawienia
        {
            get { return (DateTime)Row[DBWrapper.NameFactory.ad_Blokada.DataUstawienia]; }
            set { Row[DBWrapper.NameFactory.ad_Blokada.DataUstawienia] = value; }

        }
        public bool BlokadaLogowania
        {
            get { return (bool)Row[DBWrapper.NameFactory.ad_Blokada.BlokadaLogowania]; }
            set { Row[DBWrapper.NameFactory.ad_Blokada.BlokadaLogowania] = value; }

        }

        public Guid SprawozdanieID
        {
            get { return (Guid)Row[DBWrapper.NameFactory.ad_Blokada.SprawozdanieID]; }
            set { Row[DBWrapper.NameFactory.ad_Blokada.SprawozdanieID] = value; }

        }
        public Guid DokumentID
        {
            get { return (Guid)Row[DBWrapper.NameFactory.ad_Blokada.DokumentID]; }
            set { Row[DBWrapper.NameFactory.ad_Blokada.DokumentID] = value; }

        }

        public Guid ZalacznikID
        {
            get { return (Guid)Row[DBWrapper.NameFactory.ad_Blokada.ZalacznikID]; }
            set { Row[DBWrapper.NameFactory.ad_Blokada.ZalacznikID] = value; }

        }

        /// <summary>
        /// Backed by the ZalacznikiSum column, not by a column named after the property.
        /// </summary>
        public string ZalacznikiDokumentu
        {
            get { return (string)Row[DBWrapper.NameFactory.ad_Blokada.ZalacznikiSum]; }
            set { Row[DBWrapper.NameFactory.ad_Blokada.ZalacznikiSum] = value; }
        }
        /// <summary>
        /// Editing is permitted for every lock unconditionally.
        /// </summary>
        public override bool PrawoEdytowanie
        {
            get { return true; }
        }

        public BlokadaDokumentu(Guid id)
            : base(id, new DBWrapper.Administracja.DBBlokadaDokumentuPl(), DBWrapper.ACL.Administracja_Blokada.Domain)
        {
        }
        public void Usun()
        {
            // The arguments are filled before the row is deleted, so ID and ModifiedObject are
            // captured while the row is still intact.
            Common.DomainObjectChangedEventArgs e = new Common.DomainObjectChangedEventArgs();
            e.Type = Common.DomainObjectChangedEventArgs.ActionType.deleted;
            e.ID = ID;
            e.ModifiedObject = this;
            this.Row.Delete();
            this.ZapiszDoBazy();
            // Listeners are notified only after ZapiszDoBazy returns; if saving throws, no event
            // is raised.
            OnDatabaseChanged(e);
        }

        public override void OnDatabaseChanged(Common.DomainObjectChangedEventArgs dbargs)
        {
            // Skipping the call when nobody has subscribed avoids a NullReferenceException.
            if (BlokadaChanged != null)
            {
                BlokadaChanged(this, dbargs);
            }
        }
    }
}
