/*
 * Tree node for the list of meta-dictionary types. It always offers "Lista" and offers "Nowy" only
 * when the user may add system classifications, checked once at construction. When enabled,
 * "lista" opens ListaMetaSlownikow, and "nowy" adds an entry to the type meta-dictionary and
 * returns the result of DodajPozycje.
 */
using Model.Common;
using DBWrapper;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Pozycja drzewka systemowych klasyfikacji
    /// </summary>
    public class PozycjaTypyMetaslownikow : AbstractPozycjaDrzewka
    {
        bool _widoczne = false;
        public bool Widoczne
        {
            get
            {
                return _widoczne;
            }
            set
            {
                _widoczne = value;
            }
        }


        public PozycjaTypyMetaslownikow()
            : base(ACL.Administracja_PozycjaSlownikaSystemowego.Domain)
        {
            MenuPozycji.Add(new ElementMenu("Lista", "lista", true));
            if (ACL.Manager.UserHasAccess(ACL.Administracja_KlasyfikacjaSystemowa.Dodawanie))
            {
                MenuPozycji.Add(new ElementMenu("Nowy", "nowy"));
            }

            NazwaIkonki = "folder otwarty.ico";
        }
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // Widoczne defaults to false, so every menu action returns null until a caller sets it
            // to true.
            if (!_widoczne)
                return null;
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    case "lista":
                        return new ListaMetaSlownikow();
                    case "nowy":
                        // Fetches the meta-dictionary that holds the types and adds a new entry to
                        // it, returning whatever DodajPozycje gives back.
                        return MetaSlownik.PodajMetaSlownikTypowMetaSlownikow().DodajPozycje();
                }
            }
            return null;
        }
    }
}
