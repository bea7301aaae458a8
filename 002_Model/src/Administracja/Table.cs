namespace Model.Administracja
{
    /// <summary>
    /// Tabele w bazie danych
    /// </summary>
    public enum Table
    {
        /// <summary>
        /// Wartości słownikowe wyliczone z pozycji_wzorca
        /// </summary>
        Wzorzec,

        /// <summary>
        /// Wartości słownikowe bezpośrednio z bazy danych
        /// </summary>
        PozycjeWzorca,    
       }
}
