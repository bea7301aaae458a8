/*
 * Declares delegates and enums for Model.Subwencje. Its progress delegates are separate types from
 * the delegates of the same names in Model.Common, so a handler of one cannot be passed where the
 * other is expected without first being wrapped.
 */
using Model.Common;

namespace Model.Subwencje
{
    public delegate void AfterPodzialAdministracyjnySelected(object sender, AfterPodzialAdministracyjnySelectedArgs e);

    public delegate void ProgressChangedEventHandler(ProgressChangedEventArgs e);

    public delegate void ProgressStartEventHandler(ProgressStartEventArgs e);

    public delegate void ProgressStopEventHandler(ProgressStopEventArgs e);

    public enum RodzajAktualizacji
    {
        subwencja,
        czesc,
        kwota
    }

    public enum RodzajBledu
    {
        BladKompilacji,
        BlednyParametr,
        BladWykonania
    }

    public enum RodzajPobraniaZBazy
    {
        CashZAktualizacja,
        Cash,
        CashOrBaza,
        ZBazy
    }

    public enum rodzajAgregacji
    {
        Suma,
        Srednia
    }
}
