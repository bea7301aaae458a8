namespace Model.Administracja
{
    /// <summary>
    /// Obszary (dziedziny) zdarzeń
    /// </summary>
    public enum EventDomain
    {
        /// <summary>
        /// Pozostałe
        /// </summary>
        Ogolne = 0,

        /// <summary>
        /// Domena Administracja
        /// </summary>
        Administracja,

        /// <summary>
        /// Sprawozdania 2.0
        /// </summary>
        Sprawozdania2,

        /// <summary>
        /// Uchwały
        /// </summary>
        Uchwaly,

        /// <summary>
        /// Komunikacja
        /// </summary>
        Komunikacja,

        /// <summary>
        /// Subwencje
        /// </summary>
        Subwencje,

        /// <summary>
        /// Raporty
        /// </summary>
        Raporty,

        /// <summary>
        /// Analiza
        /// </summary>
        Analiza,

        /// <summary>
        /// Logowanie do systemu
        /// </summary>
        Logowanie,
    }
}
