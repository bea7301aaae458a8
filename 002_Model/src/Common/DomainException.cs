using System;

namespace Model.Common
{
    /// <summary>
    /// Błąd reguł obiektu dziedzinowego.
    /// </summary>
    public class DomainException : Exception
    {
        public DomainException(string message)
            : base(message)
        {
        }
    }
}
