/*
 * Tells event handlers which feature is being checked or unchecked, and lets them send back a
 * rejection flag and a reason for the raiser to read once the handlers return.
 */
using System;

namespace Model.Administracja
{
    public class CechaChangedEventArgs : EventArgs
    {
        private bool _zaznaczanie;
        private Guid _cechaUstawiana;
        private bool _rejectChange = false;
        private string _rejectionReason;

        public string RejectionReason
        {
            get { return _rejectionReason; }
            set { _rejectionReason = value; }
        }

        public bool RejectChange
        {
            get { return _rejectChange; }
            set { _rejectChange = value; }
        }
        
        /// <summary>
        /// Read-only, so it keeps the value given to the constructor for the life of the instance.
        /// </summary>
        public bool Zaznaczanie
        {
            get
            {
                return _zaznaczanie;
            }
            
        }

        public Guid CechaUstawiana
        {
            get { return _cechaUstawiana; }
            set { _cechaUstawiana = value; }
        }

        public CechaChangedEventArgs(bool zaznaczenie, Guid cechaUstawiana)
        {
            _zaznaczanie = zaznaczenie;
            _cechaUstawiana = cechaUstawiana;
            // Each new instance starts as not rejected.
            _rejectChange = false;
        }
    }
}
