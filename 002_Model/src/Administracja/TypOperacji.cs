namespace Model.Administracja
{
    /// <summary>
    /// Rodzaj operacji na bazie danych 
    /// </summary>
    public enum TypOperacji
    {
        /// <summary>
        /// Dodanie rekordu
        /// </summary>
        inserted,

        /// <summary>
        /// Usunięcie rekordu
        /// </summary>
        deleted,

        /// <summary>
        /// Zmiana rekordu
	    /// </summary>
        updated,

        /// <summary>
        /// Wszystko / dowolne
        /// </summary>
        all,
    }
}
