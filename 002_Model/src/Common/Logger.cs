/*
 * Operation log exposed as a domain object. LogEvent builds an entry, stores it in the collection
 * and raises LogEventAdded for that entry. FinishLogging sets Zakonczony and signals a general
 * object change. Adding entries does not depend on the flag.
 */
using System;

namespace Model.Common
{
    /// <summary>
    /// Dziennik przebiegu operacji (import, eksport, wysyłka) pokazywany użytkownikowi jako obiekt.
    /// </summary>
    public class Logger : AbstractDomainClass
    {
        private readonly LogEventCollection _logEventCollection = new LogEventCollection();
        private bool _zakonczony;

        public event LogEventAddedEventHandler LogEventAdded;

        public Logger()
        {
            Title = "Dziennik operacji";
        }

        public LogEventCollection LogEventCollection
        {
            get { return _logEventCollection; }
        }

        public bool Zakonczony
        {
            get { return _zakonczony; }
        }

        public void LogEvent(LogEventType typ, string komunikat)
        {
            LogEvent wpis = new LogEvent(typ, komunikat);
            // The entry is stored before the event fires, so handlers already find it in
            // LogEventCollection.
            _logEventCollection.Add(wpis);
            if (LogEventAdded != null)
                LogEventAdded(this, new LogEventAddedEventArgs(wpis));
        }

        /// <summary>
        /// Kończy zapis; widok dziennika odświeża się przez ObjectChanged.
        /// </summary>
        public void FinishLogging()
        {
            _zakonczony = true;
            onObjectChanged();
        }
    }
}
