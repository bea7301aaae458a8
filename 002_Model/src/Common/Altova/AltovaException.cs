/*
 * Base exception that keeps its own copy of the message and, when wrapping another exception, that
 * exception too, readable through GetMessage and GetInnerException.
 */
using System;

namespace Model.Common.Altova
{
	public class AltovaException : Exception
	{
        protected Exception innerException;
		protected String message;
     
		public AltovaException(String text) : base(text)
		{
			innerException = null;
			this.message = text;
		}
        
        /// <summary>
        /// Passes an empty text to the base, so the base Message is empty; the wrapped exception's
        /// message is available through GetMessage.
        /// </summary>
        public AltovaException(Exception other)
            : base("", other)
		{
			innerException = other;
			this.message = other.Message;

		}

		public virtual string GetMessage()
		{
			return message;
		}

        public Exception GetInnerException()
		{
			return innerException;
		}
	}
}
