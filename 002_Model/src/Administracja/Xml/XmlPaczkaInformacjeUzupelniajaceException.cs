/*
 * Exception type that carries only a message, optionally wrapping the exception that caused it.
 */
using System;

namespace Model.Administracja.Xml {
    public class XmlPaczkaInformacjeUzupelniajaceException : Exception {
        public XmlPaczkaInformacjeUzupelniajaceException(string message)
            : base(message) {

        }

        /// <summary>
        /// Keeps the causing exception as InnerException, so its details and stack trace stay
        /// available.
        /// </summary>
        public XmlPaczkaInformacjeUzupelniajaceException(string message, Exception innerException)
            : base(message, innerException) {

        }
    }
}
