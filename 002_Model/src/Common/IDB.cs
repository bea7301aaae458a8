namespace Model.Common
{
    /// <summary>
    /// Interfejs opisujący wymagane metody klasy danej
    /// </summary>
    public interface IDB
    {
        /// <summary>
        /// Pobiera dane niezbędne dla danej klasy.
        /// </summary>
        void PobierzDane();

        /// <summary>
        /// Metoda odświeża zbiory danych.
        /// </summary>
        void OdswiezDane();
    }
}
