namespace Model.Analiza
{
    /// <summary>
    /// Funkcje agregujące
    /// </summary>
    public enum funkcjaAgregujaca
    {
        /// <summary>
        /// Suma
        /// </summary>
        Suma,

        /// <summary>
        /// Średnia arytmetyczna
        /// </summary>
        Srednia,

        /// <summary>
        /// Odchylenie standardowe
        /// </summary>
        OdchStd
    }
}
