/*
 * Wraps a private List of Error objects and raises ErrorListChangedE after each mutation that
 * actually changes it. Readers get Count, an indexer and enumeration. The only ways to edit the
 * list are Add, Clear and ClearErrorForProperty.
 */
using System.Collections;
using System.Collections.Generic;

namespace Model.Common
{
    /// <summary>
    /// Lista błędów obiektu; każda zmiana zgłasza ErrorListChangedE.
    /// </summary>
    public class ErrorListClass : IEnumerable
    {
        private readonly List<Error> _errors = new List<Error>();

        public event ErrorListChangedEventHandler ErrorListChangedE;

        public int Count
        {
            get { return _errors.Count; }
        }

        public Error this[int index]
        {
            get { return _errors[index]; }
        }

        public void Add(Error error)
        {
            _errors.Add(error);
            OnErrorListChanged();
        }

        public void Clear()
        {
            // An already empty list returns early, so clearing it raises no change event.
            if (_errors.Count == 0)
                return;
            _errors.Clear();
            OnErrorListChanged();
        }

        /// <summary>
        /// Usuwa błędy dotyczące podanej właściwości, np. po ponownym ustawieniu jej wartości.
        /// </summary>
        public void ClearErrorForProperty(string property)
        {
            // RemoveAll returns how many errors were dropped. The event fires only when that count
            // is above zero; for example, no matching property means no event.
            if (_errors.RemoveAll(e => e.DotyczyWlasciwosci(property)) > 0)
                OnErrorListChanged();
        }

        public IEnumerator GetEnumerator()
        {
            // The List enumerator throws if the list changes while enumeration is under way, for
            // example when a handler calls Add.
            return _errors.GetEnumerator();
        }

        private void OnErrorListChanged()
        {
            if (ErrorListChangedE != null)
                ErrorListChangedE(this, new ErrorListChangedEventArgs(this));
        }
    }
}
