namespace Model.Common
{
    /// <summary>
    /// Typ błędu
    /// </summary>
    public enum ErrorTypes
    {
        /// <summary>
        /// Jedynie informacja
        /// </summary>
        Info,

        /// <summary>
        /// Ostrzeżenie
        /// </summary>
        Warning,

        /// <summary>
        /// Błąd o charakterze nieuniknionym, uniemożliwiającym zapis zawartości formularza
        /// </summary>
        Error,

        /// <summary>
        /// Błąd krytyczny, uniemożliwiający dalsze dzialanie modułu
        /// </summary>
        Critical
    }
}
