namespace PelveVia.Ui
{
    /// <summary>
    /// Zawartość pokazująca szczegóły jednego obiektu.
    /// </summary>
    public class AbstractDetailedContent : AbstractContent
    {
    }
}
