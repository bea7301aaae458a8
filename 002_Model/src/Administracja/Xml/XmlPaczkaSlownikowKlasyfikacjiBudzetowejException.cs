/*
 * An exception that carries a message and, optionally, the error that caused it; it adds nothing
 * beyond these two constructors.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Model.Administracja.Xml
{
    public class XmlPaczkaSlownikowKlasyfikacjiBudzetowejException : Exception
    {
        public XmlPaczkaSlownikowKlasyfikacjiBudzetowejException(string message)
            : base(message) { ; }
        /// <summary>
        /// Keeps the causing exception as InnerException, so its type and stack trace stay
        /// available to handlers.
        /// </summary>
        public XmlPaczkaSlownikowKlasyfikacjiBudzetowejException(string message, Exception innerException)
            : base(message, innerException) { ; } 
    }
}
