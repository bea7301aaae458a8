/*
 * Keeps one shared EventLog that writes events through a DBEventLog wrapper and reads them back
 * for display. Writes pass through the LogEvent overloads, which fill in a default domain and type
 * and end in one call that picks the user id and swallows failures. Reads are driven by filter
 * properties: each setter stores its value and calls OdswiezPozycje. That method reloads the table
 * from the database only while something listens to DataSourceChanged, then raises the event so
 * listeners can take a fresh view from Pozycje.
 */
using System;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

using System.Data;
using Model.Administracja;
using Model.Common;
using DBWrapper.ACL;
using System.Data.Common;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja
{
    public class EventLog : Element
    {
        /// <summary>
        /// The instance is created on first access and reused afterwards. The private constructor
        /// leaves this property as the only way to get one.
        /// </summary>
        public static EventLog Instance
        {
            get
            {
                if (_eventLog == null)
                    _eventLog = new EventLog();
                return _eventLog;
            }
        }

        private static EventLog _eventLog;

        #region Events
        public event EventHandler DataSourceChanged;

        public void onDataSourceChanged()
        {
            if( DataSourceChanged != null )
                DataSourceChanged( this, EventArgs.Empty );
        }

        #endregion

        /// <summary>
        /// Joins the date part of DataOd with the time part of CzasOd to give the start of the
        /// query range.
        /// </summary>
        private object DataCzasOd
        {
            get { return new DateTime(_dataOd.Year, _dataOd.Month, _dataOd.Day, _czasOd.Hour, _czasOd.Minute, _czasOd.Second); }
        }

        private object DataCzasDo{
            get
            {
                DateTime _dataCzasDo =  new DateTime(_dataDo.Year, _dataDo.Month, _dataDo.Day, _czasDo.Hour, _czasDo.Minute, _czasDo.Second); 
                // Puts the upper bound one second past the chosen time, so the whole last second
                // is covered. For example, today with CzasDo 23:59:59 becomes 00:00:00 of the next
                // day.
                _dataCzasDo = _dataCzasDo.AddSeconds(1);
                return _dataCzasDo;
            }
        }

        public int Typ
        {
            get { return _typ; }
            set { _typ = value; OdswiezPozycje(); }
        }

        public int Dziedzina
        {
            get { return _dziedzina; }
            set { _dziedzina = value; OdswiezPozycje(); }
        }

        public object DataOd
        {
            get { return _dataOd; }
            // A value that is not a DateTime leaves the field unchanged, but the setter still
            // triggers a reload.
            set { if( value is DateTime ) _dataOd = (DateTime) value; OdswiezPozycje(); }
        }

        public object DataDo
        {
            get { return _dataDo; }
            set { if( value is DateTime ) _dataDo = (DateTime) value; OdswiezPozycje(); }
        }

        public object CzasOd
        {
            get { return _czasOd; }
            set { if( value is DateTime ) _czasOd = (DateTime) value; OdswiezPozycje(); }
        }

        public object CzasDo
        {
            get { return _czasDo; }
            set { if( value is DateTime ) _czasDo = (DateTime) value; OdswiezPozycje(); }
        }

        public DataView Pozycje{
            // Each call wraps the current table in a new view. A reload replaces tabela with
            // another object, so views taken earlier keep showing the old rows.
            get { return new DataView(tabela); }
        }

        private DataTable tabela = new DataTable();
        
        private DateTime _dataOd;
        private DateTime _dataDo;
        private DateTime _czasOd;
        private DateTime _czasDo;
        private int _typ;
        private int _dziedzina;
        private DataView tabela_Dv;
        private DBWrapper.Administracja.DBEventLog _dbWrapper;

        /// <summary>
        /// When logging, these arrays are indexed by the integer value of EventDomain and
        /// EventType. When reading, they are indexed by the filter value minus one.
        /// </summary>
        public string[] EventDomainsNames = new string[] {"Ogólne", "Administracja", "Sprawozdania", "Uchwały", "Komunikacja", "Subwencje", "Raporty", "Analiza", "Logowanie"};
        public string[] EventTypesNames = new string[] {"Normalny", "Ostrzeżenie", "Błąd", "Błąd krytyczny"};
        
        private EventLog()
        {
            _dbWrapper = new DBWrapper.Administracja.DBEventLog();
            // No one has subscribed yet, so these assignments only set the range and query
            // nothing. The range runs from ten years back to today, and the start time stays at
            // midnight because _czasOd is never set.
            DataOd = DateTime.Now.AddYears(-10);
            DataDo = DateTime.Now;
            CzasDo = new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59 );

            tabela_Dv = new DataView(tabela);
        }

        public void OdswiezPozycje()
        {
            // With no listener the query is skipped and tabela keeps its previous contents.
            if (DataSourceChanged != null) {
                tabela = PobierzDane();
                onDataSourceChanged();
            }
        }

        /// <summary>
        /// A filter value of 0 means no filter and sends null to the query. Values 1 and up select
        /// names from the arrays by index minus one, so a value past the end of its array throws an
        /// exception.
        /// </summary>
        private DataTable PobierzDane()
        {
            object domain = _dziedzina - 1 < 0 ? null : EventDomainsNames[_dziedzina - 1];
            object eventType = _typ - 1 < 0 ? null : EventTypesNames[_typ - 1];
            DataTable dt = _dbWrapper.PobierzTabeleZdarzen(DataCzasOd, DataCzasDo, eventType, domain);
            return dt;
        }

        public bool LogEvent(string eventText)
        {
            // The shorter overloads supply Ogolne and Normal as defaults and all end in the
            // four-argument version, using the instance's own wrapper.
            return LogEvent(eventText, EventDomain.Ogolne, EventType.Normal);
        }

        public bool LogEvent(string eventText, EventDomain eventDomain)
        {
            return LogEvent(eventText, eventDomain, EventType.Normal);
        }

        public bool LogEvent(string eventText, EventType eventType)
        {
            return LogEvent(eventText, EventDomain.Ogolne, eventType);
        }

        public bool LogEvent(string eventText, EventDomain eventDomain, EventType eventType)
        {
            return LogEvent(_dbWrapper, eventText, eventDomain, eventType);
        }

        /// <summary>
        /// Loguje zdarzenie na podstawie tekstu zdarzenia, dziedziny i typu używając podanego połączenia z bazą danych.
        /// </summary>
        /// <param name="dbWrapper">Pomocnicze połaczenie z bazą danych</param>
        /// <param name="eventText">Tekst zdarzenia</param>
        /// <param name="eventDomain">Dziedzina zdarzenia</param>
        /// <param name="eventType">Typ zdarzenia</param>
        public bool LogEvent(DBWrapper.Administracja.DBEventLog dbWrapper, string eventText, EventDomain eventDomain)
        {
            return LogEvent(dbWrapper, eventText, eventDomain, EventType.Normal);
        }

        public bool LogEvent(DBWrapper.Administracja.DBEventLog dbWrapper, string eventText, EventDomain eventDomain, EventType eventType)
        {
            bool logged = false;
            try
            {
                // With no logged-in user, the event is attributed to the account named sysadmin.
                // An enum value outside its names array throws inside the try.
                logged = dbWrapper.LogEvent(Manager.Acl.LoggedUser == null ? Manager.Acl.Users["sysadmin"].Id : Manager.Acl.LoggedUser.Id, EventDomainsNames[(int)eventDomain], EventTypesNames[(int)eventType], eventText);
            }
            catch( Exception )
            {
              // nie udało się zalogować zdarzenia
            }
            // A result of false means the event was not recorded, either because the wrapper
            // reported so or because an exception was caught and swallowed.
            return logged;
        }
    }
}
