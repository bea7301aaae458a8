/*
 * Event data for Logger.LogEventAdded, carrying the single entry that was just appended.
 */
using System;

namespace Model.Common
{
    public class LogEventAddedEventArgs : EventArgs
    {
        private readonly LogEvent _logEvent;

        public LogEventAddedEventArgs(LogEvent logEvent)
        {
            _logEvent = logEvent;
        }

        public LogEvent LogEvent
        {
            get { return _logEvent; }
        }
    }
}
