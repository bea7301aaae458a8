/*
 * Exception carrying a message and, optionally, an inner cause; Eksportuj catches this type, logs
 * it as a critical error and returns false.
 */
using System;

namespace Model.Uchwaly.Xml
{
    public class XmlUkladKonfiguracjiPlanowFinansowychException : Exception
    {
        public XmlUkladKonfiguracjiPlanowFinansowychException(string message) : base(message)
        {
        }

        public XmlUkladKonfiguracjiPlanowFinansowychException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
