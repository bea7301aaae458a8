using System;

namespace Model.Common
{
    /// <summary>
    /// Błąd reguły obiektu domenowego
    /// </summary>
    public class DomainException : Exception
    {
        public DomainException(string message)
            : base(message)
        {
        }
    }
}
