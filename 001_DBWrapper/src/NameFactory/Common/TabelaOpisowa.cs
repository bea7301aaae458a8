namespace DBWrapper.NameFactory.Common
{
    /// <summary>
    /// Names of a descriptive table; Dokument imports it under an alias and reads none.
    /// </summary>
    public class TabelaOpisowa
    {
        private TabelaOpisowa()
        {
        }
    }
}
