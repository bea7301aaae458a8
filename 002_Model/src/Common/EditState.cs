namespace Model.Common
{
    /// <summary>
    /// Stan edycji obiektu
    /// </summary>
    public enum EditState
    {
        /// <summary>
        /// Edycja trwa (ExecuteEditing == true)
        /// </summary>
        Editing,

        /// <summary>
        /// Właściwości akceptuje użytkownik (ExecuteEditing == false)
        /// </summary>
        Accepted
    }
}
