using System;

namespace Model.Uchwaly
{
    /// <summary>
    /// Dokumentu nie można zapisać. Krytyczny błąd (Critical) przerywa też import dokumentu.
    /// </summary>
    public class VerificationException : Exception
    {
        private readonly bool _critical;

        public VerificationException(string message)
            : this(message, false)
        {
        }

        public VerificationException(string message, bool critical)
            : base(message)
        {
            _critical = critical;
        }

        public bool Critical
        {
            get { return _critical; }
        }
    }

    /// <summary>
    /// Import dokumentu lub załącznika przerwany.
    /// </summary>
    public class ImportException : Exception
    {
        public ImportException(string message)
            : base(message)
        {
        }

        public ImportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Pozycja o tych samych danych słownikowych już jest w załączniku.
    /// </summary>
    public class ExistingRowException : Exception
    {
        public ExistingRowException(string message)
            : base(message)
        {
        }
    }
}
