namespace Model.Administracja
{
    /// <summary>
    /// Rodzaje opcji
    /// </summary>
    public enum RodzajOpcji
    {
        /// <summary>
        /// Opcje systemowe
        /// </summary>
        OpcjeSystemowe,

        /// <summary>
        /// Opcje domyślne
        /// </summary>
        OpcjeDomyslne,

        /// <summary>
        /// Opcje użytkownika
        /// </summary>
        OpcjeUzytkownika
    }
}
