/*
 * Declares a distinct exception type, so callers can catch it apart from other exceptions.
 */
using System;

namespace Model.Administracja.Xml
{
    public class XmlJednostkaOrganizacyjnaException : Exception
    {
        public XmlJednostkaOrganizacyjnaException(string message) : base(message) { }
        /// <summary>
        /// Keeps the causing exception as InnerException, so its details stay attached.
        /// </summary>
        public XmlJednostkaOrganizacyjnaException(string message, Exception innerException) : base(message, innerException) { }
    }
}
