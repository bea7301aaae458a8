using System;
using System.Collections;
using System.Collections.Generic;
using DBWrapper;
using System.Security.Principal;

namespace Model.Common
{
    /// <summary>
    /// Abstrakcyjna klasa domenowa abstrakcyjnego drzewka.<para/>
    /// Obiekt drzewka jest poddrzewem o korzeniu określonym w konstruktorze.
    /// </summary>

    public abstract class AbstractDrzewko : AbstractDomainClass
    {
        /// <summary>
        /// Derived classes fill the tree, typically through DodajGalaz.
        /// </summary>
        public abstract void StworzDrzewko();
        public AbstractDrzewko(): this(null) { }

        /// <summary>
        /// Holds only AbstractPozycjaDrzewka items; TablicaPozycji casts the array to that type.
        /// </summary>
        private ArrayList _listaPozycji = new ArrayList();

        private string modul;
        public AbstractDrzewko(string modul)
        {
            this.modul = modul;
        }

        public string Modul
        {
            get
            {
                return modul;
            }
        }

        /// <summary>
        /// Wystrzelenie zdarzenia związane z wybraniem pozycji w drzewku
        /// </summary>
        public event AktualnaPozycjaChangedEventHandler AktualnaPozycjaChanged;
        protected void onAktualnaPozycjaChanged()
        {
            if (AktualnaPozycjaChanged != null)
            {                
                AktualnaPozycjaChanged(this, new AktualnaPozycjaChangedEventArgs(AktualnaPozycja));
            }
        }
        
        /// <summary>
        /// Wyczyszczenie całej kolekcji zapamiętanych pozycji drzewka
        /// </summary>
        public void Wyczysc()
        {
            _listaPozycji.Clear();
        }
        /// <summary>
        /// Metoda dodająca pozycję do kolekcji _listaPozycji
        /// </summary>
        /// <param name="poz">obiekt typu AbstractPozyzcjaDrzewka</param>
        public void DodajGalaz(AbstractPozycjaDrzewka poz)
        {
            // A null branch is ignored, so the list never holds null.
            if (poz != null) //nie dodawaj elementów = null 
            {
                _listaPozycji.Add(poz);
                // Sets the back-reference so a branch knows its owning tree; the branch is not
                // removed from any previous tree.
                poz.Drzewko = this;
            }
        }

        /// <summary>
        /// Usuwanie pozycji z kolekcji _listaPozycji 
        /// </summary>
        /// <param name="poz">obiekt typu AbstractPozycjaDrzewka</param>
        public void UsunGalaz(AbstractPozycjaDrzewka poz)
        {
            if (poz != null)
            {
                // Clears the back-reference even if the branch was not in this list.
                poz.Drzewko = null;
                _listaPozycji.Remove(poz);
            }
        }

        /// <summary>
        /// Usunięcie galęzi w wybrane miejsce
        /// </summary>
        /// <param name="index">zmienna przechowująca indeks</param>
        public void UsunGalaz(int index)
        {
            // An index out of range is ignored rather than thrown.
            if (index >= 0 && index < _listaPozycji.Count)
            {
                ((AbstractPozycjaDrzewka)_listaPozycji[index]).Drzewko = null;
                _listaPozycji.RemoveAt(index);
            }
        }


        /// <summary>
        /// Wystrzelenie zdarzenia związane ze zmianą w drzewku
        /// </summary>
        public event EventHandler DrzewkoChanged;
        protected void onDrzewkoChanged()
        {
            if (DrzewkoChanged != null)
                DrzewkoChanged(this, null);
        }

        /// <summary>
        /// Wystrzelenie zdarzenia związane ze zmianą galęzi
        /// </summary>
        public event PozycjaDrzewkaModifiedEventHandler PozycjaModified;
        protected void onPozycjaModified(PozycjaDrzewkaModifiedEventArgs e)
        {
            if (PozycjaModified != null)
                PozycjaModified(this, e);
        }

       
        /// <summary>
        /// Właściwość ~TablicaPozycji~ zwraca pozycje z listy _listaPozycji przekonwertowane do tablic
        /// </summary>
        public AbstractPozycjaDrzewka[] TablicaPozycji
        {
            get
            {
                return (AbstractPozycjaDrzewka[])_listaPozycji.ToArray(typeof(AbstractPozycjaDrzewka));
            }
        }

        // sprawdzenie ile jest pozycji widocznych
        public int LiczbaWidocznych
        {
            get
            {
                int liczbaWidocznych = 0;
                // Counts only branches with read permission; hidden branches stay in the list.
                foreach (AbstractPozycjaDrzewka poz in this._listaPozycji)
                    if (poz.PrawoCzytanie) liczbaWidocznych++;

                return liczbaWidocznych;
            }
        }

        private AbstractPozycjaDrzewka _aktualnaPozycja;
        public AbstractPozycjaDrzewka AktualnaPozycja
        {
            get
            {
                return _aktualnaPozycja;
            }
            set
            {
                // The event fires on every assignment, even when the same position is set again.
                _aktualnaPozycja = value;
                this.onAktualnaPozycjaChanged();
            }
        }
    }
}
