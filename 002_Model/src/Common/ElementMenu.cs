/*
 * Immutable context-menu entry holding a display name, a key and a default-entry flag. The
 * two-argument constructor chains to the three-argument one with the flag set to false. ToString
 * returns the name, so a list or menu bound to these objects shows it directly.
 */
namespace Model.Common
{
    /// <summary>
    /// Pozycja menu kontekstowego węzła drzewka; Key wybiera akcję w WykonajMenu.
    /// </summary>
    public class ElementMenu
    {
        private readonly string _nazwa;
        private readonly string _key;
        private readonly bool _domyslnaPozycja;

        public ElementMenu(string nazwa, string key)
            : this(nazwa, key, false)
        {
        }

        public ElementMenu(string nazwa, string key, bool domyslnaPozycja)
        {
            _nazwa = nazwa;
            _key = key;
            _domyslnaPozycja = domyslnaPozycja;
        }

        public string Nazwa
        {
            get { return _nazwa; }
        }

        public string Key
        {
            get { return _key; }
        }

        public bool DomyslnaPozycja
        {
            get { return _domyslnaPozycja; }
        }

        public override string ToString()
        {
            return _nazwa;
        }
    }
}
