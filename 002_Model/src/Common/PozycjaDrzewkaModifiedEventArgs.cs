/*
 * Event arguments that AbstractDrzewko's onPozycjaModified forwards to PozycjaModified handlers,
 * pairing a tree position with a RodzajZmiany kind of change; both are set only in the constructor
 * and exposed read-only.
 */
using System;

namespace Model.Common
{
    public class PozycjaDrzewkaModifiedEventArgs : System.EventArgs
    {
        AbstractPozycjaDrzewka _abstractPozycjaDrzewka;
        RodzajZmiany _rodzajZmiany;
				public PozycjaDrzewkaModifiedEventArgs(
					AbstractPozycjaDrzewka PozycjaDrzewka,
					RodzajZmiany rodzajZmiany)
        {
            this._abstractPozycjaDrzewka = PozycjaDrzewka;
            this._rodzajZmiany = rodzajZmiany;
        }
        public AbstractPozycjaDrzewka PozycjaDrzewka
        {
            get { return this._abstractPozycjaDrzewka; }
        }
        public RodzajZmiany RodzajZmiany
        {
            get { return this._rodzajZmiany; }
        }
    }
}
