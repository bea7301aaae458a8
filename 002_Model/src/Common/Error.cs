/*
 * Immutable validation error holding a numeric code, a message, a severity and the names of the
 * properties it concerns. The shorter constructors chain down to the full one. They fill in
 * ErrorTypes.Error and ErrorCodes.ValidationProblem (10) as defaults. DotyczyWlasciwosci lets
 * ErrorListClass drop the errors tied to one property.
 */
using System;

namespace Model.Common
{
    /// <summary>
    /// Błąd weryfikacji obiektu: komunikat, rodzaj i nazwy właściwości, których dotyczy.
    /// </summary>
    public class Error
    {
        public static class ErrorCodes
        {
            public const int ValidationProblem = 10;
        }

        private readonly int _errorCode;
        private readonly string _errorMessage;
        private readonly ErrorTypes _errorType;
        private readonly string[] _properties;

        public Error(string errorMessage, string property)
            : this(errorMessage, ErrorTypes.Error, property)
        {
        }

        public Error(string errorMessage, ErrorTypes errorType, string property)
            : this(ErrorCodes.ValidationProblem, errorMessage, errorType, property)
        {
        }

        public Error(int errorCode, string errorMessage, ErrorTypes errorType, params string[] properties)
        {
            _errorCode = errorCode;
            _errorMessage = errorMessage;
            _errorType = errorType;
            // A null params array is replaced by an empty one, so DotyczyWlasciwosci can call
            // Array.IndexOf without a null check.
            _properties = properties ?? new string[0];
        }

        public int ErrorCode
        {
            get { return _errorCode; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public ErrorTypes ErrorType
        {
            get { return _errorType; }
        }

        public string[] Properties
        {
            get { return _properties; }
        }

        public bool DotyczyWlasciwosci(string property)
        {
            // The match is exact and ordinal. An error with no properties matches nothing.
            return Array.IndexOf(_properties, property) >= 0;
        }

        public override string ToString()
        {
            return _errorMessage;
        }
    }
}
