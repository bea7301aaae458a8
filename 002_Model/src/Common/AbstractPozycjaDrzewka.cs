using System;
using System.Collections.Generic;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Common
{
    /// <summary>
    /// Węzeł drzewka modułu: nazwa, ikona, klucz, menu kontekstowe i dzieci.
    /// WykonajMenu zwraca obiekt do otwarcia dla wybranej pozycji menu.
    /// </summary>
    public abstract class AbstractPozycjaDrzewka : AbstractDomainClass
    {
        private readonly List<AbstractPozycjaDrzewka> _dzieci = new List<AbstractPozycjaDrzewka>();
        private readonly MenuPozycji _menuPozycji = new MenuPozycji();
        private AbstractDrzewko _drzewko;

        protected AbstractPozycjaDrzewka()
        {
        }

        protected AbstractPozycjaDrzewka(AclDomain domain)
        {
            PrawaDomain = domain;
        }

        /// <summary>
        /// Węzeł widoczny z jednym prawem dostępu; null daje węzeł dostępny zawsze.
        /// </summary>
        protected AbstractPozycjaDrzewka(AclVerb czytanie)
        {
            CzytanieVerb = czytanie;
        }

        public Guid ID { get; set; }

        public object Key { get; set; }

        public string Kod { get; set; }

        public string Nazwa { get; set; }

        public string NazwaIkonki { get; set; }

        public AbstractPozycjaDrzewka Rodzic { get; set; }

        public MenuPozycji MenuPozycji
        {
            get { return _menuPozycji; }
        }

        /// <summary>
        /// Drzewko, do którego należy gałąź; węzły zagnieżdżone biorą je od rodzica.
        /// </summary>
        public AbstractDrzewko Drzewko
        {
            get
            {
                if (_drzewko == null && Rodzic != null)
                    return Rodzic.Drzewko;
                return _drzewko;
            }
            set { _drzewko = value; }
        }

        public AbstractPozycjaDrzewka[] ListaDzieci
        {
            get { return _dzieci.ToArray(); }
        }

        public void DodajDziecko(AbstractPozycjaDrzewka dziecko)
        {
            if (dziecko == null)
                return;
            dziecko.Rodzic = this;
            _dzieci.Add(dziecko);
        }

        public void UsunDziecko(AbstractPozycjaDrzewka dziecko)
        {
            if (_dzieci.Remove(dziecko))
                dziecko.Rodzic = null;
        }

        /// <summary>
        /// Szuka węzła o podanym ID w tym węźle i w jego potomkach.
        /// </summary>
        public AbstractPozycjaDrzewka Znajdz(Guid id)
        {
            if (ID == id)
                return this;
            foreach (AbstractPozycjaDrzewka dziecko in _dzieci)
            {
                AbstractPozycjaDrzewka znaleziona = dziecko.Znajdz(id);
                if (znaleziona != null)
                    return znaleziona;
            }
            return null;
        }

        public virtual AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            return null;
        }
    }
}
