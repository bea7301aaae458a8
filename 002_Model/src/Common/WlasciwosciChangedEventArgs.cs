using System;

namespace Model.Common
{
    /// <summary>
    /// Lista zmienionych właściwości; pusta oznacza, że zmienić się mogło wszystko.
    /// </summary>
    public class WlasciwosciChangedEventArgs : EventArgs
    {
        private readonly BindowalnaWlasciwosc[] _bindowalneWlasciwosci;

        public WlasciwosciChangedEventArgs(params BindowalnaWlasciwosc[] bindowalneWlasciwosci)
        {
            _bindowalneWlasciwosci = bindowalneWlasciwosci;
        }

        public BindowalnaWlasciwosc[] BindowalneWlasciwosci
        {
            get { return _bindowalneWlasciwosci; }
        }
    }
}
