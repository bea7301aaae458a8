/*
 * Builds the options branch: a parent node with three children for system, default and user
 * options. The public constructor creates each child through the private one, which stores the
 * option kind in Key and adds a list entry. The parent adds its system and default entries only
 * when the matching child reports read rights. WykonajMenu serves both levels: parent keys map to
 * a fixed kind, and a child's list entry maps to the kind in Key.
 */
using System;
using Model.Common;

using DBWrapper.ACL;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Opcje
    /// </summary>
    public class PozycjaOpcje : AbstractPozycjaDrzewka
    {

        /// <summary>
        /// Przypisuje opcje do całości drzewka
        /// </summary>
        /// 
        public PozycjaOpcje()
        {
            Key = Guid.Empty;
            Nazwa = "Opcje";
            NazwaIkonki = "administrowanie 2.ico";

            // The child's PrawoCzytanie decides whether the matching parent entry appears, so the
            // child is built first.
            PozycjaOpcje pozycja = new PozycjaOpcje(RodzajOpcji.OpcjeSystemowe, Administracja_OpcjeSystemowe.Dostep);
            DodajDziecko(pozycja);
            if (pozycja.PrawoCzytanie)
                MenuPozycji.Add(new ElementMenu("Opcje systemowe", "opcjeSystemowe"));

            pozycja = new PozycjaOpcje(RodzajOpcji.OpcjeDomyslne, Administracja_OpcjeDomyslne.Dostep);
            DodajDziecko(pozycja);
            if (pozycja.PrawoCzytanie)
                MenuPozycji.Add(new ElementMenu("Opcje domyślne", "opcjeDomyslne"));

            // User options get a null ACL verb, and the parent adds their entry without checking
            // the child.
            DodajDziecko(new PozycjaOpcje(RodzajOpcji.OpcjeUzytkownika, null));

            MenuPozycji.Add(new ElementMenu("Opcje użytkownika", "opcjeUzytkownika", true));
        }

        /// <summary>
        /// Przypisuje opcje do całości drzewka
        /// </summary>
        /// 
        private PozycjaOpcje(RodzajOpcji rodzajOpcji, AclVerb aclVerb)
            : base(aclVerb)
        {
            Key = rodzajOpcji;
            NazwaIkonki = "administrowanie 2.ico";

            switch (rodzajOpcji)
            {
                case RodzajOpcji.OpcjeSystemowe:
                    Nazwa = "Systemowe";
                    break;
                case RodzajOpcji.OpcjeDomyslne:
                    Nazwa = "Domyślne";
                    break;
                case RodzajOpcji.OpcjeUzytkownika:
                    Nazwa = "Użytkownika";
                    break;
            }
            MenuPozycji.Add(new ElementMenu("Lista opcji", "lista", true));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            // elementMenu must not be null.
            switch (elementMenu.Key)
            {
                case "opcjeSystemowe":
                    return new Opcje(RodzajOpcji.OpcjeSystemowe);
                case "opcjeDomyslne":
                    return new Opcje(RodzajOpcji.OpcjeDomyslne);
                case "opcjeUzytkownika":
                    return new Opcje(RodzajOpcji.OpcjeUzytkownika);
                case "lista":
                    // Only child nodes hold a RodzajOpcji in Key. On the parent, Key is a Guid, so
                    // this cast would throw there.
                    return new Opcje((RodzajOpcji)Key);
            }
            return null;
        }

        #endregion
    }
}
