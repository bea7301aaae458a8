/*
 * Carries a DomainDialog from a domain object to an event handler that shows it and writes the
 * answer into that same instance, which the raiser reads after the event returns.
 */
using System;

namespace Model.Common
{
    /// <summary>
    /// Argumenty zdarzenia okna dialogowego; obsługa wpisuje odpowiedź w DomainDialog.DialogResult.
    /// </summary>
    public class DomainDialogEventArgs : EventArgs
    {
        private DomainDialog _domainDialog;

        public DomainDialogEventArgs()
        {
            _domainDialog = new DomainDialog();
        }

        /// <summary>
        /// A bare message is shown as an error.
        /// </summary>
        public DomainDialogEventArgs(string message)
            : this(message, DomainDialog.MessageType.error)
        {
        }

        public DomainDialogEventArgs(string message, DomainDialog.MessageType messageType)
        {
            _domainDialog = new DomainDialog(message, messageType);
        }

        /// <summary>
        /// Choosing buttons implies a question: caption "Pytanie" with the Question icon.
        /// </summary>
        public DomainDialogEventArgs(string message, DomainDialog.PossibleInput dialogInput)
            : this(message, "Pytanie", dialogInput, DomainDialog.Icon.Question)
        {
        }

        public DomainDialogEventArgs(string message, string caption, DomainDialog.PossibleInput dialogInput, DomainDialog.Icon dialogIcon)
        {
            _domainDialog = new DomainDialog(message, caption, dialogInput, dialogIcon);
        }

        /// <summary>
        /// No setter, so the handler and the raiser share the one instance created here.
        /// </summary>
        public DomainDialog DomainDialog
        {
            get { return _domainDialog; }
        }
    }
}
