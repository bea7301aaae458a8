/*
 * A list of lock records (Blokada) that works in one of two modes, picked at construction: login
 * locks or report locks, filtered by the blokadaLogowania field set to 1 or 0. Static helpers
 * create a lock for the logged-in user, but only when the matching system option is on. Other
 * helpers remove locks by user, by report or all at once, loading the lock ids and deleting each
 * one through Blokada.Usun. The list refreshes on Blokada.BlokadaChanged and stops listening in
 * Close. Adding through the list is not supported.
 */
using System;
using System.Data;

using Model.Common;
using DBWrapper;

using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    public class ListaBlokad : Lista
    {
        public enum TrybyListy 
        {
            BlokadyLogowan,
            BlokadySprawozdan,
        }
        /// <summary>
        /// Kept from construction; the filter parameter it chose is added only once, in the
        /// constructor.
        /// </summary>
        public TrybyListy TrybListy { get; protected set; }

        public ListaBlokad(TrybyListy trybListy)
            : base(null, ACL.Administracja_Blokada.Czytanie, null, ACL.Administracja_Blokada.Usuwanie)
        {
            // Subscribed before the first load, so the list hears about changes from then on until
            // Close.
            Blokada.BlokadaChanged += new DomainObjectChangedEventHandler(DatabaseChanged);
            dbWrapper = new DBWrapper.Administracja.DBBlokada();
            TrybListy = trybListy;
            switch (trybListy)
            {
                case TrybyListy.BlokadyLogowan:
                    // A filter value of 1 selects login locks and 0 selects report locks; the
                    // switch has no other cases.
                    parameters.Add(new SimpleParameter(DBWrapper.Administracja.DBBlokada.PoleFiltrowania.blokadaLogowania.ToString(), 1));
                    break;
                case TrybyListy.BlokadySprawozdan:
                    parameters.Add(new SimpleParameter(DBWrapper.Administracja.DBBlokada.PoleFiltrowania.blokadaLogowania.ToString(), 0));
                    break;
            }
            // Loads with the filter parameter already in place.
            PobierzDane();
        }

        #region IDBService Members

        public override Common.Element Dodaj()
        {
            // Always throws; PrawoDodawanie reports adding as not allowed.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Locks arise from logging in and opening; the domain has no right to add one.
        /// </summary>
        public override bool PrawoDodawanie
        {
            get { return false; }
        }

        public static void DodajBlokadeLogowania()
        {
            // Does nothing when login locking is off in the system options. Guid.Empty builds a
            // new record, and ZapiszDane stores it with the current user and time.
            if (DBWrapper.ACL.Manager.OpcjeSystemowe.BlokowanieLogowan)
            {

                Blokada blokada = new Blokada(Guid.Empty);
                blokada.UzytkownikID = DBWrapper.ACL.Manager.Acl.LoggedUser.Id;
                blokada.DataUstawienia = DateTime.Now;
                blokada.BlokadaLogowania = true;
                blokada.ZapiszDane();
            }
        }

        public static void DodajBlokadeSprawozdania(Element _element, Guid sprawozdanieID)
        {
            // The element argument is not used; this overload only forwards the report id.
            DodajBlokadeSprawozdania(sprawozdanieID);
        }

        public static void DodajBlokadeSprawozdania(Guid sprawozdanieID)
        {
            // Same as the login lock, but depends on the report-locking option, sets
            // BlokadaLogowania to false and records the report id.
            if (DBWrapper.ACL.Manager.OpcjeSystemowe.BlokowanieSprawozdan)
            {
                Blokada blokada = new Blokada(Guid.Empty);
                blokada.UzytkownikID = DBWrapper.ACL.Manager.Acl.LoggedUser.Id;
                blokada.DataUstawienia = DateTime.Now;
                blokada.BlokadaLogowania = false;
                blokada.SprawozdanieID = sprawozdanieID;
                blokada.ZapiszDane();
            }
        }

        public override void Usun(Guid ID)
        {
            new Blokada(ID).Usun();
        }

        public static void UsunBlokadeLogowania(Guid uzytkownikID)
        {
            // A user can have several login locks; each one found is deleted separately through
            // its Blokada object.
            DataTable tbl = new DBWrapper.Administracja.DBBlokada().PodajIDBlokdadyLogowaniaDlaUzytkownika(uzytkownikID);

            foreach (DataRow row in tbl.Rows)
            {
                new Blokada((Guid)row[DBWrapper.NameFactory.ad_Blokada.ID]).Usun();
            }
        }

        public static void UsunBlokadeSprawozdania(Guid sprawozdanieID)
        {
            // Only the logged-in user's locks on this report are removed, because that user's id
            // is passed as the filter.
            DataTable tbl = new DBWrapper.Administracja.DBBlokada().PodajIDBlokdadyDlaSprawozdania(DBWrapper.ACL.Manager.Acl.LoggedUser.Id, sprawozdanieID);
            
            foreach (DataRow row in tbl.Rows)
            {
                new Blokada((Guid)row[DBWrapper.NameFactory.ad_Blokada.ID]).Usun();
            }
        }

        public static void UsunBlokadyUzytkownika(Guid uzytkownikID)
        {
            // Any exception from the query or from a deletion is caught and dropped. The caller
            // gets no error, and rows after the failing one are not processed.
            try
            {
                DataTable tbl = new DBWrapper.Administracja.DBBlokada().PodajBlokadyUzytkownika(uzytkownikID);

                foreach (DataRow row in tbl.Rows)
                {
                    new Blokada((Guid)row[DBWrapper.NameFactory.ad_Blokada.ID]).Usun();
                }
            }
            catch (Exception)
            { 
            }
        }

        public static void UsunBlokady()
        {
            // Deletes every lock returned by PodajBlokady, one Blokada at a time.
            DataTable tbl = new DBWrapper.Administracja.DBBlokada().PodajBlokady();

            foreach (DataRow row in tbl.Rows)
            {
                new Blokada((Guid)row[DBWrapper.NameFactory.ad_Blokada.ID]).Usun();
            }
        }

        #region proste metodki

        public static DataTable PodajIDBlokdadyLogowaniaDlaUzytkownika(Guid uzytkownikID)
        {
            return new DBWrapper.Administracja.DBBlokada().PodajIDBlokdadyLogowaniaDlaUzytkownika(uzytkownikID);
        }

        public static DataTable PodajIDBlokdadyDlaSprawozdania(Guid sprawozdanieID)
        {
            // Passes null for the user id, unlike UsunBlokadeSprawozdania, which passes the
            // logged-in user's id.
            return new DBWrapper.Administracja.DBBlokada().PodajIDBlokdadyDlaSprawozdania(null, sprawozdanieID);
        }

        public static DataTable PodajIDBlokdadyDlaSprawozdania(Guid? uzytkownikID, Guid sprawozdanieID)
        {
            return new DBWrapper.Administracja.DBBlokada().PodajIDBlokdadyDlaSprawozdania(uzytkownikID, sprawozdanieID);
        }


        #endregion

        public override Common.Element Edytuj(Guid ID)
        {
            // Editing is not offered; callers get null instead of an element.
            return null;
        }

        #endregion

        #region IDBService Members



        public override void Close()
        {
            // Removes the handler added in the constructor, so a closed list no longer refreshes.
            Blokada.BlokadaChanged -= new DomainObjectChangedEventHandler(DatabaseChanged);
        }

        #endregion
    }
}
