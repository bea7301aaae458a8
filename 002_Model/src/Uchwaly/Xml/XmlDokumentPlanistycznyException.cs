/*
 * Exception carrying a message, and optionally the exception that caused it, passed unchanged to
 * the base Exception.
 */
using System;

namespace Model.Uchwaly.Xml
{
    public class XmlDokumentPlanistycznyException : Exception
    {
        public XmlDokumentPlanistycznyException(string message) :base(message)
        {
        }

        public XmlDokumentPlanistycznyException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
