/*
 * Immutable log entry holding a type, a message and the local time taken at construction. Data
 * therefore records when the entry was created, not when it is shown. ToString returns the message
 * for display in lists.
 */
using System;

namespace Model.Common
{
    /// <summary>
    /// Jeden wpis dziennika operacji (Logger).
    /// </summary>
    public class LogEvent
    {
        private readonly LogEventType _typ;
        private readonly string _komunikat;
        private readonly DateTime _data;

        public LogEvent(LogEventType typ, string komunikat)
        {
            _typ = typ;
            _komunikat = komunikat;
            _data = DateTime.Now;
        }

        public LogEventType Typ
        {
            get { return _typ; }
        }

        public string Komunikat
        {
            get { return _komunikat; }
        }

        public DateTime Data
        {
            get { return _data; }
        }

        public override string ToString()
        {
            return _komunikat;
        }
    }
}
