namespace Model.Administracja
{
    /// <summary>
    /// Typy zdarzeń
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// Normalna praca
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Ostrzeżenie
        /// </summary>
        Warning = 1,

        /// <summary>
        /// Błąd
        /// </summary>
        Error = 2,

        /// <summary>
        /// Błąd uniemożliwiający dalszą pracę systemu
        /// </summary>
        CriticalError = 3,

        /// <summary>
        /// Informacja (normalna praca)
        /// </summary>
        Information = Normal,
    }
}
