/*
 * Tree node for the document register, added only for JST licences with register access. Its
 * single menu entry opens the register list.
 */
namespace Model.Uchwaly.Drzewko
{
    using System;
    using Model.Administracja;
    using Model.Common;


    /// <summary>
    /// Pozycja dotycząca rejestru pism w drzewku
    /// </summary>
    public class PozycjaRejestrPism : AbstractPozycjaDrzewka
    {
        public PozycjaRejestrPism()
        {
            Key = Guid.Empty;
            Nazwa = "Rejestr Pism";
            NazwaIkonki = "uzytkownicy.ico";

            (MenuPozycji).Add(new ElementMenu("Rejestr Pism", "pokaz", true));

        }


        #region AbstractPozycjaDrzewka Members

        /// <summary>
        /// Only the "pokaz" key opens a window; a null menu or any other key gives null, so nothing
        /// opens.
        /// </summary>
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null && elementMenu.Key == "pokaz")
                return new Model.Administracja.ListaRejestrPism();
            else
                return null;
        }
        #endregion
    }
}
