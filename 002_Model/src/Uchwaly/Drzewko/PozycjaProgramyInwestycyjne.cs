/*
 * Tree leaf for investment programmes; its menu either opens the programme list or creates a
 * programme. The base receives the programme permission domain, which supplies the read right that
 * the dictionaries branch checks before showing itself.
 */
namespace Model.Uchwaly.Drzewko
{
    using Model.Administracja;
    using Model.Common;
    using DBWrapper.ACL;

    public class PozycjaProgramyInwestycyjne : AbstractPozycjaDrzewka
    {
        public PozycjaProgramyInwestycyjne() : base(Uchwaly_ProgramInwestycyjny.Domain)
        {
            Key = System.Guid.Empty;
            Nazwa = "Programy inwestycyjne";
            NazwaIkonki = "index.ico";

            (MenuPozycji).Add(new ElementMenu("Lista programów inwestycyjnych", "lista", true));
            (MenuPozycji).Add(new ElementMenu("Dodaj program inwestycyjny", "nowy"));
        }

        #region AbstractPozycjaDrzewka Members
        /// <summary>
        /// A null menu or an unknown key gives null; "nowy" builds a programme with an empty Guid
        /// identifier.
        /// </summary>
        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
                switch (elementMenu.Key)
                {
                    case "lista": return new ListaProgramowInwestycyjnych();
                    case "nowy": return new ProgramInwestycyjny(System.Guid.Empty);
                }
            return null;
        }
        #endregion
    }
}
