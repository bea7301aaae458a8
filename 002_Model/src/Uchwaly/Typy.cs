/*
 * Declares event delegates for Model.Uchwaly; WyborRoliEventHandler here is a separate type from
 * the same-named delegate in Model.Sprawozdania.
 */
namespace Model.Uchwaly
{
    public delegate void SprawdzenieDokumentowDoPodpisaniaEventHandler(object sender, SprawdzenieDokumentowDoPodpisaniaEventArgs e);

    public delegate void WyborRoliEventHandler(object sender, WyborRoliEventArgs e);

    public delegate void ZezwolenieNaSprostowanieGeneratedEventHandler(object sender, ZezwolenieNaSprostowanieGeneratedEventArgs e);
}
