/*
 * Event arguments that AbstractDrzewko raises whenever its AktualnaPozycja setter runs, carrying
 * the newly set position, which may be null.
 */
using System;

namespace Model.Common
{
    public class AktualnaPozycjaChangedEventArgs : System.EventArgs
    {
        private AbstractPozycjaDrzewka _abstractPozycjaDrzewka;
        public AktualnaPozycjaChangedEventArgs(AbstractPozycjaDrzewka zaznaczonaPozycjaDrzewka)
        {
            this._abstractPozycjaDrzewka = zaznaczonaPozycjaDrzewka;
        }
        /// <summary>
        /// Returns the position given to the constructor; no setter exists, so it cannot change
        /// afterward.
        /// </summary>
        public AbstractPozycjaDrzewka ZaznaczonaPozycjaDrzewka
        {
            get
            {
                return this._abstractPozycjaDrzewka;
            }
        }
    }
}
