/*
 * Carries the ID, kind of change and changed object for a notification that a domain object was
 * written to or removed from the database.
 */
using System;

namespace Model.Common
{
    /// <summary>
    /// Informacja o dodaniu, zmianie albo usunięciu obiektu dziedzinowego w bazie.
    /// </summary>
    public class DomainObjectChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The parameterless constructor leaves Type at added, its zero value, with ID at
        /// Guid.Empty and no object; callers set the properties afterwards.
        /// </summary>
        public enum ActionType
        {
            added,
            updated,
            deleted
        }

        private Guid _id;
        private ActionType _type;
        private object _modifiedObject;

        public DomainObjectChangedEventArgs()
        {
        }

        public DomainObjectChangedEventArgs(Guid id, ActionType type, object modifiedObject)
        {
            _id = id;
            _type = type;
            _modifiedObject = modifiedObject;
        }

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public ActionType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public object ModifiedObject
        {
            get { return _modifiedObject; }
            set { _modifiedObject = value; }
        }
    }
}
