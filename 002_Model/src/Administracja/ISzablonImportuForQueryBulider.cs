namespace Model.Administracja
{
    /// <summary>
    /// Interfejs opisuje obiekt który będzie przekazywany do query bulidera celem konwersji na
    /// język zapytań do bazy danych
    /// </summary>
    public partial interface ISzablonImportuForQueryBulider
    {
        /// <summary>
        /// Zapytanie do bazy danych w języku bazy danych
        /// </summary>
        string Query { get; set; }

        /// <summary>
        /// Nazwa zapytania
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Connection string do pobrania z bazy danych
        /// </summary>
        string ConnectionString { get; }
    }
}
