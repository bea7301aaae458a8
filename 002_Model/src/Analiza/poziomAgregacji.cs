namespace Model.Analiza
{
    /// <summary>
    /// Poziom agregacji wykonywanej operacji
    /// </summary>
    public enum poziomAgregacji
    {
        /// <summary>
        /// Paragraf klasyfikacji
        /// </summary>
        PK,

        /// <summary>
        /// Wiersz klasyfikacji
        /// </summary>
        WK,

        /// <summary>
        /// Wszystko
        /// </summary>
        Wszystko
    }
}
