/*
 * Builds one administration tree node for lock lists. The constructor's branch mode sets its Key,
 * its display name and its single menu entry. WykonajMenu switches on the menu key to open the
 * matching lock list. It returns null for a null item or an unmatched key.
 */
using Model.Common;
using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka BlokadyLogowań i BlokadySprawozdań w zależności od trubu
    /// </summary>
    public class PozycjaBlokady : AbstractPozycjaDrzewka
    {
        /// <summary>
        /// Root only labels the parent folder. Its menu key "Blokady" has no case in WykonajMenu,
        /// so choosing it returns null.
        /// </summary>
        public enum TrybyGalezi { Root, BlokadyLogowan, BlokadySprawozdan };
        public PozycjaBlokady(TrybyGalezi trybyGalezi)
            : base(Administracja_Blokada.Domain)
        {
            switch (trybyGalezi)
            {
                case TrybyGalezi.Root:
                    Key = "Blokady";
                    Nazwa = "Blokady";
                    break;
                case TrybyGalezi.BlokadyLogowan:
                    Key = "BlokadyLogowan";
                    Nazwa = "Blokady logowań";
                    break;
                case TrybyGalezi.BlokadySprawozdan:
                    Key = "BlokadySprawozdan";
                    Nazwa = "Blokady sprawozdań";
                    break;
            }

            NazwaIkonki = "folder otwarty.ico";
            // The menu key is taken from Key, so the strings set above must stay equal to the case
            // labels below. For example, BlokadyLogowan gives the key "BlokadyLogowan", which
            // opens ListaBlokad in the logins mode.
            MenuPozycji.Add(new ElementMenu(Nazwa, (string)Key, true));
        }

        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                switch (elementMenu.Key)
                {
                    case "BlokadyLogowan":
                        return new ListaBlokad(ListaBlokad.TrybyListy.BlokadyLogowan) { Title = "Blokady logowań" };
                    case "BlokadySprawozdan":
                        return new ListaBlokad(ListaBlokad.TrybyListy.BlokadySprawozdan) { Title = "Blokady sprawozdań" };


                    case "BlokadyUchwal":
                        return new ListaBlokadDokumentowPl() { Title = "Blokady uchwał" };

                }
            }
            return null;
        }

        #endregion
    }
}
