namespace Model.Sprawozdania.Drzewko
{
    /// <summary>
    /// MF variant of the "Wszystko" root node (MfFactory): the same period list entry as the RIO one.
    /// </summary>
    public class SprawozdaniaPozycjaWszystkoMF : SprawozdaniaPozycjaWszystkoRIO
    {
    }
}
