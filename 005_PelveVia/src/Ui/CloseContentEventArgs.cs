using System;

namespace PelveVia.Ui
{
    public delegate void CloseContentEventHandler(object sender, CloseContentEventArgs e);

    /// <summary>
    /// Zdarzenie Closed zawartości (AbstractContent) po jej zamknięciu.
    /// </summary>
    public class CloseContentEventArgs : EventArgs
    {
    }
}
