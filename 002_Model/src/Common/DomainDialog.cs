/*
 * Describes a message box that domain code asks the UI to show: text, caption, buttons, icon and
 * the answer. Three small structs wrap the WinForms DialogResult, MessageBoxButtons and
 * MessageBoxIcon values with implicit conversions both ways, so the UI can pass them straight to
 * MessageBox.Show and store the returned DialogResult back. The MessageType constructor derives
 * caption, buttons and icon from the kind of message, while the other constructor takes them
 * explicitly. A new dialog starts with empty texts, an OK button, no icon and a None result.
 */
using System.Windows.Forms;

namespace Model.Common
{
    /// <summary>
    /// Okno dialogowe zgłaszane przez obiekt dziedzinowy i pokazywane przez okno aplikacji.
    /// Result, PossibleInput i Icon przechodzą w obie strony w DialogResult, MessageBoxButtons
    /// i MessageBoxIcon, więc obsługa może podać je wprost do MessageBox.Show i oddać wynik.
    /// </summary>
    public class DomainDialog
    {
        /// <summary>
        /// Upper-case and mixed-case members are aliases with the same values as the lower-case
        /// ones, so ERROR behaves exactly like error in the constructor's switch; Success has no
        /// case of its own and gets the information setup.
        /// </summary>
        public enum MessageType
        {
            error,
            question,
            information,
            warning,
            alert,
            Success,
            ERROR = error,
            INFORMATION = information,
            Information = information,
            Warning = warning
        }

        /// <summary>
        /// Equality and hashing use only the wrapped value; default(Result) wraps 0, which is
        /// DialogResult.None, so it equals Result.None.
        /// </summary>
        public struct Result
        {
            private readonly System.Windows.Forms.DialogResult _wartosc;
            private Result(System.Windows.Forms.DialogResult wartosc) { _wartosc = wartosc; }

            /// <summary>
            /// Each static value is built through the implicit conversion below, since the
            /// constructor is private.
            /// </summary>
            public static readonly Result None = System.Windows.Forms.DialogResult.None;
            public static readonly Result OK = System.Windows.Forms.DialogResult.OK;
            public static readonly Result Cancel = System.Windows.Forms.DialogResult.Cancel;
            public static readonly Result Yes = System.Windows.Forms.DialogResult.Yes;
            public static readonly Result No = System.Windows.Forms.DialogResult.No;

            public static implicit operator Result(System.Windows.Forms.DialogResult wartosc) { return new Result(wartosc); }
            public static implicit operator System.Windows.Forms.DialogResult(Result wynik) { return wynik._wartosc; }
            public static bool operator ==(Result a, Result b) { return a._wartosc == b._wartosc; }
            public static bool operator !=(Result a, Result b) { return a._wartosc != b._wartosc; }
            public override bool Equals(object obj) { return obj is Result && ((Result)obj)._wartosc == _wartosc; }
            public override int GetHashCode() { return _wartosc.GetHashCode(); }
            public override string ToString() { return _wartosc.ToString(); }
        }

        /// <summary>
        /// The default value wraps 0, which is MessageBoxButtons.OK; only OK, YesNo and YesNoCancel
        /// are named here, but any MessageBoxButtons value converts in.
        /// </summary>
        public struct PossibleInput
        {
            private readonly MessageBoxButtons _wartosc;
            private PossibleInput(MessageBoxButtons wartosc) { _wartosc = wartosc; }

            public static readonly PossibleInput OK = MessageBoxButtons.OK;
            public static readonly PossibleInput YesNo = MessageBoxButtons.YesNo;
            public static readonly PossibleInput YesNoCancel = MessageBoxButtons.YesNoCancel;

            public static implicit operator PossibleInput(MessageBoxButtons wartosc) { return new PossibleInput(wartosc); }
            public static implicit operator MessageBoxButtons(PossibleInput wejscie) { return wejscie._wartosc; }
            public static bool operator ==(PossibleInput a, PossibleInput b) { return a._wartosc == b._wartosc; }
            public static bool operator !=(PossibleInput a, PossibleInput b) { return a._wartosc != b._wartosc; }
            public override bool Equals(object obj) { return obj is PossibleInput && ((PossibleInput)obj)._wartosc == _wartosc; }
            public override int GetHashCode() { return _wartosc.GetHashCode(); }
            public override string ToString() { return _wartosc.ToString(); }
        }

