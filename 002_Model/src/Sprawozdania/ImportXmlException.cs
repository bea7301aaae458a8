using System;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Wyjątek rzucany przy nieprawidłowościach przy imporcie XML.
    /// </summary>
    public class ImportXMLException : Exception
    {
        public ImportXMLException(string message) : base(message) { }
        /// <summary>
        /// Keeps the original error as InnerException so its stack trace survives.
        /// </summary>
        public ImportXMLException(string message, Exception innerException) : base(message, innerException) { }
    }
}
