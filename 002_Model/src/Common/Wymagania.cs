namespace Model.Common
{
    /// <summary>
    /// Wymagania programu wobec systemu: .NET Framework 4.7.2 lub nowszy.
    /// </summary>
    public class Wymagania : AbstractDomainClass
    {
        /// <summary>
        /// Przy niespełnionych wymaganiach ostrzega użytkownika, chyba że sprawdzenie ma być ciche.
        /// </summary>
        public bool SprawdzCzySystemSpelniaWymagania(bool cicho)
        {
            bool spelnia = new InformacjeOSystemie().CzyZainstalowanyFramework472_NowySposob();
            if (!spelnia && !cicho)
                onDomainDialog("Program wymaga .NET Framework w wersji 4.7.2 lub nowszej.", DomainDialog.MessageType.warning);
            return spelnia;
        }
    }
}