        /// <summary>
        /// The default value wraps MessageBoxIcon.None; in WinForms Asterisk shares its value with
        /// Information and Exclamation with Warning, so such pairs compare equal.
        /// </summary>
        public struct Icon
        {
            private readonly MessageBoxIcon _wartosc;
            private Icon(MessageBoxIcon wartosc) { _wartosc = wartosc; }

            public static readonly Icon None = MessageBoxIcon.None;
            public static readonly Icon Asterisk = MessageBoxIcon.Asterisk;
            public static readonly Icon Error = MessageBoxIcon.Error;
            public static readonly Icon Exclamation = MessageBoxIcon.Exclamation;
            public static readonly Icon Question = MessageBoxIcon.Question;

            public static implicit operator Icon(MessageBoxIcon wartosc) { return new Icon(wartosc); }
            public static implicit operator MessageBoxIcon(Icon ikona) { return ikona._wartosc; }
            public static bool operator ==(Icon a, Icon b) { return a._wartosc == b._wartosc; }
            public static bool operator !=(Icon a, Icon b) { return a._wartosc != b._wartosc; }
            public override bool Equals(object obj) { return obj is Icon && ((Icon)obj)._wartosc == _wartosc; }
            public override int GetHashCode() { return _wartosc.GetHashCode(); }
            public override string ToString() { return _wartosc.ToString(); }
        }

        private string _message = string.Empty;
        private string _caption = string.Empty;
        /// <summary>
        /// Stays None until the UI stores the answer.
        /// </summary>
        private Result _dialogResult = Result.None;
        private PossibleInput _dialogInput = PossibleInput.OK;
        private Icon _dialogIcon = Icon.None;

        public DomainDialog()
        {
        }

        /// <summary>
        /// Tytuł, przyciski i ikona wynikają z rodzaju komunikatu: pytanie i alarm pytają Tak/Nie.
        /// </summary>
        public DomainDialog(string message, MessageType messageType)
        {
            _message = message;
            // Example: question gives the caption "Pytanie", YesNo buttons and the Question icon;
            // warning keeps the single OK button.
            switch (messageType)
            {
                case MessageType.error:
                    _caption = "Błąd";
                    _dialogIcon = Icon.Error;
                    break;
                case MessageType.question:
                    _caption = "Pytanie";
                    _dialogInput = PossibleInput.YesNo;
                    _dialogIcon = Icon.Question;
                    break;
                case MessageType.warning:
                    _caption = "Ostrzeżenie";
                    _dialogIcon = Icon.Exclamation;
                    break;
                // Alert differs from warning only in asking Yes/No.
                case MessageType.alert:
                    _caption = "Uwaga";
                    _dialogInput = PossibleInput.YesNo;
                    _dialogIcon = Icon.Exclamation;
                    break;
                // information, Success and any undefined value end up here, with an OK button.
                default:
                    _caption = "Informacja";
                    _dialogIcon = Icon.Asterisk;
                    break;
            }
        }

        /// <summary>
        /// No derivation: values are stored exactly as given.
        /// </summary>
        public DomainDialog(string message, string caption, PossibleInput dialogInput, Icon dialogIcon)
        {
            _message = message;
            _caption = caption;
            _dialogInput = dialogInput;
            _dialogIcon = dialogIcon;
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// Written by the UI after the dialog closes; the domain code reads it back.
        /// </summary>
        public Result DialogResult
        {
            get { return _dialogResult; }
            set { _dialogResult = value; }
        }

        public PossibleInput DialogInput
        {
            get { return _dialogInput; }
            set { _dialogInput = value; }
        }

        public Icon DialogIcon
        {
            get { return _dialogIcon; }
            set { _dialogIcon = value; }
        }
    }
}
