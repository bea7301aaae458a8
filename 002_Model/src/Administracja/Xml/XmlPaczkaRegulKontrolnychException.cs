/*
 * Declares an exception type with no members of its own; both constructors hand their arguments
 * straight to Exception.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Velletec.DbWrapper;

namespace Model.Administracja.Xml
{
    public class XmlPaczkaRegulKontrolnychException : Exception
    {
        public XmlPaczkaRegulKontrolnychException(string message)
            : base(message) { ; }
        /// <summary>
        /// Keeps the causing exception as InnerException, so its details and stack trace stay
        /// reachable.
        /// </summary>
        public XmlPaczkaRegulKontrolnychException(string message, Exception innerException)
            : base(message, innerException) { ; } 
    }
}
