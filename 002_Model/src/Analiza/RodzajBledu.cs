namespace Model.Analiza
{
    /// <summary>
    /// Error kinds with explicit values 0 to 2, so stored or compared numbers stay fixed if members
    /// move.
    /// </summary>
    public enum RodzajBledu
    {
        /// <summary>
        /// Błąd kompilacji
        /// </summary>
        BladKompilacji = 0,

        /// <summary>
        /// Niepoprawny parametr
        /// </summary>
        BlednyParametr = 1,

        /// <summary>
        /// Błąd wykonania
        /// </summary>
        BladWykonania = 2
    }
}
