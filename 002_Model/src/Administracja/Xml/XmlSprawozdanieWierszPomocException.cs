/*
 * Declares an internal exception type that only passes its message, and optionally a cause, to
 * Exception.
 */
using System;

namespace Model.Administracja.Xml
{
    class XmlSprawozdanieWierszPomocException : Exception
    {
        public XmlSprawozdanieWierszPomocException(string message) : base(message) {
        }
        /// <summary>
        /// Keeps the wrapped exception as InnerException so that the underlying failure stays
        /// reachable.
        /// </summary>
        public XmlSprawozdanieWierszPomocException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
