using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelveVia.Ui
{
    /// <summary>
    /// Podstawa każdej zawartości otwieranej w oknie głównym (AbstractMainForm) w zakładce o tytule
    /// CaptionOnTab.
    /// </summary>
    public class AbstractContent : UserControl
    {
        private string _caption = "";
        private string _captionOnTab = "";

        public event EventHandler CaptionChanged;
        public event EventHandler CaptionOnTabChanged;

        /// <summary>
        /// Przed zamknięciem; ustawienie Cancel zatrzymuje zamknięcie.
        /// </summary>
        public event CancelEventHandler Closing;

        /// <summary>
        /// Po zamknięciu, gdy zawartość jest już zdjęta z okna.
        /// </summary>
        public event CloseContentEventHandler Closed;

        /// <summary>
        /// Pełny tytuł zawartości (podpowiedź zakładki).
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value ?? "";
                if (CaptionChanged != null)
                    CaptionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Tytuł zakładki, w której zawartość jest pokazana.
        /// </summary>
        public string CaptionOnTab
        {
            get { return _captionOnTab; }
            set
            {
                _captionOnTab = value ?? "";
                if (CaptionOnTabChanged != null)
                    CaptionOnTabChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Zamyka zawartość: Closing (można anulować), zdjęcie zakładki z okna, Closed, zwolnienie.
        /// </summary>
        public void Close()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (Closing != null)
                Closing(this, e);
            if (e.Cancel)
                return;

            Control host = this.Parent is TabPage ? this.Parent : this;
            if (host.Parent != null)
            {
                // Fokus (i aktywna kontrolka okna, także gdy okno nie ma fokusu) przechodzi najpierw
                // na rodzica (kontrolkę zakładek): zdjęcie zakładki z nimi w środku przenosiłoby je
                // przez zakładki jeszcze przed poprawieniem wybranej zakładki.
                Form okno = host.FindForm();
                if (host.ContainsFocus || (okno != null && host.Contains(okno.ActiveControl)))
                    host.Parent.Focus();
                host.Parent.Controls.Remove(host);
            }

            if (Closed != null)
                Closed(this, new CloseContentEventArgs());
            host.Dispose();
        }
    }
}
