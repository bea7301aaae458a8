namespace Model.Common
{
    /// <summary>
    /// Interfejs opisujący wymagane metody klasy danej, która dodatkowo zapisuje dane w zbiorach
    /// </summary>
    public interface IDBSaveable : IDB
    {
        /// <summary>
        /// Zapisuje dane w zbiorach. Zwraca wartość true jeśli operacja powiedzie się.
        /// </summary>
        bool ZapiszDane();
    }
}
