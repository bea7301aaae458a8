/*
 * Event arguments carrying a domain object and an optional report identifier; both have public
 * setters, so any handler can replace them before later handlers or the raiser read them.
 */
using DBWrapper;
using System;

namespace Model.Common
{
    /// <summary>
    /// Zdarzenie wystrzeliwane za każdym razem kiedy użytkownik wypisuje, lub wyświetla wydruk obiektu
    /// </summary>
    public class ObiektWystrzelonyEventArgs : System.EventArgs
    {
        private AbstractDomainClass _obiekt;
        private string _sessionID;
        /// <summary>
        /// Stays null unless the two-argument constructor supplied a report identifier.
        /// </summary>
        private Guid? _raportID;
        public ObiektWystrzelonyEventArgs(AbstractDomainClass obiekt)
        {
            _obiekt = obiekt;
        }
        /// <summary>
        /// Chains to the single-argument constructor, so the object is stored before the report
        /// identifier is set.
        /// </summary>
        public ObiektWystrzelonyEventArgs(AbstractDomainClass obiekt, Guid raportID) : this(obiekt)
        {
            _raportID = raportID;
        }
        public AbstractDomainClass Obiekt
        {
            get
            {
                return _obiekt;
            }
            set
            {
                _obiekt = value;
            }
        }
        public Guid? RaportID
        {
            get
            {
                return _raportID;
            }
            set
            {
                _raportID = value;
            }
        }
        public string SessionID
        {
            get
            {
                return "";
            }
        }
    }

}
